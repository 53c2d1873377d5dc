/*
 * Checks the first scene's start: defaults are written once and kept on later starts, the menu is
 * asked for after two seconds of game time, ads fall back from AdMob to Unity Ads and stop after
 * noads, and Unity Ads is initialised once.
 */
using Prime31;
using UnityEngine;
using Xunit;

public class StartTests : Host
{
	[Fact]
	public void FirstStartSetsDefaultsOnceAndLoadsMenuAfterTwoSeconds ()
	{
		var config = FirstScene ();
		Assert.True (config.gameObject.keptOnLoad);
		Assert.Equal ((5, 0, "false", "false", "true"), (PlayerPrefs.GetInt ("Lifes"), PlayerPrefs.GetInt ("unlockmodes"),
			PlayerPrefs.GetString ("unlocklevels"), PlayerPrefs.GetString ("noadsbuy"), PlayerPrefs.GetString ("isFirsttime")));
		// 1.5 seconds is too early; the next second, 2.5 in all, passes the two-second mark.
		Time.Advance (1.5f);
		Assert.Null (Application.levelToLoad);
		Time.Advance (1);
		Assert.Equal ("Menu", Application.levelToLoad);
		Assert.Equal (1, Lines ("[AdMob] interstitial shown"));

		// A second start keeps changed values instead of restoring the defaults.
		PlayerPrefs.SetInt ("Lifes", 2);
		PlayerPrefs.SetString ("noadsbuy", "true");
		FirstScene ();
		Assert.Equal ((2, "true"), (PlayerPrefs.GetInt ("Lifes"), PlayerPrefs.GetString ("noadsbuy")));
	}

	[Fact]
	public void AdsShowTheLoadedInterstitialElseUnityAdsAndNothingAfterNoAds ()
	{
		var config = FirstScene ();
		config.showAdmob ();
		Assert.Equal (1, Lines ("[AdMob] interstitial shown"));
		// The first call used the loaded interstitial, so this one falls back to Unity Ads.
		config.showAdmob ();
		Assert.Equal (1, Lines ("[Unity Ads] ad shown"));
		// A new interstitial is expected only after 90 seconds: not loaded at 89, loaded at 90.
		Time.Advance (89);
		Assert.False (AdMobAndroid.interstitialLoaded);
		Time.Advance (1);
		Assert.True (AdMobAndroid.interstitialLoaded);

		// After noads, neither kind of ad is shown and both counts stay unchanged.
		PlayerPrefs.SetString ("noadsbuy", "true");
		config.showAdmob ();
		Assert.Equal ((2, 1), (Lines ("[Unity Ads] ad shown"), Lines ("[AdMob] interstitial shown")));
	}

	[Fact]
	public void UnityAdsAreInitializedOnceWithTheAndroidGameId ()
	{
		Wake ("Ads", typeof (UnityAdsExample));
		Wake ("Ads", typeof (UnityAdsExample));
		// Two wakes give one init line; Host resets Advertisement.isInitialized before each test.
		Assert.Equal (1, Lines ("initialized with game id YOUR_ANDROID_GAME_ID"));
	}
}
