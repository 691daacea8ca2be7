// Stand-in for the Google Mobile Ads plug-in (not the ad service): a rewarded video that loads at once and, shown, plays through and rewards.
using System;

namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd
    {
        static RewardBasedVideoAd instance;

        bool cargado;

        public static RewardBasedVideoAd Instance
        {
            get { return instance ?? (instance = new RewardBasedVideoAd()); }
        }

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            cargado = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return cargado;
        }

        /// <summary>
        /// Plays the loaded video through; afterwards no ad is loaded.
        /// </summary>
        public void Show()
        {
            cargado = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward("reward", 1));
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
