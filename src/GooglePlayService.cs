/*
 * Activates the Play Games platform and signs the local user in on Start, then reports scores and
 * achievement progress and opens the leaderboard and achievement screens through Unity's Social
 * API. The sign-in result is only logged, and the report callbacks ignore their result.
 */
using UnityEngine;
using System;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class GooglePlayService : MonoBehaviour
{
    public string leaderBoard = "YOUR_LEADERBOARD_ID";
    public string cap1 = "YOUR_ACHIEVEMENT_ID_1";
    public string cap2 = "YOUR_ACHIEVEMENT_ID_2";
    public string cap3 = "YOUR_ACHIEVEMENT_ID_3";
    public string cap4 = "YOUR_ACHIEVEMENT_ID_4";
    public string cap5 = "YOUR_ACHIEVEMENT_ID_5";
    static Action<bool> successful_sign_in;
    static Action<bool> successful_post_score;
    static Action<bool> successful_unlock_achievement;
    // Use this for initialization
    void Start()
    {
        PlayGamesPlatform.Activate();//active google service in android
        Social.localUser.Authenticate(success =>
        {
            if (success)
            {
                Debug.Log("login thanh cong");
            }
            else
            {
                Debug.Log("login loi");
            }
        });
    }
    public void addScoreLeaderBoard(int score)
    {
        Social.ReportScore(score, leaderBoard, success =>
        {
        });
    }

    public void unlockAchievements(string cap)
    {
        // 100.0f reports the achievement as fully complete.
        Social.ReportProgress(cap, 100.0f, success =>
        {
        });
    }

    /// <summary>
    /// The cast relies on Start having called Activate, which makes PlayGamesPlatform the active
    /// social platform.
    /// </summary>
    public void showLeaderBoardUI()
    {
        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderBoard);
    }

    public void ShowAchievementsUI()
    {
        Social.ShowAchievementsUI();

    }

}
