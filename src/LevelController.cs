/*
 * Tracks distance and health. iM goes up by one each time the player moves more than 5 units past
 * the last counted x, unless the player is dead. iM sets levelGame: 1 to 10 gives level 1, 11 to
 * 20 level 2, 21 to 30 level 3, and above 30 level 4. While the player taps and the game is
 * unpaused, health drains each frame at the level's rate, and an empty bar requests game over.
 */
using UnityEngine;

public class LevelController : MonoBehaviour {

	MovePlayer _PlayerMove;
	PlayerController _PlayerController;
	GameController _GameController;

	public UISprite Heath;
	public UILabel showMet;
	public int levelGame = 1;
	public int iM = 0;

	float playX;

	// Use this for initialization
	void Start () {
		_PlayerMove = GameObject.Find ("Player").GetComponent<MovePlayer> ();
		_PlayerController = GameObject.Find ("Player").GetComponent<PlayerController> ();
		_GameController = GameObject.Find ("GameController").GetComponent<GameController> ();
	}
	
	// Update is called once per frame
	void Update () {
		showKm ();
		setLevel ();

		if (_PlayerMove.isTap && !_GameController.pause) {
			showHeath ();
		}

		checkDie ();
	}

	void showHeath(){
		if (levelGame == 1) {
			Heath.fillAmount -= 0.001f;
		}
		if (levelGame == 2) {
			Heath.fillAmount -= 0.002f;
		}
		if (levelGame == 3) {
			Heath.fillAmount -= 0.003f;
		}
		if (levelGame == 4) {
			Heath.fillAmount -= 0.0035f;
		}

	}

	void showKm(){
		if (_PlayerMove.transform.position.x - playX > 5 && !_PlayerController.isDie) {
			iM += 1;
			playX = _PlayerMove.transform.position.x;
		}

		showMet.text = iM.ToString () + " M";
	}

	void setLevel(){
		if (iM > 0 && iM <= 10) {
			levelGame = 1;
		}
		if (iM > 10 && iM <= 20) {
			levelGame = 2;
		}
		if (iM > 20 && iM <= 30) {
			levelGame = 3;
		}
		if (iM > 30) {
			levelGame = 4;
		}
	}

	void checkDie(){
		if (Heath.fillAmount == 0) {
			_GameController.CallGameOver();
		}
	}

}
