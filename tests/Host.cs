// The host's part for the tests: a fresh engine, device and services before each test, with the
// build list and the scene builders the example uses. The engine's state is static, so tests run
// one at a time.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Host
{
    protected Host()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        GoogleMobileAds.Api.RewardBasedVideoAd.Reset();
        UnityEngine.Advertisements.Advertisement.Reset();
        Assets.SimpleAndroidNotifications.NotificationManager.Sent.Clear();
        UnityEngine.Purchasing.StoreController.Reset();
        Engine.Scenes = Scenes.Names;
        Engine.SceneBuilder = Scenes.Build;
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
