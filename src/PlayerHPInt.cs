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
