using System;
using UnityEngine;

namespace AlraTec
{
	/// <summary>
	/// The ad module: it creates the native bridge and a listener object that the native side calls back,
	/// and runs the start-up statuses over frames.
	/// </summary>
	public static class AlraTec
	{
		public static event Action<string, float> ChangeStatus;
		public static event CustomCode.EmptyEventHandler EndShowStatus;

		static readonly INativeBridge bridge = new NativeBridge();
		static AdListener listener;
		static string[] statuses;
		static int shown;
		static float wait;

		internal static INativeBridge Bridge
		{
			get
			{
				if (!listener)
				{
					listener = new GameObject("AlraTec").AddComponent<AdListener>();
					bridge.SetInterstitialListener(listener.name);
					bridge.AddAdListener(listener.name, "banner");
				}
				return bridge;
			}
		}

		/// <summary>
		/// Keeps the statuses; the first is the caller's to show, the next ones follow a second apart, and
		/// EndShowStatus after the last.
		/// </summary>
		public static void SetStatus(string[] statuses, bool show)
		{
			AlraTec.statuses = show ? statuses : null;
			shown = 1;
			wait = 1f;
			Bridge.NewSceneEvent();
		}

		internal static void Proceed(float deltaTime)
		{
			if (statuses == null || (wait -= deltaTime) > 0f)
				return;
			wait = 1f;
			if (shown < statuses.Length - 1)
			{
				shown++;
				if (ChangeStatus != null)
					ChangeStatus(statuses[shown - 1], 0.5f * shown);
			}
			else
			{
				statuses = null;
				if (EndShowStatus != null)
					EndShowStatus();
			}
		}

		public static bool isShowExitPopup()
		{
			return !Bridge.IsAdDisabled();
		}

		public static void ShowExitInterstitials(bool quit)
		{
			Bridge.ShowInterstitialOnExit();
			if (quit)
				Application.Quit();
		}

		public static void OnApplicationInactive()
		{
			Bridge.ApplicationInactiveEvent();
		}
	}

	/// <summary>
	/// The object that the native side calls back by name.
	/// </summary>
	internal class AdListener : MonoBehaviour
	{
		void Update()
		{
			AlraTec.Proceed(Time.deltaTime);
		}

		void OnInterstitialImpression()
		{
			Ad.Interstitial.OnImpression();
		}

		void OnBannerClick()
		{
			Ad.Banner.OnClick();
		}
	}
}

namespace AlraTec.Ad
{
	public static class Interstitial
	{
		public static event CustomCode.EmptyEventHandler Impression;

		public static bool IsInterstitialLoaded()
		{
			return global::AlraTec.AlraTec.Bridge.IsInterstitialLoaded();
		}

		internal static void OnImpression()
		{
			if (Impression != null)
				Impression();
		}
	}

	public static class Banner
	{
		public static event CustomCode.EmptyEventHandler Click;

		internal static void OnClick()
		{
			if (Click != null)
				Click();
		}
	}
}
