// Stand-in for the ad network: an ad with a unit id loads on a later frame; one with none fails.
using System;
using System.Threading.Tasks;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal class AdNetworkClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		private IAdListener listener;
		private string adUnitId;
		private AdPosition? position;
		private bool loaded;

		public AdNetworkClient(IAdListener listener)
		{
			this.listener = listener;
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void CreateInterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public async void LoadAd(AdRequest request)
		{
			await Task.Yield();
			if (string.IsNullOrEmpty(adUnitId))
			{
				listener.FireAdFailedToLoad("the ad unit id is missing");
				return;
			}
			loaded = true;
			if (position != null)
			{
				ShowBannerView();
			}
			listener.FireAdLoaded();
		}

		/// <summary>
		/// Only prints a line; the plugin's client draws the banner on screen.
		/// </summary>
		public void ShowBannerView()
		{
			Console.WriteLine("Banner " + adUnitId + " shown at " + position);
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void ShowInterstitial()
		{
			Console.WriteLine("Interstitial " + adUnitId + " shown");
			loaded = false;
		}

		/// <summary>
		/// Empty here, unlike the plugin, which hides the banner.
		/// </summary>
		public void HideBannerView()
		{
		}

		public void DestroyBannerView()
		{
		}

		public void DestroyInterstitial()
		{
		}

		public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey)
		{
		}
	}
}
