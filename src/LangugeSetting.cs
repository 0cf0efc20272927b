/*
 * Toggles the stored language value between 0 and 1 on each tap, writes it to PlayerPrefs, and
 * shows the Eng object for 0 or the Rus object for 1.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
[ExecuteInEditMode]
public class LangugeSetting : MonoBehaviour
{

    public GameObject Rus;
    public GameObject Eng;
    private float SaveLanguages;


    void Start()
    {

        if (PlayerPrefs.HasKey("SaveLanguages"))
            SaveLanguages = PlayerPrefs.GetFloat("SaveLanguages");
        else
            SaveLanguages = 0;
        // Writing back at Start creates the key on the first run.
        SaveInform();
        GlobalControl();

    }
    void OnMouseDown()
    {
        // Any value other than 0 becomes 0.
        if (SaveLanguages == 0)
            SaveLanguages = 1;
        else
            SaveLanguages = 0;
        SaveInform();
        GlobalControl();

    }
    void SaveInform()
    {
        PlayerPrefs.SetFloat("SaveLanguages", SaveLanguages);
    }
    void GlobalControl()
    {
        if (SaveLanguages == 1)
        {
            Eng.SetActive(false);
            Rus.SetActive(true);
        }
        else
        {
            Eng.SetActive(true);
            Rus.SetActive(false);
        }
    }
}
