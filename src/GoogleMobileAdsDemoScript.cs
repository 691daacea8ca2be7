using UnityEngine;
using System;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{

	public Button botonVideo;
	private RewardBasedVideoAd rewardBasedVideo;

    public static GoogleMobileAdsDemoScript sharedInstance;

	public static string OutputMessage
	{
		set { outputMessage = value; }
	}

	private static string outputMessage = string.Empty;

	


	private void Awake()
    {
        sharedInstance = this;

    }
    // Use this for initialization
    public void Start()
	{

        try
        {

			#if UNITY_ANDROID
			string appId = "YOUR_ADMOB_APP_ID";
			#else
			string appId = "unexpected_platform";
			#endif

            MobileAds.SetiOSAppPauseOnBackground(true);

            // Initialize the Google Mobile Ads SDK.
            MobileAds.Initialize(appId);

            this.rewardBasedVideo = RewardBasedVideoAd.Instance;

            rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
            rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
            rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
            rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
            rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
        }
        catch {

            SSTools.ShowMessage("Revise your connection!", SSTools.Position.bottom, SSTools.Time.threeSecond);

        }





    }

    // The ad object outlives the scene, so a reloaded scene's new script must be the only one
    // that handles its events.
    private void OnDestroy()
    {

        if (rewardBasedVideo != null)
        {
            rewardBasedVideo.OnAdLoaded -= this.HandleRewardBasedVideoLoaded;
            rewardBasedVideo.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdOpening -= this.HandleRewardBasedVideoOpened;
            rewardBasedVideo.OnAdStarted -= this.HandleRewardBasedVideoStarted;
            rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed -= this.HandleRewardBasedVideoClosed;
            rewardBasedVideo.OnAdLeavingApplication -= this.HandleRewardBasedVideoLeftApplication;
        }

    }

    // Returns an ad request.
    private AdRequest CreateAdRequest()
	{
		AdRequest request = new AdRequest.Builder ()
			.Build();


			
		return request;
	}


    public void RequestRewardBasedVideo()
    {
        #if UNITY_ANDROID
			string adUnitId = "YOUR_ADMOB_REWARDED_AD_UNIT_ID";
			#else
			string adUnitId = "unexpected_platform";
			#endif

		print("Reward based video entrando en UNITY_ANDROID");

		rewardBasedVideo.LoadAd(this.CreateAdRequest(), adUnitId);
    }


    public void ShowRewardBasedVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            print("Reward based video ad is not ready yet");

			SSTools.ShowMessage("Video is loading.Wait and press again", SSTools.Position.bottom, SSTools.Time.threeSecond);

            sharedInstance.RequestRewardBasedVideo();
            
        }
    }

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");

    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);

    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {

        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");

    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {

        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");

    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
        sharedInstance.RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {

        string type = args.Type;
        double amount = args.Amount;
        MonoBehaviour.print(
            "HandleRewardBasedVideoRewarded event received for " + amount.ToString() + " " + type);

        GameManager.sharedInstance.ReiniciarEscenaConAnuncioBonificado();

    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {

        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");

    }


}
