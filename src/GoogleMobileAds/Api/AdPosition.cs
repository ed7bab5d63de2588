/*
 * Names six screen anchors for a banner ad, with fixed values 0 to 5.
 */
namespace GoogleMobileAds.Api
{
    // Encapsulates an ad position.
    public enum AdPosition
    {
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5
    }
}
