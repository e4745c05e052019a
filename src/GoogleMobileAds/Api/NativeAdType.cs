namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Denotes the type of native ad format.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A native ad that is not one of the pre-defined Google native ad templates, but shares a
        /// similar UI across multiple ad networks.
        /// </summary>
        CustomTemplate
    }
}
