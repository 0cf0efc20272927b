/*
 * Moves ObjectTransform round ten waypoints in the order Baza1 to Baza9, then Baza0, using only
 * their x and z. ControllBazaGo copies the current target into ThisBazaPosition. While
 * RegistrationBool is 0, FixedUpdate picks the quadrant that holds the object relative to the
 * target (SavePos) and locks it. Later steps move diagonally by Speed, then along one axis once
 * the other is done. When both axes arrive, RegistrationEnd advances the index and the quadrant is
 * picked again.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class TransformObject : MonoBehaviour
{
    /// <summary>
    /// Index n targets Baza(n+1), and 9 targets Baza0; the default of 1 makes Baza2 the first
    /// target.
    /// </summary>
    public int ThisBazaNumber = 1;

    private Vector3 ThisBazaPosition;

    private int RegistrationBool;

    /// <summary>
    /// Quadrant 1 to 4 relative to the target; 0 means no movement on that step.
    /// </summary>
    private int SavePos;

    /// <summary>
    /// EndX and EndZ mark each axis as arrived; RegistrationEnd advances only when both are 1.
    /// </summary>
    private int EndX;

    private int EndZ;

    /// <summary>
    /// Set to 1 only on the wrap from 9 to 0, so the later checks in the same call leave 0 alone.
    /// </summary>
    public int Loop;

    public GameObject ObjectTransform;

    public float Speed;

    public Vector3 Baza1;

    public Vector3 Baza2;

    public Vector3 Baza3;

    public Vector3 Baza4;

    public Vector3 Baza5;

    public Vector3 Baza6;

    public Vector3 Baza7;

    public Vector3 Baza8;

    public Vector3 Baza9;

    public Vector3 Baza0;

	public virtual void Start()
	{
		ControllBazaGo();
	}

	public virtual void FixedUpdate()
	{
		if (RegistrationBool == 0)
		{
			// The first and third checks also take an object that is level with the target on an
			// axis, so a new target always sets SavePos.
			if (ObjectTransform.transform.position.x >= ThisBazaPosition.x && ObjectTransform.transform.position.z >= ThisBazaPosition.z)
			{
				SavePos = 1;
				Deactiv();
			}
			if (ObjectTransform.transform.position.x > ThisBazaPosition.x && ObjectTransform.transform.position.z < ThisBazaPosition.z)
			{
				SavePos = 2;
				Deactiv();
			}
			// The checks can overlap and the last match wins; an object exactly on the target
			// matches the first and this one, ending as 3.
			if (ObjectTransform.transform.position.x <= ThisBazaPosition.x && ObjectTransform.transform.position.z <= ThisBazaPosition.z)
			{
				SavePos = 3;
				Deactiv();
			}
			if (ObjectTransform.transform.position.x < ThisBazaPosition.x && ObjectTransform.transform.position.z > ThisBazaPosition.z)
			{
				SavePos = 4;
				Deactiv();
			}
		}
		if (SavePos == 1)
		{
			// From (5, 2) toward (0, 0) with Speed 1, the object goes (4, 1), (3, 0), then moves
			// on x alone until x reaches 0.
			if (ObjectTransform.transform.position.x > ThisBazaPosition.x && ObjectTransform.transform.position.z > ThisBazaPosition.z)
			{
				Vector3 b = ObjectTransform.transform.position;
				b.x -= Speed;
				ObjectTransform.transform.position = b;
				Vector3 d = ObjectTransform.transform.position;
				d.z -= Speed;
				ObjectTransform.transform.position = d;
			}
			else
			{
				// There is no clamping, so an axis can pass the target by less than Speed; x 0.5
				// toward 0 with Speed 1 ends at -0.5.
				if (ObjectTransform.transform.position.x > ThisBazaPosition.x)
				{
					Vector3 f = ObjectTransform.transform.position;
					f.x -= Speed;
					ObjectTransform.transform.position = f;
				}
				else
				{
					EndX = 1;
					RegistrationEnd();
				}
				// If the x check above just finished the target, this z check already compares
				// against the next target.
				if (ObjectTransform.transform.position.z > ThisBazaPosition.z)
				{
					Vector3 h = ObjectTransform.transform.position;
					h.z -= Speed;
					ObjectTransform.transform.position = h;
				}
				else
				{
					EndZ = 1;
					RegistrationEnd();
				}
			}
		}
		// Quadrants 2 to 4 mirror quadrant 1, with the signs flipped on the axes where the object
		// lies below the target.
		if (SavePos == 2)
		{
			if (ObjectTransform.transform.position.x > ThisBazaPosition.x && ObjectTransform.transform.position.z < ThisBazaPosition.z)
			{
				Vector3 j = ObjectTransform.transform.position;
				j.x -= Speed;
				ObjectTransform.transform.position = j;
				Vector3 l = ObjectTransform.transform.position;
				l.z += Speed;
				ObjectTransform.transform.position = l;
			}
			else
			{
				if (ObjectTransform.transform.position.x > ThisBazaPosition.x)
				{
					Vector3 n = ObjectTransform.transform.position;
					n.x -= Speed;
					ObjectTransform.transform.position = n;
				}
				else
				{
					EndX = 1;
					RegistrationEnd();
				}
				if (ObjectTransform.transform.position.z < ThisBazaPosition.z)
				{
					Vector3 p = ObjectTransform.transform.position;
					p.z += Speed;
					ObjectTransform.transform.position = p;
				}
				else
				{
					EndZ = 1;
					RegistrationEnd();
				}
			}
		}
		if (SavePos == 3)
		{
			if (ObjectTransform.transform.position.x < ThisBazaPosition.x && ObjectTransform.transform.position.z < ThisBazaPosition.z)
			{
				Vector3 r = ObjectTransform.transform.position;
				r.x += Speed;
				ObjectTransform.transform.position = r;
				Vector3 t = ObjectTransform.transform.position;
				t.z += Speed;
				ObjectTransform.transform.position = t;
			}
			else
			{
				if (ObjectTransform.transform.position.x < ThisBazaPosition.x)
				{
					Vector3 v = ObjectTransform.transform.position;
					v.x += Speed;
					ObjectTransform.transform.position = v;
				}
				else
				{
					EndX = 1;
					RegistrationEnd();
				}
				if (ObjectTransform.transform.position.z < ThisBazaPosition.z)
				{
					Vector3 x = ObjectTransform.transform.position;
					x.z += Speed;
					ObjectTransform.transform.position = x;
				}
				else
				{
					EndZ = 1;
					RegistrationEnd();
				}
			}
		}
		if (SavePos != 4)
		{
			return;
		}
		if (ObjectTransform.transform.position.x < ThisBazaPosition.x && ObjectTransform.transform.position.z > ThisBazaPosition.z)
		{
			Vector3 z = ObjectTransform.transform.position;
			z.x += Speed;
			ObjectTransform.transform.position = z;
			Vector3 ab = ObjectTransform.transform.position;
			ab.z -= Speed;
			ObjectTransform.transform.position = ab;
			return;
		}
		if (ObjectTransform.transform.position.x < ThisBazaPosition.x)
		{
			Vector3 ad = ObjectTransform.transform.position;
			ad.x += Speed;
			ObjectTransform.transform.position = ad;
		}
		else
		{
			EndX = 1;
			RegistrationEnd();
		}
		if (ObjectTransform.transform.position.z > ThisBazaPosition.z)
		{
			Vector3 af = ObjectTransform.transform.position;
			af.z -= Speed;
			ObjectTransform.transform.position = af;
		}
		else
		{
			EndZ = 1;
			RegistrationEnd();
		}
	}

	/// <summary>
	/// An index outside 0 to 9 leaves the previous target in place.
	/// </summary>
	public virtual void ControllBazaGo()
	{
		if (ThisBazaNumber == 0)
		{
			ThisBazaPosition.x = Baza1.x;
			ThisBazaPosition.z = Baza1.z;
		}
		if (ThisBazaNumber == 1)
		{
			ThisBazaPosition.x = Baza2.x;
			ThisBazaPosition.z = Baza2.z;
		}
		if (ThisBazaNumber == 2)
		{
			ThisBazaPosition.x = Baza3.x;
			ThisBazaPosition.z = Baza3.z;
		}
		if (ThisBazaNumber == 3)
		{
			ThisBazaPosition.x = Baza4.x;
			ThisBazaPosition.z = Baza4.z;
		}
		if (ThisBazaNumber == 4)
		{
			ThisBazaPosition.x = Baza5.x;
			ThisBazaPosition.z = Baza5.z;
		}
		if (ThisBazaNumber == 5)
		{
			ThisBazaPosition.x = Baza6.x;
			ThisBazaPosition.z = Baza6.z;
		}
		if (ThisBazaNumber == 6)
		{
			ThisBazaPosition.x = Baza7.x;
			ThisBazaPosition.z = Baza7.z;
		}
		if (ThisBazaNumber == 7)
		{
			ThisBazaPosition.x = Baza8.x;
			ThisBazaPosition.z = Baza8.z;
		}
		if (ThisBazaNumber == 8)
		{
			ThisBazaPosition.x = Baza9.x;
			ThisBazaPosition.z = Baza9.z;
		}
		if (ThisBazaNumber == 9)
		{
			ThisBazaPosition.x = Baza0.x;
			ThisBazaPosition.z = Baza0.z;
		}
	}

	public virtual void RegistrationEnd()
	{
		if (EndX == 1 && EndZ == 1)
		{
			Deactiv();
			SavePos = 0;
			RegistrationBool = 0;
			Loop = 0;
			// The checks run from 9 downward so that each index advances by exactly one; going
			// upward, 1 would become 2, then 3, and so on in a single call.
			if (ThisBazaNumber == 9)
			{
				ThisBazaNumber = 0;
				Loop = 1;
			}
			if (ThisBazaNumber == 8)
			{
				ThisBazaNumber = 9;
			}
			if (ThisBazaNumber == 7)
			{
				ThisBazaNumber = 8;
			}
			if (ThisBazaNumber == 6)
			{
				ThisBazaNumber = 7;
			}
			if (ThisBazaNumber == 5)
			{
				ThisBazaNumber = 6;
			}
			if (ThisBazaNumber == 4)
			{
				ThisBazaNumber = 5;
			}
			if (ThisBazaNumber == 3)
			{
				ThisBazaNumber = 4;
			}
			if (ThisBazaNumber == 2)
			{
				ThisBazaNumber = 3;
			}
			if (ThisBazaNumber == 1)
			{
				ThisBazaNumber = 2;
			}
			if (ThisBazaNumber == 0 && Loop == 0)
			{
				ThisBazaNumber = 1;
			}
			// The new target applies now; RegistrationBool 0 makes the next FixedUpdate pick its
			// quadrant.
			ControllBazaGo();
		}
	}

	/// <summary>
	/// Locks the quadrant choice and clears both arrival flags.
	/// </summary>
	public virtual void Deactiv()
	{
		RegistrationBool = 1;
		EndX = 0;
		EndZ = 0;
	}
}
