/*
 * Requests a rewarded video as soon as the scene starts and shows it the moment it finishes
 * loading, with no button or reward handling. Awake subscribes the load handler on the shared
 * RewardBasedVideoAd instance, Start issues the request and logs an Adjust event, and OnDestroy
 * removes the handler.
 */
using UnityEngine;
using UnityEngine.UI;

using GoogleMobileAds.Api;
using com.adjust.sdk;


public class GoogleAdmobAutoRunner : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideo;
    /// <summary>
    /// Guards the handler subscription in Awake and is set right after it.
    /// </summary>
    private bool once = false;


    public void Awake()
    {
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        if (!this.once)
        {
            // RewardBasedVideoAd is a singleton, so handlers should only be registered once.
            this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
            this.once = true;
        }
    }


    void Start()
    {
        // Awake has already subscribed the load handler, so the ad is shown as soon as this load
        // completes.
        this.RequestRewardBasedVideo();
        var levelEvent = new AdjustEvent("ADJUST_EVENT_TOKEN_AUTORUN");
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

        string adUnitId = "ca-app-pub-0000000000000000/0000000000"; //change this to your account id

        this.rewardBasedVideo.LoadAd(this.CreateAdRequest(), adUnitId);
    }

    public void HandleRewardBasedVideoLoaded(object sender, System.EventArgs args)
    {
         this.rewardBasedVideo.Show();
    }

    public void OnDestroy()
    {
        // The singleton outlives this component, so without this its load event would still
        // reference the destroyed object.
        this.rewardBasedVideo.OnAdLoaded -= this.HandleRewardBasedVideoLoaded;
    }
}
