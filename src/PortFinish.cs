/*
 * Runs the level finish. Setting the public InformatorLoad to 1 opens the finish: FinishStart
 * moves to layer 0 and InformatorLoad becomes -1. The first Player entry after that pins the
 * player to FinishStart's x and z every physics step. Each channel of LittlePlayer's start color
 * then drops by 0.03, BlackFon fades in by 0.05, and level LevelNext loads.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class PortFinish : MonoBehaviour
{
    private float TransformZero;

    private int OneChance;

    private int Load;

    public ParticleSystem LittlePlayer;

    public int InformatorLoad;

    public int LevelNext;

    public GameObject DinamisFinish;

    public SpriteRenderer BlackFon;

    public GameObject FinishStart;

    public GameObject PlayerObject;

	public virtual void FixedUpdate()
	{
		if (InformatorLoad == 1)
		{
			InformatorLoad = -1;
			FinishStart.layer = 0;
		}
		// TransformZero is set once the Player enters the open finish (OnTriggerEnter).
		if (TransformZero == 1)
		{
			Vector3 b = PlayerObject.transform.position;
			b.x = FinishStart.transform.position.x;
			PlayerObject.transform.position = b;
			Vector3 d = PlayerObject.transform.position;
			d.z = FinishStart.transform.position.z;
			PlayerObject.transform.position = d;
			if (LittlePlayer.startColor.r > 0)
			{
				Color f = LittlePlayer.startColor;
				f.r -= 0.03f;
				LittlePlayer.startColor = f;
			}
			if (LittlePlayer.startColor.g > 0)
			{
				Color h = LittlePlayer.startColor;
				h.g -= 0.03f;
				LittlePlayer.startColor = h;
			}
			if (LittlePlayer.startColor.b > 0)
			{
				Color j = LittlePlayer.startColor;
				j.b -= 0.03f;
				LittlePlayer.startColor = j;
			}
			else if (BlackFon.color.a < 1)
			{
				Color l = BlackFon.color;
				l.a += 0.05f;
				BlackFon.color = l;
			}
			else
			{
				LoadNewLewel();
			}
		}
	}

	/// <summary>
	/// The Player entering the finish after it opened (InformatorLoad -1) starts the sequence, once.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Player" && InformatorLoad == -1 && OneChance == 0)
		{
			OneChance = 1;
			TransformZero = 1;
		}
	}

	public virtual void LoadNewLewel()
	{
		// LoadLevels keeps the highest level reached; a lower LevelNext leaves it unchanged.
		Load = (int)PlayerPrefs.GetFloat("LoadLevels");
		if (Load < LevelNext)
		{
			PlayerPrefs.SetFloat("LoadLevels", LevelNext);
		}
		Application.LoadLevel(LevelNext);
	}
}
