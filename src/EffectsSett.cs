/*
 * Toggles the SaveEffects preference. Start loads it, or uses 1 if it is absent, and each click
 * flips it between 0 and 1. Both then save it and apply it, showing EffectsYes or EffectsNo and
 * enabling FonRotation on RotationSpace only when the value is nonzero.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class EffectsSett : MonoBehaviour
{
    public GameObject EffectsYes;

    public GameObject EffectsNo;

    public GameObject RotationSpace;

    private float SaveEffects;

	public virtual void Start()
	{
		if (PlayerPrefs.HasKey("SaveEffects"))
		{
			SaveEffects = PlayerPrefs.GetFloat("SaveEffects");
		}
		else
		{
			SaveEffects = 1;
		}
		SaveInform();
		GlobalControl();
	}

	public virtual void OnMouseDown()
	{
		if (SaveEffects == 0)
		{
			SaveEffects = 1;
		}
		else
		{
			SaveEffects = 0;
		}
		SaveInform();
		GlobalControl();
	}

	public virtual void SaveInform()
	{
		PlayerPrefs.SetFloat("SaveEffects", SaveEffects);
	}

	public virtual void GlobalControl()
	{
		if (SaveEffects == 0)
		{
			EffectsYes.SetActive(false);
			EffectsNo.SetActive(true);
			RotationSpace.GetComponent<FonRotation>().enabled = false;
		}
		else
		{
			EffectsYes.SetActive(true);
			EffectsNo.SetActive(false);
			RotationSpace.GetComponent<FonRotation>().enabled = true;
		}
	}
}
