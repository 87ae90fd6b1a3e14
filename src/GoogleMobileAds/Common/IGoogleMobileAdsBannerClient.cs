/*
 * Declares the banner operations a platform client provides: create at a size and position, load,
 * show, hide and destroy.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
