/*
 * Spins this object about its local z axis by speed_roation degrees each physics step.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class FonRotation : MonoBehaviour
{
    public float speed_roation;

	public virtual void FixedUpdate()
	{
		gameObject.transform.Rotate(0, 0, speed_roation);
	}
}
