// Stand-in for the Google Mobile Ads plug-in (not the ad service): why an ad did not load.
using System;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
