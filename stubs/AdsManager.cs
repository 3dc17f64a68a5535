// Stand-in for the ad service. No ads are shown: each call only logs that an interstitial was asked for.
using UnityEngine;

public static class AdsManager
{
    public static void ShowHeyzapInterstitial()
    {
        Engine.Log("ad: Heyzap interstitial asked for");
    }

    public static void ShowAdmobInterstitial()
    {
        Engine.Log("ad: AdMob interstitial asked for");
    }
}
