namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum representing the user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female
    }
}
