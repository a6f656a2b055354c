// Stand-in for Google Mobile Ads (an ad service): rewarded video ads that load and reward on the
// next frame of the frame loop, as the SDK calls back later. It never fails by itself.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		readonly List<string> keywords = new List<string>();

		public override string ToString () => string.Join(" ", keywords);

		public class Builder {
			readonly AdRequest request = new AdRequest();

			public Builder AddKeyword (string keyword) {
				request.keywords.Add(keyword);
				return this;
			}

			public AdRequest Build () => request;
		}
	}

	public class Reward : EventArgs { }

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message { get; set; }
	}

	public class RewardBasedVideoAd {
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<Reward> OnAdRewarded;

		public void LoadAd (AdRequest request, string adUnitId) {
			Debug.Log(("LoadAd " + adUnitId + " " + request).TrimEnd());
			PlayerLoop.nextFrame.Add(() => OnAdLoaded?.Invoke(this, EventArgs.Empty));
		}

		public void Show () {
			Debug.Log("Show");
			PlayerLoop.nextFrame.Add(() => OnAdRewarded?.Invoke(this, new Reward()));
		}
	}
}
