/*
 * Toggles game audio on each tap. The 0 or 1 setting is kept in PlayerPrefs under "SaveSound",
 * AudioListener.pause follows it, and SoundsYes or SoundsNo is shown to match.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class Sound : MonoBehaviour
{

    public GameObject SoundsYes;
    public GameObject SoundsNo;
    private float SaveSound;


    void Start()
    {

        // A missing key means sound on, and SaveInform then stores it, so the key exists from the
        // first run.
        if (PlayerPrefs.HasKey("SaveSound"))
            SaveSound = PlayerPrefs.GetFloat("SaveSound");
        else
            SaveSound = 1;
        SaveInform();
        GlobalControl();
        if (SaveSound == 1)
            AudioListener.pause = false;
    }
    void OnMouseDown()
    {
        if (SaveSound == 0)
            SaveSound = 1;
        else
            SaveSound = 0;
        SaveInform();
        GlobalControl();

    }
    void SaveInform()
    {
        PlayerPrefs.SetFloat("SaveSound", SaveSound);
    }
    void GlobalControl()
    {
        // Only 0 pauses; any other stored value counts as on.
        if (SaveSound == 0)
        {
            AudioListener.pause = true;
            SoundsYes.SetActive(false);
            SoundsNo.SetActive(true);
        }
        else
        {
            AudioListener.pause = false;
            SoundsYes.SetActive(true);
            SoundsNo.SetActive(false);
        }
    }
}
