/*
 * Each physics step rereads the SaveEffects preference. With ObjectsLoop it hides Stars when the
 * value is 0; otherwise it puts Stars on layer 8 for 0 and layer 0 for anything else.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class EffectsDoing : MonoBehaviour
{
    public GameObject Stars;

    private float SaveEffects;

    public bool ObjectsLoop;

	public virtual void FixedUpdate()
	{
		if (ObjectsLoop)
		{
			SaveEffects = PlayerPrefs.GetFloat("SaveEffects");
			if (SaveEffects == 0)
			{
				Stars.SetActive(false);
			}
			else
			{
				Stars.SetActive(true);
			}
		}
		else
		{
			SaveEffects = PlayerPrefs.GetFloat("SaveEffects");
			if (SaveEffects == 0)
			{
				Stars.layer = 8;
			}
			else
			{
				Stars.layer = 0;
			}
		}
	}
}
