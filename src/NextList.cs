/*
 * Pages the level-select screen between four grids and takes it back to the menu. A tap on a Next
 * or Back object picks a move from which grid is active and opaque, and FixedUpdate plays it in
 * two phases over many physics steps. pusk holds the move (0 none, 1 to 3 forward, -1 to -3 back,
 * 7 menu) and coll holds the phase. Grid and Lelels map a grid number to its renderers and its
 * root object.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

[Serializable]
[ExecuteInEditMode]
public class NextList : MonoBehaviour
{

    /// <summary>
    /// ThisNext and ThisBack choose which set of checks a tap runs; both may be set.
    /// </summary>
    public bool ThisNext;
    public bool ThisBack;



    //play save
    public GameObject PlayGo;
    public SpriteRenderer Play;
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
    //levels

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
    /// <summary>
    /// Shared by OnMouseDown, FixedUpdate and BackToMenu; each match in OnMouseDown resets coll to
    /// 0, so a new move starts with its fade-out.
    /// </summary>
    private int pusk, coll;
    void OnMouseDown()
    {
        // A grid counts only while it is active and its background alpha is above 0.9, so a grid
        // still fading in below that is not paged. Grid 4 has no forward check, so Next on the
        // last page does nothing.
        if (ThisNext == true)
        {
            if (Lelels_1.activeInHierarchy)
                if (Glevels_1.color.a > 0.9f)
                {
                    coll = 0;
                    pusk = 1;
                }

            // The checks run in order and a later match overwrites pusk, so if grids 1 and 2 were
            // both active and opaque, pusk would end as 2.
            if (Lelels_2.activeInHierarchy)
                if (Glevels_2.color.a > 0.9f)
                {
                    coll = 0;
                    pusk = 2;
                }

            if (Lelels_3.activeInHierarchy)
                if (Glevels_3.color.a > 0.9f)
                {
                    coll = 0;
                    pusk = 3;
                }
        }

        // Back checks run from grid 4 down; grid 1 maps to 7, the menu return, instead of to a
        // page move.
        if (ThisBack == true)
        {
            if (Lelels_4.activeInHierarchy)
                if (Glevels_4.color.a > 0.9f)
                {
                    coll = 0;
                    pusk = -3;
                }

            if (Lelels_3.activeInHierarchy)
                if (Glevels_3.color.a > 0.9f)
                {
                    coll = 0;
                    pusk = -2;
                }

            if (Lelels_2.activeInHierarchy)
                if (Glevels_2.color.a > 0.9f)
                {
                    coll = 0;
                    pusk = -1;
                }

            if (Lelels_1.activeInHierarchy)
                if (Glevels_1.color.a > 0.9f)
                {
                    coll = 0;
                    pusk = 7;
                }
        }
    }

    /// <summary>
    /// Pages from grid n to n+1 (pusk n) or from grid n+1 to n (pusk -n): the grid left fades out and goes
    /// off (coll 0), the next comes on and fades in (coll 1). pusk 7 goes back to the menu instead.
    /// </summary>
    void FixedUpdate()
    {
        if (pusk == 0) { return; }
        if (pusk == 7)
        {
            BackToMenu();
            return;
        }
        // For example, pusk 2 gives from 2 and to 3; pusk -2 gives from 1-(-2)=3 and to 2; pusk -3
        // gives from 4 and to 3.
        int from = pusk > 0 ? pusk : 1 - pusk;
        int to = pusk > 0 ? pusk + 1 : -pusk;
        if (coll == 0)
        {
            // While Fading.Step returns true, the method returns and tries again next step.
            if (Fading.Step(-0.05f, Grid(from))) { return; }
            // The old grid goes off before the new one goes on, in the same step that ends the
            // fade-out; its fade-in starts on the next step.
            Lelels(from).SetActive(false);
            Lelels(to).SetActive(true);
            coll = 1;
        }
        else if (!Fading.Step(0.05f, Grid(to)))
        {
            // Setting pusk back to 0 stops FixedUpdate work until the next tap.
            pusk = 0;
        }
    }

    /// <summary>
    /// Grid 1 with Next and Back fades out (coll 0), the menu comes on and fades in as before Play
    /// (coll 1); Next and Back, which run this, go off last.
    /// </summary>
    void BackToMenu()
    {
        if (coll == 0)
        {
            // Linq's Concat appends the two button sprites to grid 1's 18 renderers, so all 20
            // fade together.
            if (Fading.Step(-0.05f, Grid(1).Concat(new[] { GNext, GBack }).ToArray())) { return; }
            Lelels_1.SetActive(false);
            PlayGo.SetActive(true);
            MusicGo.SetActive(true);
            EffectsGo.SetActive(true);
            Playerr.SetActive(true);
            helpbtn.SetActive(true);
            ExitGo.SetActive(true);
            coll = 1;
        }
        else if (!Fading.Step(0.05f, Play, MusicOn, MusicOff, EffectsOn, EffectsOff, helpbtn2, Exit))
        {
            Next.SetActive(false);
            Back.SetActive(false);
            // Clearing pusk stops BackToMenu from running again if these objects are made active
            // later, since coll is still 1.
            pusk = 0;
        }
    }

    GameObject Lelels(int n)
    {
        // Any n other than 1, 2 or 3, including 0 or 5, falls through to grid 4.
        return n == 1 ? Lelels_1 : n == 2 ? Lelels_2 : n == 3 ? Lelels_3 : Lelels_4;
    }

    /// <summary>
    /// Builds a new 18-element array on each call: the background, the grid sprite and the 16 Dop
    /// sprites of grid n.
    /// </summary>
    SpriteRenderer[] Grid(int n)
    {
        if (n == 1)
            return new[] { Glevels_1, LevelsSprGrid_1, Dop_1_1, Dop_1_2, Dop_1_3, Dop_1_4, Dop_1_5, Dop_1_6, Dop_1_7,
                Dop_1_8, Dop_1_9, Dop_1_10, Dop_1_11, Dop_1_12, Dop_1_13, Dop_1_14, Dop_1_15, Dop_1_16 };
        if (n == 2)
            return new[] { Glevels_2, LevelsSprGrid_2, Dop_2_1, Dop_2_2, Dop_2_3, Dop_2_4, Dop_2_5, Dop_2_6, Dop_2_7,
                Dop_2_8, Dop_2_9, Dop_2_10, Dop_2_11, Dop_2_12, Dop_2_13, Dop_2_14, Dop_2_15, Dop_2_16 };
        if (n == 3)
            return new[] { Glevels_3, LevelsSprGrid_3, Dop_3_1, Dop_3_2, Dop_3_3, Dop_3_4, Dop_3_5, Dop_3_6, Dop_3_7,
                Dop_3_8, Dop_3_9, Dop_3_10, Dop_3_11, Dop_3_12, Dop_3_13, Dop_3_14, Dop_3_15, Dop_3_16 };
        return new[] { Glevels_4, LevelsSprGrid_4, Dop_4_1, Dop_4_2, Dop_4_3, Dop_4_4, Dop_4_5, Dop_4_6, Dop_4_7,
            Dop_4_8, Dop_4_9, Dop_4_10, Dop_4_11, Dop_4_12, Dop_4_13, Dop_4_14, Dop_4_15, Dop_4_16 };
    }
}
