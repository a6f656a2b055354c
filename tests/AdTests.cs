using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AdTests : SceneTest {
	AdjustEventRunGame RunGame (bool checkOnStart, bool checkOncePerInstall) {
		var run = Add<AdjustEventRunGame>();
		run.EventToken = "tok";
		run.CheckOnStart = checkOnStart;
		run.CheckOncePerInstall = checkOncePerInstall;
		return run;
	}

	[Fact]
	public void OncePerInstallTracksOnlyFirstRun () {
		RunGame(true, true);
		// The second object starts a frame later, after the first has set FirstRunningGame, and is
		// expected to track nothing.
		Frames(1);
		RunGame(true, true);
		Frames(1);
		Assert.Equal(1, Count("Adjust event tok"));
		Assert.True(PlayerPrefs.HasKey("FirstRunningGame"));
	}

	[Fact]
	public void RunEventTracksOnlyWhenNotCheckedOnStart () {
		var onStart = RunGame(true, false);
		var onCall = RunGame(false, false);
		Frames(1);
		Assert.Equal(1, Count("Adjust event tok"));
		onStart.RunEvent();
		Assert.Equal(1, Count("Adjust event tok"));
		onCall.RunEvent();
		Assert.Equal(2, Count("Adjust event tok"));
	}

	[Fact]
	public void AutoRunnerRequestsTracksAndShowsOnceLoaded () {
		Add<GoogleAdmobAutoRunner>();
		Frames(1);
		Assert.Contains("LoadAd ca-app-pub-0000000000000000/0000000000 game", Log);
		Assert.Contains("Adjust event ADJUST_EVENT_TOKEN_AUTORUN", Log);
		Assert.DoesNotContain("Show", Log);
		Frames(1);
		Assert.Equal(1, Count("Show"));
	}

	GoogleAdmobCuber Cuber (InAppStore store) {
		var ad = Add<GoogleAdmobCuber>();
		ad.AdState = Add<Text>();
		ad.TxtRewardFinish = "Thanks";
		ad.StoreCuber = store.gameObject;
		return ad;
	}

	[Fact]
	public void RewardGrantsOneCoinOnNextFrame () {
		var store = Store();
		var ad = Cuber(store);
		Frames(1);
		ad.RequestRewardBasedVideo();
		Assert.Equal("Loading Ad...", ad.AdState.text);
		// Frame two runs the load callback, which leaves the text as is; frame three runs the
		// reward.
		Frames(1);
		Assert.Equal("Loading Ad...", ad.AdState.text);
		Frames(1);
		Assert.Equal("Thanks", ad.AdState.text);
		Frames(20);
		// -127 is one coin: ShopTests shows stored values run 128 below the shown count, with -128
		// shown as zero.
		Assert.Equal(-127, PlayerPrefs.GetInt("coin"));
		Assert.Equal("1", store.coinTxt.text);
		Assert.Equal(1, Count("Adjust event ADJUST_EVENT_TOKEN_REWARD"));
	}

	[Fact]
	public void CuberShowsFailedLoadMessage () {
		var ad = Cuber(Store());
		Frames(1);
		ad.HandleRewardBasedVideoFailedToLoad(null, new AdFailedToLoadEventArgs { Message = "No fill" });
		Assert.Equal("No fill", ad.AdState.text);
	}

	GoogleAdmobGoScene GoScene (string sceneToGo) {
		var ad = Add<GoogleAdmobGoScene>();
		ad.AdState = Add<Text>();
		ad.TxtRewardFinish = "Thanks";
		ad.SceneToGo = sceneToGo;
		return ad;
	}

	[Fact]
	public void FirstClickShowsAdLaterClickGoesToScene () {
		var ad = GoScene("Level2");
		Frames(1);
		ad.RequestRewardBasedVideo();
		Assert.Equal("Loading Ad...", ad.AdState.text);
		Frames(1);
		// Unlike the Cuber, this script is expected to show a prompt once the ad has loaded.
		Assert.Equal("WATCH AD & SUPPORT US", ad.AdState.text);
		Frames(1);
		Assert.Equal("Thanks", ad.AdState.text);
		Assert.Equal("", Application.loadedLevelName);
		ad.RequestRewardBasedVideo();
		// The scene loads on the tenth 0.1 s frame after the second click, one second on, and no
		// second ad is requested.
		Frames(9);
		Assert.Equal("", Application.loadedLevelName);
		Frames(1);
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Equal(1, Count("LoadAd ca-app-pub-0000000000000000/0000000000 game"));
		Assert.Equal(1, Count("Adjust event ADJUST_EVENT_TOKEN_GOSCENE"));
	}

	[Fact]
	public void FailedLoadLetsNextClickGoAndEmptySceneLoadsNothing () {
		var ad = GoScene("");
		Frames(1);
		ad.HandleRewardBasedVideoFailedToLoad(null, new AdFailedToLoadEventArgs { Message = "No fill" });
		Assert.Equal("FAILED TO LOAD AD!", ad.AdState.text);
		ad.RequestRewardBasedVideo();
		Frames(10);
		// A failed load lets the click through with no new request, and an empty scene name loads
		// nothing.
		Assert.DoesNotContain("LoadAd", Log);
		Assert.DoesNotContain("LoadLevel", Log);
		Assert.Equal(1, Count("Adjust event ADJUST_EVENT_TOKEN_GOSCENE"));
	}
}
