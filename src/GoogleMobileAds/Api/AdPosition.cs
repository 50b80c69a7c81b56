/*
 * Declares two positions, Top and Bottom, in the GoogleMobileAds.Api namespace.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom
    }
}
