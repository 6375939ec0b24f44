// Stand-in for the Google Mobile Ads plugin's API: only what AdMobeController calls.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class BannerView : IAdListener
	{
		private IGoogleMobileAdsBannerClient client;

		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client = new AdNetworkClient(this);
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
		}

		void IAdListener.FireAdFailedToLoad(string message)
		{
			AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = message });
		}

		/// <summary>
		/// Empty here, whereas the plugin's BannerView raises its loaded event.
		/// </summary>
		void IAdListener.FireAdLoaded()
		{
		}

		void IAdListener.FireAdOpened()
		{
		}

		void IAdListener.FireAdClosing()
		{
		}

		void IAdListener.FireAdClosed()
		{
		}

		void IAdListener.FireAdLeftApplication()
		{
		}
	}

	public class InterstitialAd : IAdListener
	{
		private IGoogleMobileAdsInterstitialClient client;

		public event EventHandler<EventArgs> AdLoaded;

		public InterstitialAd(string adUnitId)
		{
			client = new AdNetworkClient(this);
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
		}

		public bool IsLoaded()
		{
			return client.IsLoaded();
		}

		public void Show()
		{
			client.ShowInterstitial();
		}

		void IAdListener.FireAdLoaded()
		{
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Empty here, so a failed interstitial load raises nothing; the plugin's InterstitialAd
		/// reports it through its failed-to-load event.
		/// </summary>
		void IAdListener.FireAdFailedToLoad(string message)
		{
		}

		void IAdListener.FireAdOpened()
		{
		}

		void IAdListener.FireAdClosing()
		{
		}

		void IAdListener.FireAdClosed()
		{
		}

		void IAdListener.FireAdLeftApplication()
		{
		}
	}
}
