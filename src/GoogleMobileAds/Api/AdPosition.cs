namespace GoogleMobileAds.Api
{
    // Represents a banner ad's position on screen.
    public enum AdPosition
    {
        /// <summary>
        /// The banner in AdMobeController is created with Top.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
