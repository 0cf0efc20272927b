using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class PauseGame : MonoBehaviour
{
    int Sound = 0;
    int pusk = 0;
    public int ThisScene = 0;
    int coll = 0;
    public SpriteRenderer SpriteMiniMenu;
    public SpriteRenderer SpriteFon;
    public SpriteRenderer SpriteBlack;
    public GameObject ObjectPause;
    public GameObject ObjectContunie;
    public GameObject ObjectRestart;
    public GameObject ObjectOutput;
    public bool BoolPause = false;
    public bool BoolContunie = false;
    public bool BoolRestart = false;
    public bool BoolOutPut = false;

    public void Start()
    {
        // Sound is kept as a float in prefs and truncated to int; with no saved key it defaults to
        // on (1).
        if (PlayerPrefs.HasKey("SaveSound"))
            Sound = (int)PlayerPrefs.GetFloat("SaveSound");
        else
            Sound = 1;
    }

    void OnMouseDown()
    {
        // These flags are not exclusive; if several are set, later blocks overwrite pusk, so the
        // last true flag wins.
        if (BoolPause)
        {
            coll = 0; pusk = 1;
        }
        if (BoolContunie)
        {
            coll = 0; pusk = -1;
            // Leaving pause restores normal game speed before anything else runs.
            Time.timeScale = 1;
        }
        if (BoolRestart)
        {
            coll = 0; pusk = 2;
            Time.timeScale = 1;
        }
        if (BoolOutPut)
        {
            coll = 0; pusk = 2;
            Time.timeScale = 1;
        }
    }
}
