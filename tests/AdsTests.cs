/*
 * Drives the game's ad and purchase flows through the host and checks what the ad, store,
 * notification and analytics classes recorded. Each test opens the menu or a level with Host
 * helpers, fills an ad source so it has something to show, presses the game's own buttons, and
 * then compares counters, flags and PlayerPrefs. Private reads the ads manager's non-public fields
 * by reflection. That lets a test hold the very banner or interstitial object and later see
 * whether it was shown, replaced or destroyed. Every test ends with AssertNoErrors, so a logged
 * error fails it even when the ads behaved.
 */
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using UnityEngine.Purchasing;
using Xunit;

// The ads manager kept from the menu: banners, interstitials, rewarded videos, purchases, the reminder
// and the analytics events, as the menu's buttons and a played level reach them.
public class AdsTests : Host
{
    /// <summary>
    /// Returns the singleton the menu set up, which later tests compare by reference to see that it
    /// survives scene loads.
    /// </summary>
    static _ads_manager Menu()
    {
        OpenMenu();
        return _ads_manager.Instance;
    }

    /// <summary>
    /// GetField gives null for a misspelt or public field, so GetValue then throws; a field of
    /// another type fails the cast.
    /// </summary>
    static T Private<T>(_ads_manager ads, string field) =>
        (T)typeof(_ads_manager).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ads);

    // The player wins level 2, whose Next shows the complete interstitial.
    static void WinLevelTwoAndPressNext()
    {
        // Levels are passed by zero-based index, so 1 is level 2.
        PlayLevel(1);
        ShootTheCriminal();
        // Waits at most 4 s of game time for the complete panel.
        RunUntil(() => GameStat.instance.CompletePanel.activeSelf, 4f);
        GameStat.instance.NextButton();
        // One more frame, so whatever Next started has run before the caller asserts.
        Engine.Step();
    }

    [Fact]
    public void StartingTheAdsHidesTheBannerAndSendsTheReminder()
    {
        var ads = Menu();
        // Taken once, so the later Shown checks follow the same banner object.
        var banner = Private<BannerView>(ads, "bannerView");
        Assert.Equal("banner-unit", banner.AdUnitId);
        Assert.False(banner.Shown);
        Assert.Equal("interstitial-complete-unit", Private<InterstitialAd>(ads, "interstitial").AdUnitId);
        // The reminder is sent while the menu starts, before anything is pressed.
        var reminder = Assets.SimpleAndroidNotifications.NotificationManager.Sent[0];
        Assert.Equal("Sniper", reminder.Title);
        Assert.Equal("Your next mission is waiting.", reminder.Message);
        Assert.Equal(System.TimeSpan.FromDays(1), reminder.Delay);

        // The settings panel shows the banner beside it; closing it hides the banner again.
        MainMenu.instance.OpenSettings();
        Assert.True(banner.Shown);
        Assert.Same(AdSize.MediumRectangle, banner.Size);
        Assert.Equal(AdPosition.TopRight, banner.Position);
        MainMenu.instance.CloseSettings();
        Assert.False(banner.Shown);

        // Back in the menu, the new scene's ads manager gives way to the kept one.
        var interstitial = Private<InterstitialAd>(ads, "interstitial");
        // Filled so that, after the reload, keeping this same loaded object shows the kept manager
        // did not build a new one.
        interstitial.Fill();
        Engine.LoadScene(2);
        Engine.Run(0.2f);
        // Single and Same below prove the reload neither sent a second reminder nor replaced the
        // interstitial.
        Assert.Same(ads, _ads_manager.Instance);
        Assert.Single(Assets.SimpleAndroidNotifications.NotificationManager.Sent);
        Assert.Same(interstitial, Private<InterstitialAd>(ads, "interstitial"));
        AssertNoErrors();
    }

    [Fact]
    public void AWonLevelShowsTheInterstitialAndARestartAfterALossShowsUnityAds()
    {
        var ads = Menu();
        var interstitial = Private<InterstitialAd>(ads, "interstitial");
        interstitial.Fill();
        WinLevelTwoAndPressNext();
        // Shown once by Next, after which the manager holds a fresh interstitial, hence NotSame.
        Assert.Equal(1, interstitial.TimesShown);
        Assert.NotSame(interstitial, Private<InterstitialAd>(ads, "interstitial"));

        // No interstitial has loaded since: Unity's ad stands in when the player restarts a lost level.
        Advertisement.Fill();
        StartLevel(1);
        // Shooting a civilian is what makes the level fail.
        AimAndFire(GameObject.Find("Civilian 1").transform.position);
        RunUntil(() => GameStat.instance.FailPanel.activeSelf, 6f);
        pause_game.instance.restart_level();
        Assert.Equal(1, Advertisement.TimesShown);
        AssertNoErrors();
    }

    [Fact]
    public void NoAdsAfterBuyingRemoveAds()
    {
        var ads = Menu();
        // Marks the product paid first; unpaid, the purchase adds nothing, as the purchase test
        // below shows.
        StoreController.SetPaid("remove_ads");
        MainMenu.instance.in_app_removeads();
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
        var interstitial = Private<InterstitialAd>(ads, "interstitial");
        interstitial.Fill();
        Advertisement.Fill();
        MainMenu.instance.OpenSettings();
        Assert.False(Private<BannerView>(ads, "bannerView").Shown);
        WinLevelTwoAndPressNext();
        // Both sources were filled above, so these zeros come only from RemoveAds being 1.
        Assert.Equal(0, interstitial.TimesShown);
        Assert.Equal(0, Advertisement.TimesShown);
        AssertNoErrors();
    }

    [Fact]
    public void ARewardedVideoPaysFiveHundredCoinsAndWithoutOneSaysSo()
    {
        var ads = Menu();
        PlayerPrefs.SetInt("coins", 100);
        // First source: the Unity Ads rewardedVideo placement, 100 + 500 = 600 coins.
        Advertisement.Fill("rewardedVideo");
        MainMenu.instance.free_coins();
        Assert.Equal(600, PlayerPrefs.GetInt("coins"));
        Assert.False(ads.rewarded_panel.activeSelf);

        // Second source, after the Unity ad was spent: 600 + 500 = 1100.
        RewardBasedVideoAd.Instance.Fill();
        MainMenu.instance.free_coins();
        Assert.Equal(1100, PlayerPrefs.GetInt("coins"));

        // With neither source filled, the panel opens with its child 1 on and the coins stay 1100.
        MainMenu.instance.free_coins();
        Assert.True(ads.rewarded_panel.activeSelf);
        Assert.True(ads.rewarded_panel.transform.GetChild(1).gameObject.activeSelf);
        Assert.Equal(1100, PlayerPrefs.GetInt("coins"));
        AssertNoErrors();
    }

    [Fact]
    public void ARewardedVideoDoublesTheMissionReward()
    {
        OpenMenu();
        // Index 3, so the analytics event below names level 4.
        PlayLevel(3);
        ShootTheCriminal();
        var stat = GameStat.instance;
        RunUntil(() => stat.CompletePanel.activeSelf, 3f);
        // One frame after the panel appears, before the double reward is asked for.
        Engine.Step();
        Advertisement.Fill("rewardedVideo");
        stat.double_rewrd_ad_function();
        Assert.True(_ads_manager.Instance.rewarded_comp_ad_check);
        Assert.True(stat.reward_panel.activeSelf);
        // The reward panel's text is twice the total that the score animation counted.
        Assert.Equal((CompleteMissionAnimatedScore.instance.TotalReward * 2).ToString(), stat.double_reward_text.text);
        Assert.Contains(Analytics.Events, e => e.name == "level_4_double_cash_ad");
        AssertNoErrors();
    }

    [Fact]
    public void APaidPurchaseAddsItsCoinsAndAnUnpaidOneNothing()
    {
        Menu();
        // Not paid yet, so coins stay 0; once paid, the same button adds 5000.
        MainMenu.instance.in_app_5000();
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
        StoreController.SetPaid("coins_5000");
        MainMenu.instance.in_app_5000();
        Assert.Equal(5000, PlayerPrefs.GetInt("coins"));
        AssertNoErrors();
    }

    [Fact]
    public void BuyingTheGunWithNoAdsHidesTheRemoveAdsButtonsAndTheBanner()
    {
        var ads = Menu();
        var banner = Private<BannerView>(ads, "bannerView");
        MainMenu.instance.OpenSettings();
        Assert.True(MainMenu.instance.remove_ads_btn1.activeSelf);
        StoreController.SetPaid("gun_no_ads");
        MainMenu.instance.in_app_buygun_noads();
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
        Assert.Equal(1, PlayerPrefs.GetInt("Gun2"));
        Assert.False(MainMenu.instance.remove_ads_btn1.activeSelf);
        Assert.False(MainMenu.instance.remove_ads_btn2.activeSelf);
        // Buying gun_no_ads also removes ads, so the banner is destroyed rather than hidden.
        Assert.True(banner.Destroyed);
        AssertNoErrors();
    }

    [Fact]
    public void LosingFocusPausesTheAudioAndTheLevel()
    {
        // Playing first, so a paused state can be told from one that never started.
        StartLevel(4);
        var music = GameObject.Find("Weltarex Script").GetComponent<AudioSource>();
        music.Play();

        // Focus lost stops the music. Focus back restarts it, yet the level stays paused and the
        // fire button's canvas stays off.
        Engine.Broadcast("OnApplicationFocus", false);
        Assert.False(music.isPlaying);
        Engine.Broadcast("OnApplicationFocus", true);
        Assert.True(music.isPlaying);
        Assert.True(pause_game.instance.PauseFlag);
        Assert.False(Find<level_loading>().FireButton.transform.parent.GetComponent<Canvas>().enabled);
        AssertNoErrors();
    }
}
