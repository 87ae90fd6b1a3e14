/*
 * Declares a callback that receives a turn-based match and an auto-launch flag.
 */
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public delegate void MatchDelegate (TurnBasedMatch match, bool shouldAutoLaunch);
}
