/*
 * Moves the object each physics step by device tilt, with tilt X driving world X and tilt Y
 * driving world Z, and keeps the camera's Z on the object's Z inside a range. A nonzero SpeedZero
 * slows movement and darkens the particle start colour step by step.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class PlayerTrans : MonoBehaviour
{
    /// <summary>
    /// Zero gives full speed; any other value selects the slowed, darkening branch below.
    /// </summary>
    public float SpeedZero;

    float SpeedPlayerX;
    float SpeedPlayerZ;
    float GetAcselX;
    float GetAcselZ;

    public GameObject PlayerCamera;
    public ParticleSystem PlayerParticle;

    /// <summary>
    /// The camera follows only while the object's Z is strictly between these bounds; at or past
    /// either one it keeps its last Z.
    /// </summary>
    private float LimCameraMin = -0.5f;
    private float LimCameraMax = 7.3f;

    public void FixedUpdate()
    {
        GetAcselX = Input.acceleration.x;
        GetAcselZ = Input.acceleration.y;
        // A tilt of 0.614 gives 0.614 / 3.07 = 0.2 units per step.
        SpeedPlayerX = GetAcselX / 3.07f;
        SpeedPlayerZ = GetAcselZ / 3.07f;

        if (gameObject.transform.position.z > LimCameraMin)
            if (gameObject.transform.position.z < LimCameraMax)
                PlayerCamera.transform.position = new Vector3(PlayerCamera.transform.position.x, PlayerCamera.transform.position.y, gameObject.transform.position.z);

        if (SpeedZero == 0)
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x + SpeedPlayerX, gameObject.transform.position.y, gameObject.transform.position.z);
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z + SpeedPlayerZ);
        }
        else
        {
            // The slowed branch divides again, so 0.2 becomes about 0.097 per step.
            gameObject.transform.position = new Vector3(gameObject.transform.position.x + SpeedPlayerX / 2.07f, gameObject.transform.position.y, gameObject.transform.position.z);
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z + SpeedPlayerZ / 2.07f);

            // Each channel above 0.17 loses 0.037 per step, so it stops just under 0.17; red at 1
            // reaches 0.149 after 23 steps.
            if (PlayerParticle.startColor.r > 0.17f)
                PlayerParticle.startColor = new Color(PlayerParticle.startColor.r - 0.037f, PlayerParticle.startColor.g, PlayerParticle.startColor.b, PlayerParticle.startColor.a);
            if (PlayerParticle.startColor.g > 0.17f)
                PlayerParticle.startColor = new Color(PlayerParticle.startColor.r, PlayerParticle.startColor.g - 0.037f, PlayerParticle.startColor.b, PlayerParticle.startColor.a);
            if (PlayerParticle.startColor.b > 0.17f)
                PlayerParticle.startColor = new Color(PlayerParticle.startColor.r, PlayerParticle.startColor.g, PlayerParticle.startColor.b - 0.037f, PlayerParticle.startColor.a);
        }
    }
}
