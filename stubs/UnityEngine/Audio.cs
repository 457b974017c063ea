// Stand-in for Unity's engine (UnityEngine): audio clips, sources and the microphone. Nothing is heard;
// a source's time runs while it plays, and the stand-in microphone fills its clip with a tone.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		float[] data;

		public int samples { get; private set; }
		public int channels { get; private set; }
		public int frequency { get; private set; }

		public float length
		{
			get { return (float)samples / frequency; }
		}

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, data = new float[lengthSamples * channels] };
		}

		/// <summary>Reads from offsetSamples on, wrapping round the clip's end.</summary>
		public bool GetData(float[] data, int offsetSamples)
		{
			for (int i = 0; i < data.Length; i++)
				data[i] = this.data[(offsetSamples * channels + i) % this.data.Length];
			return true;
		}

		/// <summary>Writes from offsetSamples on, wrapping round the clip's end.</summary>
		public bool SetData(float[] data, int offsetSamples)
		{
			for (int i = 0; i < data.Length; i++)
				this.data[(offsetSamples * channels + i) % this.data.Length] = data[i];
			return true;
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float time;
		List<float> oneShots = new List<float>();

		public bool isPlaying { get; private set; }

		/// <summary>How many one-shots still sound, for the host.</summary>
		public int oneShotsPlaying
		{
			get { return oneShots.Count; }
		}

		public void Play()
		{
			time = 0f;
			isPlaying = clip;
		}

		public void Stop()
		{
			time = 0f;
			isPlaying = false;
			oneShots.Clear();
		}

		public void PlayOneShot(AudioClip clip)
		{
			oneShots.Add(clip.length);
		}

		/// <summary>A clip that ends by itself without looping stops with its time at the end.</summary>
		internal void Advance(float deltaTime)
		{
			for (int i = oneShots.Count - 1; i >= 0; i--)
				if ((oneShots[i] -= deltaTime) <= 0f)
					oneShots.RemoveAt(i);
			if (!isPlaying)
				return;
			time += deltaTime;
			if (time >= clip.length)
			{
				isPlaying = loop;
				time = loop ? time % clip.length : clip.length;
			}
		}
	}

	/// <summary>
	/// One stand-in device, whose clip fills with a 440 Hz tone as time passes; connected is the host's
	/// setting for no microphone.
	/// </summary>
	public static class Microphone
	{
		public static bool connected = true;
		static AudioClip recording;
		static int position;

		public static string[] devices
		{
			get { return connected ? new[] { "Stand-in microphone" } : new string[0]; }
		}

		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			recording = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
			position = 0;
			return recording;
		}

		public static void End(string deviceName)
		{
			recording = null;
		}

		internal static void Advance(float deltaTime)
		{
			if (recording == null)
				return;
			int count = Math.Min((int)(deltaTime * recording.frequency), recording.samples - position);
			float[] signal = new float[count];
			for (int i = 0; i < count; i++)
				signal[i] = 0.5f * (float)Math.Sin(2 * Math.PI * 440 * (position + i) / recording.frequency);
			recording.SetData(signal, position);
			position += count;
		}
	}
}
