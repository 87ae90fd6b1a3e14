// Stand-in for the Google Mobile Ads plugin and its ad service: the ad client prints each call
// with its arguments and keeps whether its ad is created, loaded, shown or destroyed.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize (320, 50);
		public readonly int width, height;
		public AdSize (int width, int height) { this.width = width; this.height = height; }
		public override string ToString () { return width + "x" + height; }
	}

	public class AdRequest { }
}

namespace GoogleMobileAds.Common
{
	using GoogleMobileAds.Api;

	internal class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		public bool created, loaded, shown, destroyed;
		readonly string kind;

		public AdClient (string kind) { this.kind = kind; }

		void Print (string call) { Debug.Log ("[ads] " + kind + " " + call); }

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			created = true;
			Print ("created for " + adUnitId + ", " + adSize + ", " + position);
		}

		public void CreateInterstitialAd (string adUnitId)
		{
			created = true;
			Print ("created for " + adUnitId);
		}

		public void LoadAd (AdRequest request)
		{
			loaded = created && !destroyed;
			Print (loaded ? "loaded" : "not loaded");
		}

		public bool IsLoaded () { return loaded; }

		public void ShowBannerView () { Show (); }
		public void ShowInterstitial () { Show (); }

		void Show ()
		{
			shown = loaded;
			Print (shown ? "shown" : "not shown");
		}

		public void HideBannerView ()
		{
			shown = false;
			Print ("hidden");
		}

		public void DestroyBannerView () { Destroy (); }
		public void DestroyInterstitial () { Destroy (); }

		void Destroy ()
		{
			destroyed = true;
			loaded = shown = false;
			Print ("destroyed");
		}
	}
}
