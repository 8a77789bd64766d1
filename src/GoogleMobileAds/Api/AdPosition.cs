namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Position to show banner.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Member order fixes the underlying values, so reordering changes what stored integers
        /// mean.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    };
}
