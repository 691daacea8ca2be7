// Stand-in for the Google Mobile Ads plug-in (not the ad service): the SDK's settings, which do nothing here.
namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
        }

        public static void SetiOSAppPauseOnBackground(bool pause)
        {
        }
    }
}
