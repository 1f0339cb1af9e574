/*
 * Tests the ad flow: the scene counter kept in the ADS pref that loads and then shows an
 * interstitial on alternate map scenes, the provider list, and a banner that is up in every scene
 * but the main menu. The ad state is static and outlives scene loads, so tests clear a loaded
 * interstitial first.
 */
using System.Collections.Generic;
using CaramelAds;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AdsTests : SceneTest {
	static ADS Ads { get { return Scenes.Find<ADS> ("ADS"); } }

	[Fact]
	public void MapScenesCountTowardTheInterstitialShownEverySecondTime () {
		Load (1);
		Assert.Equal (0, PlayerPrefs.GetInt ("ADS"));
		// A loaded interstitial is used up so the first check starts from IsLoaded false.
		if (CaramelNative.IsLoaded ()) {
			CaramelNative.Show ();
		}
		SceneManager.LoadScene (2);
		Frame ();
		Ads.ADSIF ();
		Assert.Equal (1, PlayerPrefs.GetInt ("ADS"));
		Assert.False (CaramelNative.IsLoaded ());
		SceneManager.LoadScene (3);
		Frame ();
		Ads.ADSIF ();
		Assert.Equal (0, PlayerPrefs.GetInt ("ADS"));
		Assert.True (CaramelNative.IsLoaded ());
		Ads.ADSIF ();
		Assert.True (CaramelNative.IsLoaded ());
		// Setting the counter to 2 directly reaches the show step, which uses the loaded
		// interstitial up.
		PlayerPrefs.SetInt ("ADS", 2);
		Ads.ADSIF ();
		Assert.False (CaramelNative.IsLoaded ());
	}

	[Fact]
	public void ProvidersAreTriedInOrderUntilOneShows () {
		Load (2);
		AdMob admob = Ads.GetComponent<AdMob> ();
		if (CaramelNative.IsLoaded ()) {
			CaramelNative.Show ();
		}
		// A bare AdTemplate is put ahead of the AdMob component to see how the list is walked.
		Ads.adsList = new List<AdTemplate> { Ads.gameObject.AddComponent<AdTemplate> (), admob };
		Ads.showInterstitial ();
		Assert.True (CaramelNative.IsLoaded ());
		Ads.adsList = new List<AdTemplate> { admob, admob };
		Ads.showInterstitial ();
		Assert.False (CaramelNative.IsLoaded ());
	}

	[Fact]
	public void BannerIsUpPastTheMainMenuOnly () {
		Load (1);
		Assert.True (CaramelNative.IsBannerShown ());
		Scenes.Find<LoadScene> ("Back").Load ();
		Frame ();
		Assert.False (CaramelNative.IsBannerShown ());
		Load (2);
		Assert.True (CaramelNative.IsBannerShown ());
	}
}
