/*
 * Pauses the app behind a pause screen around full-screen ads. A timer or the listed buttons
 * request an interstitial, and its impression event, a banner click or test mode opens the pause
 * screen. PauseApp sets the PlayerPrefs flag FSPaused, runs the registered pause actions and hooks
 * the screen's button to UnpauseApp. UnpauseApp unhooks that button, clears the flag, runs the
 * unpause actions and restarts the timer. The action lists are static, so every instance shares
 * them.
 */
using UnityEngine;
using System.Collections.Generic;


public class FullScreenBannerController : MonoBehaviour {

	public delegate void Action();

    public UIButton[] buttonsToShowFSBanner;

	public GameObject pauseScreen;

	public bool isTest;
    public bool showBannerAfterTime = true;


	private static List<Action> pauseActions = new List<Action>();
	private static List<Action> unpauseActions = new List<Action>();

    public float bannerShowTime = 60;

	// Use this for initialization
	void Start () {
	    SetBtnsDelegate();
		// A run that quit while paused leaves the flag set; the pause screen starts hidden.
		PlayerPrefs.SetInt ("FSPaused", 0);

        if (showBannerAfterTime)
        {
			// Invoked by name: ShowFullScreenBanner runs once after bannerShowTime seconds, e.g.
			// 60, and StartNextBanner schedules the next one.
			Invoke("ShowFullScreenBanner", bannerShowTime);
		}

		AlraTec.Ad.Interstitial.Impression += InterstitialImpression;
		AlraTec.Ad.Banner.Click += BannerClick;
	}

	void OnDestroy ()
	{
		AlraTec.Ad.Interstitial.Impression -= InterstitialImpression;
		AlraTec.Ad.Banner.Click -= BannerClick;
	}

	void BannerClick ()
	{
		PauseApp ();
	}

	void SetBtnsDelegate()
	{
		if (buttonsToShowFSBanner.Length > 0)
		{
			foreach (var btn in buttonsToShowFSBanner)
			{
				EventDelegate.Add(btn.onClick, delegate {   
					ShowFullScreenBanner();
                });
            }
		}
	}

	public void ShowFullScreenBanner()
	{
		if (isTest)
			PauseApp();

		// The request goes out only when an interstitial is already loaded; otherwise the call
		// does nothing outside test mode.
		if (AlraTec.Ad.Interstitial.IsInterstitialLoaded())
			AlraTec.AlraTec.OnApplicationInactive ();
	}

	public void InterstitialImpression()
	{
		// The flag check keeps a second impression from stacking another pause and another click
		// handler on the pause button.
		if (showBannerAfterTime && PlayerPrefs.GetInt ("FSPaused") == 0)
			PauseApp ();
	}

    public void StartNextBanner()
    {
        if (showBannerAfterTime)
        {
			Invoke("ShowFullScreenBanner", bannerShowTime);
		}
    }

	public void UnpauseApp()
	{
		EventDelegate.Remove (pauseScreen.GetComponentInChildren<UIButton> ().onClick, UnpauseApp);
		pauseScreen.SetActive (false);
		PlayerPrefs.SetInt ("FSPaused", 0);

		CallActions (unpauseActions);
        StartNextBanner();
	}

	public void PauseApp()
	{
		PlayerPrefs.SetInt ("FSPaused", 1);
		CallActions(pauseActions);

		pauseScreen.SetActive(true);
		InitPauseEvent ();
	}

	public static void AddPauseAction(Action method)
	{
		pauseActions.Add (method);
	}

	public static void AddUnpauseAction(Action method)
	{
		unpauseActions.Add (method);
	}

	void CallActions (List<Action> actions)
	{
		foreach (Action a in actions)
			a ();
	}

	void InitPauseEvent ()
	{
		EventDelegate.Add (pauseScreen.GetComponentInChildren<UIButton> ().onClick, UnpauseApp);
	}

}
