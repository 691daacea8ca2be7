namespace GoogleMobileAds.Api {

    /// <summary>
    /// The type of native ad you are requesting
    /// </summary>
    public enum NativeAdType {

        /// <summary>
        /// A template representing content, app install or custom template.
        /// </summary>
        CustomTemplate
    }
}
