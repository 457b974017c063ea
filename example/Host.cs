// The host: the engine's part that Unity plays. It turns typed lines into frames, key presses, clicks and
// waits, and prints what a user would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Each command ends by stepping whole frames, so what one line does is settled before the next
/// line is read.
/// </summary>
public static class Host
{
	/// <summary>
	/// Seconds each simulated frame advances the engine, so "wait 1" runs 1 / 0.02 = 50 frames.
	/// </summary>
	public const float Frame = 0.02f;

	/// <summary>
	/// key K | hold K | release K | click NAME | resize W H | banner | wait SECONDS | show
	/// </summary>
	public static void Run(string line)
	{
		// Removing empty entries lets several spaces separate words; a line of only spaces gives
		// no words and is skipped like a line starting with #.
		string[] word = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0 || word[0].StartsWith("#"))
			return;
		switch (word[0])
		{
			case "key":
				// A missing key word throws IndexOutOfRangeException and a bad key name throws
				// ArgumentException; Program's read loop reports both and goes on.
				Input.Press(Key(word[1]));
				// Pressing and releasing on separate frames gives the engine one step with the key
				// down before it goes up; hold and release split this pair so a key can stay down
				// across other lines.
				Frames(1);
				Input.Release(Key(word[1]));
				Frames(1);
				break;
			case "hold":
				Input.Press(Key(word[1]));
				Frames(1);
				break;
			case "release":
				Input.Release(Key(word[1]));
				Frames(1);
				break;
			case "click":
				Click(word[1]);
				break;
			case "resize":
				Screen.SetResolution(int.Parse(word[1]), int.Parse(word[2]), Screen.fullScreen);
				Frames(1);
				break;
			case "banner":
				// The bridge sends OnBannerClick to its ad listener by name, so before
				// AlraTec.Bridge has created the listener object the click reaches nothing.
				AlraTec.NativeBridge.ClickBanner();
				Frames(1);
				break;
			case "wait":
				// Seconds become whole frames: 0.1 s gives 5 frames, and anything under 0.01 s
				// rounds to 0 frames, which steps nothing.
				Frames((int)Math.Round(float.Parse(word[1], CultureInfo.InvariantCulture) / Frame));
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("unknown line: " + line);
				break;
		}
	}

	public static void Frames(int count)
	{
		// The loop stops once the app is quitting, so no frame runs after a quit; a zero or
		// negative count steps nothing.
		for (int i = 0; i < count && !Application.quitting; i++)
			Engine.Step(Frame);
	}

	static KeyCode Key(string name)
	{
		// The parse ignores case, so "space" finds KeyCode.Space; Enum.Parse also takes a number
		// as the enum value.
		return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
	}

	/// <summary>As NGUI's camera sends a click: OnPress true, a frame later OnPress false and OnClick.</summary>
	static void Click(string name)
	{
		GameObject go = GameObject.Find(name);
		if (!go)
		{
			Console.WriteLine("nothing named " + name + " is shown");
			return;
		}
		// Pressed and released on separate frames, so code reacting to OnPress sees the pressed
		// state for one whole frame before the click arrives.
		go.SendMessage("OnPress", true);
		Frames(1);
		go.SendMessage("OnPress", false);
		go.SendMessage("OnClick");
		Frames(1);
	}

	static void Show()
	{
		Console.WriteLine("window " + Screen.width + "x" + Screen.height + ", language " + (Localization.language ?? "not set")
			+ (Application.openedURL != null ? ", opened " + Application.openedURL : ""));
		foreach (GameObject go in Engine.Objects)
		{
			// Objects that are inactive themselves or under an inactive parent are left out.
			if (!go.activeInHierarchy)
				continue;
			List<string> parts = new List<string>();
			UITexture texture = go.GetComponent<UITexture>();
			if (texture && texture.mainTexture)
				parts.Add("texture " + texture.mainTexture.name);
			AudioSource source = go.GetComponent<AudioSource>();
			if (source && source.isPlaying)
				parts.Add("plays " + source.clip.name + (source.loop ? " in a loop" : "") + " at " + source.time.ToString("0.00", CultureInfo.InvariantCulture) + " s");
			if (source && source.oneShotsPlaying > 0)
				parts.Add("one-shot sounding");
			// Only play_btn objects report their clip, and they report it even when nothing plays.
			if (source && source.clip && go.GetComponent<play_btn>())
				parts.Add("holds " + source.clip.name + " of " + source.clip.length.ToString("0.00", CultureInfo.InvariantCulture) + " s");
			MicrophoneRecord mic = go.GetComponent<MicrophoneRecord>();
			if (mic && mic.Recording)
				parts.Add(mic.Paused ? "recording paused" : "recording");
			UILabel label = go.GetComponent<UILabel>();
			if (label)
				parts.Add("label \"" + label.text + "\"");
			UISprite sprite = go.GetComponent<UISprite>();
			if (sprite)
				parts.Add("sprite " + sprite.spriteName + " " + sprite.width + "x" + sprite.height + (sprite.flip != UIBasicSprite.Flip.Nothing ? " flipped " + sprite.flip : ""));
			if (go.GetComponent<TweenPosition>())
				parts.Add("at " + go.transform.localPosition);
			UIToggle toggle = go.GetComponent<UIToggle>();
			if (toggle)
				parts.Add(toggle.value ? "ticked" : "not ticked");
			UISlider slider = go.GetComponent<UISlider>();
			if (slider)
				parts.Add("slider at " + slider.value);
			// An object with none of the listed components prints no line.
			if (parts.Count > 0)
				Console.WriteLine("  " + go.name + ": " + string.Join(", ", parts));
		}
	}
}
