/*
 * Keeps one persistent object that shows a top banner ad and serves interstitial ads to other
 * scripts through a static call. Start requests the banner and the first interstitial. A show
 * request either displays a ready ad and preloads the next one, or starts a load and leaves the
 * show to the loaded callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class AdMobeController : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, and the static ShowInterstitial goes through it, so callers need this object's
	/// Awake to have run first.
	/// </summary>
	private static AdMobeController inst;
	[SerializeField]
	private string idBaner;
	[SerializeField]
	private string idInterstitial;
	private BannerView bannerView;
	private InterstitialAd interstitial;
	private bool showInterstitialAfterLoad;
	private bool isInterstitialLoading;

	void Awake()
	{
		// Kept across scene loads so the same banner and preloaded interstitial stay in use after
		// scene changes.
		DontDestroyOnLoad(this.gameObject);
		inst = this;
	}

	void Start()
	{
		RequestBanner();
		InitInterstitial();

    }

	#region Baner
	private void RequestBanner()
	{
		// Create a smart banner at the top of the screen.
		bannerView = new BannerView(idBaner, AdSize.SmartBanner, AdPosition.Top);
		// Load a banner ad.
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.AdFailedToLoad += (sender, e) => HandleAdFailedToLoad(sender, e);
		bannerView.LoadAd(request);
	}

	#endregion

	private void InitInterstitial()
	{
		// Create an interstitial.
		interstitial = new InterstitialAd(idInterstitial);
		// Register for ad events.
		interstitial.AdLoaded += (sender, e) => HandleInterstitialAdLoaded(sender, e);
		// Create an empty ad request.
		LoadInterstitial();
	}

	private void LoadInterstitial()
	{
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
		isInterstitialLoading = true;
	}

	private void InterstitialShow() {
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
			LoadInterstitial();
		}
		else
		{
			LoadInterstitial();
			// HandleInterstitialAdLoaded reads this flag and calls InterstitialShow again once the
			// ad is ready, which then takes the loaded branch.
			showInterstitialAfterLoad = true;
		}

	}

    #region Banner callback handlers

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("Interstitial Failed to load: " + args.Message);
    }

    public void HandleInterstitialAdLoaded(object sender, EventArgs args)
    {
		
		isInterstitialLoading = false;
		if (showInterstitialAfterLoad)
		{
			InterstitialShow();
		}
		// Cleared after the deferred show so a later load only preloads and does not show.
		showInterstitialAfterLoad = false;
    }

    #endregion
    public static void ShowInterstitial()
	{
		inst.InterstitialShow();
	}
}
