/*
 * Drives the drum machine scene by typing host lines (clicks, keys, holds, waits, resizes) and
 * then checks its audio sources, textures, button flags, panel positions and screen size. Every
 * test begins with Play.Start, which resets the engine, input, PlayerPrefs and the project's
 * static events and lists, so a test sees no state left by another. The engine, input and screen
 * are static, so the tests run one at a time.
 */
using UnityEngine;
using Xunit;

public class DrumMachineTests
{
	[Fact]
	public void PadClickOrKeyTogglesItsLoop()
	{
		// Each Type argument is one host line; the asserts show that P drives pad20's loop, while
		// Alpha1 turns pad1's loop back off.
		Play.Start(Scene.BuildDrumMachine);
		Play.Type("click pad1", "key P");
		Assert.True(Play.Get<AudioSource>("pad1").isPlaying);
		Assert.True(Play.Get<AudioSource>("pad20").isPlaying);
		Assert.Equal("pad_on", Play.Texture("pad1"));
		Play.Type("key Alpha1");
		Assert.False(Play.Get<AudioSource>("pad1").isPlaying);
		Assert.Equal("pad_off", Play.Texture("pad1"));
	}

	[Fact]
	public void SequencerPlaysArmedCellsOnceAsTheMarkerPassesAndStops()
	{
		Play.Start(Scene.BuildDrumMachine);
		// At 0.14 s the marker is on cell1, shown by its led texture, and the armed cell has fired
		// one one-shot, which the stub source counts until the clip's length has run out.
		Play.Type("click cell1", "key Space", "wait 0.14");
		Assert.Equal("led", Play.Texture("cell1"));
		Assert.Equal(1, Play.Get<AudioSource>("cell1").oneShotsPlaying);
		Play.Type("wait 0.3");
		Assert.Equal("cell_on", Play.Texture("cell1"));
		// cell2 was never armed, so the marker passes it with no sound and its texture stays
		// cell_off.
		Assert.Equal("cell_off", Play.Texture("cell2"));
		Assert.Equal(0, Play.Get<AudioSource>("cell2").oneShotsPlaying);
		// At 0.14 + 0.3 + 1.7 = 2.14 s cell1 shows led again.
		Play.Type("wait 1.7");
		Assert.Equal("led", Play.Texture("cell1"));
		Play.Type("click btn_start");
		// Clicking start while running stops the sequencer: click is false and cell1 is back to
		// cell_on.
		Assert.False(Play.Get<BTN>("btn_start").click);
		Assert.Equal("start_off", Play.Texture("btn_start"));
		Assert.Equal("cell_on", Play.Texture("cell1"));
	}

	[Fact]
	public void ClearDisarmsEveryCellWhilePressedOrDeleteHeld()
	{
		Play.Start(Scene.BuildDrumMachine);
		Play.Type("click cell1", "click cell2", "click btn_clear");
		Assert.False(Play.Get<btn_OneShots>("cell1").selec);
		Assert.False(Play.Get<btn_OneShots>("cell2").selec);
		// One click on btn_clear disarms both cells, and del is false again afterwards.
		Assert.False(Play.Get<clear>("btn_clear").del);
		// While Delete is held, clearing stays on, so the click leaves cell3 unarmed with
		// cell_clear; after Delete is released the next click arms it.
		Play.Type("click cell3", "hold Delete", "click cell3");
		Assert.False(Play.Get<btn_OneShots>("cell3").selec);
		Assert.Equal("cell_clear", Play.Texture("cell3"));
		Assert.Equal("clear_on", Play.Texture("btn_clear"));
		Play.Type("release Delete", "click cell3");
		Assert.True(Play.Get<btn_OneShots>("cell3").selec);
		Assert.Equal("clear_off", Play.Texture("btn_clear"));
	}

	[Fact]
	public void RecordingReachesPlayWhichRefusesWhileRecordingAndStopsNearTheEnd()
	{
		Play.Start(Scene.BuildDrumMachine);
		play_btn play = Play.Get<play_btn>("btn_play");
		// Tab with nothing recorded leaves play false; Return starts recording, and Tab during
		// recording is refused too.
		Play.Type("key Tab");
		Assert.False(play.play);
		Play.Type("key Return", "wait 1", "key Tab");
		Assert.False(play.play);
		Play.Type("key Return");
		AudioClip clip = Play.Get<AudioSource>("btn_play").clip;
		Assert.InRange(clip.length, 0.9f, 1.2f);
		float[] sound = new float[100];
		clip.GetData(sound, 1000);
		Assert.Contains(sound, v => v != 0f);
		// Record clicked during playback is refused: its click stays false and the clip isn't
		// replaced.
		Play.Type("click btn_play", "click btn_rec");
		Assert.True(play.play);
		Assert.False(Play.Get<record_btn>("btn_rec").click);
		Assert.Same(clip, Play.Get<AudioSource>("btn_play").clip);
		// With a clip of 0.9 to 1.2 s, play is still on at 0.8 s and off by 1.2 s.
		Play.Type("wait 0.8");
		Assert.True(play.play);
		Play.Type("wait 0.4");
		Assert.False(play.play);
		Assert.Equal("play_off", Play.Texture("btn_play"));
	}

	[Fact]
	public void PausedPartsJoinIntoOneClip()
	{
		Play.Start(Scene.BuildDrumMachine);
		MicrophoneRecord mic = Play.Get<MicrophoneRecord>("Main Camera");
		Play.Type("key Return", "wait 1", "click btn_rec_pause", "wait 1");
		Assert.True(mic.Paused);
		Play.Type("click btn_rec_resume", "wait 1", "key Return");
		Assert.False(mic.Recording);
		// Two parts of about a second, joined with the recorder's own half-second pad.
		Assert.InRange(Play.Get<AudioSource>("btn_play").clip.length, 2.4f, 2.7f);
	}

	[Fact]
	public void RecorderStopsAtMaxRecordingTimeAndNeedsAMicrophone()
	{
		Play.Start(Scene.BuildDrumMachine);
		MicrophoneRecord mic = Play.Get<MicrophoneRecord>("Main Camera");
		// With a limit of 1 s, recording stops within the 1.5 s wait and keeps a clip of 0.8 to 1
		// s.
		mic.MaxRecordingTime = 1;
		Play.Type("key Return", "wait 1.5");
		Assert.False(mic.Recording);
		Assert.InRange(Play.Get<AudioSource>("btn_play").clip.length, 0.8f, 1f);

		Play.Start(Scene.BuildDrumMachine);
		// Set after Play.Start, because Engine.Reset turns the microphone back on; with no device,
		// Return records nothing and the clip stays null.
		Microphone.connected = false;
		Play.Type("key Return", "wait 0.5");
		Assert.False(Play.Get<MicrophoneRecord>("Main Camera").Recording);
		Play.Type("key Return");
		Assert.Null(Play.Get<AudioSource>("btn_play").clip);
	}

	[Fact]
	public void PanelsSlideAndManualOpens()
	{
		Play.Start(Scene.BuildDrumMachine);
		// Each slide gets 0.6 s before the next line; the two UpArrow presses, the one-shots
		// button and M should leave both panels at 0 and the manual shown.
		Play.Type("key UpArrow", "wait 0.6", "key UpArrow", "wait 0.6", "click btn_oneshots_panel", "wait 0.6", "key M");
		Assert.Equal(0f, Play.Get<Transform>("left_panel").localPosition.x);
		Assert.True(Play.Shown("left_content"));
		Assert.Equal(0f, Play.Get<Transform>("oneshots_panel").localPosition.y);
		Assert.True(Play.Shown("manual_panel"));
		Play.Type("key DownArrow", "wait 0.6", "click btn_oneshots_panel", "wait 0.6");
		// DownArrow and a second click on the one-shots button slide both panels back to -300.
		Assert.Equal(-300f, Play.Get<Transform>("left_panel").localPosition.x);
		Assert.False(Play.Shown("left_content"));
		Assert.Equal(-300f, Play.Get<Transform>("oneshots_panel").localPosition.y);
		// The stub engine catches exceptions thrown inside messages and prints them as Exception
		// lines, which Play captures, so this assert sees failures that don't stop the frame loop.
		Assert.DoesNotContain("Exception", Play.log.ToString());
	}

	[Fact]
	public void EscapeQuits()
	{
		Play.Start(Scene.BuildDrumMachine);
		Play.Type("wait 0.1");
		// A short wait first shows that the start alone doesn't quit.
		Assert.False(Application.quitting);
		Play.Type("key Escape");
		Assert.True(Application.quitting);
	}

	[Fact]
	public void WindowIsHeldToItsAspectAndSizeLimits()
	{
		Play.Start(Scene.BuildDrumMachine);
		Play.Type("resize 1000 1000");
		// The expected sizes keep 16:9 with the other side truncated: a width of 1000 gives 1000 ×
		// 9 / 16 = 562.5, so 562; 300 × 200 is raised to a width of 500 and a height of 281; 2500
		// × 1400 is cut to a width of 1700 and a height of 956.
		Assert.Equal((1000, 562), (Screen.width, Screen.height));
		Play.Type("resize 300 200");
		Assert.Equal((500, 281), (Screen.width, Screen.height));
		Play.Type("resize 2500 1400");
		Assert.Equal((1700, 956), (Screen.width, Screen.height));
		// The template keeps the height instead: a height of 1000 gives 1000 × 16 / 9 = 1777.8, so
		// 1777 wide.
		Play.Start(Scene.BuildTemplate);
		Play.Type("resize 2000 1000");
		Assert.Equal((1777, 1000), (Screen.width, Screen.height));
	}
}
