/*
 * When a particle hits the Player, this sets damage on ObjectCenter's PlayerHPInt and ignores
 * further hits for 0.03 s through OffEffects. With ThisLine, it adds DelHP to the running damage
 * and sets the player's SpeedZero to 1. Otherwise it sets damage to DelHP, vibrates, and clears
 * the damage when the lock ends.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class BorderParticle : MonoBehaviour
{
    private int BlokEffects;

    public bool ThisLine;

    public float DelHP;

    public GameObject ObjectCenter;

    public GameObject ObjectPlayer;

	public virtual void OnParticleCollision(GameObject other)
	{
		if (other.gameObject.name == "Player" && BlokEffects == 0)
		{
			StartCoroutine(OffEffects());
			if (ThisLine)
			{
				PlayerTrans playerTrans = ObjectPlayer.GetComponent<PlayerTrans>();
				playerTrans.SpeedZero = 1;
				PlayerHPInt playerHPInt = ObjectCenter.GetComponent<PlayerHPInt>();
				playerHPInt.HitsDeleting = playerHPInt.HitsDeleting + DelHP;
			}
			else
			{
				PlayerHPInt playerHPInt = ObjectCenter.GetComponent<PlayerHPInt>();
				playerHPInt.HitsDeleting = DelHP;
				Handheld.Vibrate();
			}
		}
	}

	public virtual IEnumerator OffEffects()
	{
		BlokEffects = 1;
		yield return new WaitForSeconds(0.03f);
		BlokEffects = 0;
		if (!ThisLine)
		{
			PlayerHPInt playerHPInt = ObjectCenter.GetComponent<PlayerHPInt>();
			playerHPInt.HitsDeleting = 0;
		}
	}
}
