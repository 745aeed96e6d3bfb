/*
 * Returns to the lobby scene when Photon is not connected, and spawns a networked player at a
 * random spawn point.
 */
using System;
using UnityEngine;
[Serializable]
public class Spawn : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform[] Points;

	public Spawn()
	{
	}

	public virtual void Awake()
	{
		if (!PhotonNetwork.connected) UnityEngine.Application.LoadLevel("lobby");
	}

	public virtual void Start()
	{
		// The int overload of Range excludes its maximum, so the index runs from 0 to Length-1.
		UnityEngine.Transform point = Points[UnityEngine.Random.Range(0, Points.Length)];
		PhotonNetwork.Instantiate("PhotonUnityChan", point.position, point.rotation, 0);
	}

	public virtual void Main()
	{
	}
}
