/*
 * Starts a level from the level-select screen. A tap is accepted when any of the four grids is
 * nearly opaque. FixedUpdate then calls Fading.Step with -0.05f on all four grids and the Next and
 * Back sprites, and once that fade ends it fades in Load and loads the scene at build index
 * LoadThisLevel. pusk latches the tap and coll marks which of the two phases runs, so the work
 * spreads over many physics steps.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

[Serializable]
[ExecuteInEditMode]
public class LevelsGo : MonoBehaviour
{
    private bool TapLevel = true;
    /// <summary>
    /// Build index of the scene that Application.LoadLevel loads once the fades end; for example, 3
    /// loads the fourth scene in the build list.
    /// </summary>
    public int LoadThisLevel;
    //1

    public GameObject Lelels_1;
    public SpriteRenderer Glevels_1;
    public SpriteRenderer LevelsSprGrid_1;
    public SpriteRenderer Dop_1_1;
    public SpriteRenderer Dop_1_2;
    public SpriteRenderer Dop_1_3;
    public SpriteRenderer Dop_1_4;
    public SpriteRenderer Dop_1_5;
    public SpriteRenderer Dop_1_6;
    public SpriteRenderer Dop_1_7;
    public SpriteRenderer Dop_1_8;
    public SpriteRenderer Dop_1_9;
    public SpriteRenderer Dop_1_10;
    public SpriteRenderer Dop_1_11;
    public SpriteRenderer Dop_1_12;
    public SpriteRenderer Dop_1_13;
    public SpriteRenderer Dop_1_14;
    public SpriteRenderer Dop_1_15;
    public SpriteRenderer Dop_1_16;
    //2

    public GameObject Lelels_2;
    public SpriteRenderer Glevels_2;
    public SpriteRenderer LevelsSprGrid_2;
    public SpriteRenderer Dop_2_1;
    public SpriteRenderer Dop_2_2;
    public SpriteRenderer Dop_2_3;
    public SpriteRenderer Dop_2_4;
    public SpriteRenderer Dop_2_5;
    public SpriteRenderer Dop_2_6;
    public SpriteRenderer Dop_2_7;
    public SpriteRenderer Dop_2_8;
    public SpriteRenderer Dop_2_9;
    public SpriteRenderer Dop_2_10;
    public SpriteRenderer Dop_2_11;
    public SpriteRenderer Dop_2_12;
    public SpriteRenderer Dop_2_13;
    public SpriteRenderer Dop_2_14;
    public SpriteRenderer Dop_2_15;
    public SpriteRenderer Dop_2_16;
    //3
    public GameObject Lelels_3;
    public SpriteRenderer Glevels_3;
    public SpriteRenderer LevelsSprGrid_3;
    public SpriteRenderer Dop_3_1;
    public SpriteRenderer Dop_3_2;
    public SpriteRenderer Dop_3_3;
    public SpriteRenderer Dop_3_4;
    public SpriteRenderer Dop_3_5;
    public SpriteRenderer Dop_3_6;
    public SpriteRenderer Dop_3_7;
    public SpriteRenderer Dop_3_8;
    public SpriteRenderer Dop_3_9;
    public SpriteRenderer Dop_3_10;
    public SpriteRenderer Dop_3_11;
    public SpriteRenderer Dop_3_12;
    public SpriteRenderer Dop_3_13;
    public SpriteRenderer Dop_3_14;
    public SpriteRenderer Dop_3_15;
    public SpriteRenderer Dop_3_16;
    //4
    public GameObject Lelels_4;
    public SpriteRenderer Glevels_4;
    public SpriteRenderer LevelsSprGrid_4;
    public SpriteRenderer Dop_4_1;
    public SpriteRenderer Dop_4_2;
    public SpriteRenderer Dop_4_3;
    public SpriteRenderer Dop_4_4;
    public SpriteRenderer Dop_4_5;
    public SpriteRenderer Dop_4_6;
    public SpriteRenderer Dop_4_7;
    public SpriteRenderer Dop_4_8;
    public SpriteRenderer Dop_4_9;
    public SpriteRenderer Dop_4_10;
    public SpriteRenderer Dop_4_11;
    public SpriteRenderer Dop_4_12;
    public SpriteRenderer Dop_4_13;
    public SpriteRenderer Dop_4_14;
    public SpriteRenderer Dop_4_15;
    public SpriteRenderer Dop_4_16;



    public GameObject Next;
    public SpriteRenderer GNext;

    public GameObject Back;
    public SpriteRenderer GBack;
    public SpriteRenderer Load;
    /// <summary>
    /// pusk 1 means a tap was accepted, and it stays 1; coll 0 is the fade-out phase and 1 is the
    /// Load fade-in.
    /// </summary>
    private int pusk, coll;

    void OnMouseDown()
    {
        // The nested ifs form one AND: the tap is dropped only if all four grid backgrounds have
        // alpha 0.97 or less. For example, alphas 0.5, 1, 0, 0 let it through because grid 2 is
        // above the limit.
        if (Glevels_1.color.a <= 0.97f)
            if (Glevels_2.color.a <= 0.97f)
                if (Glevels_3.color.a <= 0.97f)
                    if (Glevels_4.color.a <= 0.97f)
                    {
                        return;
                    }

        // Setting pusk again while a transition runs changes nothing, since coll is not reset
        // here.
        if (TapLevel == true)
        {
            pusk = 1;
        }
    }

    /// <summary>
    /// After an accepted tap every grid with Next and Back fades out (coll 0), then Load fades in and
    /// the level LoadThisLevel loads (coll 1).
    /// </summary>
    void FixedUpdate()
    {
        if (pusk != 1) { return; }
        if (coll == 0)
        {
            // Fading.Step gets 74 renderers: 18 per grid (background, grid sprite and 16 Dop
            // sprites) times four, plus GNext and GBack. While it returns true, the method returns
            // and tries again next step.
            if (Fading.Step(-0.05f,
                Glevels_1, LevelsSprGrid_1, Dop_1_1, Dop_1_2, Dop_1_3, Dop_1_4, Dop_1_5, Dop_1_6, Dop_1_7, Dop_1_8,
                Dop_1_9, Dop_1_10, Dop_1_11, Dop_1_12, Dop_1_13, Dop_1_14, Dop_1_15, Dop_1_16,
                Glevels_2, LevelsSprGrid_2, Dop_2_1, Dop_2_2, Dop_2_3, Dop_2_4, Dop_2_5, Dop_2_6, Dop_2_7, Dop_2_8,
                Dop_2_9, Dop_2_10, Dop_2_11, Dop_2_12, Dop_2_13, Dop_2_14, Dop_2_15, Dop_2_16,
                Glevels_3, LevelsSprGrid_3, Dop_3_1, Dop_3_2, Dop_3_3, Dop_3_4, Dop_3_5, Dop_3_6, Dop_3_7, Dop_3_8,
                Dop_3_9, Dop_3_10, Dop_3_11, Dop_3_12, Dop_3_13, Dop_3_14, Dop_3_15, Dop_3_16,
                Glevels_4, LevelsSprGrid_4, Dop_4_1, Dop_4_2, Dop_4_3, Dop_4_4, Dop_4_5, Dop_4_6, Dop_4_7, Dop_4_8,
                Dop_4_9, Dop_4_10, Dop_4_11, Dop_4_12, Dop_4_13, Dop_4_14, Dop_4_15, Dop_4_16,
                GNext, GBack)) { return; }
            // There is no else here, so the step that ends the fade-out also makes the first Load
            // fade-in call.
            coll = 1;
        }
        if (!Fading.Step(0.05f, Load))
        {
            Application.LoadLevel(LoadThisLevel);
        }
    }
}
