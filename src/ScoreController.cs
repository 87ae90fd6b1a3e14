/*
 * Keeps the run's score equal to LevelController's distance. checkScore shows the score and
 * compares it with the best stored under Score. A new best is saved, posted to the leaderboard,
 * displayed and flagged.
 */
using UnityEngine;

public class ScoreController : MonoBehaviour {

	GooglePlayService _GooglePlay;

	public UISprite newScore;
	LevelController level;
	public UILabel Score;
	public UILabel Best;

	int point = 0;
	// Use this for initialization
	void Start () {
		_GooglePlay = GameObject.Find ("google_play").GetComponent<GooglePlayService> ();
		Best.text = PlayerPrefsPlus.GetInt ("Score").ToString ();
		level = GetComponent<LevelController> ();
		newScore.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		point = level.iM;
	}

	public void checkScore(){
		if (point > PlayerPrefsPlus.GetInt ("Score")) {
			PlayerPrefsPlus.SetInt("Score" , point);
			_GooglePlay.addScoreLeaderBoard (point);
			unlock_Achievements ();
			Best.text = point.ToString ();
			newScore.enabled = true;
		}
		Score.text = point.ToString ();
	}

	void unlock_Achievements(){
		int s = PlayerPrefsPlus.GetInt ("Score");
		// Unlocks one achievement per call, by the new best: 51 to 100 unlocks cap1, up to 300
		// cap2, up to 500 cap3, up to 1000 cap4, and above that cap5. A best of 250 unlocks only
		// cap2.
		if (s > 50 && s <= 100) {
			_GooglePlay.unlockAchievements (_GooglePlay.cap1);
		}
		if (s > 100 && s <= 300) {
			_GooglePlay.unlockAchievements (_GooglePlay.cap2);
		}
		if (s > 300 && s <= 500) {
			_GooglePlay.unlockAchievements (_GooglePlay.cap3);
		}
		if (s > 500 && s <= 1000) {
			_GooglePlay.unlockAchievements (_GooglePlay.cap4);
		}
		if (s > 1000) {
			_GooglePlay.unlockAchievements (_GooglePlay.cap5);
		}
	}
}
