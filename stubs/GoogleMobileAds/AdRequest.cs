// Stand-in for the Google Mobile Ads plug-in (not the ad service): an ad request, built with no options.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
