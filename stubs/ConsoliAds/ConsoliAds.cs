// Stand-in for the ConsoliAds ad SDK: every ad is printed; a rewarded video ends as watched at once
// and says so through onRewardedVideoAdCompleted.
using System;
using UnityEngine;

public class ConsoliAds
{
    public static readonly ConsoliAds Instance = new ConsoliAds();
    public static event Action onRewardedVideoAdCompleted;
    public string bundleVersion = "1.0";

    public void ShowInterstitial(int sceneIndex) { Engine.Print("Ad: interstitial " + sceneIndex); }
    public void ShowBanner() { Engine.Print("Ad: banner shown"); }
    public void HideBanner() { Engine.Print("Ad: banner hidden"); }

    public void ShowRewardedVideo(int sceneIndex)
    {
        Engine.Print("Ad: rewarded video " + sceneIndex + " watched");
        onRewardedVideoAdCompleted?.Invoke();
    }
}
