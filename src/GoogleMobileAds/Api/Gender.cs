namespace GoogleMobileAds.Api
{
    // Represents the gender of the user, that's used to fetch targeted ads.
    public enum Gender
    {
        /// <summary>
        /// Unknown is the first value, so it is the default.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
