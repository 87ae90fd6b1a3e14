namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The gender of an AdMob user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female = 2,
    }

    /// <summary>
    /// Enumerates areas on the screen where a BannerView can be placed.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Positions the banner ad at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Positions the banner ad at the bottom of the screen.
        /// </summary>
        Bottom = 1,
    }
}
