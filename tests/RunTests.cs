/*
 * Plays the InGame scene through text commands and the host's touch and frame calls, and checks
 * the run from outside: right-half taps speed the runner and refill the health bar, a left-half
 * tap jumps, the bar drains by level until the run ends, and hurdles come from a pool. Several
 * tests set a field such as moveBG or iM by hand and then wait 0.02 s so the next frame reacts to
 * it. Objects are found by name, in the cleared engine each GameTest starts from.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
	[Fact]
	public void RightTapsSpeedTheRunnerUpAndHideTheHelp ()
	{
		Do ("scene InGame", "touch 600 200");
		Assert.Equal (Color.white, Find<UISprite> ("Heath").color);
		Do ("touch 600 200", "touch 600 200");
		MovePlayer move = Find<MovePlayer> ("Player");
		Assert.Equal (4.5f, move.numSpeed);
		Assert.True (move.isTap);
		Assert.Null (GameObject.Find ("Help"));

		// Twelve more taps, about 1.2 s at one every 0.1 s, turn the bar red and take the runner
		// past x = -5, the start the other tests measure distance from.
		Tap (12);
		Assert.Equal (Color.red, Find<UISprite> ("Heath").color);
		Assert.True (move.moveBG > 1);
		Assert.True (move.transform.position.x > -5);
	}

	[Fact]
	public void TapRulesMiddleColumnRefillAndDecay ()
	{
		// x = 400 is the exact middle of the 800-wide screen and counts as neither half: no speed
		// and no tap.
		Do ("scene InGame", "touch 400 200");
		MovePlayer move = Find<MovePlayer> ("Player");
		Assert.Equal (0, move.numSpeed);
		Assert.False (move.isTap);

		UISprite health = Find<UISprite> ("Heath");
		health.fillAmount = 0.5f;
		Do ("touch 600 200");
		// From 0.5 a right tap adds 0.045, giving 0.545 to three places.
		Assert.Equal (0.545f, health.fillAmount, 3);
		health.fillAmount = 0.99f;
		Do ("touch 600 200");
		// From 0.99 the same step would give 1.035, so reading exactly 1 shows the fill is capped.
		Assert.Equal (1f, health.fillAmount);

		Do ("wait 0.3");
		Assert.True (move.numSpeed > 0);
		Do ("wait 0.3");
		Assert.True (move.numSpeed <= 0);
	}

	[Fact]
	public void HeldRightArrowMovesTheRunnerFurther ()
	{
		float[] reached = new float[2];
		for (int run = 0; run < 2; run++) {
			Restart ();
			// Run 0 puts "wait 0" where run 1 holds RightArrow, so the two command lists differ
			// only in the key.
			Do ("scene InGame", run == 1 ? "key RightArrow" : "wait 0", "touch 600 200", "wait 2");
			reached [run] = GameObject.Find ("Player").transform.position.x + 5;
		}
		// Distance is x + 5 after 2 s, and the held key must double it to one decimal place, e.g.
		// 3.0 against 6.0.
		Assert.Equal (2 * reached [0], reached [1], 1);
	}

	[Fact]
	public void LeftTapJumpsOverAHurdleAndLands ()
	{
		Do ("scene InGame");
		GameObject hurdle = RunToHurdle ();
		Transform player = GameObject.Find ("Player").transform;
		while (hurdle.transform.position.x - player.position.x > 1.2f)
			Do ("wait 0.02");
		Do ("touch 200 200");
		Assert.Equal (1, Count ("[audio] Jump"));
		Do ("wait 0.2");
		// isJump reads false in the air 0.2 s after the jump and true again once landed past the
		// hurdle at y = -1.
		Assert.False (Find<MovePlayer> ("Player").isJump);
		Do ("wait 1.5");
		Assert.True (player.position.x > hurdle.transform.position.x + 1);
		Assert.Equal (-1f, player.position.y, 2);
		Assert.True (Find<MovePlayer> ("Player").isJump);
		Assert.Equal (GameStates.INGAME, Find<GameController> ("GameController").currentStates);
	}

	[Fact]
	public void NoJumpStandingStillOrInTheAir ()
	{
		Do ("scene InGame", "key Space", "touch 200 200", "wait 0.5");
		Assert.Equal (0, Count ("[audio] Jump"));

		// Once a right tap sets the runner moving, the held Space jumps without any left tap; the
		// left tap after releasing Space comes in the air and adds no second jump.
		Do ("touch 600 200", "wait 0.1");
		Assert.Equal (1, Count ("[audio] Jump"));
		Do ("release Space", "touch 200 200");
		Assert.Equal (1, Count ("[audio] Jump"));
	}

	[Fact]
	public void AnimationAndHurdleLevelFollowSpeed ()
	{
		Do ("scene InGame", "wait 0.1");
		MovePlayer move = Find<MovePlayer> ("Player");
		Animator anim = Find<Animator> ("Player");
		PlayerController player = Find<PlayerController> ("Player");
		move.enabled = false;
		// Each triple is moveBG, then the animator speed and hurdle level expected one frame
		// later; the last, 0 after 9, keeps 2 and 3, so neither falls back with moveBG.
		foreach (var band in new[] { (3f, 1f, 1), (5f, 1.5f, 1), (6f, 1.5f, 2), (9f, 2f, 3), (0f, 2f, 3) }) {
			move.moveBG = band.Item1;
			Do ("wait 0.02");
			Assert.Equal (band.Item2, anim.speed);
			Assert.Equal (band.Item3, player.levelHurdle);
		}
		Assert.True (anim.GetBool ("run"));
		Assert.True (anim.GetBool ("jump") != move.isJump);
	}

	[Fact]
	public void MetresCountAndAnEmptyBarEndsTheRun ()
	{
		Do ("scene InGame", "touch 600 200", "wait 10");
		Assert.Equal (GameStates.INGAME, Find<GameController> ("GameController").currentStates);
		Do ("wait 10.5");
		LevelController level = Find<LevelController> ("GameController");
		Assert.Equal (0f, level.Heath.fillAmount);
		Assert.Equal (GameStates.GAMEOVER, Find<GameController> ("GameController").currentStates);
		// The cast applies to x + 5 before the integer division: x = 96.3 gives (int)101.3 = 101
		// and 101 / 5 = 20, so iM must be 19 or 20.
		int metres = (int)(GameObject.Find ("Player").transform.position.x + 5) / 5;
		Assert.InRange (level.iM, metres - 1, metres);
		Assert.Equal (level.iM + " M", level.showMet.text);
	}

	[Fact]
	public void DrainFollowsTheLevelAndStopsWhilePaused ()
	{
		Do ("scene InGame", "touch 600 200");
		LevelController level = Find<LevelController> ("GameController");
		// Each triple is iM, the level it gives and the fill lost over one 0.02 s frame: from 0.9,
		// iM 15 should leave 0.898.
		foreach (var band in new[] { (5, 1, 0.001f), (15, 2, 0.002f), (25, 3, 0.003f), (31, 4, 0.0035f) }) {
			level.iM = band.Item1;
			float before = level.Heath.fillAmount;
			Do ("wait 0.02");
			Assert.Equal (band.Item2, level.levelGame);
			Assert.Equal (before - band.Item3, level.Heath.fillAmount, 5);
		}
		Do ("pause");
		float paused = level.Heath.fillAmount;
		Do ("wait 1");
		Assert.Equal (paused, level.Heath.fillAmount);
	}

	[Fact]
	public void TheFloorKeepsComingAndBackgroundsArePlaced ()
	{
		Do ("scene InGame");
		// Every pooled hurdle is parked active at x = 100000, beyond anywhere 400 taps reach, so
		// none blocks the long run.
		foreach (GameObject parked in Find<HurdleController> ("HurdleController").listHurdle) {
			parked.transform.position = new Vector3 (100000, -1.58f);
			parked.SetActive (true);
		}
		Tap (400);
		Transform player = GameObject.Find ("Player").transform;
		SpawnController spawn = Find<SpawnController> ("SpawnController");
		Assert.True (player.position.x > 200);
		Assert.Equal (-1f, player.position.y, 1);
		Assert.Contains (spawn.Array_Floor, f => f.activeSelf && System.Math.Abs (f.transform.position.x - player.position.x) <= 25);
		Assert.DoesNotContain (spawn.Array_Floor, f => f.activeSelf && player.position.x - f.transform.position.x > 40);

		Do ("call SpawnController CloneBg1 Player 2", "call SpawnController CloneBg1 Player 4");
		Assert.Equal (player.position.x, spawn.Array_Bg_2 [0].transform.position.x);
		Assert.Equal (1, spawn.Array_Bg_1.Concat (spawn.Array_Bg_2).Concat (spawn.Array_Bg_3).Count (b => b.activeSelf));
	}

	[Fact]
	public void PassingAPointPlacesAPooledHurdleAheadThatIsFreedBehind ()
	{
		Do ("scene InGame");
		GameObject hurdle = RunToHurdle ();
		float ahead = hurdle.transform.position.x - GameObject.Find ("HurdleController").transform.position.x;
		Assert.InRange (ahead, 0f, 1.7f);
		Assert.Equal (-1.58f, hurdle.transform.position.y);

		// Moved 15.1 units behind the runner, the hurdle is deactivated on the next frame.
		hurdle.transform.position = GameObject.Find ("Player").transform.position - new Vector3 (15.1f, 0);
		Do ("wait 0.02");
		Assert.False (hurdle.activeSelf);

		// From hurdle level 2 on, a pass places a hurdle at random: all 30 of 30 passes placing one
		// comes once in a billion runs.
		MovePlayer move = Find<MovePlayer> ("Player");
		move.enabled = false;
		// moveBG 9 gives hurdle level 3 by the bands checked in
		// AnimationAndHurdleLevelFollowSpeed, and with MovePlayer disabled it stays there.
		move.moveBG = 9;
		HurdleController pool = Find<HurdleController> ("HurdleController");
		float point = ((PointHurdle)Object.FindObjectOfType (typeof(PointHurdle))).transform.position.x;
		int passed = Count ("Clone hurdle"), placed = 0;
		for (int pass = 0; pass < 30; pass++) {
			foreach (float x in new[] { point - 5, point }) {
				move.transform.position = new Vector3 (x, -1);
				Do ("wait 0.02");
			}
			placed += pool.listHurdle.Count (h => h.activeSelf);
			pool.listHurdle.ForEach (h => h.SetActive (false));
		}
		// Every pass logs "Clone hurdle" whether or not a hurdle is placed, while placed must fall
		// strictly between none and all 30.
		Assert.Equal (30, Count ("Clone hurdle") - passed);
		Assert.InRange (placed, 1, 29);
	}

	[Fact]
	public void RunningIntoAHurdleEndsTheRun ()
	{
		Do ("scene InGame");
		RunToHurdle ();
		while (Count ("Die") == 0)
			Tap (1);
		Assert.Equal (1, Count ("[audio] Hit"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (GameStates.GAMEOVER, Find<GameController> ("GameController").currentStates);
		Assert.Equal (Find<LevelController> ("GameController").iM.ToString (), Find<UILabel> ("Score").text);
		Do ("wait 0.5");
		Assert.Equal (0, GameObject.Find ("Dialog_GameOver").transform.position.y);

		Do ("reset");
		Assert.Equal (2, Count ("[scene] InGame"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void AHigherBestIsSavedShownAndKept ()
	{
		PlayerPrefsPlus.SetInt ("Score", 7);
		Do ("scene InGame", "wait 0.02");
		ScoreController score = Find<ScoreController> ("GameController");
		LevelController level = Find<LevelController> ("GameController");
		Assert.Equal ("7", score.Best.text);
		// A run equal to the best, 7, or below it, 5, leaves the stored best alone and keeps the
		// new-score mark hidden.
		foreach (int run in new[] { 7, 5 }) {
			level.iM = run;
			Do ("wait 0.02", "call GameController checkScore");
			Assert.Equal (7, PlayerPrefsPlus.GetInt ("Score"));
			Assert.Equal (run.ToString (), score.Score.text);
			Assert.False (score.newScore.enabled);
		}
		level.iM = 12;
		Do ("wait 0.02", "call GameController checkScore");
		Assert.Equal (12, PlayerPrefsPlus.GetInt ("Score"));
		Assert.Equal ("12", score.Best.text);
		Assert.True (score.newScore.enabled);

		Do ("scene InGame", "wait 0.02");
		Assert.Equal ("12", Find<UILabel> ("Best").text);
	}

	[Fact]
	public void PauseResumeAndReset ()
	{
		Do ("scene InGame", "touch 600 200", "pause", "wait 0.4");
		GameController game = Find<GameController> ("GameController");
		Assert.Equal (GameStates.PAUSE, game.currentStates);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, GameObject.Find ("Dialog_Pause").transform.position.y);

		Do ("resume", "wait 0.4");
		Assert.Equal (GameStates.INGAME, game.currentStates);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (600, GameObject.Find ("Dialog_Pause").transform.position.y);

		Do ("pause", "wait 0.1", "reset");
		Assert.Equal (2, Count ("[scene] InGame"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (GameStates.INGAME, Find<GameController> ("GameController").currentStates);
	}
}
