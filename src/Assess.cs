/*
 * On click, quits when No is set; when Yes is set, saves Evaluate as 1, opens a store page, then
 * quits.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class Assess : MonoBehaviour
{
    public bool No;

    public bool Yes;

	public virtual void OnMouseDown()
	{
		if (No)
		{
			Application.Quit();
		}
		if (Yes)
		{
			PlayerPrefs.SetFloat("Evaluate", 1);
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.RenbeNo.ClashOfEnergies");
			Application.Quit();
		}
	}
}
