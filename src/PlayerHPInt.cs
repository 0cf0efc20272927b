using UnityEngine;
using System.Collections;

[System.Serializable]
[ExecuteInEditMode]
public class PlayerHPInt : MonoBehaviour
{
    public float HitsDeleting;
    float sumHits = 100;
    float nawHits;
    float savHits;
    Vector2 FloatTrans;
    int SavePosYes = 0;
    int pusk = 0;
    public float posHits;
    public int LevelReload = 0;

    public GameObject Information;
    public GameObject Player;
    public GameObject Hvost;
    public GameObject Explozion;
    public SpriteRenderer SpriteFon;
    public GameObject CameraEffects;
    public GameObject SoundDelHp;
    int Pops = 0;

    public void Start()
    {
        // Health starts full at sumHits (100) for both the current and saved values.
        nawHits = sumHits;
        savHits = sumHits;

        // Reading "Pops" and writing it back stores 0 when the key is absent, so later reads find
        // it.
        Pops = (int)PlayerPrefs.GetFloat("Pops");
        PlayerPrefs.SetFloat("Pops", Pops);
    }

    /// <summary>
    /// Health falls by HitsDeleting each step, and while it falls the damage sound and camera effects are
    /// on. Information moves along X by posHits times the share of health lost, from its position saved
    /// once. At 0 the player goes off and explodes, once; when pusk is set the screen fades in and the
    /// level LevelReload loads again.
    /// </summary>
    public void FixedUpdate()
    {
        if (SavePosYes == 0)
        {
            FloatTrans = new Vector2(Information.transform.position.x, Information.transform.position.y);
            SavePosYes = 1;
        }
        if (Player.activeInHierarchy)
            nawHits = nawHits - HitsDeleting;
        SoundDelHp.SetActive(nawHits < savHits);
        CameraEffects.SetActive(nawHits < savHits);
        savHits = nawHits;
        Information.transform.position = new Vector3(FloatTrans.x - posHits * (sumHits - nawHits) / sumHits, FloatTrans.y, Information.transform.position.z);
        if (nawHits <= 0 && Player.activeInHierarchy)
        {
            Player.SetActive(false);
            StartCoroutine(Reload());
            StartCoroutine(minipusk());
        }
        if (pusk == 1 && !Fading.Step(0.05f, SpriteFon))
            Application.LoadLevel(LevelReload);
    }

    public IEnumerator Reload()
    {
        Explozion.SetActive(true);
        // The explosion plays for 0.3 seconds before the trail is hidden.
        yield return new WaitForSeconds(0.3f);
        Hvost.SetActive(false);
    }

    public IEnumerator minipusk()
    {
        // pusk becomes 1 only after a 1.7 second delay.
        yield return new WaitForSeconds(1.7f);
        pusk = 1;
    }
}
