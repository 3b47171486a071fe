/*
 * Keeps one rewarded video for the scene. Awake builds it and hooks its events, Start requests the
 * first video, and each close requests the next. A reward calls
 * GameManager.rewardedVideoCompleted, and showing with nothing loaded sets a status message
 * instead.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class RewardedVideo_Admob : MonoBehaviour
{

    [HideInInspector]
    public string rewardedVideoId;

    public static RewardedVideo_Admob instance;

    RewardBasedVideoAd rewardBasedVideo;


    // Awake  Function
    void Awake()
    {

        // Singleton For Rewarded Video
        instance = this;

        rewardBasedVideo = new RewardBasedVideoAd();
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;

    }


    // Use this for initialization
    void Start()
    {

        RequestRewardBasedVideo();

    }


    void RequestRewardBasedVideo()
    {

        // The unit id is read at each request, so a change takes effect on the next load.
        rewardBasedVideo.LoadAd(new AdRequest(), rewardedVideoId);

    }


    public void Reward_Video_Show()
    {

        if (rewardBasedVideo.IsLoaded())
        {

            rewardBasedVideo.Show();

        }
        else
        {

            UI_Manager.instance.setRewardedStatus("No video is ready, try again later");

        }

    }


    // --------------------
    // Video Events
    // --------------------

    void HandleRewardBasedVideoRewarded(object sender, EventArgs args)
    {

        GameManager.instance.rewardedVideoCompleted();

    }

    void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {

        // Next Video
        RequestRewardBasedVideo();

    }

}
