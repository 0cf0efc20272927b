using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

[Serializable]
[ExecuteInEditMode]
public class NextList : MonoBehaviour
{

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
    private int pusk, coll;
    /// <summary>
    /// Next and Back both look at which level grid is active and fully visible (alpha above 0.9)
    /// and store a paging step in pusk, resetting coll to 0 so the step starts from the beginning.
    /// </summary>
    void OnMouseDown()
    {
        // x is only compared with activeInHierarchy, so each check means "this grid is active".
        bool x = true;
        // Next pages forward from grids 1 to 3: pusk is 1, 2 or 3 for the grid being left. Grid 4
        // has no forward step.
        if (ThisNext == true)
        {
            // The checks are not exclusive; if two grids met both tests, the later one would set
            // pusk last.
            if ((Lelels_1.activeInHierarchy == x))
                if (Glevels_1.color.a > 0.9f)
                {
                    coll = 0;
                    pusk = 1;
                }

            if (Lelels_2.activeInHierarchy == x)
                if (Glevels_2.color.a > 0.9f)
                {
                    coll = 0;
                    pusk = 2;
                }

            if (Lelels_3.activeInHierarchy == x)
                if (Glevels_3.color.a > 0.9f)
                {
                    coll = 0;
                    pusk = 3;
                }
        }

        // Back runs from grid 4 down to grid 1: grids 4, 3 and 2 give -3, -2 and -1.
        if (ThisBack == true)
        {
            if ((Lelels_4.activeInHierarchy == x))
                if (Glevels_4.color.a > 0.9f)
                {
                    coll = 0;
                    pusk = -3;
                }

            if (Lelels_3.activeInHierarchy == x)
                if (Glevels_3.color.a > 0.9f)
                {
                    coll = 0;
                    pusk = -2;
                }

            if (Lelels_2.activeInHierarchy == x)
                if (Glevels_2.color.a > 0.9f)
                {
                    coll = 0;
                    pusk = -1;
                }

            // Back on the first grid uses 7 instead of a negative step, keeping it apart from the
            // grid-to-grid values.
            if (Lelels_1.activeInHierarchy == x)
                if (Glevels_1.color.a > 0.9f)
                {
                    coll = 0;
                    pusk = 7;
                }
        }
    }
}
