/*
 * Lets the player watch a rewarded video for one free coin. RequestRewardBasedVideo clears the
 * reward flag, starts a load and shows a loading message. The load handler shows the ad, the
 * failure handler writes the SDK message into AdState, and the reward handler only sets
 * isRewarded. Update applies that flag on a later frame by changing the text, adding one coin
 * through the InAppStore on StoreCuber, logging an Adjust event and clearing the flag. Handlers
 * are subscribed in Awake and removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;

using GoogleMobileAds.Api;
using com.adjust.sdk;


public class GoogleAdmobCuber : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideo;

    public Text AdState;
    public string TxtRewardFinish;
    public GameObject StoreCuber;

    /// <summary>
    /// Set by the reward callback and consumed by Update, so the UI and store work stay out of the
    /// ad handler.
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


    // Update is called once per frame
    void Update()
    {
        if (isRewarded == true)
        {
            AdState.text = TxtRewardFinish;
            // StoreCuber must carry an InAppStore component; if GetComponent finds none, this line
            // fails.
            StoreCuber.GetComponent<InAppStore>().addFreeCoin(1);
            // Clearing the flag here limits each reward event to one coin.
            isRewarded = false;

            var levelEvent = new AdjustEvent("ADJUST_EVENT_TOKEN_REWARD");
            Adjust.trackEvent(levelEvent);
        }
    }

    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder()
                .Build();
    }

    public void RequestRewardBasedVideo()
    {

        string adUnitId = "ca-app-pub-0000000000000000/0000000000"; //change this to your account id

        // Resetting first discards any reward from an earlier ad that Update has not applied yet.
        isRewarded = false;
        this.rewardBasedVideo.LoadAd(this.CreateAdRequest(), adUnitId);
        AdState.text = "Loading Ad...";
    }

    public void HandleRewardBasedVideoLoaded(object sender, System.EventArgs args)
    {
        this.rewardBasedVideo.Show();
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        isRewarded = true;
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // Replaces the loading text with the failure reason.
        AdState.text = args.Message;
    }

    public void OnDestroy()
    {
        this.rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdLoaded -= this.HandleRewardBasedVideoLoaded;
    }

}
