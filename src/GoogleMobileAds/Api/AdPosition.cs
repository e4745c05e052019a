namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum specifying the position of the ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top position.
        /// </summary>
        Top,

        /// <summary>
        /// Bottom position.
        /// </summary>
        Bottom,

        /// <summary>
        /// Top-left position.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Top-right position.
        /// </summary>
        TopRight,

        /// <summary>
        /// Bottom-left position.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Bottom-right position.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Center position.
        /// </summary>
        Center
    }
}
