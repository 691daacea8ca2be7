// Stand-in for the Google Mobile Ads plug-in (not the ad service): the event of a loaded custom native ad, named by the plug-in's interfaces.
using System;

namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs : EventArgs
    {
    }
}
