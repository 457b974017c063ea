/*
 * StartRecording opens the microphone, and Update counts both total time and current-part time,
 * stopping near the limit. Pause and StopRecording end the device and call TrimClip. TrimClip
 * copies the part's samples out of the fixed-length device clip into joinedClip. StopRecording
 * then hands joinedClip to the play button's AudioSource.
 */
using UnityEngine;

/// <summary>
/// Records from the first microphone at 44100 Hz. A pause ends the current clip, and the recorded
/// parts are joined into one clip.
/// </summary>
public class MicrophoneRecord : MonoBehaviour {

	public int MaxRecordingTime = 600;
	public bool Recording;
	public bool Paused;

	private bool micIn;
	private string deviceName;

	private AudioClip clip;
	private AudioClip joinedClip;

	private float recordingTime;
	private float partTime;

	public bool Init()
	{
		micIn = false;
		Recording = false;

		if (Microphone.devices.Length != 0)
		{
			micIn = true;
			deviceName = Microphone.devices[0];
			Debug.Log (deviceName);
		}
		else
		{
			micIn = false;
			Debug.Log("Microphone not Connected");
		}

		return micIn;
	}
	
	void Start () {
		Paused = false;
		Recording = false;
		joinedClip = null;
		nulling ();
	}

	void Update () {
		if (Recording && !Paused)
		{
			// Recording stops once total time comes within 0.1 s of MaxRecordingTime seconds.
			if (recordingTime + 0.1f < MaxRecordingTime)
			{
				recordingTime += Time.deltaTime;
				partTime += Time.deltaTime;
			}
			else
				StopRecording ();
		}
	}

	private string TimeFormat(float t){
		// E.g. 125.5 s formats as 02 : 05.50.
		return(Mathf.Floor(Mathf.Abs(t) / 60).ToString("00") + " : " + (t % 60).ToString("00.00"));
	}

	void TrimClip()
	{
		if(clip)
		{  
			if(joinedClip)
			{
				float[] dat = new float[joinedClip.samples*2+44100];
				joinedClip.GetData(dat,0);
                
				joinedClip = null;
				Resources.UnloadUnusedAssets();
                
				// Part length in samples at 44100 Hz; e.g. 1 s gives 44100.
				int len = (int)(44100.0f * partTime);
				
				float[] partData = new float[len];
				clip.GetData (partData, 0);
				
				nulling();
	                
				Debug.Log("nexttrim");    
	                
				// Worked case: 2 s already joined (44100 frames, so 132300 floats in dat) plus a 1
				// s part (len 44100) gives (132300+44100-22050)/2 = 77175 frames. The part is then
				// written from 77175-33075-1 = 44099.
				joinedClip = AudioClip.Create("RecordedSound", (dat.Length+len-22050)/ 2, 2, 22050, false);
				
				joinedClip.SetData(dat, 0);
				joinedClip.SetData(partData, joinedClip.samples - ((len+22050)/ 2)-1);
	                
				dat = null;
				partData = null;
	                
				nulling();
			}
			else
			{
				// Total time loses the last frame's delta but stays at least 0.05 s.
				recordingTime = Mathf.Clamp(recordingTime-Time.deltaTime, 0.05f, recordingTime);
				float[] dat = new float[(int)(44100.0f * (recordingTime))];
                
				Debug.Log("nexttrim" + dat.Length);    
                
				clip.GetData(dat,0);
                
				// N samples read at 44100 Hz become N/2 two-channel frames at 22050 Hz, which is
				// the same length in seconds; e.g. 88200 samples give 44100 frames, 2 s.
				joinedClip = AudioClip.Create("RecordedSound", dat.Length / 2, 2, 22050, false);
                
				joinedClip.SetData(dat, 0);
                
				dat = null;
				nulling();
			}
		}
	}

	void MonoToStereo(AudioClip mono, ref AudioClip stereo, bool killMono)
	{
		float[] mono_data = new float[mono.samples];
		mono.GetData (mono_data, 0);
		
		if (killMono)
		{
			mono = null;
			Resources.UnloadUnusedAssets();
		}
		
		float[] stereo_data = new float[mono_data.Length*2];
		
		for (int i = 0; i < mono_data.Length; i++) 
		{
			// Each mono sample is written to both the left and the right slot of its frame.
			stereo_data[2*i]=stereo_data[2*i+1]=mono_data[i];
		}

		mono_data = null;
		stereo = null;
		Resources.UnloadUnusedAssets();
		
		stereo = AudioClip.Create("RecordedStereo", stereo_data.Length / 2, 2, 44100, false);
		stereo.SetData(stereo_data,0);
		stereo_data = null;
		
		Resources.UnloadUnusedAssets();
	}

	public void Pause()
	{
		if (Recording)
		{
			// Drops the last frame's delta while keeping at least 0.05 s, before the part is
			// copied.
			partTime = Mathf.Clamp(partTime-Time.deltaTime, 0.05f, partTime);

			Microphone.End(deviceName);
			Paused = true;
			TrimClip();
			partTime = 0;
		}
	}

	public void Unpause()
	{
		if (Recording)
		{
			// Each resume starts a new microphone clip; TrimClip joins it to joinedClip at the next
			// pause or stop.
			clip = Microphone.Start(deviceName, false , MaxRecordingTime ,44100);
			Paused = false;
			Resources.UnloadUnusedAssets();
	    }
	}

	public void nulling()
	{
		clip = null;
		Resources.UnloadUnusedAssets();
	}

	void SaveClip ()
	{
		if (joinedClip)
			GameObject.Find("btn_play").GetComponent<AudioSource>().clip = joinedClip;
		joinedClip = null;
		nulling ();
	}

	public void StartRecording()
	{
		if (Init ()) 
		{
			nulling();
			joinedClip = null;
			clip = Microphone.Start (deviceName, false, MaxRecordingTime, 44100);
			recordingTime = 0;
			partTime = 0;
			Recording = true;
		}
	}

	public void StopRecording()
	{
		Recording = false;
		Microphone.End(deviceName);
		TrimClip ();
		SaveClip ();
	}
}
