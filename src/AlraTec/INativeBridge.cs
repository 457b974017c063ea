/*
 * Declares the contract for a platform bridge: a debug flag, user info, scene and app lifecycle
 * notifications, banner ad listeners, an ad-disable flow, interstitial and rewarded video checks
 * and display, and banner size queries.
 */
namespace AlraTec
{
	interface INativeBridge
	{
		bool DebugMode
		{
			get;set;
		}
		void SetUserInfo(string userInfo);
		void NewSceneEvent();
		void PauseSceneEvent();
		void ResumeSceneEvent();
		void ApplicationInactiveEvent();
		void OrientationChangeEvent();
			
		/// <summary>
		/// Listeners are keyed by a GameObject name paired with a banner type, and removal takes
		/// the same pair.
		/// </summary>
		void AddAdListener(string gameObjectName, string bannerType);
		void RemoveAdListener(string gameObjectName, string bannerType);
		void EnableCross(string gameObjectName);
		void CrossClickedHandler();
		bool IsAdDisabled();
		void DisableAd(string gameObjectName);
		void AdDisabledMessageHandler(string message);
			
		bool SetInterstitialListener(string gameObjectName);
		void RemoveInterstitialListener();
		bool IsInterstitialLoaded();
		bool IsVideoLoaded();
		void ShowInterstitial();
		void ShowMandatoryInterstitial();
		void ShowInterstitialOnExit();
		void ShowRewardedVideo(int reward, string currency);
		bool IsRewardedVideoLoaded();
		int GetBannerWidth();
		int GetBannerHeight();
			
	}
}
