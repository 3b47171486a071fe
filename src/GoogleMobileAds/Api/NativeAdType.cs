/*
 * Kinds of native ad; only custom templates are defined.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad type enum.
    /// </summary>
    public enum NativeAdType
    {
        CustomTemplate,
    }
}
