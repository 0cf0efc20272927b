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

    /// <summary>
    /// pusk 1 (pause): the mini menu's buttons come on (coll 1) and it fades in, then the game and its
    /// sound stop and the pause button, which runs this, goes off. pusk -1 (continue): the mini menu fades
    /// out, the pause button comes on, the sound comes back when it is on in the settings, and the
    /// mini menu's buttons go off. pusk 2 (restart, output): the screen fades to black, the sound comes back
    /// as on continue, and ThisScene loads.
    /// </summary>
    void FixedUpdate()
    {
        if (pusk == 1)
        {
            if (coll == 0)
            {
                ObjectContunie.SetActive(true);
                ObjectRestart.SetActive(true);
                ObjectOutput.SetActive(true);
                coll = 1;
            }
            if (Fading.Step(0.05f, SpriteMiniMenu, SpriteFon)) return;
            Time.timeScale = 0;
            AudioListener.pause = true;
            pusk = 0;
            ObjectPause.SetActive(false);
        }
        if (pusk == -1)
        {
            if (Fading.Step(-0.05f, SpriteMiniMenu, SpriteFon)) return;
            ObjectPause.SetActive(true);
            if (Sound == 1)
                AudioListener.pause = false;
            pusk = 0;
            ObjectContunie.SetActive(false);
            ObjectRestart.SetActive(false);
            ObjectOutput.SetActive(false);
        }
        if (pusk == 2 && !Fading.Step(0.05f, SpriteBlack))
        {
            if (Sound == 1)
                AudioListener.pause = false;
            Application.LoadLevel(ThisScene);
        }
    }
}
