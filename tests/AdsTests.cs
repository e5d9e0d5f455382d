using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using UnityEngine.Purchasing;
using Xunit;

// J15 ads and rewarded videos, J16 in-app purchases, J18 the reminder, J19 analytics.
public class AdsTests : Host
{
    static _ads_manager Menu()
    {
        OpenMenu();
        return _ads_manager.Instance;
    }

    static T Private<T>(_ads_manager ads, string field) =>
        (T)typeof(_ads_manager).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ads);

    [Fact]
    public void StartingTheAdsHidesTheBannerAndSendsTheReminder()
    {
        var ads = Menu();
        var banner = Private<BannerView>(ads, "bannerView");
        Assert.Equal("banner-unit", banner.AdUnitId);
        Assert.False(banner.Shown);
        Assert.Equal("interstitial-complete-unit", Private<InterstitialAd>(ads, "interstitial").AdUnitId);
        var reminder = Assets.SimpleAndroidNotifications.NotificationManager.Sent.Single();
        Assert.Equal("Sniper", reminder.Title);
        Assert.Equal("Your next mission is waiting.", reminder.Message);
        Assert.Equal(System.TimeSpan.FromDays(1), reminder.Delay);

        ads._show_admob_Banner_new(AdPosition.BottomRight, AdSize.MediumRectangle, true);
        Assert.True(banner.Shown);
        Assert.Same(AdSize.MediumRectangle, banner.Size);
        ads.hideBanner();
        Assert.False(banner.Shown);
        ads._show_admob_Banner_new(AdPosition.Top, AdSize.Banner);
        Assert.True(banner.Shown);
        Assert.Equal(AdPosition.Top, banner.Position);
        ads.DestroyBanner();
        Assert.True(banner.Destroyed);

        // Back in the menu, the new scene's ads manager gives way to the kept one.
        var interstitial = Private<InterstitialAd>(ads, "interstitial");
        interstitial.Fill();
        Engine.LoadScene(2);
        Engine.Run(0.2f);
        Assert.Same(ads, _ads_manager.Instance);
        Assert.Single(Assets.SimpleAndroidNotifications.NotificationManager.Sent);
        Assert.Same(interstitial, Private<InterstitialAd>(ads, "interstitial"));
        AssertNoErrors();
    }

    [Fact]
    public void AnInterstitialIsShownWhenLoadedAndUnityAdsStandIn()
    {
        var ads = Menu();
        var interstitial = Private<InterstitialAd>(ads, "interstitial");
        interstitial.Fill();
        ads.Comp_ad();
        Assert.Equal(1, interstitial.TimesShown);
        Assert.NotSame(interstitial, Private<InterstitialAd>(ads, "interstitial"));

        Advertisement.Fill();
        ads.Fail_ad();
        Assert.Equal(1, Advertisement.TimesShown);

        ads.CustomInterstitialRequest(_ads_manager.InterstitialType.fail_interstitial);
        Assert.Equal("interstitial-fail-unit", Private<InterstitialAd>(ads, "interstitial").AdUnitId);
    }

    [Fact]
    public void NoAdsAfterRemoveAds()
    {
        var ads = Menu();
        PlayerPrefs.SetInt("RemoveAds", 1);
        var interstitial = Private<InterstitialAd>(ads, "interstitial");
        interstitial.Fill();
        Advertisement.Fill();
        ads.Pause_ad();
        ads.quit_ad();
        ads._show_unity_Ad();
        ads._show_admob_Banner_new(AdPosition.Top, AdSize.Banner);
        Assert.Equal(0, interstitial.TimesShown);
        Assert.Equal(0, Advertisement.TimesShown);
        Assert.False(Private<BannerView>(ads, "bannerView").Shown);
    }

    [Fact]
    public void ARewardedVideoPaysFiveHundredCoinsAndWithoutOneSaysSo()
    {
        var ads = Menu();
        PlayerPrefs.SetInt("coins", 100);
        Advertisement.Fill("rewardedVideo");
        MainMenu.instance.free_coins();
        Assert.Equal(600, PlayerPrefs.GetInt("coins"));
        Assert.False(ads.rewarded_panel.activeSelf);

        RewardBasedVideoAd.Instance.Fill();
        ads._show_rewarded_unity_admob(1);
        Assert.Equal(1100, PlayerPrefs.GetInt("coins"));

        ads._show_rewarded_unity_admob(1);
        Assert.True(ads.rewarded_panel.activeSelf);
        Assert.True(ads.rewarded_panel.transform.GetChild(1).gameObject.activeSelf);
        Assert.Equal(1100, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void RewardedVideosDoubleTheMissionRewardAndSkipALevel()
    {
        OpenMenu();
        PlayLevel(3);
        ShootTheCriminal();
        var stat = GameStat.instance;
        RunUntil(() => stat.CompletePanel.activeSelf, 3f);
        Engine.Step();
        Advertisement.Fill("rewardedVideo");
        stat.double_rewrd_ad_function();
        Assert.True(_ads_manager.Instance.rewarded_comp_ad_check);
        Assert.True(stat.reward_panel.activeSelf);
        Assert.Equal((CompleteMissionAnimatedScore.instance.TotalReward * 2).ToString(), stat.double_reward_text.text);
        Assert.Contains(Analytics.Events, e => e.name == "level_4_double_cash_ad");

        // Level 5 lost to its gunmen after a miss, and skipped.
        OpenMenu();
        StartLevel(4);
        AimAndFire(new Vector3(0, 50, 10));
        RunUntil(() => GameStat.instance.FailPanel.activeSelf, 4f);
        Advertisement.Fill("rewardedVideo");
        GameStat.instance.skip_level_by_reward_fun();
        Engine.Step();
        Assert.Equal(5, PlayerPrefs.GetInt("level_complete"));
        Assert.Equal(2, Application.loadedLevel);
    }

    [Theory]
    [InlineData(1, "coins_5000", 5000)]
    [InlineData(3, "coins_15000", 15000)]
    public void APaidPurchaseAddsItsCoinsAndAnUnpaidOneNothing(int deal, string product, int coins)
    {
        Menu();
        MainMenu.instance.in_app_5000();
        MainMenu.instance.in_app_15000();
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
        StoreController.SetPaid(product);
        _ads_manager.Instance.inAppDeals(deal);
        Assert.Equal(coins, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void BuyingNoAdsHidesItsButtonsAndTheBanner()
    {
        var ads = Menu();
        var banner = Private<BannerView>(ads, "bannerView");
        ads._show_admob_Banner_new(AdPosition.Top, AdSize.Banner);
        StoreController.SetPaid("gun_no_ads");
        MainMenu.instance.in_app_buygun_noads();
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
        Assert.Equal(1, PlayerPrefs.GetInt("Gun2"));
        Assert.False(MainMenu.instance.remove_ads_btn1.activeSelf);
        Assert.True(banner.Destroyed);
    }

    [Fact]
    public void LosingFocusPausesTheAudioAndTheLevel()
    {
        PlayLevel(4);
        mission_briefing_script.instance.briefing_panel_off();
        var ads = _ads_manager.Instance;
        ads._show_admob_Banner_new(AdPosition.Top, AdSize.Banner);
        var music = GameObject.Find("Weltarex Script").GetComponent<AudioSource>();
        music.Play();

        Engine.Broadcast("OnApplicationFocus", false);
        Assert.False(music.isPlaying);
        Assert.False(Private<BannerView>(ads, "bannerView").Shown);
        Engine.Broadcast("OnApplicationFocus", true);
        Assert.True(music.isPlaying);
        Assert.True(Private<BannerView>(ads, "bannerView").Shown);
        Assert.True(pause_game.instance.PauseFlag);
    }
}
