using UnityEngine;

public class DestroyFloor : MonoBehaviour {


	Transform _Player;
	// Use this for initialization
	void Start () {
		_Player = GameObject.Find ("Player").GetComponent<Transform> ();
	}
	
	// Update is called once per frame
	void Update () {
		checkActive ();		
	}

	void checkActive()
	{
		// Deactivates the piece once the player is more than 40 units past it, so CloneFloor can
		// use it again.
		if (_Player.transform.position.x - gameObject.transform.position.x > 40) {
			gameObject.SetActive(false);
		}
	}
}
