/*
 * Tests for UI components in a scene harness: each test adds a component with Add, steps it with
 * Frames, and checks the Log text, PlayerPrefs, Screen, a static flag or an object's position. Log
 * is read both by counting entries and by splitting it into lines.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class UiTests : SceneTest {
	[Fact]
	public void LinkOpensOnceAfterOneSecond () {
		var link = Add<OpenUrl>();
		link.UrlAddress = "https://example.com";
		link.GoUrl();
		// The click sound is counted at once, before any frame has passed.
		Assert.Equal(1, Count("AudioController.Play uibtn"));
		Frames(9);
		Assert.DoesNotContain("OpenURL", Log);
		Frames(1);
		// This second call comes ten frames after the first, yet the final counts show one open
		// and one sound in all.
		link.GoUrl();
		Frames(20);
		Assert.Equal(1, Count("OpenURL https://example.com"));
		Assert.Equal(1, Count("AudioController.Play uibtn"));
	}

	[Fact]
	public void EmptyAddressOpensNothing () {
		var link = Add<OpenUrl>();
		link.UrlAddress = "";
		link.GoUrl();
		Frames(20);
		// An empty address logs no OpenURL even after twenty frames.
		Assert.DoesNotContain("OpenURL", Log);
	}

	[Fact]
	public void StartStoresScreenThenTakesSmoothedFps () {
		Screen.width = 800;
		Screen.height = 480;
		var chooser = Add<ResolutionChooser>();
		Frames(4, 0.5f);
		Assert.True(Screen.fullScreen);
		Assert.Equal(800, PlayerPrefs.GetFloat("ResW"));
		Assert.Equal(480, PlayerPrefs.GetFloat("ResH"));
		Assert.Equal("on", PlayerPrefs.GetString("fx"));
		Assert.Equal("High", PlayerPrefs.GetString("Graphic"));
		// After four frames the settings are already stored, but finalFPS still holds -1.
		Assert.Equal(-1, chooser.finalFPS);
		Frames(1, 0.5f);
		Assert.Equal(5, chooser.finalFPS);
	}

	[Theory]
	[InlineData("fa", "LevelFa")]
	[InlineData("eng", "LevelEn")]
	[InlineData(null, "")]
	public void ButtonLoadsLevelOfStoredLanguage (string lang, string loaded) {
		// With null, "lang" stays unset, and the expected level name is empty.
		if (lang != null)
			PlayerPrefs.SetString("lang", lang);
		var chooser = Add<ResolutionChooser>();
		chooser.LevelToLoad = "LevelFa";
		chooser.LevelToLoadEn = "LevelEn";
		Frames(1);
		chooser.StartCoroutine(chooser.Button());
		Frames(24);
		// Twenty-four frames after Button starts, no level is loaded yet; the twenty-fifth loads
		// it.
		Assert.Equal("", Application.loadedLevelName);
		Frames(1);
		Assert.Equal(loaded, Application.loadedLevelName);
	}

	[Fact]
	public void SwitchSetsUnlimited () {
		var set = Add<SetStaticVar>();
		set.SetBool = true;
		set.SetStaticVariable();
		Assert.True(GunRange.Unlimited);
		set.SetBool = false;
		set.SetStaticVariable();
		Assert.False(GunRange.Unlimited);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void HeldButtonMovesObj (bool vertical) {
		var press = Add<UiButnPress>();
		press.Obj = new GameObject("moved");
		press.speed = 2;
		press.VerticalMove = vertical;
		Frames(1, 0.5f);
		press.OnPointerDown(new PointerEventData());
		Frames(2, 0.5f);
		press.OnPointerUp(new PointerEventData());
		Frames(2, 0.5f);
		// With speed 2, the chosen axis ends at 2 and the other stays at 0.
		Assert.Equal(vertical ? 0 : 2, press.Obj.transform.position.x);
		Assert.Equal(vertical ? 2 : 0, press.Obj.transform.position.y);
	}

	[Fact]
	public void PointerEventsAreLogged () {
		var check = Add<UiPressCheck>();
		check.OnPointerEnter(new PointerEventData());
		check.OnPointerExit(new PointerEventData());
		check.OnPointerClick(new PointerEventData());
		check.OnPointerUp(new PointerEventData());
		check.OnPointerDown(new PointerEventData());
		check.OnSelect(new BaseEventData());
		// The trailing empty entry comes from the newline after the last logged line.
		Assert.Equal(new[] { "Pointer Enter", "Pointer Exit", "Pointer Click", "Pointer Up", "Pointer Down", "Select", "" },
			Log.Split(Environment.NewLine));
	}
}
