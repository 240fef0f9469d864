/*
 * Tests the player controllers, bump knockback, scene switching and kill plane against the engine
 * stub by building game objects by hand and sending them the messages the engine would. The stub's
 * object list, held keys and axes, and the switcher's player count, are static and persist from
 * test to test. Each test therefore uses object names that no other test uses, so GameObject.Find
 * cannot return another test's object.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	static GameObject Ball<T>(string name) where T : Component, new()
	{
		GameObject ball = new GameObject(name);
		ball.tag = "Player";
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<T>();
		return ball;
	}

	/// <summary>
	/// The held keys are replaced, not added to, and velocity is zeroed first, so the returned
	/// string shows only what one FixedUpdate adds for exactly these keys.
	/// </summary>
	static string Step(GameObject ball, params string[] keys)
	{
		Input.heldKeys.Clear();
		Input.heldKeys.UnionWith(keys);
		ball.rigidbody.velocity = Vector3.zero;
		ball.SendMessage("FixedUpdate");
		return ball.rigidbody.velocity.ToString();
	}

	[Fact]
	public void ArrowKeysSteerPlayerOne()
	{
		// Left and right cancel on x, player one ignores w and a, and up alone gives 4 on z.
		Assert.Equal("(0.0, 0.0, 4.0)", Step(Ball<PlayerController>("P1"), "left", "right", "up", "w", "a"));
	}

	[Fact]
	public void WasdSteersPlayerTwo()
	{
		// The mirror case: a and d cancel, player two ignores the arrow keys, and s gives -4 on z.
		Assert.Equal("(0.0, 0.0, -4.0)", Step(Ball<Player2Controller>("P2"), "a", "d", "s", "up", "left"));
	}

	[Fact]
	public void JoystickSteersOnlyOnceKeyControlsIsCleared()
	{
		Input.axes["Horizontal"] = 0.5f;
		Input.axes["Vertical"] = -1;
		foreach (GameObject ball in new[] { Ball<PlayerController>("J1"), Ball<Player2Controller>("J2") })
		{
			// GetComponent<MonoBehaviour> finds the controller because Rigidbody is not a
			// MonoBehaviour, and dynamic lets the same field names be set on either controller
			// class.
			dynamic player = ball.GetComponent<MonoBehaviour>();
			player.joystickControls = true;
			// While key controls stay on, the held key still steers and the axes are ignored.
			Assert.Equal("(0.0, 0.0, 4.0)", Step(ball, "up", "w"));
			player.keyControls = false;
			// With keys off, the axes steer scaled by 4: Horizontal 0.5 gives x 2 and Vertical -1
			// gives z -4.
			Assert.Equal("(2.0, 0.0, -4.0)", Step(ball, "up", "w"));
			player.joystickControls = false;
			Assert.Equal("(0.0, 0.0, 0.0)", Step(ball));
		}
	}

	[Fact]
	public void BumpKnocksBackByTheOtherBallsFlatSpin()
	{
		GameObject ball1 = Ball<PlayerController>("K1");
		GameObject ball2 = Ball<Player2Controller>("K2");
		ball1.rigidbody.angularVelocity = new Vector3(0, 9, 1);
		ball2.rigidbody.angularVelocity = new Vector3(1, 3, -2);
		ball1.SendMessage("OnCollisionEnter", new Collision { gameObject = ball2 });
		ball2.SendMessage("OnCollisionEnter", new Collision { gameObject = ball1 });
		// The untagged wall must leave ball one's velocity unchanged.
		ball1.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Wall") });
		// Each ball gets 14 times the other ball's angular velocity with y dropped: (1, 3, -2)
		// gives (14, 0, -28), and (0, 9, 1) gives (0, 0, 14).
		Assert.Equal("(14.0, 0.0, -28.0)", ball1.rigidbody.velocity.ToString());
		Assert.Equal("(0.0, 0.0, 14.0)", ball2.rigidbody.velocity.ToString());
	}

	[Fact]
	public void TitleButtonsLoadTheRoundAndTheTitleScreen()
	{
		GameObject title = new GameObject("Title");
		title.AddComponent<SceneSwitcher>();
		title.SendMessage("twoPlayerLoad");
		Assert.Equal("Test_Scene", Application.loadedLevelName);
		Assert.Equal(2, SceneSwitcher.curPlayers);
		title.SendMessage("menuLoad");
		Assert.Equal("Title_Screen", Application.loadedLevelName);
		Assert.Equal(0, SceneSwitcher.curPlayers);
	}

	[Fact]
	public void KillPlaneRemovesPlayersAndShowsGameOverWithOneLeft()
	{
		new GameObject("Round").AddComponent<SceneSwitcher>().gameObject.SendMessage("twoPlayerLoad");
		GameObject plane = new GameObject("Plane");
		plane.AddComponent<killPlaneFunctions>().gameOverUI = new GameObject("UI");
		// An untagged crate must neither lower the player count nor show the game-over UI.
		plane.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Crate") });
		Assert.Equal(2, SceneSwitcher.curPlayers);
		Assert.Null(GameObject.Find("UI(Clone)"));
		plane.SendMessage("OnCollisionEnter", new Collision { gameObject = Ball<PlayerController>("Faller") });
		Assert.Null(GameObject.Find("Faller"));
		Assert.Equal(1, SceneSwitcher.curPlayers);
		// The stub's Instantiate names the copy after the original plus "(Clone)", so the
		// game-over UI is found as UI(Clone).
		Assert.NotNull(GameObject.Find("UI(Clone)"));
	}
}
