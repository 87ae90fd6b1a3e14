/*
 * Ends the run when the player enters a Hurdle-tagged trigger: it plays the hit sound, has
 * ScoreController check the score, calls game over and sets timeScale to 0. Each frame it also
 * maps moveBG to a levelHurdle of 1 to 3.
 */
using UnityEngine;
 

public class PlayerController : MonoBehaviour {
    ScoreController _Score; 
    GameController _Controller;
    MovePlayer _MovePlayer;
    AudioManager _Audio;
    public bool isDie;  
    public int levelHurdle = 1;
    private float timeTouch;
    // Use this for initialization
    void Start()
    {
        _Score = GameObject.Find("GameController").GetComponent<ScoreController>();
        _Controller = GameObject.Find("GameController").GetComponent<GameController>();
        _MovePlayer = GetComponent<MovePlayer>();
        _Audio = GameObject.Find("AudioManager").GetComponent<AudioManager>();
        // Restores normal time, which the game-over path sets to 0.
        Time.timeScale = 1;
    }
	
	// Update is called once per frame
	void Update () { 
        setLvHurdle();
	}
    void setLvHurdle()
    {
        // A moveBG of 0 matches no band, so levelHurdle keeps its last value; for example, moveBG
        // 7 gives 2.
        if (_MovePlayer.moveBG > 0 && _MovePlayer.moveBG < 6)
        {
            levelHurdle = 1;
        }
        if(_MovePlayer.moveBG >= 6 && _MovePlayer.moveBG < 8)
        {
            levelHurdle = 2;
        }
        if(_MovePlayer.moveBG >= 8)
        {
            levelHurdle = 3;
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "Hurdle")
        { 
            Debug.Log("Die");
            isDie = true;
            AudioManager.Instance.PlayAudioPlay("Hit");
            _Score.checkScore();
            _Controller.CallGameOver();
            Time.timeScale = 0;

        }

    }

}
