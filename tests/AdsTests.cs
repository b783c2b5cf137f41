using System.Collections.Generic;
using com.unity3d.player;
using RENNOTIA;
using UnityEngine;
using Xunit;

public class AdsTests : EngineTest
{
	readonly List<string> results = new List<string>();
	readonly MyAdsManager ads;

	public AdsTests()
	{
		ads = MyAdsManager.Instance;
		// Program.BuildScene sets its own callback, so a test that builds the scene must register
		// Record again, as the timed-ad test does.
		ads.SetCallback(Record);
	}

	void Record(eMyAdsTypes adsType, bool result)
	{
		results.Add(adsType + " " + result);
	}

	[Fact]
	public void Result_reaches_the_callback_a_frame_later_and_a_failed_bridge_call_is_rejected()
	{
		ads.RequestAds(eMyAdsTypes.VIDEO);
		ads.ShowAds(eMyAdsTypes.VIDEO);
		// Still empty, because showAd answers through UnitySendMessage and the answer waits in the
		// queue until the next frame.
		Assert.Empty(results);
		Frames(1);
		// The first show used up the only loaded video, so this show is rejected.
		ads.ShowAds(eMyAdsTypes.VIDEO);
		Frames(1);
		// A completion whose type is not a number is expected to add nothing: results ends with
		// three entries.
		ads.OnAdsCompleted("abc");
		// With no activity the bridge call fails, and the result is expected as BANNER False at
		// once, without a frame.
		UnityPlayer.currentActivity = null;
		ads.ShowAds(eMyAdsTypes.BANNER);
		Assert.Equal(new[] { "VIDEO True", "VIDEO False", "BANNER False" }, results);

		ads.SetCallback(null);
		ads.OnAdsRejected("3");
		Assert.Contains("##RegisterCallback", log.ToString());
	}

	[Fact]
	public void Only_the_latest_requests_success_handler_runs()
	{
		int actions = 0, given = -1;
		ads.RequestAds(eMyAdsTypes.VIDEO);
		ads.ShowAdsWithID(eMyAdsTypes.VIDEO, "a", () => actions++);
		Frames(1);
		Assert.Equal(1, actions);
		// The second handler is expected to get this id, and the first handler must not run again.
		ads.id = 7;
		ads.RequestAds(eMyAdsTypes.VIDEO);
		ads.ShowAdsWithID(eMyAdsTypes.VIDEO, "b", value => given = value);
		Frames(1);
		Assert.Equal(1, actions);
		Assert.Equal(7, given);
	}

	[Fact]
	public void RequestAds_loads_one_that_IsAdsAvailable_then_sees()
	{
		Assert.False(ads.IsAdsAvailable(eMyAdsTypes.VIDEO));
		Assert.True(ads.RequestAds(eMyAdsTypes.VIDEO));
		Assert.True(ads.IsAdsAvailable(eMyAdsTypes.VIDEO));
		Assert.False(ads.IsAdsAvailableWithID(eMyAdsTypes.NATIVE, "x"));
	}

	[Fact]
	public void HideAds_reaches_the_Android_side()
	{
		ads.HideAds(eMyAdsTypes.BANNER);
		// BANNER is expected to reach the Android side as type 0.
		Assert.Contains("UnityPlayer.hideAds(0)", log.ToString());
	}

	[Fact]
	public void Back_key_shows_the_exit_interstitial_then_exits()
	{
		PlayerLoop.PressKey(KeyCode.Escape);
		// One frame handles the key and a second delivers the queued rejection; no interstitial
		// was loaded.
		Frames(2);
		Assert.Matches(@"showAd\(3, intervalexitgame\)[\s\S]*onExit", log.ToString());
		Assert.Equal(new[] { "INTERSTIAL False" }, results);
	}

	[Fact]
	public void MoreGames_reaches_the_activity()
	{
		ads.moreGames();
		Assert.Contains("UnityPlayer.showMoreGames", log.ToString());
	}

	[Fact]
	public void Timed_ads_come_five_seconds_after_start_then_every_showAdAfter()
	{
		Program.BuildScene();
		ads.SetCallback(Record);
		Assert.DoesNotContain("Unity Ads", log.ToString());
		// Ten frames of 0.5 s are 5 s with no ad. Two more bring the first, 239 more (119.5 s)
		// bring no second, and two after that do.
		Frames(10, 0.5f);
		Assert.Empty(results);
		Frames(2, 0.5f);
		Assert.Single(results);
		Frames(239, 0.5f);
		Assert.Single(results);
		Frames(2, 0.5f);
		Assert.Equal(new[] { "VIDEO False", "VIDEO False" }, results);

		Fresh();
		GameObject go = new GameObject("Advertisement");
		// The object is inactive while the asset is set, so Advertisement2's Awake already sees a
		// test flag of false and a game id.
		go.SetActive(false);
		AdvertisementSO asset = ScriptableObject.CreateInstance<AdvertisementSO>();
		asset.isTest = false;
		asset.gameId = "1234567";
		go.AddComponent<Advertisement2>().ads = asset;
		go.SetActive(true);
		Assert.Contains("initialized with game id 1234567", log.ToString());

		Fresh();
		Assert.NotNull(Advertisement2.Instance);
		Frames(1);
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void Rewarded_ad_shows_only_when_available_and_restarts_the_interval()
	{
		StartMenu();
		Advertisement2 advertisement = Find<Advertisement2>("Advertisement");
		// No video is loaded yet. Twelve frames later only the rewarded result is there, although
		// 6 s would otherwise bring a timed ad.
		Assert.False(advertisement.ShowRewardedAd());
		ads.SetCallback(Record);
		ads.RequestAds(eMyAdsTypes.VIDEO);
		Assert.True(advertisement.ShowRewardedAd());
		Frames(12, 0.5f);
		Assert.Equal(new[] { "VIDEO True" }, results);
	}
}
