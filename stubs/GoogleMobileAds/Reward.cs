// Stand-in for the Google Mobile Ads plug-in (not the ad service): what a watched video gives.
using System;

namespace GoogleMobileAds.Api
{
    public class Reward : EventArgs
    {
        public Reward(string type, double amount)
        {
            Type = type;
            Amount = amount;
        }

        public string Type { get; }

        public double Amount { get; }
    }
}
