/*
 * Gender values with fixed numeric codes, where Unknown is zero, the default.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2,
    }
}
