/*
 * Checks how the stored language drives scripts: LangSetter writes "lang" and may change scene,
 * IfLangChange sets its object active from the prefs and three flags, NewUiText fixes its text at
 * start.
 */
using ArabicSupport;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LanguageTests : SceneTest {
	[Fact]
	public void FarsiIsStoredAndLoadsNothing () {
		Application.loadedLevelName = "00.00.God";
		Add<LangSetter>().SetToFarsi = true;
		Frames(1);
		Assert.Equal("fa", PlayerPrefs.GetString("lang"));
		// An unchanged name shows no load happened, since LoadLevel would overwrite it.
		Assert.Equal("00.00.God", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("00.00.God", "00.01.Language")]
	[InlineData("Menu", "Menu")]
	public void EnglishIsStoredAndLoadsSceneOnlyFromGod (string level, string loaded) {
		Application.loadedLevelName = level;
		Add<LangSetter>();
		Frames(1);
		Assert.Equal("eng", PlayerPrefs.GetString("lang"));
		Assert.Equal(loaded, Application.loadedLevelName);
	}

	[Theory]
	[InlineData(null, null, false, true, true, true)]
	[InlineData("eng", null, false, true, false, false)]
	[InlineData("fa", null, false, true, false, true)]
	[InlineData("fa", null, false, false, true, false)]
	[InlineData("fa", null, true, false, false, false)]
	[InlineData("eng", "1", true, true, false, false)]
	[InlineData("fa", "1", true, true, false, true)]
	public void ObjectsFollowLanguage (string lang, string end, bool activIfFinish, bool deactivIfEng, bool deactivIfFa, bool active) {
		if (lang != null)
			PlayerPrefs.SetString("lang", lang);
		if (end != null)
			PlayerPrefs.SetString("end", end);
		var change = Add<IfLangChange>();
		change.ActivIfFinsih = activIfFinish;
		change.DeactivIfEng = deactivIfEng;
		change.DeactivIfFa = deactivIfFa;
		Frames(1);
		Assert.Equal(active, change.gameObject.activeSelf);
	}

	[Fact]
	public void PersianTextIsFixedAtStart () {
		var ui = Add<NewUiText>();
		var text = ui.gameObject.AddComponent<Text>();
		ui.text = "\u0628\u064E 12";
		ui.tashkeel = false;
		Frames(1);
		Assert.Equal(ArabicFixer.Fix("\u0628\u064E 12", false, true), text.text);
	}
}
