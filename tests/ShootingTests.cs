using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// J8, J9: aim, zoom and fire through Gun; the hit classes, DamageManager and the kill-cam bullet.
public class ShootingTests : Host
{
    static Gun Level(int level)
    {
        PlayLevel(level);
        return Object.FindObjectOfType<Gun>();
    }

    static void AimAndFire(Gun gun, Vector3 at)
    {
        gun.transform.LookAt(at);
        Input.PressButton("Fire1");
        Engine.Step();
        Input.ReleaseButton("Fire1");
    }

    [Fact]
    public void ZoomingWithTheSliderMovesTheViewToTheScope()
    {
        var gun = Level(1);
        var view = GameObject.Find("GunView").transform;
        var slider = gun.ZoomSlider;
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
    public void AHeadShotOnTheLastCriminalCompletesTheLevelThroughTheBulletCamera()
    {
        var gun = Level(1);
        PlayerPrefs.SetInt("coins", 0);
        var criminal = Scenes.Character("Criminal", "Criminal", new Vector3(0, 0, 12));
        Scenes.Character("Old man", "Untagged", new Vector3(3, 0, 12));
        Engine.Step();

        AimAndFire(gun, criminal.transform.position + Vector3.up);
        Assert.Equal(1, Gun.Var1);
        Assert.False(Gun.Active);
        var bullet = GameObject.FindGameObjectWithTag("Bullet");
        Assert.NotNull(bullet);
        Engine.Step();
        Assert.False(GameObject.Find("GunView").GetComponent<Camera>().enabled);

        RunUntil(() => !criminal, 5f);
        Assert.Equal(4, Gun.Var1);
        Assert.Equal(1, Gun.HeadshotCounter);
        Assert.Equal(0, EnemyCounter.instance.TotalEnemies);

        RunUntil(() => GameStat.instance.CompletePanel.activeSelf, 4f);
        Engine.Step();
        Assert.Equal(2, PlayerPrefs.GetInt("level_complete"));
        Assert.Equal(200 + 100 + 200, PlayerPrefs.GetInt("coins"));
        AssertNoErrors();
    }

    [Fact]
    public void ABodyShotKillsWithoutCountingAHeadshot()
    {
        var gun = Level(1);
        var criminal = Scenes.Character("Criminal", "Criminal", new Vector3(0, 0, 12));
        Engine.Step();
        AimAndFire(gun, criminal.transform.position);
        RunUntil(() => !criminal, 5f);
        Assert.Equal(4, Gun.Var1);
        Assert.Equal(0, Gun.HeadshotCounter);
        RunUntil(() => GameStat.instance.CompletePanel.activeSelf, 4f);
        Engine.Step();
        Assert.Equal(200 + 100, CompleteMissionAnimatedScore.instance.TotalReward);
    }

    [Fact]
    public void ShootingABystanderFailsTheLevelWithItsName()
    {
        var gun = Level(1);
        Scenes.Character("Criminal", "Criminal", new Vector3(0, 0, 12));
        var bystander = Scenes.Character("Old man", "Untagged", new Vector3(3, 0, 12));
        Engine.Step();
        AimAndFire(gun, bystander.transform.position);
        Assert.Equal(2, Gun.Var1);
        Assert.Equal(1, Gun.dummyVar);
        Assert.Equal("Old man", Gun.InnocentName);
        Assert.False(Gun.Active);

        RunUntil(() => GameStat.instance.FailPanel.activeSelf, 5f);
        Assert.Equal("You Killed an innocent.", GameStat.instance.FailReason.text);
        Assert.False(bystander);
        Assert.Equal(1, EnemyCounter.instance.TotalEnemies);
        Assert.False(GameStat.instance.CompletePanel.activeSelf);
    }

    [Fact]
    public void AMissLeavesVar1AndAlertsTheLevel()
    {
        var gun = Level(1);
        Scenes.Character("Criminal", "Criminal", new Vector3(0, 0, 12));
        Engine.Step();
        AimAndFire(gun, new Vector3(-5, 0, 12));
        Assert.Equal(0, Gun.Var1);
        Assert.True(Gun.Active);
        Assert.True(GameObject.Find("Levels").GetComponent<LevelAIScript>().enabled);
        Assert.False(GameObject.FindGameObjectWithTag("Bullet"));
    }

    [Fact]
    public void AnEarlierCriminalIsCountedWithoutTheBulletCamera()
    {
        var gun = Level(8);
        var first = Scenes.Character("Criminal 1", "Criminal", new Vector3(0, 0, 12));
        var second = Scenes.Character("Criminal 2", "Criminal", new Vector3(3, 0, 12));
        Engine.Step();
        Assert.Equal(2, EnemyCounter.instance.TotalEnemies);
        AimAndFire(gun, first.transform.position + Vector3.up);
        Engine.Run(0.2f);
        Assert.False(first);
        Assert.Equal(1, Gun.Var1);
        Assert.True(Gun.Active);
        Assert.Equal(1, EnemyCounter.instance.TotalEnemies);
        Assert.Equal(1, Gun.HeadshotCounter);
        Assert.False(GameObject.FindGameObjectWithTag("Bullet"));

        AimAndFire(gun, second.transform.position);
        Assert.False(Gun.Active);
        RunUntil(() => Gun.Var1 == 4, 5f);
        Assert.Equal(1, Gun.HeadshotCounter);
    }

    [Fact]
    public void ACriminalDiesOnceHoweverManyPartsTheBulletTouches()
    {
        Level(8);
        var criminal = Scenes.Character("Criminal", "Criminal", new Vector3(0, 0, 12));
        Engine.Step();
        var bullet = new GameObject("Bullet") { tag = "Bullet" };
        bullet.AddComponent<BoxCollider>().size = new Vector3(1, 3, 1);
        bullet.transform.position = criminal.transform.position;
        Engine.Run(0.2f);
        Assert.False(criminal);
        Assert.Equal(1, EnemyCounter.instance.TotalEnemies);
    }

    [Fact]
    public void TheMagazineEmptiesReloadsAndRefills()
    {
        PlayerPrefs.SetInt("GunMagazine1", 1);
        var gun = Level(8);
        Scenes.Character("Criminal", "Criminal", new Vector3(0, 0, 12));
        var loading = Object.FindObjectOfType<level_loading>();
        Engine.Step();
        Assert.Equal(3, PlayerPrefs.GetInt("NumOfBullets"));
        for (int shot = 0; shot < 3; shot++) AimAndFire(gun, new Vector3(-5, 0, 12));
        Assert.All(loading.ammo_white.Take(3), icon => Assert.False(icon.activeSelf));
        Assert.False(loading.FireButton.activeSelf);
        Assert.False(loading.ZoomSlider.interactable);

        Engine.Run(3.6f);
        Assert.All(loading.ammo_white.Take(3), icon => Assert.True(icon.activeSelf));
        Assert.True(loading.FireButton.activeSelf);
        Assert.Equal(0, loading.bullet_count);
    }
}
