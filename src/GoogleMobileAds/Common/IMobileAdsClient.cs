/*
 * Contract for global ads setup: initialise with an app id, then control volume, muting and iOS
 * background pausing.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        void Initialize(string appId);
        void SetApplicationVolume(float volume);
        void SetApplicationMuted(bool muted);
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
