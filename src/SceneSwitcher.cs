/*
 * Loads the match or title scene and sets the player count that kill planes count down.
 */
using UnityEngine;

public class SceneSwitcher : MonoBehaviour 
{
	public static int curPlayers;

	void twoPlayerLoad()
	{
		Application.LoadLevel ("Test_Scene");
		curPlayers = 2;
	}
	
	void twoPlayerSelect()
	{
	}
	
	void menuLoad()
	{
		Application.LoadLevel ("Title_Screen");
		curPlayers = 0;
	}
}
