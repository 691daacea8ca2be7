/*
 * User gender values for ads, with Unknown as the zero default.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,

        Male,

        Female,
    }
}
