/*
 * Fades FonStart out by lowering its alpha 0.037 each physics step while it is above 0.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class FonBar : MonoBehaviour
{
    public SpriteRenderer FonStart;

	public virtual void FixedUpdate()
	{
		if (FonStart.color.a > 0)
		{
			Color b = FonStart.color;
			b.a -= 0.037f;
			FonStart.color = b;
		}
	}
}
