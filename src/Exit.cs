using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
[ExecuteInEditMode]
public class Exit : MonoBehaviour
{

    bool DefaultBool = true;
    private int TapRegistr;
    public int sett = 0;


    //delete save
    public GameObject PlayGo;
    public SpriteRenderer Play;
    public GameObject MusicGo;
    public SpriteRenderer MusicOn;
    public SpriteRenderer MusicOff;
    public GameObject EffectsGo;
    public SpriteRenderer EffectsOn;
    public SpriteRenderer EffectsOff;
    public GameObject cannvas;
    public GameObject hhllp;
    public GameObject helpbtn;
    public SpriteRenderer helpbtn2;
    public GameObject ExitGo;
    public SpriteRenderer n;

    public GameObject AssesNo;
    public GameObject AssesYes;
    public SpriteRenderer Asses;
    private int SaveEvaluate;
    private int CoollFalse;





    void Start()
    {
        // The value is stored as a float, so it is read with GetFloat and truncated to int; a
        // missing key starts at 0.
        if (PlayerPrefs.HasKey("Evaluate"))
            SaveEvaluate = (int)PlayerPrefs.GetFloat("Evaluate");
        else
            SaveEvaluate = 0;


    }
    void OnMouseDown()
    {
        // sett selects which panel this button shows: 1 shows cannvas and hides hhllp, 2 does the
        // reverse; any other value (0) leaves both as they are and is the exit button.
        if (sett == 1)
        {
            cannvas.SetActive(true);
            hhllp.SetActive(false);
        }
        else if (sett == 2)
        {
            cannvas.SetActive(false);
            hhllp.SetActive(true);
        }
        else
        {
            // A Play sprite at alpha 0.87 or below counts as not yet shown, so taps during a fade
            // are ignored.
            if (Play.color.a <= 0.87f) { return; }
            if (DefaultBool)
            {
                SaveEvaluate = 0;
                CoollFalse = 0;
                TapRegistr = 1;
            }
        }

    }

    /// <summary>
    /// After an accepted tap the menu fades out and goes off (CoollFalse 0), then the rate dialog's
    /// buttons come on and its sprite fades in (CoollFalse 1); Assess handles its buttons.
    /// </summary>
    void FixedUpdate()
    {
        if (TapRegistr != 1) { return; }
        if (CoollFalse == 0)
        {
            if (Fading.Step(-0.05f, Play, MusicOn, MusicOff, EffectsOn, EffectsOff, helpbtn2, n)) { return; }
            PlayGo.SetActive(false);
            MusicGo.SetActive(false);
            EffectsGo.SetActive(false);
            helpbtn.SetActive(false);
            ExitGo.SetActive(false);
            AssesNo.SetActive(true);
            AssesYes.SetActive(true);
            CoollFalse = 1;
        }
        else if (!Fading.Step(0.05f, Asses))
        {
            TapRegistr = 0;
        }
    }
}
