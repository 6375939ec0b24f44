namespace GoogleMobileAds.Common
{
    // Listens for ad events and then pipes them to C#.
    internal interface IAdListener
    {
        // Called when an ad is loaded.
        void FireAdLoaded();

        // Called when an ad fails to load.
        void FireAdFailedToLoad(string message);

        // Called when an ad is clicked.
        void FireAdOpened();

        // Called when an ad is closing.
        void FireAdClosing();

        // Called when an ad is closed.
        void FireAdClosed();

        // Called when the user will leave the app.
        void FireAdLeftApplication();
    }
}
