/*
 * Platform interstitial client contract: create the ad for a unit ID, load it with a request,
 * check IsLoaded before showing, destroy it, and pass an in-app purchase listener and Android key.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using GoogleMobileAds.Common;

    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();

        // InAppPurchase methods
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
