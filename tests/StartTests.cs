/*
 * Loads scene 0 and follows the chain of scenes to the tutorial level, recording each load and its
 * time through Engine.SceneLoaded, and separately opens the menu scene for a player whose tutorial
 * and first-time keys are all set. The checks go by scene index, loading-bar text and fill, menu
 * panels and analytics events.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Xunit;

// The start: the loading scene, the splash with its loading bar, and the menu's first decision.
public class StartTests : Host
{
    [Fact]
    public void NewPlayerGoesThroughTheSplashToTheTutorialLevel()
    {
        var loaded = new List<(int scene, float time)>();
        Engine.SceneLoaded += i => loaded.Add((i, Time.time));
        Engine.LoadScene(0);

        RunUntil(() => Application.loadedLevel == 1, 1f);
        // Scene 1, with the loading bar, arrives between 0.5 s and 0.55 s after scene 0 loads.
        Assert.InRange(Time.time, 0.5f, 0.55f);

        var bar = Find<_loading_screen>();
        var shown = new List<string>();
        float full = -1;
        // The predicate samples the percentage text each frame while scene 1 is loaded, records
        // when the bar first fills and returns true once another scene has loaded.
        RunUntil(() =>
        {
            if (Application.loadedLevel != 1) return true;
            shown.Add(bar._loading_percentage.text);
            if (full < 0 && bar._loading_bar.fillAmount >= 1f) full = Time.time;
            return false;
        }, 5f);
        Assert.Equal("100%", shown.Last());
        Assert.Contains("50%", shown);
        Assert.True(Time.time - full >= 0.5f, "the full bar shows for half a second before the menu");

        RunUntil(() => Application.loadedLevel == 3, 0.1f);
        // The menu scene 2 is passed through on the way to scene 3, where a new player is sent.
        Assert.Equal(new[] { 0, 1, 2, 3 }, loaded.Select(l => l.scene));
        Assert.Contains(Analytics.Events, e => e.name == "Level_1_start_v28");
        AssertNoErrors();
    }

    [Fact]
    public void ReturningPlayerStaysOnTheMainPanel()
    {
        // With all six keys set to 1 and 750 coins, the menu shows its main panel with no reward
        // or mission list.
        foreach (var key in new[] { "Tutorial_lvl1", "Tutorial_lvl2", "Tutorial_lvl3", "Upgrade_Tutorial", "user", "user_first_time" })
            PlayerPrefs.SetInt(key, 1);
        PlayerPrefs.SetInt("coins", 750);
        Engine.LoadScene(2);
        Engine.Run(0.5f);

        var menu = Find<MainMenu>();
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(menu.MainPanel.activeSelf);
        Assert.False(menu.RewardPanel.activeSelf);
        Assert.False(menu.LevelSelection.activeSelf);
        Assert.True(menu.Top_Bar.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(menu.money_buton.GetComponent<Button>().interactable);
        Assert.Equal("750", menu.MenuScore.text);
        // The banner shown is the sprite of the entry chosen by cross_promo_banner_val.
        var banner = menu.cross_promo_banner_imgs[menu.cross_promo_banner_val].GetComponent<Image>().sprite;
        Assert.Same(banner, menu.cross_promo_banner_show_img.GetComponent<Image>().sprite);
        AssertNoErrors();
    }
}
