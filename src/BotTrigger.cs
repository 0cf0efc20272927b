/*
 * Moves BotOsnova toward the Player while the Player is inside this trigger, and back to its home
 * point after the Player leaves. Home is BotZona's x and z, read in Start. Entering sets StartBack
 * to -1 (chase) and SpeedUp to 1. Each FixedUpdate then runs the chase or return step and ramps
 * Speed by SpeedUpdate up to SpeedMax. On exit, StartBack 1 makes StopAttak walk back until it is
 * close to home, where BotOsnova snaps onto BotZona and Speed ramps down.
 */
using System;
using UnityEngine;

[Serializable]
public class BotTrigger : MonoBehaviour
{
    public GameObject Player;

    public GameObject BotOsnova;

    public GameObject BotZona;

    public float SpeedMax;

    public float SpeedUpdate;

    /// <summary>
    /// Step size on both x and z per FixedUpdate; it changes only in Speedeing and on trigger exit.
    /// </summary>
    private float Speed;

    /// <summary>
    /// 0 is idle, -1 is chasing the Player, 1 is returning home.
    /// </summary>
    private int StartBack;

    /// <summary>
    /// 1 ramps Speed up, -1 ramps it down to 0, and 0 leaves it unchanged.
    /// </summary>
    private int SpeedUp;

    private float StartPositionX;

    private float StartPositionZ;

	public virtual void Start()
	{
		StartPositionX = BotZona.transform.position.x;
		StartPositionZ = BotZona.transform.position.z;
	}

	public virtual void FixedUpdate()
	{
		if (StartBack == 1)
		{
			StopAttak();
		}
		if (StartBack == -1)
		{
			PuskAttak();
		}
		// Any nonzero SpeedUp calls Speedeing, so the slow-down set on arrival home (-1) runs too.
		if (SpeedUp != 0)
		{
			Speedeing();
		}
	}

	public virtual void Speedeing()
	{
		// Speed can pass SpeedMax by less than one step; with SpeedMax 0.1 and SpeedUpdate 0.03 it
		// goes 0.03, 0.06, 0.09, 0.12.
		if (SpeedUp == 1 && Speed < SpeedMax)
		{
			Speed += SpeedUpdate;
		}
		if (SpeedUp == -1)
		{
			// Speed can end just below 0; 0.05 with step 0.03 goes 0.02, then -0.01, and then the
			// ramp stops.
			if (Speed > 0)
			{
				Speed -= SpeedUpdate;
			}
			else
			{
				SpeedUp = 0;
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Player")
		{
			// Entry does not reset Speed, so the chase starts from whatever value is left.
			StartBack = -1;
			SpeedUp = 1;
		}
	}

	public virtual void PuskAttak()
	{
		// The first and third blocks also take a bot that is level with the player on an axis, so
		// it does not stall on that line.
		if (BotOsnova.transform.position.x >= Player.transform.position.x && BotOsnova.transform.position.z >= Player.transform.position.z)
		{
			// The blocks are checked in turn against the updated position, so one step can run
			// more than one block.
			Vector3 b = BotOsnova.transform.position;
			b.x -= Speed;
			BotOsnova.transform.position = b;
			Vector3 d = BotOsnova.transform.position;
			d.z -= Speed;
			BotOsnova.transform.position = d;
		}
		if (BotOsnova.transform.position.x > Player.transform.position.x && BotOsnova.transform.position.z < Player.transform.position.z)
		{
			Vector3 f = BotOsnova.transform.position;
			f.x -= Speed;
			BotOsnova.transform.position = f;
			Vector3 h = BotOsnova.transform.position;
			h.z += Speed;
			BotOsnova.transform.position = h;
		}
		if (BotOsnova.transform.position.x <= Player.transform.position.x && BotOsnova.transform.position.z <= Player.transform.position.z)
		{
			Vector3 j = BotOsnova.transform.position;
			j.x += Speed;
			BotOsnova.transform.position = j;
			Vector3 l = BotOsnova.transform.position;
			l.z += Speed;
			BotOsnova.transform.position = l;
		}
		if (BotOsnova.transform.position.x < Player.transform.position.x && BotOsnova.transform.position.z > Player.transform.position.z)
		{
			Vector3 p = BotOsnova.transform.position;
			p.x += Speed;
			BotOsnova.transform.position = p;
			Vector3 r = BotOsnova.transform.position;
			r.z -= Speed;
			BotOsnova.transform.position = r;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.name == "Player")
		{
			StartBack = 1;
			// Speed restarts from 0 on exit; SpeedUp stays 1, so Speedeing raises it again for the
			// walk home.
			Speed = 0;
		}
	}

	/// <summary>
	/// Walks back toward the home point with the same diagonal quadrant moves as the chase; the
	/// second and fourth blocks also take a bot that is level with home on an axis.
	/// </summary>
	public virtual void StopAttak()
	{
		if (BotOsnova.transform.position.x > StartPositionX && BotOsnova.transform.position.z < StartPositionZ)
		{
			Vector3 b = BotOsnova.transform.position;
			b.x -= Speed;
			BotOsnova.transform.position = b;
			Vector3 d = BotOsnova.transform.position;
			d.z += Speed;
			BotOsnova.transform.position = d;
		}
		if (BotOsnova.transform.position.x >= StartPositionX && BotOsnova.transform.position.z >= StartPositionZ)
		{
			Vector3 f = BotOsnova.transform.position;
			f.x -= Speed;
			BotOsnova.transform.position = f;
			Vector3 h = BotOsnova.transform.position;
			h.z -= Speed;
			BotOsnova.transform.position = h;
		}
		if (BotOsnova.transform.position.x < StartPositionX && BotOsnova.transform.position.z > StartPositionZ)
		{
			Vector3 j = BotOsnova.transform.position;
			j.x += Speed;
			BotOsnova.transform.position = j;
			Vector3 l = BotOsnova.transform.position;
			l.z -= Speed;
			BotOsnova.transform.position = l;
		}
		if (BotOsnova.transform.position.x <= StartPositionX && BotOsnova.transform.position.z <= StartPositionZ)
		{
			Vector3 n = BotOsnova.transform.position;
			n.x += Speed;
			BotOsnova.transform.position = n;
			Vector3 p = BotOsnova.transform.position;
			p.z += Speed;
			BotOsnova.transform.position = p;
		}
		// Arrival means within SpeedMax*2 of home on both axes; SpeedMax 0.1 gives a 0.4-wide
		// square around home.
		if (BotOsnova.transform.position.x > StartPositionX - SpeedMax * 2 && BotOsnova.transform.position.x < StartPositionX + SpeedMax * 2 && BotOsnova.transform.position.z > StartPositionZ - SpeedMax * 2 && BotOsnova.transform.position.z < StartPositionZ + SpeedMax * 2)
		{
			StartBack = 0;
			SpeedUp = -1;
			Normalized();
		}
	}

	/// <summary>
	/// Copies only x and z from BotZona's current position; y keeps BotOsnova's own value.
	/// </summary>
	public virtual void Normalized()
	{
		Vector3 b = BotOsnova.transform.position;
		b.x = BotZona.transform.position.x;
		BotOsnova.transform.position = b;
		Vector3 d = BotOsnova.transform.position;
		d.z = BotZona.transform.position.z;
		BotOsnova.transform.position = d;
	}
}
