/*
 * Picks between two language variants from the saved "SaveLanguages" value, either by setting the
 * layers of two objects or by swapping one sprite. It does this once at Start and, when Loop or
 * SpriteLoop is set, again every Update, so a value stored by another component shows without a
 * reload.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
[ExecuteInEditMode]
public class LanguageRender : MonoBehaviour
{
    int SaveLanguages;
    public bool Loop;
    public bool Spriter;
    public bool SpriteLoop;
    public GameObject ObjectEng;
    public GameObject ObjectRus;
    public SpriteRenderer GameSprite;
    public Sprite SprEng;
    public Sprite SprRus;

    // Use this for initialization
    void Start()
    {
        // A missing key reads as 0, so a fresh install takes the 0 branch; any nonzero value takes
        // the else branch.
        SaveLanguages = (int)PlayerPrefs.GetFloat("SaveLanguages");
        // With value 0, Eng gets layer 0 and Rus layer 8, or GameSprite shows SprEng; any other
        // value swaps them.
        if (Spriter != true)
        {
            if (SaveLanguages == 0)
            {
                ObjectRus.layer = 8;
                ObjectEng.layer = 0;
            }
            else
            {
                ObjectRus.layer = 0;
                ObjectEng.layer = 8;
            }

        }
        if (Spriter == true)
        {
            if (SaveLanguages == 0)
                GameSprite.sprite = SprEng;
            else
                GameSprite.sprite = SprRus;
        }
    }
    void Update()
    {
        if (Loop == true)
        {
            SaveLanguages = (int)PlayerPrefs.GetFloat("SaveLanguages");
            if (SaveLanguages == 0)
            {
                ObjectRus.layer = 8;
                ObjectEng.layer = 0;
            }
            else
            {
                ObjectRus.layer = 0;
                ObjectEng.layer = 8;
            }
        }

        if (SpriteLoop == true)
        {
            SaveLanguages = (int)PlayerPrefs.GetFloat("SaveLanguages");
            if (SaveLanguages == 0)
                GameSprite.sprite = SprEng;
            else
                GameSprite.sprite = SprRus;
        }
    }

}
