using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class Border : MonoBehaviour
{
    private int BlokEffects;

    public float DelHP;

    public GameObject ObjectCenter;

	/// <summary>
	/// While the player stays inside the trigger, the player's HitsDeleting is set to DelHP.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Player")
		{
			// ObjectCenter must carry a PlayerHPInt component, or GetComponent yields null and the
			// next line throws.
			PlayerHPInt playerHPInt = ObjectCenter.GetComponent<PlayerHPInt>();
			playerHPInt.HitsDeleting = DelHP;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.name == "Player")
		{
			PlayerHPInt playerHPInt = ObjectCenter.GetComponent<PlayerHPInt>();
			// Leaving the trigger zeroes the drain, whatever another hazard may have set
			// meanwhile.
			playerHPInt.HitsDeleting = 0;
		}
	}
}
