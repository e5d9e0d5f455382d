/*
 * Starts a level, aims and fires at a named person or an empty spot, and runs time until the
 * death, panel or scene load that follows. The outcome is read from Gun's static fields,
 * EnemyCounter, GameStat, the score screen, PlayerPrefs and the recorded analytics events. Across
 * these tests Gun.ShotResult reads 0 after a miss, 1 when a criminal is hit, 2 when a bystander is
 * hit and 4 once the last criminal is dead. The tutorial test instead starts from scene 0 and
 * plays through to the menu.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Xunit;

// The shot: zoom, aim and fire through Gun; the hit zones, DamageManager and the kill-cam bullet; the
// level won, lost or alerted by it; the magazine and its reload; and the tutorial level's first shot.
public class ShootingTests : Host
{
    /// <summary>
    /// Unity's GameObject.Find searches by name among active objects only.
    /// </summary>
    static GameObject Person(string name) => GameObject.Find(name);

    [Fact]
    public void ZoomingWithTheSliderMovesTheViewToTheScope()
    {
        StartLevel(1);
        var gun = Object.FindObjectOfType<Gun>();
        var view = GameObject.Find("GunView").transform;
        var slider = gun.ZoomSlider;
        // Slider value 2 zooms in: within 0.5 s the scope is at full scale and the view has moved
        // past z 0.4, and value 0 undoes both within 1 s.
        slider.value = 2;
        Engine.Run(0.5f);
        Assert.True(gun.Zooming);
        Assert.Equal(Vector3.one, gun.Scope.transform.localScale);
        Assert.True(view.position.z > 0.4f, "the view moves in to the scope");

        slider.value = 0;
        Engine.Run(1f);
        Assert.False(gun.Zooming);
        Assert.Equal(Vector3.zero, gun.Scope.transform.localScale);
        AssertNoErrors();
    }

    [Fact]
    public void AHeadShotOnTheLastCriminalWinsTheLevelThroughTheBulletCameraAndPaysTheReward()
    {
        StartLevel(1);
        PlayerPrefs.SetInt("coins", 1000);
        var criminal = Person("Criminal 1");
        var view = GameObject.Find("GunView");

        // One unit above the body's origin hits the head; as this is the level's last criminal,
        // the shot hands over to the bullet camera and Gun.Active goes false.
        AimAndFire(criminal.transform.position + Vector3.up);
        Assert.Equal(1, Gun.ShotResult);
        Assert.False(Gun.Active);
        var bullet = GameObject.FindGameObjectWithTag("Bullet");
        Assert.NotNull(bullet);
        Engine.Run(1.5f);
        Assert.False(view.GetComponent<Camera>().enabled);
        Assert.True(Vector3.Distance(Object.FindObjectOfType<bullet_follow_camera>().transform.position, bullet.transform.position) < 3f, "the bullet camera follows the bullet");

        // The criminal's object is destroyed once the bullet arrives, and by then ShotResult has
        // moved from 1 to 4.
        RunUntil(() => !criminal, 5f);
        Assert.Equal(4, Gun.ShotResult);
        Assert.Equal(1, Gun.HeadshotCounter);
        Assert.Equal(0, EnemyCounter.instance.TotalEnemies);
        Engine.Step();
        Assert.Equal("GOOD JOB!", GameStat.instance.CompleteText.text);
        Assert.False(view.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("level_complete"));
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial_lvl2"));
        Assert.Contains(Analytics.Events, e => e.name == "Level_2_complete_v28");

        RunUntil(() => GameStat.instance.CompletePanel.activeSelf, 4f);
        Engine.Step();
        var score = CompleteMissionAnimatedScore.instance;
        // The reward is 200 + 100 + 200 = 500, added to the 1000 coins set at the start to give
        // 1500; the total row appears only after a further 2.6 s.
        Assert.Equal(200 + 100 + 200, score.TotalReward);
        Assert.Equal(1500, PlayerPrefs.GetInt("coins"));
        Assert.False(score.TotalText.transform.parent.gameObject.activeSelf);
        Engine.Run(2.6f);
        Assert.True(score.TotalText.transform.parent.gameObject.activeSelf);
        Assert.True(score.NextButton.interactable);

        // NextButton loads scene 2 and sets GameStat.DummyStats to 1 by the next frame.
        GameStat.instance.NextButton();
        Engine.Step();
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(1, GameStat.DummyStats);
        AssertNoErrors();
    }

    [Fact]
    public void ABodyShotKillsWithoutCountingAHeadshot()
    {
        StartLevel(1);
        var criminal = Person("Criminal 1");
        AimAndFire(criminal.transform.position);
        RunUntil(() => !criminal, 5f);
        Assert.Equal(4, Gun.ShotResult);
        Assert.Equal(0, Gun.HeadshotCounter);
        RunUntil(() => GameStat.instance.CompletePanel.activeSelf, 4f);
        Engine.Step();
        // The same kill without a headshot pays 200 + 100 = 300, so the extra 200 in the head-shot
        // test comes with HeadshotCounter 1.
        Assert.Equal(200 + 100, CompleteMissionAnimatedScore.instance.TotalReward);
        AssertNoErrors();
    }

    [Fact]
    public void ShootingABystanderFailsTheLevelWithItsName()
    {
        StartLevel(1);
        var bystander = Person("Civilian 1");
        AimAndFire(bystander.transform.position);
        // Hitting a bystander counts the innocent and keeps his name, while the criminal count
        // stays at 1.
        Assert.Equal(2, Gun.ShotResult);
        Assert.Equal(1, Gun.InnocentShot);
        Assert.Equal("Civilian 1", Gun.InnocentName);
        Assert.False(Gun.Active);

        RunUntil(() => !bystander, 5f);
        RunUntil(() => GameStat.instance.FailPanel.activeSelf, 5f);
        Assert.Equal("You Killed an innocent.", GameStat.instance.FailReason.text);
        Assert.Equal(1, EnemyCounter.instance.TotalEnemies);
        Assert.False(GameStat.instance.CompletePanel.activeSelf);
        AssertNoErrors();
    }

    [Fact]
    public void AMissLeavesVar1AndAlertsTheLevel()
    {
        StartLevel(1);
        // (-15, 0, 30) hits nobody: no bullet object is made, the gun stays active and
        // LevelAIScript is switched on, which alerts the level.
        AimAndFire(new Vector3(-15, 0, 30));
        Assert.Equal(0, Gun.ShotResult);
        Assert.True(Gun.Active);
        Assert.True(GameObject.Find("Levels").GetComponent<LevelAIScript>().enabled);
        Assert.False(GameObject.FindGameObjectWithTag("Bullet"));
        AssertNoErrors();
    }

    [Fact]
    public void AnEarlierCriminalIsCountedWithoutTheBulletCamera()
    {
        StartLevel(8);
        var first = Person("Criminal 1");
        var second = Person("Criminal 2");
        Assert.Equal(2, EnemyCounter.instance.TotalEnemies);
        // With another criminal still left, the head shot kills within 0.2 s without a bullet
        // object, and the gun stays active.
        AimAndFire(first.transform.position + Vector3.up);
        Engine.Run(0.2f);
        Assert.False(first);
        Assert.Equal(1, Gun.ShotResult);
        Assert.True(Gun.Active);
        Assert.Equal(1, EnemyCounter.instance.TotalEnemies);
        Assert.Equal(1, Gun.HeadshotCounter);
        Assert.False(GameObject.FindGameObjectWithTag("Bullet"));

        // A body shot on the last criminal goes through the bullet: Gun.Active turns false and
        // HeadshotCounter keeps the earlier 1.
        AimAndFire(second.transform.position);
        Assert.False(Gun.Active);
        RunUntil(() => Gun.ShotResult == 4, 5f);
        Assert.Equal(1, Gun.HeadshotCounter);
        // The bullet arrived and asked for the level's reaction, which level 9 has none of in the code.
        Assert.Equal(new[] { "Trying to Invoke method: bullet_follow_action.DoThis9 couldn't be called." }, Engine.Errors);
    }

    [Fact]
    public void ACriminalDiesOnceHoweverManyPartsTheBulletTouches()
    {
        StartLevel(1);
        var criminal = Person("Criminal 1");
        // Aiming 0.6 above the origin lets the bullet cross more than one hit zone, yet the
        // counter drops only once, to 0, and is still 0 half a second later.
        AimAndFire(criminal.transform.position + new Vector3(0, 0.6f, 0));
        var bullet = GameObject.FindGameObjectWithTag("Bullet").GetComponent<bullet_follow_action>();
        RunUntil(() => !criminal, 5f);
        Assert.Equal(0, EnemyCounter.instance.TotalEnemies);
        Assert.Equal(4, Gun.ShotResult);
        // The bullet's own trigger took the criminal's hp and stopped it there.
        Assert.Equal(1, bullet.a);
        Assert.False(bullet.DeadFlag);
        Engine.Run(0.5f);
        Assert.Equal(0, EnemyCounter.instance.TotalEnemies);
        AssertNoErrors();
    }

    [Fact]
    public void TheMagazineEmptiesReloadsAndRefills()
    {
        // GunMagazine1 set to 1 before the level starts gives a magazine of three, stored in
        // NumOfBullets.
        PlayerPrefs.SetInt("GunMagazine1", 1);
        StartLevel(8);
        var loading = Object.FindObjectOfType<level_loading>();
        Assert.Equal(3, PlayerPrefs.GetInt("NumOfBullets"));
        for (int shot = 0; shot < 3; shot++) AimAndFire(new Vector3(-15, 0, 30));
        Assert.All(loading.ammo_white.Take(3), icon => Assert.False(icon.activeSelf));
        Assert.False(loading.FireButton.activeSelf);
        Assert.False(loading.ZoomSlider.interactable);

        // About 3.6 s after the last shot the reload has finished: icons are back on, the fire
        // button shows and bullet_count is reset to 0.
        Engine.Run(3.6f);
        Assert.All(loading.ammo_white.Take(3), icon => Assert.True(icon.activeSelf));
        Assert.True(loading.FireButton.activeSelf);
        Assert.Equal(0, loading.bullet_count);
        AssertNoErrors();
    }

    // A new player starts the game, plays the tutorial level step by step and reaches the menu's reward.
    [Fact]
    public void ANewPlayerPlaysTheTutorialLevelAndGetsTheFirstVisitReward()
    {
        Engine.LoadScene(0);
        // Scene 0 leads to the tutorial level, scene 3, within 10 s, and the briefing panel is
        // closed by hand 2.5 s after that.
        RunUntil(() => Application.loadedLevel == 3, 10f);
        Engine.Run(2.5f);
        mission_briefing_script.instance.briefing_panel_off();
        var tutorial = Object.FindObjectOfType<TutorialLevel>();
        RunUntil(() => tutorial.Slider.activeSelf, 5f);
        Assert.True(tutorial.Hand.activeSelf);
        RunUntil(() => tutorial.text_to_animate.text.StartsWith("Zoom in"), 2f);
        Assert.Contains(Analytics.Events, e => e.name == "Level_1_zoom_v28");
        var slider = tutorial.Slider.GetComponent<Slider>();
        // Moving the slider to its maximum completes the zoom step and brings up the rotation
        // control.
        slider.value = slider.maxValue;
        RunUntil(() => tutorial.RotationObject.activeSelf, 2f);
        Assert.Contains(Analytics.Events, e => e.name == "Level_1_aim_v28");

        var rig = mission_briefing_script.instance.player.transform;
        // Turning the player rig toward (0, -1, 20) completes the aim step and shows the fire
        // button.
        rig.LookAt(new Vector3(0, -1, 20));
        RunUntil(() => tutorial.FireButton.activeSelf, 2f);
        var criminal = GameObject.FindGameObjectWithTag("Criminal");
        AimAndFire(criminal.transform.position + Vector3.up);
        RunUntil(() => GameStat.instance.CompletePanel.activeSelf, 10f);
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial_lvl1"));

        // NextButton leads to the menu, scene 2, where a first visit shows the reward panel.
        GameStat.instance.NextButton();
        RunUntil(() => Application.loadedLevel == 2, 5f);
        Engine.Run(0.5f);
        Assert.True(MainMenu.instance.RewardPanel.activeSelf);
        AssertNoErrors();
    }
}
