using GoogleMobileAds.iOS;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes the position of an ad on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top is 0, so it is the default position.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }

    /// <summary>
    /// Describes the gender of the user.
    /// </summary>
    /// <remarks>
    /// Used in <see cref="GoogleMobileAds.Api.AdRequest"/> to add targeting information for <see cref="AdRequest.Gender"/>.
    /// </remarks>
    /// <seealso cref="GoogleMobileAds.Api.AdRequest.Builder.SetGender(Gender)"/>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so it is the default gender.
        /// </summary>
        Unknown,
        Male,
        Female
    }

    /// <summary>
    /// Enum used to specify the type of native ad to be requested from
    /// AdLoader.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// This is the only member, so default(NativeAdType) is CustomTemplate.
        /// </summary>
        CustomTemplate,
    }
}
