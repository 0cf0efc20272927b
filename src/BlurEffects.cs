/*
 * Each physics step raises BlurSprite's alpha by 0.017 until it reaches 1, then hides StarsGray
 * once; noloop stops any further work.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class BlurEffects : MonoBehaviour
{
    public SpriteRenderer BlurSprite;

    public GameObject StarsGray;

    private int noloop;

	public virtual void FixedUpdate()
	{
		if (noloop == 0)
		{
			if (BlurSprite.color.a < 1)
			{
				Color b = BlurSprite.color;
				b.a += 0.017f;
				BlurSprite.color = b;
			}
			else
			{
				noloop = 1;
				StarsGray.SetActive(false);
			}
		}
	}
}
