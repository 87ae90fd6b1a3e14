// Stand-in for the Google Play Games plugin and its sign-in and leaderboard service: it signs in
// the machine's user, keeps the scores and achievement progress it is sent and prints what it is
// asked to show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		readonly Dictionary<string, long> scores = new Dictionary<string, long> ();
		readonly Dictionary<string, double> progress = new Dictionary<string, double> ();
		public bool authenticated { get; private set; }

		/// <summary>Makes the platform Social.Active.</summary>
		public static PlayGamesPlatform Activate ()
		{
			if (!(Social.Active is PlayGamesPlatform))
				Social.Active = new PlayGamesPlatform ();
			return (PlayGamesPlatform)Social.Active;
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate (Action<bool> callback)
		{
			authenticated = Environment.UserName != "";
			Debug.Log ("[play games] sign-in of " + Environment.UserName + ": " + authenticated);
			callback (authenticated);
		}

		/// <summary>The leaderboard keeps each player's best.</summary>
		public void ReportScore (long score, string board, Action<bool> callback)
		{
			if (authenticated)
				scores [board] = Math.Max (score, scores.ContainsKey (board) ? scores [board] : 0);
			Debug.Log ("[play games] score " + score + " to " + board);
			callback (authenticated);
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			if (authenticated)
				this.progress [achievementID] = progress;
			Debug.Log ("[play games] achievement " + achievementID + " at " + progress + "%");
			callback (authenticated);
		}

		public void ShowLeaderboardUI (string board)
		{
			Debug.Log ("[play games] leaderboard " + board + ": " + (scores.ContainsKey (board) ? scores [board].ToString () : "no score"));
		}

		public void ShowAchievementsUI ()
		{
			Debug.Log ("[play games] achievements: " + string.Join (", ", progress.Select (p => p.Key + " " + p.Value + "%")));
		}
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }
	public class TurnBasedMatch { }
}
