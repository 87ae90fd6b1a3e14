/*
 * Runs the game's state machine once per frame from Update. Outside code sets the pause and reset
 * flags or calls CallGameOver and CallWinGame, and setCurrentStates turns these into state
 * changes. Setting pause moves INGAME to PAUSE, and clearing it moves back. reset reloads the
 * scene from PAUSE or GAMEOVER. The pause and game-over panels slide in and out with their
 * TweenPosition.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

	/* Manage States */
	public bool pause = true;
	public bool reset = false;
	private int i = 0;


	public GameStates currentStates = GameStates.GETREADY;



	GameObject pauseDialog;
	GameObject gameOverDialog;
	GameObject winDialog;


	// Use this for initialization
	void Awake () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		pauseDialog = GameObject.Find("Dialog_Pause");
		gameOverDialog = GameObject.Find("Dialog_GameOver");
	}


	void Start () {

	}


	void Update () {
		setCurrentStates ();

	}

	void setCurrentStates(){
		switch (currentStates) {
		case GameStates.START:
			break;
		case GameStates.GETREADY:
			break;
		case GameStates.PAUSE:
			// Reapplied on each paused frame. timeScale is restored only after PlayGame has
			// switched the state back to INGAME.
			Time.timeScale = 0;
			if(!pause){
				PlayGame();
				Time.timeScale = 1;
			}
			if(reset)
			{
				ResetGame();
				reset = false;
			}
			break;
		case GameStates.INGAME:
			if(pause){
				PauseGame();
			}
			break;
		case GameStates.WIN:
			
			break;
		case GameStates.GAMEOVER:
				if(reset){
					ResetGame();
					reset = false;
				}
				// Runs on every frame spent in GAMEOVER, calling the panel's forward tween again
				// each time.
				GameOver();
			break;
		}

	}



	public void PauseGame()
	{
		if (currentStates == GameStates.INGAME) {
			currentStates = GameStates.PAUSE;

			pauseDialog.GetComponent<TweenPosition>().PlayForward();
		}
	}
	public void PlayGame()
	{
		if (currentStates == GameStates.PAUSE)
		{
			
			currentStates = GameStates.INGAME;
			

			pauseDialog.GetComponent<TweenPosition>().PlayReverse();

		}


	}
	public void ResetGame()
	{
		Debug.Log("game over");
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;
	}


	public void CallWinGame(){
		if (currentStates == GameStates.INGAME) {
			currentStates = GameStates.WIN;
		}
	
	}

	private void GameWin(){
		
		
	}
	//function over game
	private void GameOver(){


		gameOverDialog.GetComponent<TweenPosition>().PlayForward();
	}
	
	public void CallGameOver(){
		if (currentStates == GameStates.INGAME) {
			currentStates = GameStates.GAMEOVER;
		}
	}

	public GameStates GetCurrentState(){
		
		return currentStates;
	}

	
}
