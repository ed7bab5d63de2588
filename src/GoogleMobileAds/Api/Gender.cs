namespace GoogleMobileAds.Api
{
    // Specifies user gender for targeting purposes.
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, the default of an unset Gender.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
