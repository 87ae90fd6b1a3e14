/*
 * Runs two buttons. Play arms a timer, and 0.4 seconds later the buttons hide, the Loading label
 * appears and the InGame scene starts loading in the background. Rate opens a store page.
 */
using UnityEngine;
using System.Collections;

public class Bt_click_loading : MonoBehaviour {

	float timeClick;
	bool isPlay;
	GameObject btPlay;
	GameObject btRate;

	UILabel txtLoading;
	// Use this for initialization
	void Start () {
		txtLoading = GameObject.Find ("Loading").GetComponent<UILabel> ();
		txtLoading.enabled = false;
		
		btPlay = GameObject.Find ("Bt_play");
		btRate = GameObject.Find ("Bt_like");
	}
	
	// Update is called once per frame
	void Update () {
		if (isPlay) {
			timeClick += Time.deltaTime;
			if (timeClick > 0.4f) {
				// Cleared before the coroutine starts, so the load is requested only once and not
				// on every later frame.
				isPlay = false;
				StartCoroutine (DisplayLoadingScreen ("InGame"));
			}
		}
	}

	public void onClick_play()
	{
		isPlay = true;
	}

	// method for loading the level asynchronously
	IEnumerator DisplayLoadingScreen(string level)
	{
		hideButton ();
		
		txtLoading.enabled = true;
		
		Application.LoadLevelAsync(level);
		
		yield return null;
	}

	public void onClick_rate()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.zenvolor.piratestreasuer");
	}

	void hideButton()
	{
		btPlay.SetActive (false);
		btRate.SetActive (false);
	}
}
