/*
 * Drives the template scene by typing host lines and checks its drop-down, keyboard shortcuts,
 * pause screen, update popup, exit dialog, buttons, URL opening, language choice and runtime UI
 * builder. Most checks read the console output that Play captures, or ask Play.Shown, which is
 * true only while an object of that name exists and is active in the hierarchy. Tests that need
 * other settings call Play.Start again or change a component's field after the scene is built.
 */
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class TemplateTests
{
	[Fact]
	public void DropDownSlidesOpenByItsSizeAndTheBackKeyOrFadeClosesIt()
	{
		Play.Start(Scene.BuildTemplate);
		// The wait of 5 s outlasts the update popup, which the status test shows gone about 4.6 s
		// after the start.
		Play.Type("wait 5", "click dropdown_button", "wait 0.6");
		DropDownPanel panel = Play.Get<DropDownPanel>("dropdown");
		Assert.True(panel.isShowing);
		// Open, the panel is at y 0; the button is flipped vertically and the fade's collider is
		// enabled, so a click on the fade can close the panel.
		Assert.Equal(0f, panel.transform.localPosition.y);
		Assert.Equal(UIBasicSprite.Flip.Vertically, Play.Get<UISprite>("dropdown_button").flip);
		Assert.True(Play.Get<BoxCollider>("fade").enabled);
		// Escape closes the open drop-down back to y 300 without opening the exit popup.
		Play.Type("key Escape", "wait 0.6");
		Assert.False(panel.isShowing);
		Assert.Equal(300f, panel.transform.localPosition.y);
		Assert.Equal(UIBasicSprite.Flip.Nothing, Play.Get<UISprite>("dropdown_button").flip);
		Assert.False(Play.Shown("ExitPopup"));
		Play.Type("click dropdown_button", "wait 0.6", "click fade", "wait 0.6");
		Assert.False(panel.isShowing);
		// Each opening and closing logs one line, in order, whether Escape or the fade closed it.
		Assert.Contains("drop-down opened\ndrop-down closed\ndrop-down opened\ndrop-down closed", Play.log.ToString());
		// With no open/close button set, OpenPanel still opens the panel and logs it.
		panel.ui_openCloseButton = null;
		panel.OpenPanel();
		Play.Type("wait 0.6");
		Assert.EndsWith("drop-down opened\n", Play.log.ToString());
	}

	[Fact]
	public void ShortcutsRaiseTheirEventsAndSettingsEndsTheFrame()
	{
		Play.Start(Scene.BuildTemplate);
		// The log order follows the key order: Comma under Control gives settings, the other keys
		// give shortcut lines, and Space after Control is released still logs.
		Play.Type("hold LeftControl", "key Comma", "key O", "key S", "key C", "key V", "key X", "key Equals", "key Minus", "key Q", "release LeftControl", "key Space");
		Assert.Contains("settings\nshortcut: open\nshortcut: save\nshortcut: copy\nshortcut: paste\nshortcut: cut\nshortcut: zoom in\nshortcut: zoom out\nshortcut: exit\nshortcut: space", Play.log.ToString());
		Play.Start(Scene.BuildTemplate);
		// These keys are held, not tapped; C goes down while Comma is still held, and no copy line
		// may appear.
		Play.Type("hold LeftControl", "hold Comma", "hold C");
		Assert.DoesNotContain("copy", Play.log.ToString());
	}

	[Fact]
	public void InterstitialOrBannerPausesAndResumeRestartsTheTimer()
	{
		Play.Start(Scene.BuildTemplate);
		// Set after Play.Start, because Engine.Reset empties PlayerPrefs.
		PlayerPrefs.SetInt("FSPaused", 1);
		Play.Type("click btn_banner", "click btn_banner");
		Assert.True(Play.Shown("PauseScreen"));
		// Two banner clicks must log pause action once: one occurrence splits the log into 2
		// parts. Unpause action, which holds the same words, hasn't been logged yet.
		Assert.Equal(2, Play.log.ToString().Split("pause action").Length);
		Play.Type("click Resume");
		Assert.False(Play.Shown("PauseScreen"));
		Assert.Contains("unpause action", Play.log.ToString());
		// A banner alone brings the pause screen back.
		Play.Type("banner");
		Assert.True(Play.Shown("PauseScreen"));
		// The timer restarts at Resume: there is no pause after 29 s and a pause by 30.1 s.
		Play.Type("click Resume", "wait 29");
		Assert.False(Play.Shown("PauseScreen"));
		Play.Type("wait 1.1");
		Assert.True(Play.Shown("PauseScreen"));
		Play.Type("click Resume");
		// Once FullScreenBanner is gone, a banner no longer pauses.
		Object.Destroy(GameObject.Find("FullScreenBanner"));
		Play.Type("banner");
		Assert.False(Play.Shown("PauseScreen"));
	}

	[Fact]
	public void UpdatePopupShowsEachStatusWithItsSpinTimeAndCloses()
	{
		Play.Start(Scene.BuildTemplate);
		// Each status shows for about a second with its own spin duration: Connecting spins with
		// duration 2 and Loading sounds with duration 1.
		Play.Type("wait 0.1");
		Assert.Equal("Connecting", Play.Get<UILabel>("Message").text);
		Assert.Equal(2f, Play.Get<TweenRotation>("ProgressBar").duration);
		Play.Type("wait 1");
		Assert.Equal("Loading sounds", Play.Get<UILabel>("Message").text);
		Assert.Equal(1f, Play.Get<TweenRotation>("ProgressBar").duration);
		Play.Type("wait 1");
		Assert.Equal("Loading ads", Play.Get<UILabel>("Message").text);
		Play.Type("wait 1");
		Assert.Equal("Complete", Play.Get<UILabel>("Message").text);
		// On Complete the progress bar is hidden, and 1.5 s later the whole popup is gone.
		Assert.False(Play.Shown("ProgressBar"));
		Play.Type("wait 1.5");
		Assert.False(Play.Shown("UpdatePopup"));
		Play.Start(Scene.BuildTemplate);
		Play.Type("wait 0.1");
		// With InterstitialManager destroyed at 0.1 s, the message stays at Connecting.
		Object.Destroy(GameObject.Find("InterstitialManager"));
		Play.Type("wait 1");
		Assert.Equal("Connecting", Play.Get<UILabel>("Message").text);
	}

	[Fact]
	public void EmptyStatusesBecomeLoadingAndCompleteAndAMissingBackButtonIsOnlyWarned()
	{
		Play.Start(Scene.BuildTemplate);
		// Three null statuses show as Loading, and then Complete follows.
		Play.Get<InterstitialManager>("InterstitialManager").statuses = new string[3];
		// With BackButton gone, the popup still closes, and only a message about the back button
		// is logged.
		Object.Destroy(GameObject.Find("BackButton"));
		Play.Type("wait 1.1");
		Assert.Equal("Loading", Play.Get<UILabel>("Message").text);
		Play.Type("wait 1");
		Assert.Equal("Complete", Play.Get<UILabel>("Message").text);
		Play.Type("wait 1.5");
		Assert.False(Play.Shown("UpdatePopup"));
		Assert.Contains("Check back button object", Play.log.ToString());
	}

	[Fact]
	public void ExitDialogNoClosesYesQuitsAndTheOfferShowsTheExitInterstitial()
	{
		Play.Start(Scene.BuildTemplate);
		// A second Escape still leaves just one ExitPopup.
		Play.Type("wait 5", "key Escape", "key Escape");
		Assert.Single(Engine.Objects, go => go.name == "ExitPopup");
		Play.Type("click No", "wait 0.5");
		Assert.False(Play.Shown("ExitPopup"));
		// ShowOffer shows the exit interstitial, and No then closes the dialog without quitting.
		Play.Type("key Escape", "click ShowOffer", "click No", "wait 0.5");
		Assert.Contains("exit interstitial shown", Play.log.ToString());
		Assert.False(Application.quitting);
		Play.Type("key Escape", "click Yes");
		Assert.True(Application.quitting);
	}

	[Fact]
	public void MyButtonClickRunsItsDelegates()
	{
		Play.Start(Scene.BuildTemplate);
		Play.Type("click MyButton");
		Assert.Contains("MyButton: clicked", Play.log.ToString());
	}

	[Fact]
	public void ProVersionOpensItsUrlAndOnlyLogsABadOne()
	{
		Play.Start(Scene.BuildTemplate);
		Play.Type("click pro_icon");
		// The stub stores the address in its absolute form; it is cleared so that a failed open
		// leaves it null.
		Assert.Equal("https://example.com/pro", Application.openedURL);
		Application.openedURL = null;
		// The stub's Uri parse throws for this string; the test expects Bad Url in the log and
		// nothing opened.
		Play.Get<GoToProVersion>("GoToProVersion").url = "not an address";
		Play.Type("click pro_button");
		Assert.Null(Application.openedURL);
		Assert.Contains("Bad Url", Play.log.ToString());
	}

	[Theory]
	[InlineData("ru-RU", "RU")]
	[InlineData("sv-SE", "EN")]
	[InlineData("fr-FR", "EN")]
	public void SeveralBuildLanguagesArePickedByTheDeviceLanguage(string culture, string language)
	{
		// Set before Play.Start, since the stub's systemLanguage reads the current UI culture:
		// ru-RU gives Russian and RU, while sv-SE gives Unknown (Swedish isn't in the stub enum)
		// and fr-FR gives French, and both expect EN.
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		Play.Start(Scene.BuildTemplate);
		Play.Type("wait 0.1");
		Assert.Equal(language, Localization.language);
	}

	[Fact]
	public void ConfigErrorsLeaveTheLanguageUnset()
	{
		string folder = Resources.folder;
		// A fresh folder with only ProjectInfo.json copied; without BuildParams.json the config
		// error is logged and no language is set.
		Resources.folder = Directory.CreateTempSubdirectory().FullName;
		try
		{
			File.Copy(Path.Combine(folder, "ProjectInfo.json"), Path.Combine(Resources.folder, "ProjectInfo.json"));
			Play.Start(Scene.BuildTemplate);
			Play.Type("wait 0.1");
			Assert.Null(Localization.language);
			Assert.Contains("could not found config files", Play.log.ToString());
			// KR isn't available, so DE, the next one listed, is chosen and the refusal of KR is
			// logged.
			File.WriteAllText(Path.Combine(Resources.folder, "BuildParams.json"), "{\"language\": [\"KR\", \"DE\"]}");
			Play.Start(Scene.BuildTemplate);
			Play.Type("wait 0.1");
			Assert.Equal("DE", Localization.language);
			Assert.Contains("Language KR is not avaliable", Play.log.ToString());
			// NL can be picked once ProjectInfo lists it as available.
			File.WriteAllText(Path.Combine(Resources.folder, "ProjectInfo.json"), "{\"availableLanguages\": [\"NL\"]}");
			File.WriteAllText(Path.Combine(Resources.folder, "BuildParams.json"), "{\"language\": [\"NL\"]}");
			Play.Start(Scene.BuildTemplate);
			Play.Type("wait 0.1");
			Assert.Equal("NL", Localization.language);
		}
		finally
		{
			// Restored in finally, because Engine.Reset doesn't touch Resources.folder and later
			// tests read the shipped files.
			Resources.folder = folder;
		}
	}

	[Fact]
	public void RuntimeUiBuilderSizesSpritesAndWiresItsControls()
	{
		Play.Start(Scene.BuildTemplate);
		// Clicking the built PlayButton logs the click event and then the pressed line, as checked
		// below.
		Play.Type("click PlayButton");
		Assert.Equal((200, 50), (Play.Get<UISprite>("PlayButton").width, Play.Get<UISprite>("PlayButton").height));
		// Compared through ToString, which rounds each part to one decimal, so tiny float
		// differences still match.
		Assert.Equal(new Vector3(200, 50, 0).ToString(), Play.Get<BoxCollider>("PlayButton").size.ToString());
		Assert.Equal((120, 40), (Play.Get<UISprite>("Logo").width, Play.Get<UISprite>("Logo").height));
		Assert.Equal((100, 25), (Play.Get<UISprite>("Icon").width, Play.Get<UISprite>("Icon").height));
		Assert.Equal((15, 15), (Play.Get<UISprite>("Thumb").width, Play.Get<UISprite>("Thumb").height));
		Assert.Equal(0.5f, Play.Get<UISlider>("Volume").value);
		Assert.Equal(new[] { "EN", "RU", "DE" }, Play.Get<UIPopupList>("Menu").items);
		UIAnchor anchor = Play.Get<UIAnchor>("PlayButton");
		// Pixel offsets of 10 and 20 and a relative x of 0.5 are expected on the PlayButton's
		// anchor.
		Assert.Equal((10f, 20f, 0.5f), (anchor.pixelOffset.x, anchor.pixelOffset.y, anchor.relativeOffset.x));
		Assert.Same(GameObject.Find("Menu").transform, Play.Get<UILabel>("Title").rightAnchor.target);
		string log = Play.log.ToString();
		Assert.Contains("Click event: PlayButton\nPlayButton pressed", log);
		// A sprite name that isn't found logs both messages, and the call returns without
		// throwing.
		Play.Get<UserInterfaceTemplate>("UIBuilder").CreateSprite(GameObject.Find("Menu"), "Ghost", "missing", true, true, 10);
		Assert.Contains("Sprite with name Ghost isn't found", Play.log.ToString());
		Assert.Contains("Check creation params of Ghost", Play.log.ToString());
	}
}
