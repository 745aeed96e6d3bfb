/*
 * On the owning client, clicking another player sends a Hit RPC to the other clients and spawns a
 * hit effect locally. Only the client whose actor number matches the one sent applies damage. That
 * damage broadcasts a Play RPC, so every client plays the Dead animation. Each frame, the owning
 * client parents the main camera to the walk anchor or the dead anchor, depending on the animator
 * state. Update relies on Start having cached photonView and animator.
 */
using System;
using UnityEngine;
[Serializable]
public class PlayerController : UnityEngine.MonoBehaviour
{
	private UnityEngine.Animator animator;

	private PhotonView photonView;

	public UnityEngine.GameObject hitEffect;

	private UnityEngine.Transform walkCamPos;

	private UnityEngine.Transform deadCamPos;

	public PlayerController()
	{
	}

	public virtual void Start()
	{
		animator = (UnityEngine.Animator)GetComponent("Animator");
		photonView = (PhotonView)GetComponent("PhotonView");
		if (photonView.isMine)
		{
			walkCamPos = UnityEngine.GameObject.Find("WalkPos").transform;
			deadCamPos = UnityEngine.GameObject.Find("DeadPos").transform;
			ChangeCamera(walkCamPos);
		}
	}

	public virtual void Update()
	{
		if (photonView.isMine)
		{
			UnityEngine.RaycastHit raycastHit = default(UnityEngine.RaycastHit);
			// The final check skips clicks that land on this player's own collider.
			if (UnityEngine.Input.GetMouseButtonDown(0) && UnityEngine.Physics.Raycast(UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition), out raycastHit) && raycastHit.collider.tag == "Player" && !raycastHit.collider.Equals(collider))
			{
				PhotonView targetView = (PhotonView)raycastHit.collider.GetComponent("PhotonView");
				// The target's owner actor number goes with the RPC so that only that owner's
				// client applies damage; Others is used because the hit effect is spawned locally
				// just below.
				targetView.RPC("Hit", PhotonTargets.Others, new object[]
				{
					targetView.OwnerActorNr,
					raycastHit.point
				});
				UnityEngine.Object.Instantiate(hitEffect, raycastHit.point, transform.rotation);
			}
			if (animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Dead"))
			{
				ChangeCamera(deadCamPos);
			}
			else
			{
				ChangeCamera(walkCamPos);
			}
		}
	}

	public virtual void ChangeCamera(UnityEngine.Transform cam)
	{
		// Zeroing local position and rotation after parenting makes the camera sit exactly on the
		// anchor and follow it.
		UnityEngine.Camera.main.transform.parent = cam;
		UnityEngine.Camera.main.transform.localPosition = UnityEngine.Vector3.zero;
		UnityEngine.Camera.main.transform.localRotation = UnityEngine.Quaternion.identity;
	}

	[UnityEngine.RPC]
	public virtual void Hit(int actor, UnityEngine.Vector3 pos)
	{
		// Damage runs only on the hit actor's client.
		if (PhotonNetwork.player.ID == actor)
		{
			if (hitEffect) UnityEngine.Object.Instantiate(hitEffect, pos, transform.rotation);
			Damage();
		}
	}

	public virtual void Damage()
	{
		photonView.RPC("Play", PhotonTargets.All, new object[]
		{
			"Base Layer.Dead"
		});
	}

	[UnityEngine.RPC]
	public virtual void Play(string text)
	{
		animator.Play(text);
	}

	public virtual void Main()
	{
	}
}
