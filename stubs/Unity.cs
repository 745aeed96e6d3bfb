// Stand-ins for Unity and its Photon client.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
namespace UnityEngine
{
	public class RPC : System.Attribute
	{
	}
	public class Object
	{
		/// <summary>
		/// Only null counts as false here; in Unity a destroyed object also converts to false.
		/// </summary>
		public static implicit operator bool(Object o) => o is not null;
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)", original.components.Select(c => (Component)c.MemberwiseClone()).ToArray()) { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			GameObject.scene.Add(copy);
			return copy;
		}
	}
	public class GameObject : Object
	{
		public static List<GameObject> scene = new();
		public string name, tag;
		public Transform transform = new Transform();
		public Component[] components;
		public GameObject(string name, params Component[] components)
		{
			this.name = name;
			this.components = components;
			foreach (Component c in components.Append(transform)) c.gameObject = this;
		}
		public static GameObject Find(string name) => scene.Find(g => g.name == name);
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
		public void SendMessage(string methodName, params object[] args)
		{
			// Only public methods are found, and a missing receiver is skipped silently; Unity's
			// SendMessage also reaches non-public methods and by default reports an error when no
			// component has the method.
			foreach (Component c in components) c.GetType().GetMethod(methodName)?.Invoke(c, args);
		}
	}
	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Collider collider => (Collider)GetComponent("Collider");
		public Component GetComponent(string type) => gameObject.GetComponent(type);
	}
	public class MonoBehaviour : Component
	{
	}
	public class Collider : Component
	{
	}
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 position, localPosition;
		public Quaternion rotation, localRotation;
	}
	public record struct Vector3(float x, float y)
	{
		public static readonly Vector3 zero;
		public override string ToString() => x + " " + y;
	}
	public struct Quaternion
	{
		public static readonly Quaternion identity;
	}
	public record struct Rect(float x, float y, float width, float height)
	{
		public bool Contains(Vector3 point) => point.x >= x && point.x <= x + width && point.y >= y && point.y <= y + height;
	}
	public record struct AnimatorStateInfo(string name)
	{
		public bool IsName(string name) => name == this.name;
	}
	public class Animator : Component
	{
		public string state;
		public void Play(string stateName) => state = stateName;
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);
	}
	public class Camera : Component
	{
		public static Camera main => GameObject.scene.SelectMany(g => g.components).OfType<Camera>().FirstOrDefault();
		/// <summary>
		/// Returns the screen point itself, where Unity returns a Ray.
		/// </summary>
		public Vector3 ScreenPointToRay(Vector3 position) => position;
	}
	public record struct RaycastHit(Collider collider, Vector3 point);
	public static class Physics
	{
		public static bool Raycast(Vector3 ray, out RaycastHit hitInfo)
		{
			// A hit needs a collider whose object sits exactly at the point, unlike Unity's
			// raycast through scene geometry.
			hitInfo = new RaycastHit(GameObject.scene.SelectMany(g => g.components).OfType<Collider>().FirstOrDefault(c => c.transform.position == ray), ray);
			return hitInfo.collider;
		}
	}
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool buttonDown;
		public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;
	}
	public static class GUI
	{
		public static bool Button(Rect position, string text) => Input.GetMouseButtonDown(0) && position.Contains(Input.mousePosition);
	}
	public static class Application
	{
		public static string loadedLevelName;
		/// <summary>
		/// Only records the name; Unity loads the scene and replaces its objects.
		/// </summary>
		public static void LoadLevel(string name) => loadedLevelName = name;
	}
	public static class Random
	{
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}
}
public enum PhotonTargets
{
	All,
	Others
}
public record PhotonPlayer(int ID);
// All clients share this object; an RPC to Others runs as its owner's client.
public class PhotonView : Component
{
	public int OwnerActorNr;
	public bool isMine => OwnerActorNr == PhotonNetwork.player.ID;
	public void RPC(string methodName, PhotonTargets target, params object[] parameters)
	{
		PhotonPlayer sender = PhotonNetwork.player;
		if (target == PhotonTargets.Others) PhotonNetwork.player = new(OwnerActorNr);
		gameObject.SendMessage(methodName, parameters);
		PhotonNetwork.player = sender;
	}
}
public static class PhotonNetwork
{
	public static bool connected;
	public static PhotonPlayer player = new(1);
	public static Dictionary<string, GameObject> prefabs = new();
	public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group)
	{
		if (!connected) return null;
		GameObject g = Object.Instantiate(prefabs[prefabName], position, rotation);
		((PhotonView)g.GetComponent("PhotonView")).OwnerActorNr = player.ID;
		return g;
	}
	public static void LeaveRoom()
	{
		foreach (GameObject g in GameObject.scene) g.SendMessage("OnLeftRoom");
	}
}
