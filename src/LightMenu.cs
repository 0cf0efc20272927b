/*
 * When BigCircle is set, moves LightObj round a square at 0.17 units per physics step: right to x
 * 3, down to y -3, left to x -3, up to y 3, and round again. BigLoop holds the current side.
 * Because the checks run in sequence, finishing a side moves along the next side in the same step.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class LightMenu : MonoBehaviour
{
    public GameObject LightObj;

    public bool BigCircle;

    private int BigLoop;

	public virtual void FixedUpdate()
	{
		if (BigCircle)
		{
			if (BigLoop == 0)
			{
				if (LightObj.transform.position.x < 3)
				{
					Vector3 b = LightObj.transform.position;
					b.x += 0.17f;
					LightObj.transform.position = b;
				}
				else
				{
					BigLoop = 1;
				}
			}
			if (BigLoop == 1)
			{
				if (LightObj.transform.position.y > -3)
				{
					Vector3 d = LightObj.transform.position;
					d.y -= 0.17f;
					LightObj.transform.position = d;
				}
				else
				{
					BigLoop = 2;
				}
			}
			if (BigLoop == 2)
			{
				if (LightObj.transform.position.x > -3)
				{
					Vector3 f = LightObj.transform.position;
					f.x -= 0.17f;
					LightObj.transform.position = f;
				}
				else
				{
					BigLoop = 3;
				}
			}
			// Sides 0 to 2 stop here; only side 3 goes on to the upward move.
			if (BigLoop != 3)
			{
				return;
			}
			if (LightObj.transform.position.y < 3)
			{
				Vector3 h = LightObj.transform.position;
				h.y += 0.17f;
				LightObj.transform.position = h;
			}
			else
			{
				BigLoop = 0;
			}
		}
	}
}
