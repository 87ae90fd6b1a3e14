using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Listens for SELLATOEventHandler's ad events and works the banner and the interstitial. Like
/// ShareManager, only the first instance registers and persists; later copies destroy themselves.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public static GoogleMobileAdsDemoScript instance;
	IGoogleMobileAdsBannerClient banner;
	IGoogleMobileAdsInterstitialClient interstitial;

	void Awake()
	{
		if (instance == null)
		{
			SELLATOEventHandler.Instance.addEventListener(BaseEvent.ADMOB_REQUEST_BANNER, e => RequestBanner());
			SELLATOEventHandler.Instance.addEventListener(BaseEvent.ADMOB_SHOW_BANNER, e => ShowBanner());
			SELLATOEventHandler.Instance.addEventListener(BaseEvent.ADMOB_HIDE_BANNER, e => HideBanner());
			SELLATOEventHandler.Instance.addEventListener(BaseEvent.ADMOB_DESTROY_BANNER, e => DestroyBanner());
			SELLATOEventHandler.Instance.addEventListener(BaseEvent.ADMOB_REQUEST_INTERSTITIAL, e => RequestInterstitial());
			SELLATOEventHandler.Instance.addEventListener(BaseEvent.ADMOB_SHOW_INTERSTITIAL, e => ShowInterstitial());
			SELLATOEventHandler.Instance.addEventListener(BaseEvent.ADMOB_DESTROY_INTERSTITIAL, e => DestroyInterstitial());

			instance = this;
			DontDestroyOnLoad(this);
		}
		else if (this != instance)
		{
			Destroy(gameObject);
		}
	}

	public void RequestBanner()
	{
		banner = new AdClient ("banner");
		banner.CreateBannerView (Variables.ADMOB_ID, AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd (new AdRequest ());
	}

	/// <summary>
	/// Requests a banner first when there is none.
	/// </summary>
	public void ShowBanner()
	{
		if (banner == null) {
			RequestBanner ();
		}
		banner.ShowBannerView ();
	}

	public void HideBanner()
	{
		if (banner != null) {
			banner.HideBannerView ();
		}
	}

	public void DestroyBanner()
	{
		if (banner != null) {
			banner.DestroyBannerView ();
			banner = null;
		}
	}

	public void RequestInterstitial()
	{
		interstitial = new AdClient ("interstitial");
		interstitial.CreateInterstitialAd (Variables.ADMOB_ID);
		interstitial.LoadAd (new AdRequest ());
	}

	/// <summary>
	/// Shows only an interstitial that has finished loading.
	/// </summary>
	public void ShowInterstitial()
	{
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.ShowInterstitial ();
		}
	}

	public void DestroyInterstitial()
	{
		if (interstitial != null) {
			interstitial.DestroyInterstitial ();
			interstitial = null;
		}
	}
}
