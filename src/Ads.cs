/*
 * Wraps the AdMob plugin behind static calls. start initializes it once with the banner and
 * interstitial IDs for the current channel, registers the two event handlers and preloads an
 * interstitial. Every other method checks the showedAds flag that start sets, so calls made before
 * start do nothing.
 */
using UnityEngine;
using admob;

public class Ads {
	
	static Admob.AdmobEventHandler bannerEventHandler;
	static Admob.AdmobEventHandler interstitialEventHandler;

	/// <summary>
	/// Set by start. It stops a second initialization and gates every other call in this class.
	/// </summary>
	static bool showedAds = false;
	public static void start(){

		if (!showedAds) {
			// GameDefine.ChannelID indexes the CORP table to pick this build's ad unit IDs.
			corpration coprationStruct = GameDefine.CORP[GameDefine.ChannelID];
			Admob.Instance ().initAdmob (coprationStruct.Banner, coprationStruct.Inter); //初始化	
			Admob.Instance ().bannerEventHandler += onBannerEvent;
			Admob.Instance ().interstitialEventHandler += onInterstitialEvent;
			Admob.Instance ().loadInterstitial ();
			showedAds = true;
			Debug.Log (coprationStruct.ID + coprationStruct.Banner + coprationStruct.Inter);
		}
	}

	public static void showInterstitial(){
		if(showedAds && Admob.Instance().isInterstitialReady())
		{
			Admob.Instance().showInterstitial();
		}
	}

	public static void loadInterstitial(){
		if (showedAds) {
			Admob.Instance().loadInterstitial();
		}
	}

	public static void showBanner(){
		if(showedAds)
		{
			// The name defaultBanner must match the one RemoveBanner passes, or the banner stays
			// up.
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
		}
	}
	
	public static void RemoveBanner(){
		if(showedAds)
		{
			Admob.Instance().removeBanner("defaultBanner");
		}
	}
	
	
	private static void onInterstitialEvent(string eventName, string msg)
	{
		// Only the opened event is counted in analytics, but every event is logged.
		if (eventName == "onAdOpened") {
			Umeng.Analytics.Event ("ShowAds_Interstitial");
		}
		Debug.LogError("handler onAdmobEvent---" + eventName + "   " + msg);


	}

	private static void onBannerEvent(string eventName, string msg)
	{
		// Banners are counted on load, not on open as interstitials are.
		if (eventName == "onAdLoaded") {
			Umeng.Analytics.Event ("ShowAds_Banner");
		}
		Debug.LogError("handler onAdmobBannerEvent---" + eventName + "   " + msg);
	}
}
