/*
 * Loads and shows rewarded video ads through the Google Mobile Ads plugin's single
 * RewardBasedVideoAd. Awake stores itself in sharedInstance, attaches its handlers and requests
 * the first ad. Closing an ad requests the next one, and earning the reward restarts play through
 * GameManager.StartGame. Most of the handlers only print the event. mostrarPubli shows the loaded
 * ad, and PlayerController.muerte also asks for a new ad after each death.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public static GoogleMobileAdsDemoScript sharedInstance;
    public RewardBasedVideoAd rewardBasedVideo;
    public void Awake() {
        sharedInstance = this;
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        //Metodos.
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
        // The handlers are attached before this first request so that its load and failure events
        // reach them.
        RequestRewardedVideo();
    }
    void OnDestroy()
    {
        // The ad is one for the whole app: a destroyed copy takes its handlers off it.
        rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdOpening -= HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdStarted -= HandleRewardBasedVideoStarted;
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdLeavingApplication -= HandleRewardBasedVideoLeftApplication;
    }
    public void RequestRewardedVideo()
    {
        string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";
        AdRequest request = new AdRequest.Builder()
                .Build();
        // LoadAd only starts the request; the result arrives later through OnAdLoaded or
        // OnAdFailedToLoad.
        rewardBasedVideo.LoadAd(request, adUnitId);
    }
    #region Vidas.
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received");
    }
    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }
    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }
    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        // Requests the next ad as soon as the viewer closes one, so that mostrarPubli has another
        // ready later.
        RequestRewardedVideo();
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // The reward amount in args is not read; getting any reward restarts the game.
        GameManager.sharedInstance.StartGame();
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }

    public void mostrarPubli()
    {
        // Show plays the ad fetched by the latest RequestRewardedVideo; the reward and the close
        // then come back through the handlers above.
        rewardBasedVideo.Show();
    }
    #endregion
}
