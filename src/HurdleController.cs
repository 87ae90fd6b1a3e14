/*
 * Pools hurdle copies: Awake makes maxHurdle inactive instances, and each CloneObjec call reuses
 * the first inactive one, placing it at a random offset right of this object.
 */
using UnityEngine;
using System.Collections.Generic;

public class HurdleController : MonoBehaviour {

	public GameObject obj_Hurdle;
	public List<GameObject> listHurdle;
	private float i_random;
	private int i_Double;
	public int maxHurdle = 5;
	// Use this for initialization
	void Awake () {
		for (int i = 0; i < maxHurdle; i++) {
			GameObject hurdleInstance = Instantiate (obj_Hurdle) as GameObject;
			listHurdle.Add(hurdleInstance);
			hurdleInstance.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update () {

	} 

	void randomPosition(){
		i_random = Random.Range (0f, 1.7f);
	}

	public void CloneObjec () { 
		randomPosition ();       
		GameObject clone = null;
		for (int i = 0; i < maxHurdle; i++) {
			if (!listHurdle[i].activeSelf){
				clone = listHurdle[i];
				// With i_random at 1.2 and this object at x 10, the hurdle lands at x 11.2; if
				// every hurdle is active, nothing spawns.
				clone.transform.position = new Vector3(gameObject.transform.position.x + i_random, -1.58f, 0);
				clone.SetActive(true);
				i_Double = Random.Range(0, 2);
				if(i_Double == 1)
				{
				}
				break;
			}
		}
	} 
}
