/*
 * Holds the menu scene's name, "lobby", as a shared constant.
 */
using System;
[Serializable]
public class WorkerMenu
{
	public const string SceneNameMenu = "lobby";
}
