// The example host: does the engine's part.
using System.Linq;
using UnityEngine;
public static class Game
{
	public static void Load()
	{
		// Clearing first lets a second Load, as the tests do, start from an empty scene.
		GameObject.scene.Clear();
		Application.LoadLevel("game");
		GameObject player = new GameObject("PhotonUnityChan", new Animator(), new PhotonView(), new Collider(), new PlayerController { hitEffect = new GameObject("HitEffect") }) { tag = "Player" };
		// The template is only registered, never added to the scene, so only its clones appear;
		// the unnumbered next line makes the remote player at 40 200 owned by actor 2, while the
		// local player is actor 1.
		PhotonNetwork.prefabs["PhotonUnityChan"] = player;
		GameObject.scene.AddRange(new[] { new GameObject("Main Camera", new Camera(), new GameMenu(), new Spawn { Points = new[] { new Transform { position = new Vector3(20, 100) }, new Transform { position = new Vector3(60, 100) } } }), new GameObject("WalkPos"), new GameObject("DeadPos") });
		((PhotonView)Object.Instantiate(player, new Vector3(40, 200), Quaternion.identity).GetComponent("PhotonView")).OwnerActorNr = 2;
		// Every object gets Awake before any gets Start.
		Send("Awake");
		Send("Start");
	}
	public static void Frame(string click)
	{
		string[] xy = click.Split(' ');
		float x = 0, y = 0;
		// Only two numbers make a click, as in "40 200"; an empty or partial string gives no
		// click.
		Input.buttonDown = xy.Length == 2 && float.TryParse(xy[0], out x) && float.TryParse(xy[1], out y);
		Input.mousePosition = new Vector3(x, y);
		Send("Update");
		Send("OnGUI");
	}
	// By index: objects made meanwhile get it too.
	static void Send(string message)
	{
		for (int i = 0; i < GameObject.scene.Count; i++) GameObject.scene[i].SendMessage(message);
	}
	public static void Main(string[] args)
	{
		PhotonNetwork.connected = true;
		Load();
		foreach (string click in args)
		{
			Frame(click);
			// A missing camera parent or Animator prints as empty text rather than failing.
			System.Console.WriteLine(Application.loadedLevelName + " " + Camera.main.transform.parent?.gameObject.name + string.Concat(GameObject.scene.Select(g => ", " + g.name + " " + g.transform.position + " " + ((Animator)g.GetComponent("Animator"))?.state)));
		}
	}
}
