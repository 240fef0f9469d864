/*
 * Destroys any Player-tagged object that touches this body, lowering the shared player count.
 */
using UnityEngine;

public class killPlaneFunctions : MonoBehaviour {
	public GameObject gameOverUI;

	void OnCollisionEnter(Collision collision)
	{
		GameObject otherP = collision.gameObject;
		if(otherP.CompareTag("Player"))
		{
			SceneSwitcher.curPlayers -= 1;
			// With two players, the first fall leaves one, so the game-over UI spawns once at the
			// origin.
			if(SceneSwitcher.curPlayers == 1)
			{
				Debug.Log ("Testarino Fettucino");
				Instantiate(gameOverUI, Vector3.zero, Quaternion.identity);
			}

			Destroy(otherP);
		}
	}

}
