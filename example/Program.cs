// Plays the engine's part for one round.
using System;
using UnityEngine;

// The title object gets a SceneSwitcher and is sent the button message directly, as a UI click
// would be, so the printout shows the level name and the static player count for a two-player
// round.
GameObject title = new GameObject("Title");
title.AddComponent<SceneSwitcher>();
title.SendMessage("twoPlayerLoad");
Console.WriteLine("Level: " + Application.loadedLevelName + ", players: " + SceneSwitcher.curPlayers);

GameObject ball1 = new GameObject("Ball1");
ball1.tag = "Player";
ball1.AddComponent<Rigidbody>();
ball1.AddComponent<PlayerController>();
GameObject ball2 = new GameObject("Ball2");
ball2.tag = "Player";
ball2.AddComponent<Rigidbody>();
ball2.AddComponent<Player2Controller>();
GameObject killPlane = new GameObject("KillPlane");
// gameOverUI is a plain object, so when a player falls the stub's Instantiate creates
// "GameOverUI(Clone)", which the check after the fall looks up by name.
killPlane.AddComponent<killPlaneFunctions>().gameOverUI = new GameObject("GameOverUI");

// Both balls read the same static key set, and, as the tests expect, each controller reacts only
// to its own keys.
Input.heldKeys.UnionWith(new[] { "right", "up", "a" });
ball1.SendMessage("FixedUpdate");
ball2.SendMessage("FixedUpdate");
Console.WriteLine("Right, up and a held: " + ball1.rigidbody.velocity + " and " + ball2.rigidbody.velocity);

// Ball 2's spin is set before the bump because the knockback is taken from the other ball's spin:
// in the tests, (1, 3, -2) gives (14, 0, -28).
ball2.rigidbody.angularVelocity = new Vector3(1, 3, -2);
ball1.SendMessage("OnCollisionEnter", new Collision { gameObject = ball2 });
Console.WriteLine("Bump: " + ball1.rigidbody.velocity);

killPlane.SendMessage("OnCollisionEnter", new Collision { gameObject = ball2 });
Console.WriteLine("Ball 2 falls: live " + (GameObject.Find("Ball2") != null) + ", game-over UI " + (GameObject.Find("GameOverUI(Clone)") != null));

// menuLoad goes back to the title level and sets the player count to 0.
title.SendMessage("menuLoad");
Console.WriteLine("Level: " + Application.loadedLevelName + ", players: " + SceneSwitcher.curPlayers);
