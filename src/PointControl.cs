/*
 * Marks a point as reached the first time an object named Player enters its trigger. It turns the
 * sound object off and on, zeroes the particle start colour in one physics step, and on the next
 * step adds one to NawSave on the NextLevels component of ObjectCreatFinish.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class PointControl : MonoBehaviour
{
    public ParticleSystem PointParticle;
    public GameObject SoundDinamic;
    /// <summary>
    /// Set to 1 and never cleared, so each point counts only once.
    /// </summary>
    float RegistrTrue = 0;
    int pusk = 0;

    public GameObject ObjectCreatFinish;

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Player")
            StartRegistration();
    }

    public void StartRegistration()
    {
        if (RegistrTrue == 0)
        {
            // Turning it off and on makes it go through activation again even if it was already
            // active.
            SoundDinamic.SetActive(false);
            SoundDinamic.SetActive(true);
            pusk = 1; RegistrTrue = 1;
        }
    }

    public void FixedUpdate()
    {
        if (pusk == 1)
        {
            if (PointParticle.startColor.b > 0 || PointParticle.startColor.g > 0 || PointParticle.startColor.r > 0)
            {
                PointParticle.startColor = new Color(PointParticle.startColor.r, PointParticle.startColor.g, 0, PointParticle.startColor.a);
                PointParticle.startColor = new Color(0, PointParticle.startColor.g, PointParticle.startColor.b, PointParticle.startColor.a);
                PointParticle.startColor = new Color(PointParticle.startColor.r, 0, PointParticle.startColor.b, PointParticle.startColor.a);
            }
            else
            {
                // Reached one step after the colour is zeroed, or on the first step if it was
                // already black; resetting pusk stops further increments.
                pusk = 0;
                NextLevels GetLevelsScript = ObjectCreatFinish.GetComponent<NextLevels>();
                GetLevelsScript.NawSave = GetLevelsScript.NawSave + 1;
            }
        }
    }
}
