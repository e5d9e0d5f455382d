/*
 * Drives the shooting scene through the Host harness: each test loads a level with PlayLevel,
 * moves simulated time on with Engine.Run or Engine.Step, presses keys and buttons through Input,
 * then checks the scene's singletons and the PlayerPrefs they write. Level numbers passed in are
 * zero-based: Level(16) is shown as mission 17 and logged as Level_17. Typed texts, panels and
 * fades only reach their final state after a set time, so each wait is sized to cross that point.
 * Every test ends with AssertNoErrors, so a passing check cannot hide a logged error.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Xunit;

// The shooting scene around the shot: the briefing, the level's result, its reward and rating prompt,
// a failure's reason and the skip it offers, pause, restart, the upgrades bought, the older result
// script and the night levels.
public class LevelTests : Host
{
    /// <summary>
    /// Loads the zero-based level as the given user and returns the briefing singleton that the
    /// load creates; user defaults to 1.
    /// </summary>
    static mission_briefing_script Level(int level, int user = 1)
    {
        PlayLevel(level, user);
        return mission_briefing_script.instance;
    }

    /// <summary>
    /// Evaluated on every access, so it always reads the IndicatorViewer of the scene that is
    /// loaded at that moment.
    /// </summary>
    static GameObject Indicator => Object.FindObjectOfType<IndicatorViewer>().transform.GetChild(0).gameObject;

    [Fact]
    public void TheBriefingTypesItsTextsFreezesTheLevelAndStartsItOnDismissal()
    {
        var briefing = Level(16);
        Assert.Equal("mission 17", briefing.mission_number_text.GetComponent<Text>().text);
        Assert.Equal("Target 17", briefing.TargetText.GetComponent<Text>().text);
        Assert.Contains(Analytics.Events, e => e.name == "Level_17_Start_v28");
        // Just after loading, the short description is not the plain source text.
        Assert.NotEqual("Take out the <color=#FF0000>target</color> 17.", briefing.text_short_desp.text);
        var human = mission_initial_work.instance.humans[0];
        var briefingCamera = GameObject.Find("Briefing Camera");
        Assert.NotNull(briefingCamera);

        // 2.1 s is long enough for both descriptions to finish typing.
        Engine.Run(2.1f);
        // Each letter of the coloured word ends in its own colour tag, so the typed result never
        // equals the source string.
        Assert.Equal("Take out the <color=#FF0000>t</color><color=#FF0000>a</color><color=#FF0000>r</color><color=#FF0000>g</color><color=#FF0000>e</color><color=#FF0000>t</color> 17.", briefing.text_short_desp.text);
        Assert.Equal("Briefing 17", briefing.text_long_desp.text);
        // While the briefing is up, the target's Animator is off, which freezes the level.
        Assert.False(human.GetComponent<Animator>().enabled);
        Assert.True(briefing.briefing_bool);

        // Dismissing the briefing and waiting half a second unfreezes the target, shows pause and
        // zoom, gives the look pad back to the player, hides the briefing camera and turns tyre1
        // away from its identity rotation.
        briefing.briefing_panel_off();
        Engine.Run(0.5f);
        Assert.False(briefing.briefing_bool);
        Assert.True(human.GetComponent<Animator>().enabled);
        Assert.True(briefing.pause_btn.activeSelf);
        Assert.True(briefing.ZoomSlider.activeSelf);
        Assert.False(briefing.look_touch_pad.GetComponent<ControlFreak2.TouchTrackPad>().cantBeControlledDirectly);
        Assert.NotEqual(Quaternion.identity, briefing.tyre1.transform.rotation);
        Assert.False(briefingCamera.activeSelf);
        AssertNoErrors();
    }

    [Fact]
    public void TheFirstLevelsShowTheTargetIndicatorWhileTracking()
    {
        var briefing = Level(1);
        // Before the briefing is dismissed, the indicator stays hidden even after 0.2 s.
        Engine.Run(0.2f);
        Assert.False(Indicator.activeSelf);
        briefing.briefing_panel_off();
        Engine.Step();
        // The target's first child and the indicator switch on within one step of the dismissal.
        Assert.True(mission_initial_work.instance.humans[0].transform.GetChild(0).gameObject.activeSelf);
        Assert.True(Indicator.activeSelf);

        // Escape toggles pause. The indicator hides while the game is paused and returns on
        // resume.
        Input.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.True(pause_game.instance.PauseFlag);
        Assert.False(Indicator.activeSelf);
        Input.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.False(pause_game.instance.PauseFlag);
        Assert.True(Indicator.activeSelf);
        AssertNoErrors();
    }

    [Fact]
    public void PauseIsRefusedWhileTheBriefingIsUpTheGunIsDownOrTheUserIsNew()
    {
        // While the briefing is still up, Escape is ignored.
        Level(5);
        Input.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.False(pause_game.instance.PauseFlag);

        mission_briefing_script.instance.briefing_panel_off();
        // The Pause button is a second route into pause, and it also stops the scope zoom.
        Input.PressButton("Pause");
        Engine.Step();
        Assert.True(pause_game.instance.PauseFlag);
        Assert.True(pause_game.instance.pause_canvas.activeSelf);
        Assert.False(Object.FindObjectOfType<Gun>().Zooming);
        // The touch controls, the fire button among them, are off while paused.
        Assert.False(Find<level_loading>().FireButton.transform.parent.GetComponent<Canvas>().enabled);

        // GameStat's own pause path puts the panel canvas at sortingOrder 101. ResumeFun hides
        // that panel again.
        GameStat.instance.PauseFun();
        Assert.Equal(101, GameStat.instance.CanvasOfPanel.GetComponent<Canvas>().sortingOrder);
        GameStat.instance.ResumeFun();
        Assert.False(GameStat.instance.PausePanel.activeSelf);

        // Pause again resumes; the decisive shot puts the gun down: no pause while the bullet flies.
        Input.ReleaseButton("Pause");
        // The button is released first, so the next press counts as a fresh one.
        Engine.Step();
        Input.PressButton("Pause");
        Engine.Step();
        Assert.False(pause_game.instance.PauseFlag);
        // This is the decisive shot. An Escape straight after it must not pause.
        AimAndFire(GameObject.Find("Criminal 1").transform.position);
        Input.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.False(pause_game.instance.PauseFlag);
        AssertNoErrors();
    }

    [Fact]
    public void CollectingTheRewardPaysItAgainAndReturnsToTheMenu()
    {
        // Both tutorial flags are set before loading, as for a player who has finished the
        // tutorials.
        PlayerPrefs.SetInt("Tutorial_lvl1", 1);
        PlayerPrefs.SetInt("Tutorial_lvl2", 1);
        Level(2);
        ShootTheCriminal();
        Engine.Run(2.1f);
        // The win has already paid TotalReward into an empty purse. AddCoinsToReward pays the same
        // sum again, so coins go from reward to 2 * reward.
        var reward = CompleteMissionAnimatedScore.instance.TotalReward;
        Assert.Equal(reward, PlayerPrefs.GetInt("coins"));
        GameStat.instance.AddCoinsToReward();
        Assert.Equal(2 * reward, PlayerPrefs.GetInt("coins"));
        Engine.Run(0.25f);
        AssertNoErrors();
        // A quarter second later, scene 2 (the menu) is loaded with its level map open.
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(MainMenu.instance.LevelSelection.activeSelf);
    }

    [Fact]
    public void ReplayingAnOlderLevelDoesNotRaiseProgress()
    {
        Level(1);
        // Progress is set to 5 after loading, which is above this level. Winning level index 1
        // must leave it at 5.
        PlayerPrefs.SetInt("level_complete", 5);
        ShootTheCriminal();
        Engine.Step();
        // RunUntil waits up to 3 s for the complete panel.
        RunUntil(() => GameStat.instance.CompletePanel.activeSelf, 3f);
        Assert.Equal(5, PlayerPrefs.GetInt("level_complete"));
        AssertNoErrors();
    }

    [Fact]
    public void TheThirdWonLevelAsksForARatingAndRateOpensTheStore()
    {
        // The player wins level 2 three times, restarting it from the complete panel.
        Level(1);
        // The rate panel must stay hidden on the first two wins and show only on the third.
        for (int won = 1; won <= 3; won++)
        {
            if (won > 1)
            {
                // RestartFun reloads the same level from the complete panel. Half a second lets
                // the reload settle before the next shot.
                GameStat.instance.RestartFun();
                Engine.Run(0.5f);
            }
            ShootTheCriminal();
            // 3.2 s covers the delay before the complete panel and any rate prompt.
            Engine.Run(3.2f);
            Assert.Equal(won == 3, GameStat.instance.RateUsPanel.activeSelf);
        }
        // FirstRate is set to 1 once the prompt has been shown.
        Assert.Equal(1, PlayerPrefs.GetInt("FirstRate"));
        pause_game.instance.Rate();
        Assert.False(GameStat.instance.RateUsPanel.activeSelf);
        // Single fails if any link other than the store page was opened.
        Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.OpenedURLs.Single());
        AssertNoErrors();
    }

    // The reasons that no level's play reaches here: the bullets running out, and level 14's hack.
    [Theory]
    [InlineData(1, 3, "Out of Bullets")]
    [InlineData(2, 13, "ATM System is hacked.")]
    public void EachFailureGivesItsReason(int which, int level, string reason)
    {
        Level(level);
        var stat = GameStat.instance;
        Assert.True(stat.GunView.activeSelf);
        // The index picks FailFun1 or FailFun2; FailFun at index 0 is not run here. Either one
        // clears CheckPauseFlag and hides GunView at once, and the fail panel follows within 4 s.
        new System.Action[] { stat.FailFun, stat.FailFun1, stat.FailFun2 }[which]();
        Assert.False(stat.CheckPauseFlag);
        Assert.False(stat.GunView.activeSelf);
        RunUntil(() => stat.FailPanel.activeSelf, 4f);
        Assert.Equal(reason, stat.FailReason.text);
        // The fail event uses the one-based number, so level 13 logs Level_Fail_14_v28.
        Assert.Contains(Analytics.Events, e => e.name == "Level_Fail_" + (level + 1) + "_v28");
        AssertNoErrors();
    }

    [Fact]
    public void TheSecondFailOnTheNewestLevelOffersASkipThatARewardedVideoGrants()
    {
        // Level index 4 is the newest level, so after the skip level_complete becomes 5.
        Level(4).briefing_panel_off();
        // A miss alerts the gunmen, who shoot the player dead; he restarts and is shot again.
        for (int attempt = 1; attempt <= 2; attempt++)
        {
            if (attempt == 2)
            {
                GameStat.instance.RestartFun();
                Engine.Run(0.5f);
                mission_briefing_script.instance.briefing_panel_off();
            }
            Engine.Run(0.5f);
            // A point high above the scene is aimed at, so the shot misses everything.
            AimAndFire(new Vector3(0, 50, 10));
            RunUntil(() => GameStat.instance.FailPanel.activeSelf, 4f);
            // Another 1.1 s gives the skip panel time to appear after the fail panel, which it
            // does only on the second attempt.
            Engine.Run(1.1f);
            Assert.Equal(attempt == 2, GameStat.instance.skip_level_panel.activeSelf);
        }

        // Filling the rewardedVideo placement lets the skip be granted. One step then loads the
        // menu with progress moved past this level.
        UnityEngine.Advertisements.Advertisement.Fill("rewardedVideo");
        GameStat.instance.skip_level_by_reward_fun();
        Engine.Step();
        Assert.Equal(5, PlayerPrefs.GetInt("level_complete"));
        Assert.Equal(2, Application.loadedLevel);
        AssertNoErrors();
    }

    [Fact]
    public void TheRatingShowsTheStarsAndTheButtonsForThatCount()
    {
        Level(1);
        var pause = pause_game.instance;
        // With a count of 2, the first two white stars are on, the yes button replaces the rate
        // button, and text category index 1 (count minus one) is shown.
        pause.rate_us_count(2);
        Assert.Equal(new[] { true, true, false, false, false }, pause.white_stars.Select(s => s.activeSelf));
        Assert.True(pause.yes_btn.activeSelf);
        Assert.False(pause.rate_us_btn.activeSelf);
        Assert.True(pause.rate_us_text_catagory[1].gameObject.activeSelf);

        // At four stars the rate button takes the yes button's place, and the text asks for a
        // store rating.
        pause.rate_us_count(4);
        Assert.Equal(4, pause.white_stars.Count(s => s.activeSelf));
        Assert.True(pause.rate_us_btn.activeSelf);
        Assert.False(pause.yes_btn.activeSelf);
        Assert.Equal(" Awesome! Please rate our game on Play Store", pause.rate_us_txt.text);
        AssertNoErrors();
    }

    [Fact]
    public void RestartCountsATryAndReloadsTheLevel()
    {
        Level(1);
        PlayerPrefs.SetInt("ammo", 3);
        // restart_level copies ammo into ammo_pack, counts one try, and reloads scene 3.
        pause_game.instance.restart_level();
        Engine.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("try_counter"));
        Assert.Equal(3, PlayerPrefs.GetInt("ammo_pack"));
        Assert.Equal(3, Application.loadedLevel);
        AssertNoErrors();
    }

    [Fact]
    public void TheUpgradesBoughtInTheMenuTakeEffectInTheLevel()
    {
        // Scope 2 and muzzle 1 are bought for gun 1 before loading. The level shows exactly that
        // muzzle, with zoom up to 4.
        PlayerPrefs.SetInt("GunScope1", 2);
        PlayerPrefs.SetInt("GunMuzzle1", 1);
        Level(3);
        // One step lets the upgrade script apply the parts.
        Engine.Step();
        var parts = Object.FindObjectOfType<UpgradationWorkOnLevels>();
        Assert.Equal(4, parts.ZoomSlider.GetComponent<Slider>().maxValue);
        Assert.True(parts.Gun1Scopes[2].activeSelf);
        Assert.True(parts.Gun1Muzzles[1].activeSelf);
        Assert.False(parts.Gun1Muzzles[0].activeSelf);
        AssertNoErrors();
    }

    [Theory]
    [InlineData(true, 1500)]
    [InlineData(false, 500)]
    public void TheOlderResultScriptPaysForTheKindOfShot(bool headshot, int pay)
    {
        Level(3);
        // The older script reads level_failed_complete. With complete it pays 1500 for a headshot
        // or 500 otherwise, shows that sum, resets try_counter from 5 to 0 and sets level_complete
        // to 4, one past level index 3.
        PlayerPrefs.SetInt("try_counter", 5);
        Hit_Head.head_shot = headshot;
        PlayerPrefs.SetString("level_failed_complete", "complete");
        Engine.Run(1.1f);
        var result = Object.FindObjectOfType<level_failed_complete>();
        Assert.Equal(pay, PlayerPrefs.GetInt("coins"));
        Assert.Equal(pay.ToString(), result.total.text);
        Assert.True(result.complete_canvas.activeSelf);
        Assert.True(result.rateus_panel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("try_counter"));
        Assert.Equal(4, PlayerPrefs.GetInt("level_complete"));
        AssertNoErrors();
    }

    [Fact]
    public void TheOlderResultScriptShowsAFailure()
    {
        Level(3);
        // With failed, the script shows its reason, disables the Gun and counts one failure.
        PlayerPrefs.SetString("level_failed_complete", "failed");
        Engine.Run(1.1f);
        var result = Object.FindObjectOfType<level_failed_complete>();
        Assert.Equal("You Killed Wrong Person", result.failed_text.text);
        Assert.True(result.failed_canvas.activeSelf);
        Assert.False(Object.FindObjectOfType<Gun>().enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("failed_counter"));
        AssertNoErrors();
    }

    [Fact]
    public void TheLastLevelShowsTheCrossPromoBeforeLeaving()
    {
        // Level index 36 is the last. NextButton reloads scene 3 with the cross-promo image chosen
        // by cross_promo_init_val, and hiding that image leads to the menu.
        var briefing = Level(36);
        GameStat.instance.NextButton();
        Engine.Step();
        Assert.Equal(3, Application.loadedLevel);
        Assert.True(briefing.cross_promo_init_imgs[briefing.cross_promo_init_val].activeSelf);
        briefing.promo_init_open_link(1);
        Assert.Equal("https://promo.example/init1", Application.OpenedURLs.Last());
        briefing.promo_init_fun_hide();
        Engine.Step();
        Assert.Equal(2, Application.loadedLevel);
        AssertNoErrors();
    }

    [Fact]
    public void NightLevelsTurnTheLightOffAndTheScreenFadesIn()
    {
        // Level index 13 is a night level. The directional light is off, the night sky and fog are
        // on, and the white screen starts opaque and is clear after 1.1 s.
        Level(13);
        var loading = Object.FindObjectOfType<level_loading>();
        Assert.False(loading.DirectionLight.activeSelf);
        Assert.Same(loading.Night, RenderSettings.skybox);
        Assert.True(RenderSettings.fog);
        Assert.Equal(1f, loading.whiteScreen.color.a);
        Engine.Run(1.1f);
        Assert.Equal(0f, loading.whiteScreen.color.a);

        // A day level played next has its own sky again.
        Level(2);
        // A day level loaded next clears both the skybox and fog, instead of keeping the night
        // settings.
        Assert.Null(RenderSettings.skybox);
        Assert.False(RenderSettings.fog);
        AssertNoErrors();
    }
}
