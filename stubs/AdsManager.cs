// Stand-in for the game's ad manager, a service that can't be had here: it shows no ads, keeps
// whether the banner shows and how many interstitials were shown, and prints each call.
using System;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();
    public bool bannerShown;
    public int interstitials;

    public void ShowInterstitial()
    {
        interstitials++;
        Console.WriteLine("ad: interstitial " + interstitials);
    }

    public void ShowSmartBannerAtTop()
    {
        bannerShown = true;
        Console.WriteLine("ad: banner shown at top");
    }

    public void HideBanner()
    {
        bannerShown = false;
        Console.WriteLine("ad: banner hidden");
    }
}
