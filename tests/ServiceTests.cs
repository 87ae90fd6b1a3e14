/*
 * Checks the platform services by the exact lines they write to Host.log: Play Games sign-in and
 * score reports, ad banner and interstitial events, Android share intents, the GCM ping,
 * registration and callbacks, and the event handler's listener dispatch. Most calls go through
 * "call" commands on the event handler object, so changing any logged text breaks these tests.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ServiceTests : GameTest
{
	/// <summary>
	/// Prefix of each logged Android call on the GCM plugin class; the method and its arguments
	/// follow.
	/// </summary>
	const string PLUGIN = "[android] com.sellato.gcm.GCMPlugin.";

	[Fact]
	public void PlayGamesSignsInAndKeepsTheBestAndItsAchievementBand ()
	{
		Do ("scene InGame", "wait 0.02");
		Assert.Equal (1, Count ("[play games] sign-in of " + Environment.UserName + ": True"));
		Assert.Equal (1, Count ("login thanh cong"));

		Find<LevelController> ("GameController").iM = 250;
		// A best of 250 is posted to the leaderboard and puts the second achievement at 100%.
		Do ("wait 0.02", "call GameController checkScore", "call google_play showLeaderBoardUI", "call google_play ShowAchievementsUI");
		Assert.Equal (1, Count ("[play games] leaderboard YOUR_LEADERBOARD_ID: 250"));
		Assert.Equal (1, Count ("[play games] achievements: YOUR_ACHIEVEMENT_ID_2 100%"));
	}

	[Fact]
	public void BannerOnStartAndTheAdEventsReachTheAdClient ()
	{
		// Loading Menu before InGame still gives only these three ad lines, so the banner is set
		// up once across both scenes.
		Do ("scene Menu", "scene InGame", "wait 0.02");
		Assert.Equal (new[] { "[ads] banner created for YOUR_ADMOB_AD_UNIT_ID, 320x50, Bottom", "[ads] banner loaded", "[ads] banner shown" },
			Host.log.Where (l => l.StartsWith ("[ads]")));

		Host.log.Clear ();
		// An interstitial shown before any request logs nothing at all.
		Do ("call SELLATOEventHandler ShowInterstitial");
		Assert.Empty (Host.log);
		Do ("call SELLATOEventHandler HideBanner", "call SELLATOEventHandler DestroyBanner", "call SELLATOEventHandler RequestBanner",
			"call SELLATOEventHandler ShowBanner", "call SELLATOEventHandler RequestInterstitial", "call SELLATOEventHandler ShowInterstitial",
			"call SELLATOEventHandler DestroyInterstitial");
		Assert.Equal (new[] { "[ads] banner hidden", "[ads] banner destroyed", "[ads] banner created for YOUR_ADMOB_AD_UNIT_ID, 320x50, Bottom",
			"[ads] banner loaded", "[ads] banner shown", "[ads] interstitial created for YOUR_ADMOB_AD_UNIT_ID", "[ads] interstitial loaded",
			"[ads] interstitial shown", "[ads] interstitial destroyed" }, Host.log);
	}

	[Fact]
	public void ShareTextPictureAndMailReachTheAndroidShareClass ()
	{
		Do ("scene Menu", "call SELLATOEventHandler ShareText", "call SELLATOEventHandler ShareMail");
		Assert.Equal (1, Count ("[android] com.sellato.share.AndroidShare.ShareIntent(\"I ran this far, can you beat me?\")"));
		Assert.Equal (1, Count ("[android] com.sellato.share.AndroidShare.ShareIntent(\"http://blog.example/\", \"friend@example.com\", \"Run with me\", \"Try to beat my best run.\")"));

		string path = Application.persistentDataPath + "/screenshot.png";
		// Deleted first so the bytes read below come from this share, not an earlier run.
		File.Delete (path);
		Do ("call SELLATOEventHandler SharePicture", "wait 0.02");
		Assert.Equal (1, Count ("[android] com.sellato.share.AndroidShare.ShareIntent(\"My best run\", \"" + path + "\")"));
		byte[] png = File.ReadAllBytes (path);
		Assert.Equal (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 3, 32, 0, 0, 1, 224 }, png.Take (24));
	}

	[Fact]
	public void GcmPingsThenRegistersOrSaysNoConnection ()
	{
		Do ("scene Menu", "wait 0.5");
		Assert.Equal (1, Count ("127.0.0.1"));
		Assert.Equal (1, Count ("net ok"));
		Assert.Equal (1, Count (PLUGIN + "Register([YOUR_GCM_SENDER_ID])"));
		Assert.Equal (1, Count (PLUGIN + "IsRegistered()"));

		Restart ();
		// The scene is loaded through Host.Load and masterServer is set to a bad address before
		// any wait.
		Host.Load ("Menu");
		Find<GCM> ("GCM").masterServer = "not-an-address";
		// The no-connection line must come between 4.9 and 5.1 s, and no Register call may follow.
		Do ("wait 4.9");
		Assert.Equal (0, Count ("no connection"));
		Do ("wait 0.2");
		Assert.Equal (1, Count ("no connection"));
		Assert.Equal (0, Host.log.Count (l => l.StartsWith (PLUGIN + "Register")));
	}

	[Fact]
	public void TestGcmButtonsInitAndRegister ()
	{
		Do ("scene PushTest", "touch 400 430", "touch 400 370", "touch 400 300");
		// Skip(1) leaves out the first log line; the three taps must give exactly these four after
		// it.
		Assert.Equal (new[] { "GCM Init", PLUGIN + "Initialize()", "GCM Register", PLUGIN + "Register([YOUR_GCM_SENDER_ID])" }, Host.log.Skip (1));
	}

	[Fact]
	public void PushCallbacks ()
	{
		Do ("scene PushTest", "call SELLATOEventHandler GCMOnGetAccount me@example.com",
			"call SELLATOEventHandler GCMOnRegistered id1", "call SELLATOEventHandler GCMOnRegistered id1");
		// Two GCMOnRegistered events with the same id send only one server registration, carrying
		// the account from GCMOnGetAccount.
		Assert.Equal (1, Count (PLUGIN + "RegisterOnSever(\"http://register.example/runningman/register.php\", \"id1\", \"me@example.com\")"));
		Assert.Equal ("Registeredid1", GCMManager._text);

		Do ("call SELLATOEventHandler GCMOnMessage title=Hi,body=Run");
		// The comma-separated message becomes one line per field, each ending in a newline.
		Assert.Equal ("Message: " + Environment.NewLine + "title=Hi" + Environment.NewLine + "body=Run" + Environment.NewLine, GCMManager._text);
		Do ("call SELLATOEventHandler GCMOnError SERVICE_NOT_AVAILABLE");
		Assert.Equal ("SERVICE_NOT_AVAILABLE", GCMManager._text);
		Do ("call SELLATOEventHandler GCMOnUnregistered id1");
		Assert.Equal ("id1", GCMManager._text);
		Do ("call SELLATOEventHandler GCMOnDeleteMessages 3", "call SELLATOEventHandler GCMOnRegisterOnSever id1");
		Assert.Equal (1, Count ("DeleteMessages!!! 3"));
		Assert.Equal (1, Count (PLUGIN + "ShowToast(\"sellato\")"));
	}

	[Fact]
	public void EventsReachEveryListenerOfTheExactName ()
	{
		Do ("scene PushTest");
		var got = new System.Collections.Generic.List<string> ();
		SELLATOEventHandler events = SELLATOEventHandler.Instance;
		events.addEventListener ("run", e => got.Add ("first " + e._data));
		events.addEventListener ("run", e => got.Add ("second " + e._data));
		events.addEventListener ("Run", e => got.Add ("other name"));
		events.addEventListener (BaseEvent.FACEBOOK_LOGIN, e => got.Add ("login " + e._data));
		events.dispatch ("run", 42);
		events.FBLogin ();
		// Listeners of one name run in the order added, "Run" differs from "run" so it does not
		// fire, and FBLogin dispatches FACEBOOK_LOGIN with data that prints as nothing.
		Assert.Equal (new[] { "first 42", "second 42", "login " }, got);
	}
}
