/*
 * Draws a button that leaves the Photon room, then loads the menu scene once the room is left or
 * the Photon connection drops.
 */
using System;
using UnityEngine;
[Serializable]
public class GameMenu : UnityEngine.MonoBehaviour
{
	public GameMenu()
	{
	}

	public virtual void OnGUI()
	{
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(5, 5, 100, 50), "部屋を抜ける")) PhotonNetwork.LeaveRoom();
	}

	public virtual void OnLeftRoom()
	{
		UnityEngine.Application.LoadLevel(WorkerMenu.SceneNameMenu);
	}

	public virtual void OnDisconnectedFromPhoton()
	{
		UnityEngine.Application.LoadLevel(WorkerMenu.SceneNameMenu);
	}

	public virtual void Main()
	{
	}
}
