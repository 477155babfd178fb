/*
 * Native ad formats; CustomTemplate is the only member defined.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
