/*
 * Leaves the main menu for the level-select screen. A tap on the menu's play sprite, once it is
 * nearly opaque, starts a two-phase transition that FixedUpdate advances each physics step. First
 * the seven menu sprites fade out and their objects go off; then Levels, Back and Next go on and
 * the 20 level sprites fade in. TapRegistr latches the tap and CoollFalse marks the phase.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
[ExecuteInEditMode]
public class Play : MonoBehaviour
{
    private bool ThisPlay = true;
    //play save
    public GameObject PlayGo;
    public SpriteRenderer o;
    public GameObject MusicGo;
    public SpriteRenderer MusicOn;
    public SpriteRenderer MusicOff;
    public GameObject EffectsGo;
    public SpriteRenderer EffectsOn;
    public SpriteRenderer EffectsOff;
    public GameObject Playerr;
    public GameObject helpbtn;
    public SpriteRenderer helpbtn2;
    public GameObject ExitGo;
    public SpriteRenderer Exit;
    public GameObject Levels;
    public SpriteRenderer LevelsSpr;
    public SpriteRenderer LevelsSprGrid;
    public SpriteRenderer Anl_1;
    public SpriteRenderer Anl_2;
    public SpriteRenderer Anl_3;
    public SpriteRenderer Anl_4;
    public SpriteRenderer Anl_5;
    public SpriteRenderer Anl_6;
    public SpriteRenderer Anl_7;
    public SpriteRenderer Anl_8;
    public SpriteRenderer Anl_9;
    public SpriteRenderer Anl_10;
    public SpriteRenderer Anl_11;
    public SpriteRenderer Anl_12;
    public SpriteRenderer Anl_13;
    public SpriteRenderer Anl_14;
    public SpriteRenderer Anl_15;
    public SpriteRenderer Anl_16;
    public GameObject Back;

    public SpriteRenderer BackSpr;
    public GameObject Next;
    public SpriteRenderer NextSpr;

    private int SaveEvaluate;
    private int CoollFalse;
    private int TapRegistr;
    void OnMouseDown()
    {
        {
            // A tap is ignored while o's alpha is 0.87 or less, so it does nothing until the menu
            // is nearly opaque.
            if (o.color.a <= 0.87f) { return; }
            if (ThisPlay == true)
            {
                SaveEvaluate = 0;
                // Resetting CoollFalse makes every accepted tap start at the fade-out phase.
                CoollFalse = 0;
                TapRegistr = 1;
            }
        }
    }

    /// <summary>
    /// After an accepted tap the menu fades out and goes off (CoollFalse 0), then the first level grid
    /// with Back and Next comes on and fades in (CoollFalse 1); then it rests until the next tap.
    /// </summary>
    void FixedUpdate()
    {
        if (TapRegistr != 1) { return; }
        if (CoollFalse == 0)
        {
            // While Fading.Step returns true the fade is unfinished, and the method returns to go
            // on next step.
            if (Fading.Step(-0.05f, o, MusicOn, MusicOff, EffectsOn, EffectsOff, helpbtn2, Exit)) { return; }
            PlayGo.SetActive(false);
            MusicGo.SetActive(false);
            EffectsGo.SetActive(false);
            Playerr.SetActive(false);
            helpbtn.SetActive(false);
            ExitGo.SetActive(false);
            // NextList.BackToMenu turns on fields of the same names for the return trip.
            Levels.SetActive(true);
            Back.SetActive(true);
            Next.SetActive(true);
            CoollFalse = 1;
        }
        else if (!Fading.Step(0.05f, LevelsSpr, LevelsSprGrid, Anl_1, Anl_2, Anl_3, Anl_4, Anl_5, Anl_6, Anl_7, Anl_8,
            Anl_9, Anl_10, Anl_11, Anl_12, Anl_13, Anl_14, Anl_15, Anl_16, BackSpr, NextSpr))
        {
            TapRegistr = 0;
        }
    }
}
