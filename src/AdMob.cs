/*
 * Adapts the CaramelNative plugin to the AdTemplate interface. Start initializes the plugin,
 * banner calls pass straight through, and an interstitial is shown only when one is already
 * cached.
 */
using UnityEngine;
using CaramelAds;

public class AdMob : AdTemplate
{
   
	public string bannerId;
    public string interstitialId;
    void Start()
    {
        CaramelNative.Initialize();
    }

    public override void ShowBanner()
    {
        CaramelNative.ShowBanner();
    }

    public override void HideBanner()
    {
        CaramelNative.HideBanner();
    }

    private void HandleOnBannerAdLoaded(object sender, System.EventArgs args)
    {
        print("Loaded");
    }

    public void LoadInterstitial()
    {

        CaramelNative.Cache();

    }

    public override bool ShowInterstitial()
    {
        // When nothing is cached, a load is requested and false is returned, so
        // ADS.showInterstitial moves on to the next provider.
        if (CaramelNative.IsLoaded() == true)
        {
            CaramelNative.Show();
            return true;
        }
        else
        {
            CaramelNative.Cache();
            return false;
        }
           
    }

}
