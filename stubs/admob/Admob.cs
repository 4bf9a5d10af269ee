/*
 * Stand-in for the AdMob plug-in: no ads are fetched or shown. Each call prints one line, a loaded
 * interstitial is ready until it is shown, and loading an interstitial or showing a banner tells
 * the matching event handler that the ad has loaded; showing the interstitial tells it the ad opened.
 */
using System;

namespace admob
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize ();
	}

	public class AdPosition
	{
		public const int BOTTOM_CENTER = 8;
	}

	public class Admob
	{
		public delegate void AdmobEventHandler (string eventName, string msg);

		public AdmobEventHandler bannerEventHandler;
		public AdmobEventHandler interstitialEventHandler;

		static Admob instance;
		bool interstitialReady;

		public static Admob Instance ()
		{
			return instance ?? (instance = new Admob ());
		}

		public void initAdmob (string bannerID, string interstitialID)
		{
			Console.WriteLine ("admob init banner " + bannerID + ", interstitial " + interstitialID);
		}

		public void loadInterstitial ()
		{
			interstitialReady = true;
			if (interstitialEventHandler != null) interstitialEventHandler ("onAdLoaded", "interstitial");
		}

		public bool isInterstitialReady ()
		{
			return interstitialReady;
		}

		public void showInterstitial ()
		{
			Console.WriteLine ("admob interstitial shown");
			interstitialReady = false;
			if (interstitialEventHandler != null) interstitialEventHandler ("onAdOpened", "interstitial");
		}

		public void showBannerRelative (AdSize size, int position, int marginY, string instanceName)
		{
			Console.WriteLine ("admob banner " + instanceName + " shown");
			if (bannerEventHandler != null) bannerEventHandler ("onAdLoaded", instanceName);
		}

		public void removeBanner (string instanceName)
		{
			Console.WriteLine ("admob banner " + instanceName + " removed");
		}
	}
}
