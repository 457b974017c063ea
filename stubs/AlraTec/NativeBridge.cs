// Stand-in for the native ad SDK behind AlraTec's INativeBridge: an interstitial is always ready, ads are
// never disabled, and the native side's callbacks reach the listener objects by name, as a native
// plug-in's do. Nothing is shown; the host may report a banner click.
using UnityEngine;

namespace AlraTec
{
	public class NativeBridge : INativeBridge
	{
		static string interstitialListener;
		static string adListener;

		public bool DebugMode { get; set; }

		public bool SetInterstitialListener(string gameObjectName)
		{
			interstitialListener = gameObjectName;
			return true;
		}

		public void AddAdListener(string gameObjectName, string bannerType)
		{
			adListener = gameObjectName;
		}

		public bool IsAdDisabled()
		{
			return false;
		}

		public bool IsInterstitialLoaded()
		{
			return true;
		}

		public void ApplicationInactiveEvent()
		{
			if (IsInterstitialLoaded())
				ShowInterstitial();
		}

		public void ShowInterstitial()
		{
			Debug.Log("Ad: interstitial shown");
			Send(interstitialListener, "OnInterstitialImpression");
		}

		public void ShowInterstitialOnExit()
		{
			Debug.Log("Ad: exit interstitial shown");
		}

		/// <summary>The host's banner click.</summary>
		public static void ClickBanner()
		{
			Send(adListener, "OnBannerClick");
		}

		static void Send(string listener, string message)
		{
			GameObject go = listener == null ? null : GameObject.Find(listener);
			if (go)
				go.SendMessage(message);
		}

		public void SetUserInfo(string userInfo) { }
		public void NewSceneEvent() { }
		public void PauseSceneEvent() { }
		public void ResumeSceneEvent() { }
		public void OrientationChangeEvent() { }
		public void RemoveAdListener(string gameObjectName, string bannerType) { }
		public void EnableCross(string gameObjectName) { }
		public void CrossClickedHandler() { }
		public void DisableAd(string gameObjectName) { }
		public void AdDisabledMessageHandler(string message) { }
		public void RemoveInterstitialListener() { }
		public bool IsVideoLoaded() { return false; }
		public void ShowMandatoryInterstitial() { }
		public void ShowRewardedVideo(int reward, string currency) { }
		public bool IsRewardedVideoLoaded() { return false; }
		public int GetBannerWidth() { return 0; }
		public int GetBannerHeight() { return 0; }
	}
}
