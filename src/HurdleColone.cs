using UnityEngine;

public class HurdleColone : MonoBehaviour {

	Transform Player ;
	// Use this for initialization
	void Start () {
		Player = GameObject.Find ("Player").GetComponent<Transform> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Deactivates the hurdle once the player is more than 15 units to its right.
		if (Player.transform.position.x - gameObject.transform.position.x > 15) {
			gameObject.SetActive(false);
		}

	}
}
