/*
 * Puts a rewarded video in front of a scene change. The first call to RequestRewardBasedVideo
 * loads an ad. Once the ad loads, fails to load or grants a reward, isRewarded becomes true, and
 * the next call starts GoLevel instead. GoLevel waits one second, loads SceneToGo unless it is
 * empty, and logs an Adjust event. Handlers are subscribed in Awake and removed in OnDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using GoogleMobileAds.Api;
using com.adjust.sdk;


public class GoogleAdmobGoScene : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideo;

    public Text AdState;
    public string TxtRewardFinish;
    public string SceneToGo;

    /// <summary>
    /// Set by any ad outcome (loaded, failed or rewarded); once true, the next request goes to the
    /// scene.
    /// </summary>
    bool isRewarded = false;
    bool once = false;


    public void Awake()
    {
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        if (!this.once)
        {
            // RewardBasedVideoAd is a singleton, so handlers should only be registered once.
            this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
            this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
            this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
            this.once = true;
        }
    }


    IEnumerator GoLevel()
    {
        yield return new WaitForSeconds(1f);
        // An empty SceneToGo skips the load, but the event below is still tracked.
        if (SceneToGo != string.Empty)
        {
            Application.LoadLevel(SceneToGo);
        }
        var levelEvent = new AdjustEvent("ADJUST_EVENT_TOKEN_GOSCENE");
        Adjust.trackEvent(levelEvent);
    }

    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder()
                .AddKeyword("game")
                .Build();
    }

    public void RequestRewardBasedVideo()
    {
        // Both checks run in order on the same call: the first call loads, and a call after any ad
        // outcome changes scene.
        if (isRewarded == false)
        {
            string adUnitId = "ca-app-pub-0000000000000000/0000000000"; //change this to your account id

            this.rewardBasedVideo.LoadAd(this.CreateAdRequest(), adUnitId);
            AdState.text = "Loading Ad...";
        }

        if (isRewarded == true)
        {
            StartCoroutine(GoLevel());
        }
    }

    public void HandleRewardBasedVideoLoaded(object sender, System.EventArgs args)
    {
        this.rewardBasedVideo.Show();
        // Set when the ad loads, so the next press proceeds whether or not a reward ever arrives.
        isRewarded = true;
        AdState.text = "WATCH AD & SUPPORT US";
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        isRewarded = true;
        AdState.text = TxtRewardFinish;

    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // A failed load also unlocks the scene change, so the player can continue without an ad.
        isRewarded = true;
        AdState.text = "FAILED TO LOAD AD!";
        
    }

    public void OnDestroy()
    {
        this.rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdLoaded -= this.HandleRewardBasedVideoLoaded;
    }

}
