// The host's part for the tests: a fresh engine, device and services before each test, with the
// build list and the scene builders the example uses. The engine's state is static, so tests run
// one at a time.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Host
{
    protected Host() => StartTheGameAfresh();

    /// <summary>A fresh engine, device and services, with the build list and the scene builders.</summary>
    protected static void StartTheGameAfresh()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        GoogleMobileAds.Api.RewardBasedVideoAd.Reset();
        UnityEngine.Advertisements.Advertisement.Reset();
        Assets.SimpleAndroidNotifications.NotificationManager.Sent.Clear();
        UnityEngine.Purchasing.StoreController.Reset();
        // A fresh start of the game: the level result's "back to the level map" flag is not yet set, and no
        // level has failed yet.
        GameStat.DummyStats = 0;
        GameStat.skip_level_val = 0;
        NewSplashScript.result_count = 0;
        NewSplashScript.win_count = 0;
        Engine.Scenes = Scenes.Names;
        Engine.SceneBuilder = Scenes.Build;
    }

    /// <summary>Loads the shooting scene on a level (zero-based), as the newest level of that user, and runs its first frame.</summary>
    protected static void PlayLevel(int level, int user = 1)
    {
        PlayerPrefs.SetInt("user", user);
        PlayerPrefs.SetInt("level_num", level);
        PlayerPrefs.SetInt("level_num1", level);
        PlayerPrefs.SetInt("level_complete", level);
        Engine.LoadScene(3);
        Engine.Step();
    }

    /// <summary>Loads a level (zero-based) as <see cref="PlayLevel"/> and dismisses its briefing, as the player does.</summary>
    protected static void StartLevel(int level)
    {
        PlayLevel(level);
        DismissTheBriefing();
    }

    /// <summary>The player closes the briefing and takes a moment before aiming.</summary>
    protected static void DismissTheBriefing()
    {
        mission_briefing_script.instance.briefing_panel_off();
        Engine.Run(0.5f);
    }

    /// <summary>Opens the menu as a player who is past every tutorial, and lets its first frames run.</summary>
    protected static void OpenMenu()
    {
        foreach (var key in new[] { "Tutorial_lvl1", "Tutorial_lvl2", "Tutorial_lvl3", "Upgrade_Tutorial", "user", "user_first_time" })
            PlayerPrefs.SetInt(key, 1);
        Engine.LoadScene(2);
        Engine.Run(0.2f);
    }

    /// <summary>Opens the level map on the newest level after the given one (zero-based), as Play and Equip do, and loads it from there.</summary>
    protected static void PlayFromTheMap(int levelComplete)
    {
        PlayerPrefs.SetInt("level_complete", levelComplete);
        OpenMenu();
        MainMenu.instance.Play();
        Engine.Step();
        MainMenu.instance.GunSelection.GetComponent<GunSelection>().Equip();
        Engine.Step();
        _loading_screen.instance._start_loading();
        RunUntil(() => Application.loadedLevel == 3, 3f);
    }

    /// <summary>The player turns the camera rig toward the point, as the touch pad does, and presses the fire button, which must show.</summary>
    protected static void AimAndFire(Vector3 at)
    {
        Assert.True(Find<level_loading>().FireButton.activeInHierarchy, "the fire button shows");
        mission_briefing_script.instance.player.transform.LookAt(at);
        Input.PressButton("Fire1");
        Engine.Step();
        Input.ReleaseButton("Fire1");
    }

    /// <summary>
    /// The player dismisses the briefing and shoots the level's criminal, in the head or the body; the bullet
    /// camera follows until he falls.
    /// </summary>
    protected static void ShootTheCriminal(bool head = false)
    {
        DismissTheBriefing();
        var criminal = GameObject.Find("Criminal 1");
        AimAndFire(criminal.transform.position + (head ? Vector3.up : Vector3.zero));
        RunUntil(() => !criminal, 6f);
    }

    /// <summary>Steps frames until the condition holds, at most the given seconds of game time.</summary>
    protected static void RunUntil(System.Func<bool> condition, float seconds = 10f)
    {
        for (float t = 0; t < seconds && !condition(); t += 1f / 60f) Engine.Step();
        Assert.True(condition(), "not reached in " + seconds + " s");
    }

    /// <summary>Scripts' errors would show in Unity's console; a test fails on any.</summary>
    protected static void AssertNoErrors() => Assert.True(Engine.Errors.Count == 0, string.Join("\n", Engine.Errors));

    protected static T Find<T>() where T : Object => Object.FindObjectOfType<T>();
}
