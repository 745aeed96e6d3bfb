/*
 * Drives the game through the example host: each test starts from a fresh Game.Load with the
 * network connected, tells the local and remote players apart by PhotonView ownership, and feeds
 * frames as click strings. Together they check that a player spawns only when connected, that hits
 * and deaths move the camera and animations, and that leaving or disconnecting returns to the
 * lobby.
 */
using UnityEngine;
using Xunit;
public class GameTests
{
	public GameTests()
	{
		PhotonNetwork.connected = true;
		Game.Load();
	}
	/// <summary>
	/// Objects without a PhotonView give null here and match neither value; Player(false) is the
	/// actor 2 clone made in Load.
	/// </summary>
	static GameObject Player(bool mine) => GameObject.scene.Find(g => ((PhotonView)g.GetComponent("PhotonView"))?.isMine == mine);
	[Fact]
	public void SpawnsOnlyAConnectedPlayer()
	{
		Assert.Contains(Player(true).transform.position.ToString(), new[] { "20 100", "60 100" });
		Assert.Equal("WalkPos", Camera.main.transform.parent.gameObject.name);
		PhotonNetwork.connected = false;
		Game.Load();
		Assert.Null(Player(true));
		Assert.Equal("lobby", Application.loadedLevelName);
	}
	[Fact]
	public void ClicksHitOnlyTheOtherPlayerAndAHitForThisActorKillsThisOne()
	{
		GameObject mine = Player(true);
		Player(false).SendMessage("Hit", 2, Vector3.zero);
		Game.Frame(mine.transform.position.ToString());
		Assert.Null(GameObject.Find("HitEffect(Clone)"));
		Game.Frame("40 200");
		Assert.Equal("Base Layer.Dead", ((Animator)Player(false).GetComponent("Animator")).state);
		Assert.NotNull(GameObject.Find("HitEffect(Clone)"));
		mine.SendMessage("Hit", 1, Vector3.zero);
		Game.Frame("");
		Assert.Equal("DeadPos", Camera.main.transform.parent.gameObject.name);
	}
	[Fact]
	public void LeavingOrDisconnectingLoadsTheMenu()
	{
		Game.Frame("50 30");
		Assert.Equal("lobby", Application.loadedLevelName);
		Game.Load();
		Camera.main.gameObject.SendMessage("OnDisconnectedFromPhoton");
		Assert.Equal("lobby", Application.loadedLevelName);
	}
}
