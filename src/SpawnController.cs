/*
 * Keeps small pools of reusable floor and background pieces. Start creates maxFloor floor copies
 * and max copies of each of the three backgrounds, all inactive. The Clone methods take the first
 * inactive piece, move it to the given transform's x and activate it. A piece returns to the pool
 * once something deactivates it. When all pieces are active, a request places nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnController : MonoBehaviour {
	//spawn floor
	public List<GameObject> Array_Floor;
	public GameObject tubes_floor;
	public int maxFloor = 2;
	//spawn bg 1
	public List<GameObject> Array_Bg_1;
	public GameObject tubes_bg1;
	//spawn bg2
	public List<GameObject> Array_Bg_2;
	public GameObject tubes_bg2;
	//spawn bg3
	public List<GameObject> Array_Bg_3;
	public GameObject tubes_bg3;
	/// <summary>
	/// One count shared by all three background pools; CloneBg1 also uses it as its loop bound.
	/// </summary>
	int max = 2;
	// Use this for initialization
	void Start () {
		for (int i = 0; i < maxFloor; i += 1) {
			GameObject temp = Instantiate(tubes_floor) as GameObject;
			Array_Floor.Add(temp);
			temp.SetActive(false);
		}

		for (int i = 0; i < max; i += 1) {
			GameObject b1 = Instantiate(tubes_bg1) as GameObject;
			Array_Bg_1.Add(b1);
			b1.SetActive(false);

			GameObject b2 = Instantiate(tubes_bg2) as GameObject;
			Array_Bg_2.Add(b2);
			b2.SetActive(false);

			GameObject b3 = Instantiate(tubes_bg3) as GameObject;
			Array_Bg_3.Add(b3);
			b3.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CloneFloor (Transform trans) {
		
		for (int i = 0; i < maxFloor; i += 1) {
			if(Array_Floor[i].activeSelf == false){
				// Only x follows the trigger, while y and z are fixed, so a trigger at x 30 places
				// the floor at 30, -2, 2.
				Array_Floor[i].transform.position = new Vector3(trans.transform.position.x,-2f, 2f);
				Array_Floor[i].SetActive(true);
				break;
			}

		}
	}

	/// <summary>
	/// bgLayer picks the background layer, 1 to 3, and any other value places nothing. The break stops
	/// after the first free piece.
	/// </summary>
	public void CloneBg1 (Transform trans ,int bgLayer) {
		
		for (int i = 0; i < max; i += 1) {
			if(bgLayer == 1){
				if(Array_Bg_1[i].activeSelf == false){
					Array_Bg_1[i].transform.position = new Vector3(trans.transform.position.x,0f, 1f);
					Array_Bg_1[i].SetActive(true);
					break;
				}
			}

			if(bgLayer == 2){
				if(Array_Bg_2[i].activeSelf == false){
					Array_Bg_2[i].transform.position = new Vector3(trans.transform.position.x,0f, 1f);
					Array_Bg_2[i].SetActive(true);
					break;
				}
			}

			if(bgLayer == 3){
				if(Array_Bg_3[i].activeSelf == false){
					Array_Bg_3[i].transform.position = new Vector3(trans.transform.position.x,0f, 1f);
					Array_Bg_3[i].SetActive(true);
					break;
				}
			}
		}

	}

}
