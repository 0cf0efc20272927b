/*
 * Turns the 64 level buttons on or off from the saved progress value. At Start it reads
 * "LoadLevels", defaulting to 1, and Open makes Click_k active exactly when k is at most that
 * number, so the shown buttons form an unbroken run from 1. Buttons are set both ways, so any
 * button left active in the scene beyond the saved progress is hidden too.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

[Serializable]
[ExecuteInEditMode]
public class OpenLevels : MonoBehaviour
{
    /// <summary>
    /// Button k is shown once progress reaches k; every one of the 64 fields is dereferenced by
    /// Open, so each needs an assigned object.
    /// </summary>
    public GameObject Click_1;
    public GameObject Click_2;
    public GameObject Click_3;
    public GameObject Click_4;
    public GameObject Click_5;
    public GameObject Click_6;
    public GameObject Click_7;
    public GameObject Click_8;
    public GameObject Click_9;
    public GameObject Click_10;
    public GameObject Click_11;
    public GameObject Click_12;
    public GameObject Click_13;
    public GameObject Click_14;
    public GameObject Click_15;
    public GameObject Click_16;
    public GameObject Click_17;
    public GameObject Click_18;
    public GameObject Click_19;
    public GameObject Click_20;
    public GameObject Click_21;
    public GameObject Click_22;
    public GameObject Click_23;
    public GameObject Click_24;
    public GameObject Click_25;
    public GameObject Click_26;
    public GameObject Click_27;
    public GameObject Click_28;
    public GameObject Click_29;
    public GameObject Click_30;
    public GameObject Click_31;
    public GameObject Click_32;
    public GameObject Click_33;
    public GameObject Click_34;
    public GameObject Click_35;
    public GameObject Click_36;
    public GameObject Click_37;
    public GameObject Click_38;
    public GameObject Click_39;
    public GameObject Click_40;
    public GameObject Click_41;
    public GameObject Click_42;
    public GameObject Click_43;
    public GameObject Click_44;
    public GameObject Click_45;
    public GameObject Click_46;
    public GameObject Click_47;
    public GameObject Click_48;
    public GameObject Click_49;
    public GameObject Click_50;
    public GameObject Click_51;
    public GameObject Click_52;
    public GameObject Click_53;
    public GameObject Click_54;
    public GameObject Click_55;
    public GameObject Click_56;
    public GameObject Click_57;
    public GameObject Click_58;
    public GameObject Click_59;
    public GameObject Click_60;
    public GameObject Click_61;
    public GameObject Click_62;
    public GameObject Click_63;
    public GameObject Click_64;
    /// <summary>
    /// Highest unlocked level number; the float from PlayerPrefs is cast to int, which truncates,
    /// so 5.7 reads as 5.
    /// </summary>
    int Loadnumber;



    // Use this for initialization
    void Start()
    {
        // With no key yet the value is 1, so on a first run only Click_1 is shown; this default is
        // not written back to PlayerPrefs here.
        if (PlayerPrefs.HasKey("LoadLevels"))
            Loadnumber = (int)PlayerPrefs.GetFloat("LoadLevels");
        else
            Loadnumber = 1;



        // Open is called only from Start, so a change to "LoadLevels" during the scene is not
        // picked up here.
        Open();
    }

    /// <summary>
    /// Sets every button, not only the newly unlocked ones, so the result depends only on
    /// Loadnumber and not on the scene's starting state.
    /// </summary>
    void Open()
    {
        // Each check uses >=, so progress k turns on buttons 1 to k; Loadnumber 0 or a negative
        // value hides every button, including this first one.
        if (Loadnumber >= 1)
            Click_1.SetActive(true);
        else
            Click_1.SetActive(false);

        // With Loadnumber 1, the default, this button and every later one go off.
        if (Loadnumber >= 2)
            Click_2.SetActive(true);
        else
            Click_2.SetActive(false);

        if (Loadnumber >= 3)
            Click_3.SetActive(true);
        else
            Click_3.SetActive(false);

        if (Loadnumber >= 4)
            Click_4.SetActive(true);
        else
            Click_4.SetActive(false);

        if (Loadnumber >= 5)
            Click_5.SetActive(true);
        else
            Click_5.SetActive(false);

        // At Loadnumber 5 this check fails, and buttons 6 onward go off.
        if (Loadnumber >= 6)
            Click_6.SetActive(true);
        else
            Click_6.SetActive(false);

        if (Loadnumber >= 7)
            Click_7.SetActive(true);
        else
            Click_7.SetActive(false);

        if (Loadnumber >= 8)
            Click_8.SetActive(true);
        else
            Click_8.SetActive(false);

        // Loadnumber 9 is the smallest value that shows this button; 8 stops at the one above.
        if (Loadnumber >= 9)
            Click_9.SetActive(true);
        else
            Click_9.SetActive(false);

        if (Loadnumber >= 10)
            Click_10.SetActive(true);
        else
            Click_10.SetActive(false);

        if (Loadnumber >= 11)
            Click_11.SetActive(true);
        else
            Click_11.SetActive(false);

        if (Loadnumber >= 12)
            Click_12.SetActive(true);
        else
            Click_12.SetActive(false);

        if (Loadnumber >= 13)
            Click_13.SetActive(true);
        else
            Click_13.SetActive(false);

        if (Loadnumber >= 14)
            Click_14.SetActive(true);
        else
            Click_14.SetActive(false);

        if (Loadnumber >= 15)
            Click_15.SetActive(true);
        else
            Click_15.SetActive(false);

        // Loadnumber 16 turns on the first sixteen buttons, Click_1 to Click_16, and leaves 17 to
        // 64 off.
        if (Loadnumber >= 16)
            Click_16.SetActive(true);
        else
            Click_16.SetActive(false);



        // The same pattern covers buttons 17 to 32; Loadnumber 20 shows 1 to 20 and hides 21
        // onward.
        if (Loadnumber >= 17)
            Click_17.SetActive(true);
        else
            Click_17.SetActive(false);

        if (Loadnumber >= 18)
            Click_18.SetActive(true);
        else
            Click_18.SetActive(false);

        if (Loadnumber >= 19)
            Click_19.SetActive(true);
        else
            Click_19.SetActive(false);

        // Loadnumber 19 hides this button and all after it; 20 turns it on.
        if (Loadnumber >= 20)
            Click_20.SetActive(true);
        else
            Click_20.SetActive(false);

        if (Loadnumber >= 21)
            Click_21.SetActive(true);
        else
            Click_21.SetActive(false);

        if (Loadnumber >= 22)
            Click_22.SetActive(true);
        else
            Click_22.SetActive(false);

        if (Loadnumber >= 23)
            Click_23.SetActive(true);
        else
            Click_23.SetActive(false);

        if (Loadnumber >= 24)
            Click_24.SetActive(true);
        else
            Click_24.SetActive(false);

        // For Loadnumber 24 this check fails, and Click_25 goes off along with every button after
        // it.
        if (Loadnumber >= 25)
            Click_25.SetActive(true);
        else
            Click_25.SetActive(false);

        if (Loadnumber >= 26)
            Click_26.SetActive(true);
        else
            Click_26.SetActive(false);

        if (Loadnumber >= 27)
            Click_27.SetActive(true);
        else
            Click_27.SetActive(false);

        if (Loadnumber >= 28)
            Click_28.SetActive(true);
        else
            Click_28.SetActive(false);

        if (Loadnumber >= 29)
            Click_29.SetActive(true);
        else
            Click_29.SetActive(false);

        if (Loadnumber >= 30)
            Click_30.SetActive(true);
        else
            Click_30.SetActive(false);

        if (Loadnumber >= 31)
            Click_31.SetActive(true);
        else
            Click_31.SetActive(false);

        // Loadnumber 32 ends here, with 32 buttons on and the remaining 32 off.
        if (Loadnumber >= 32)
            Click_32.SetActive(true);
        else
            Click_32.SetActive(false);


        // Loadnumber 33 shows this button and every one before it.
        if (Loadnumber >= 33)
            Click_33.SetActive(true);
        else
            Click_33.SetActive(false);

        if (Loadnumber >= 34)
            Click_34.SetActive(true);
        else
            Click_34.SetActive(false);

        if (Loadnumber >= 35)
            Click_35.SetActive(true);
        else
            Click_35.SetActive(false);

        if (Loadnumber >= 36)
            Click_36.SetActive(true);
        else
            Click_36.SetActive(false);

        if (Loadnumber >= 37)
            Click_37.SetActive(true);
        else
            Click_37.SetActive(false);

        if (Loadnumber >= 38)
            Click_38.SetActive(true);
        else
            Click_38.SetActive(false);

        // Loadnumber 38 hides this button; 39 shows it.
        if (Loadnumber >= 39)
            Click_39.SetActive(true);
        else
            Click_39.SetActive(false);

        if (Loadnumber >= 40)
            Click_40.SetActive(true);
        else
            Click_40.SetActive(false);

        if (Loadnumber >= 41)
            Click_41.SetActive(true);
        else
            Click_41.SetActive(false);

        if (Loadnumber >= 42)
            Click_42.SetActive(true);
        else
            Click_42.SetActive(false);

        if (Loadnumber >= 43)
            Click_43.SetActive(true);
        else
            Click_43.SetActive(false);

        if (Loadnumber >= 44)
            Click_44.SetActive(true);
        else
            Click_44.SetActive(false);

        if (Loadnumber >= 45)
            Click_45.SetActive(true);
        else
            Click_45.SetActive(false);

        if (Loadnumber >= 46)
            Click_46.SetActive(true);
        else
            Click_46.SetActive(false);

        if (Loadnumber >= 47)
            Click_47.SetActive(true);
        else
            Click_47.SetActive(false);

        // Loadnumber 48 shows 48 buttons, three runs of sixteen.
        if (Loadnumber >= 48)
            Click_48.SetActive(true);
        else
            Click_48.SetActive(false);

        // The last run covers buttons 49 to 64.
        if (Loadnumber >= 49)
            Click_49.SetActive(true);
        else
            Click_49.SetActive(false);

        if (Loadnumber >= 50)
            Click_50.SetActive(true);
        else
            Click_50.SetActive(false);

        // At Loadnumber 50, this is the first hidden button.
        if (Loadnumber >= 51)
            Click_51.SetActive(true);
        else
            Click_51.SetActive(false);

        if (Loadnumber >= 52)
            Click_52.SetActive(true);
        else
            Click_52.SetActive(false);

        if (Loadnumber >= 53)
            Click_53.SetActive(true);
        else
            Click_53.SetActive(false);

        if (Loadnumber >= 54)
            Click_54.SetActive(true);
        else
            Click_54.SetActive(false);

        // Loadnumber 55 is the smallest value that shows this button; at 55, buttons 56 to 64 stay
        // off.
        if (Loadnumber >= 55)
            Click_55.SetActive(true);
        else
            Click_55.SetActive(false);

        if (Loadnumber >= 56)
            Click_56.SetActive(true);
        else
            Click_56.SetActive(false);

        if (Loadnumber >= 57)
            Click_57.SetActive(true);
        else
            Click_57.SetActive(false);

        if (Loadnumber >= 58)
            Click_58.SetActive(true);
        else
            Click_58.SetActive(false);

        if (Loadnumber >= 59)
            Click_59.SetActive(true);
        else
            Click_59.SetActive(false);

        // Loadnumber 60 makes this the last shown button; 61 to 64 stay off.
        if (Loadnumber >= 60)
            Click_60.SetActive(true);
        else
            Click_60.SetActive(false);

        if (Loadnumber >= 61)
            Click_61.SetActive(true);
        else
            Click_61.SetActive(false);

        if (Loadnumber >= 62)
            Click_62.SetActive(true);
        else
            Click_62.SetActive(false);

        if (Loadnumber >= 63)
            Click_63.SetActive(true);
        else
            Click_63.SetActive(false);

        // Loadnumber 64 or more shows every button; values above 64 change nothing, since no check
        // goes past 64.
        if (Loadnumber >= 64)
            Click_64.SetActive(true);
        else
            Click_64.SetActive(false);




    }
}
