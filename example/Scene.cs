// The scenes, built as Unity would load them: the project's components with their inspector fields set.
// Art is blank placeholders named after what they show; audio clips are tones made in code.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Program calls one of the two builders once and then steps a single frame before reading lines.
/// </summary>
public static class Scene
{
	/// <summary>The drum machine: pads, sequencer, clear, recorder (with pause and resume buttons wired to
	/// MicrophoneRecord), panels, manual, quit.</summary>
	public static void BuildDrumMachine()
	{
		// The camera carries the MicrophoneRecord. The pause and resume buttons call into it, and
		// record_btn gets this object as CAM, so all three reach the same component.
		GameObject cam = Make("Main Camera");
		MicrophoneRecord mic = cam.AddComponent<MicrophoneRecord>();
		// Pause and Unpause go in as method callbacks. EventDelegate.Add skips a callback already
		// in the list, so wiring the same method twice leaves one entry.
		EventDelegate.Add(Make("btn_rec_pause").AddComponent<UIButton>().onClick, mic.Pause);
		EventDelegate.Add(Make("btn_rec_resume").AddComponent<UIButton>().onClick, mic.Unpause);
		cam.AddComponent<Resize>().w16_h9 = true;
		Make("BackButton").AddComponent<BackButton>();
		// Twenty pads, pad1 to pad20, each with a looping one-second tone and key.i equal to its
		// number. Key indices 21 to 26 go below to start, record, play, clear, the left panel and
		// the manual.
		for (int i = 1; i <= 20; i++)
		{
			GameObject pad = Make("pad" + i);
			Show(pad, "pad_off");
			AudioSource sound = pad.AddComponent<AudioSource>();
			// At 44100 samples a second, one second gives a 44100-sample clip.
			sound.clip = Tone("sound" + i, 1f);
			sound.loop = true;
			btn_pad button = pad.AddComponent<btn_pad>();
			// The pad starts showing pad_off, the same texture as IsActiveTex.
			button.ActiveTex = Art("pad_on");
			button.IsActiveTex = Art("pad_off");
			pad.AddComponent<key>().i = i;
		}

		// The marker starts at x -60, left of cell1 at 0, and sweeps to 760, past cell8 at 700.
		// That is 820 units in 2 s, about 410 units a second, so it crosses one 100-unit cell step
		// in about 0.24 s. Loop style then jumps it back to -60.
		GameObject marker = Make("marker", null, -60, 0);
		TweenPosition sweep = marker.AddComponent<TweenPosition>();
		// The from point is read after Make has placed the object, so the sweep begins where the
		// marker sits.
		sweep.from = marker.transform.localPosition;
		sweep.to = new Vector3(760, 0, 0);
		sweep.duration = 2f;
		sweep.style = UITweener.Style.Loop;
		// The sweep stays off until BTN's first click resets and plays it.
		sweep.enabled = false;
		marker.AddComponent<BoxCollider>().size = new Vector3(10, 100, 0);
		GameObject start = Make("btn_start");
		Show(start, "start_off");
		BTN btn = start.AddComponent<BTN>();
		btn.Activ = Art("start_on");
		btn.IsActiv = Art("start_off");
		btn.marker = sweep;
		start.AddComponent<key>().i = 21;

		GameObject container = Make("container");
		for (int i = 0; i < 8; i++)
		{
			// Cells are children of the container, which sits at the origin, so x = i * 100 puts
			// cell1 at 0 and cell8 at 700. Each cell holds a 0.2 s tone of 8820 samples.
			GameObject cell = Make("cell" + (i + 1), container, i * 100, 0);
			Show(cell, "cell_off");
			cell.AddComponent<AudioSource>().clip = Tone("shot" + (i + 1), 0.2f);
			btn_OneShots shot = cell.AddComponent<btn_OneShots>();
			shot.Activ = Art("cell_on");
			shot.IsActiv = Art("cell_off");
			shot.led = Art("led");
			// An 80 by 80 box, so the 10-wide marker collider overlaps each cell for part of its
			// sweep.
			cell.AddComponent<BoxCollider>().size = new Vector3(80, 80, 0);
		}
		GameObject clearButton = Make("btn_clear");
		Show(clearButton, "clear_off");
		clear erase = clearButton.AddComponent<clear>();
		erase.Activ = Art("clear_on");
		erase.IsActiv = Art("clear_off");
		erase.Clear = Art("cell_clear");
		// The clear component gets the same container that holds the eight cells.
		erase.conteiner = container;
		// This key component also gets the clear button's two textures; the other key components
		// get only i.
		key delete = clearButton.AddComponent<key>();
		delete.i = 24;
		delete.Activ = erase.Activ;
		delete.IsActiv = erase.IsActiv;

		GameObject rec = Make("btn_rec");
		Show(rec, "rec_off");
		record_btn recorder = rec.AddComponent<record_btn>();
		recorder.Activ = Art("rec_on");
		recorder.IsActiv = Art("rec_off");
		recorder.CAM = cam;
		rec.AddComponent<key>().i = 22;
		GameObject play = Make("btn_play");
		Show(play, "play_off");
		// The AudioSource starts with no clip, so Host's show reports "holds" for this object only
		// once a clip has been set on it.
		play.AddComponent<AudioSource>();
		play_btn player = play.AddComponent<play_btn>();
		player.Activ = Art("play_on");
		player.IsActiv = Art("play_off");
		play.AddComponent<key>().i = 23;

		GameObject left = Make("btn_left");
		TweenLeftPanel leftPanel = left.AddComponent<TweenLeftPanel>();
		// The left panel sits at x -300, and its content starts inactive.
		leftPanel.tween = Panel("left_panel", -300, 0);
		leftPanel.conteiner = Make("left_content");
		Show(leftPanel.conteiner, "sound_list");
		leftPanel.conteiner.SetActive(false);
		left.AddComponent<key>().i = 25;
		// The one-shots panel sits below, at y -300.
		Make("btn_oneshots_panel").AddComponent<btn_panelOneShots>().panel = Panel("oneshots_panel", 0, -300);
		GameObject manualPanel = Make("manual_panel");
		Show(manualPanel, "manual_page");
		// The manual page starts inactive; the manual component gets it as pan.
		manualPanel.SetActive(false);
		GameObject help = Make("btn_manual");
		help.AddComponent<manual>().pan = manualPanel;
		help.AddComponent<key>().i = 26;
		Make("quit").AddComponent<quit>();
	}

	/// <summary>The template's parts: popups, ads, drop-down, localization, shortcuts, UI builder.</summary>
	public static void BuildTemplate()
	{
		GameObject root = Make("UI Root");
		root.AddComponent<UIRoot>();
		root.AddComponent<UIWidget>();
		Make("BackButton").AddComponent<BackButton>();
		InterstitialManager popups = Make("InterstitialManager").AddComponent<InterstitialManager>();
		popups.statuses = new[] { "Connecting", "Loading sounds", "Loading ads", "" };
		// Both popups are built once and registered with Engine.MakePrefab; they hang under UI
		// Root through dialogRoot.
		popups.updateDialogPrefab = UpdatePopup();
		popups.exitDialogPrefab = ExitPopup();
		popups.dialogRoot = root;

		GameObject pause = Make("PauseScreen");
		Label(pause, "Paused");
		Make("Resume", pause).AddComponent<UIButton>();
		// The pause screen starts inactive and is handed to the banner controller.
		pause.SetActive(false);
		FullScreenBannerController banner = Make("FullScreenBanner").AddComponent<FullScreenBannerController>();
		banner.pauseScreen = pause;
		banner.bannerShowTime = 30;
		banner.buttonsToShowFSBanner = new[] { Make("btn_banner").AddComponent<UIButton>() };
		// These are static registrations on the class, not on the banner instance, so they print
		// on pause and resume.
		FullScreenBannerController.AddPauseAction(() => Console.WriteLine("pause action: sound paused"));
		FullScreenBannerController.AddUnpauseAction(() => Console.WriteLine("unpause action: sound resumed"));

		GoToProVersion pro = Make("GoToProVersion").AddComponent<GoToProVersion>();
		pro.url = "https://example.com/pro";
		pro.ui_icon = Make("pro_icon").AddComponent<UIButton>();
		pro.ui_button = Make("pro_button").AddComponent<UIButton>();

		GameObject fade = Make("fade");
		fade.AddComponent<BoxCollider>();
		fade.AddComponent<UIButton>();
		// The fade starts disabled and goes to the drop-down as ui_fade. TweenAlpha here runs from
		// 0 to 1.
		TweenAlpha alpha = fade.AddComponent<TweenAlpha>();
		alpha.enabled = false;
		GameObject arrow = Make("dropdown_button");
		arrow.AddComponent<UISprite>().spriteName = "arrow";
		// The drop-down sits at y 300 and is 300 high.
		GameObject drop = Make("dropdown", null, 0, 300);
		drop.AddComponent<UIWidget>().height = 300;
		DropDownPanel dropDown = drop.AddComponent<DropDownPanel>();
		// No line here adds a TweenPosition, so this relies on one being on the object once
		// DropDownPanel has been added.
		drop.GetComponent<TweenPosition>().enabled = false;
		drop.GetComponent<TweenPosition>().duration = 0.5f;
		dropDown.ui_openCloseButton = arrow.AddComponent<UIButton>();
		dropDown.ui_fade = alpha;
		// Fresh lists are assigned before adding, since EventDelegate.Add calls Find on the list
		// and would throw on null.
		dropDown.onOpened = new List<EventDelegate>();
		dropDown.onClosed = new List<EventDelegate>();
		EventDelegate.Add(dropDown.onOpened, () => Console.WriteLine("drop-down opened"));
		EventDelegate.Add(dropDown.onClosed, () => Console.WriteLine("drop-down closed"));

		Make("Parser").AddComponent<Parser>();
		// The shortcut events are static, so the handlers below stay registered on the class, not
		// on this instance.
		Make("KeyboardManager").AddComponent<KeyboardManager>().Enabled = true;
		KeyboardManager.SettingsPressed += () => Console.WriteLine("shortcut: settings");
		KeyboardManager.OpenPressed += () => Console.WriteLine("shortcut: open");
		KeyboardManager.SavePressed += () => Console.WriteLine("shortcut: save");
		KeyboardManager.CopyPressed += () => Console.WriteLine("shortcut: copy");
		KeyboardManager.PastePressed += () => Console.WriteLine("shortcut: paste");
		KeyboardManager.CutPressed += () => Console.WriteLine("shortcut: cut");
		KeyboardManager.ZoomInPressed += () => Console.WriteLine("shortcut: zoom in");
		KeyboardManager.ZoomOutPressed += () => Console.WriteLine("shortcut: zoom out");
		KeyboardManager.ExitPressed += () => Console.WriteLine("shortcut: exit");
		KeyboardManager.SpacePressed += () => Console.WriteLine("shortcut: space");
		EventDelegate.Add(Make("MyButton").AddComponent<MyButton>().onClick, () => Console.WriteLine("MyButton: clicked"));
		Make("UnCrash").AddComponent<UnCrash>().w16_h9 = true;
		BuildMenu(root);
	}

	/// <summary>A menu built at run time through UserInterfaceTemplate's public calls.</summary>
	static void BuildMenu(GameObject root)
	{
		UIAtlas atlas = Make("Atlas").AddComponent<UIAtlas>();
		// The atlas holds three named sprites with their sizes: button 200 by 50, thumb 40 by 40,
		// bar 300 by 30. The menu's sprites below look them up by name.
		atlas.spriteList.Add(new UISpriteData { name = "button", width = 200, height = 50 });
		atlas.spriteList.Add(new UISpriteData { name = "thumb", width = 40, height = 40 });
		atlas.spriteList.Add(new UISpriteData { name = "bar", width = 300, height = 30 });
		UserInterfaceTemplate ui = Make("UIBuilder").AddComponent<UserInterfaceTemplate>();
		ui._Atlas = atlas;
		ui._Font = new Font { name = "Sans" };
		// The menu widget is 400 by 300 under UI Root; the label, sprites, slider and popup list
		// hang under it.
		GameObject menu = ui.CreateWidget(root, "Menu", 400, 300);
		ui.CreateLabel(menu, "Title", "Drum machine");
		GameObject playButton = ui.CreateSprite(menu, "PlayButton", "button");
		ui.AddButton(playButton);
		ui.AddLabel(playButton, "Play");
		ui.SetAnchors(playButton, 10, 20, 0.5f, 0.5f);
		ui.CreateSprite(menu, "Logo", "button", 120, 40);
		ui.CreateSprite(menu, "Icon", "button", true, false, 100);
		ui.CreateSlider(menu, "Volume", "bar", "thumb", "", true, false, 150, UIProgressBar.FillDirection.LeftToRight, 0.5f);
		ui.AddPopupList(menu, new[] { "EN", "RU", "DE" });
	}

	static GameObject UpdatePopup()
	{
		GameObject popup = Make("UpdatePopup");
		popup.AddComponent<TweenScale>().duration = 0.2f;
		UIUpdatePopup update = popup.AddComponent<UIUpdatePopup>();
		update.mMessage = Make("Message", popup).AddComponent<UILabel>();
		update.progressBar = Make("ProgressBar", popup);
		// The spinner loops. TweenRotation's default goes from 0 to -360 on z, so it makes one
		// turn per duration, 1 s unless set.
		update.progress = update.progressBar.AddComponent<TweenRotation>();
		update.progress.style = UITweener.Style.Loop;
		update.mFade = Make("Fade", popup);
		update.mFade.AddComponent<UIWidget>();
		update.back = Make("Back", popup);
		update.back.AddComponent<UIWidget>();
		Engine.MakePrefab(popup);
		return popup;
	}

	static GameObject ExitPopup()
	{
		GameObject popup = Make("ExitPopup");
		Label(popup, "Exit the app?");
		popup.AddComponent<TweenScale>().duration = 0.2f;
		UIExitPopup exit = popup.AddComponent<UIExitPopup>();
		exit.mYes = Make("Yes", popup).AddComponent<UIButton>();
		exit.mNo = Make("No", popup).AddComponent<UIButton>();
		exit.mShowOffer = Make("ShowOffer", popup).AddComponent<UIToggle>();
		GameObject background = Make("Background", popup);
		background.AddComponent<UIWidget>();
		// The background widget carries a UIButton handed to the exit popup as mBackgroud, next to
		// Yes and No.
		exit.mBackgroud = background.AddComponent<UIButton>();
		Engine.MakePrefab(popup);
		return popup;
	}

	/// <summary>
	/// The panel shows a texture named like itself. Its slide starts where the panel is placed, and
	/// to is left at zero, so when played left_panel moves from (-300, 0) to the origin in 0.5 s.
	/// </summary>
	static GameObject Panel(string name, float x, float y)
	{
		GameObject panel = Make(name, null, x, y);
		Show(panel, name);
		TweenPosition slide = panel.AddComponent<TweenPosition>();
		slide.from = panel.transform.localPosition;
		slide.duration = 0.5f;
		slide.enabled = false;
		return panel;
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		// The parent is set before localPosition, so x and y are relative to the parent; without
		// one they are root-level.
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static Texture Art(string name)
	{
		return new Texture { name = name };
	}

	static void Show(GameObject go, string texture)
	{
		go.AddComponent<UITexture>().mainTexture = Art(texture);
	}

	static void Label(GameObject go, string text)
	{
		go.AddComponent<UILabel>().text = text;
	}

	static AudioClip Tone(string name, float seconds)
	{
		// The clip is mono at 44100 Hz, and the sample count truncates, so 0.2 s gives 8820
		// samples.
		AudioClip clip = AudioClip.Create(name, (int)(44100 * seconds), 1, 44100, false);
		float[] data = new float[clip.samples];
		for (int i = 0; i < data.Length; i++)
			data[i] = (float)Math.Sin(i * 0.05);
		clip.SetData(data, 0);
		return clip;
	}
}
