/*
 * Keeps a count of level loads in PlayerPrefs under "ADS" and shows an interstitial once that
 * count reaches showRate, then resets it. Banners are shown in every scene except index 0, always
 * through the first provider in adsList. Interstitials try each provider in list order. The on...
 * callbacks only log.
 */
using System.Collections.Generic;
using UnityEngine;

public class ADS : MonoBehaviour
{
    public  List<AdTemplate> adsList;
    public  bool isShow = false;
    public int showRate = 2;

    private void Start()
    {

        // Only loads of scene index 2 or higher add to the count, so with showRate 2, two such
        // loads bring the count to 2.
        if (Application.loadedLevel > 1){
			PlayerPrefs.SetInt("ADS", PlayerPrefs.GetInt("ADS") + 1);
		}
        if (Application.loadedLevel != 0)
        {
            showBanner();
        }
        else
        {
            hideBanner();
        }
    }

    public  void showInterstitial()
    {
        // The loop stops at the first provider that reports it showed an ad. If none does, nothing
        // is shown.
        foreach (AdTemplate ads in adsList)
        {
            if (ads.ShowInterstitial())
            {
                break;
            }
        }
    }

    public  void showBanner()
    {

		adsList [0].ShowBanner();
	}

    public  void hideBanner()
    {
		adsList [0].HideBanner();
    }

	public void ADSIF (){
		// This is an equality test: the interstitial is tried only when the count is exactly
		// showRate, and the count is reset to 0 whether or not a provider showed one.
		if (PlayerPrefs.GetInt ("ADS") == showRate) {
			showInterstitial ();
			PlayerPrefs.SetInt ("ADS", 0);
		}
	}

	void Update(){
		
	}

    public void onBannerLoaded()
	{
        Debug.Log("Banner loaded");
    }
    public void onBannerFailedToLoad()
    {
        Debug.Log("Banner failed");

    }
	public void onBannerShown()
	{
		Debug.Log("Banner opened");
	}
	public void onBannerClicked()
	{
		Debug.Log("banner clicked");
	}
	public void onInterstitialLoaded()
	{
        Debug.Log("Interstitial loaded");
	}
	public void onInterstitialFailedToLoad()
	{
		Debug.Log("Interstitial failed");
	}
    public void onInterstitialShown()
	{
        Debug.Log("Interstitial opened");
    }
	public void onInterstitialClicked()
	{
        Debug.Log("Interstitial clicked");

    }
	public void onInterstitialClosed()
	{
        Debug.Log("Interstitial closed");
    }
}
