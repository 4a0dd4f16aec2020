namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents where an ad is to be displayed on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Values are explicit, so reordering members does not change their numbers.
        /// </summary>
        Top = 0, /// Positions the ad at the top of the screen.

        Bottom = 1, /// Positions the ad at the bottom of the screen.

        TopLeft = 2, /// Positions the ad at the top left corner of the screen.

        TopRight = 3, /// Positions the ad at the top right corner of the screen.

        BottomLeft = 4, /// Positions the ad at the left bottom corner of the screen.

        BottomRight = 5, /// Positions the ad at the bottom right corner of the screen.

        Center = 6, /// Positions the ad in the center of the screen.
    };
}  // namespace GoogleMobileAds.Api
