namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This interface represents a custom additional product for sale in addition to your primary
    /// in-app purchase items.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Google Play’s In-app Billing v3 API (and future versions) allows you to sell more than one
    /// item per app. You can use the Google Play Developer Console to configure in-app items,
    /// including additional products. An ad publisher should use additional products for
    /// non-consumable items only.
    /// </para>
    /// <para>
    /// AdMob supports additional products to increase revenue by allowing multiple Smart
    /// Impressions per download-to-install. To do this, you’ll use your developer console to
    /// create a small inventory of custom product IDs that will be unique to your app, and show a
    /// simple interstitial ad before displaying the selected additional product details. Then,
    /// when a user decides to purchase the primary, in-app item, AdMob will reward the user with
    /// the item the user has selected.
    /// </para>
    /// <para>
    /// For more information on SmartIAP, see
    /// https://admob.google.com/support/bin/answer.py?hl=en&answer=2712460
    /// </para>
    /// </remarks>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID of the item to purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Call this method to notify the Mobile Ads SDK of the resolution to an in-app purchase
        /// triggered by triggered by tapping a
        /// <see cref="GoogleMobileAds.Api.InAppPurchaseAd" />.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
