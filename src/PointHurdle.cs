/*
 * When the player enters this trigger, asks HurdleController for a new hurdle: always at hurdle
 * level 1, and with even odds from level 2 up.
 */
using UnityEngine;

public class PointHurdle : MonoBehaviour {

	PlayerController _player;
	HurdleController hurdle;
	int i;
	// Use this for initialization
	void Start () {
		hurdle = GameObject.Find ("HurdleController").GetComponent<HurdleController> ();
		_player = GameObject.Find ("Player").GetComponent<PlayerController> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			checkClone ();
			Debug.Log("Clone hurdle");
		}
	}

	void checkClone(){
		if (_player.levelHurdle == 1) {
			i = 0;
		}
		if(_player.levelHurdle >= 2){
			// Integer Range excludes its upper bound, so i is 0 or 1.
			i = Random.Range (0, 2);
		}
		if (i == 0) {
			hurdle.CloneObjec ();
		}

	}
}
