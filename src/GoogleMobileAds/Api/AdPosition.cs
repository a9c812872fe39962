namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a position where a banner ad should be displayed.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top is 0, the default value. The values follow the order written.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
