namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum specifying the in-app purchase resolution type.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Resolution for a purchase failure.
        /// </summary>
        Failure,

        /// <summary>
        /// Resolution for a successful purchase.
        /// </summary>
        Success,

        /// <summary>
        /// Resolution for cancelled purchase.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Resolution for an invalid product.
        /// </summary>
        InvalidProduct
    }
}
