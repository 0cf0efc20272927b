/*
 * Holds public object references and a choose value, with no methods.
 */
using System;
using UnityEngine;

[Serializable]
public class helppJs : MonoBehaviour
{
	public int choose;

	private int eesss;

    public GameObject cann;

    public GameObject PlayGo;

    public GameObject MusicGo;

    public GameObject helpbtn;

    public GameObject ExitGo;
}
