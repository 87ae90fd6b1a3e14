using UnityEngine;

/// <summary>
/// Floor trigger that places the next pooled floor piece at the x of the given position when the
/// player enters.
/// </summary>
public class CheckClone : MonoBehaviour {

	SpawnController Spawn;
	public Transform position;
	// Use this for initialization
	void Start () {
		Spawn = GameObject.Find ("SpawnController").GetComponent<SpawnController> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			Spawn.CloneFloor (position);
		}
	}

}
