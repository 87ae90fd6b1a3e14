using UnityEngine;

public enum GameStates
{

	/// <summary>
	/// Values run from 0 to 5 in declaration order. Reordering changes any stored integer.
	/// </summary>
	START,		//At start game, before click "play"
	GETREADY,	//Before Gameplay
	PAUSE,		//Pause
	INGAME,		//Gameplay
	GAMEOVER,	
	WIN
}
