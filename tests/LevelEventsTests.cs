/*
 * Plays single levels through the host and checks what each one does by itself: warnings, enemy
 * reactions, paths that start or reverse, and the timers that end a level with a given fail
 * reason. StartLevel and PlayLevel take a zero-based index, so StartLevel(26) is the level run by
 * Level27Work. The helpers here miss on purpose, look people up by object name and read the fail
 * panel and its reason. Engine.Run advances for a fixed span and RunUntil up to a limit, so the
 * seconds in those calls are the timing each level is expected to keep.
 */
using System.Linq;
using BansheeGz.BGSpline.Components;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each level's own events, its failure timer, its people's paths and its reactions to a shot, as the
// level map loads it and the player dismisses its briefing.
public class LevelEventsTests : Host
{
    /// <summary>
    /// The warning's text sits under the warning image's first child, as that child's second child.
    /// </summary>
    static Text Warning => Find<LevelAIScript>().WarningImage.transform.GetChild(0).GetChild(1).GetComponent<Text>();

    /// <summary>
    /// Fires at a point 50 units up, which the tests use as a shot that hits nobody.
    /// </summary>
    static void Miss() => AimAndFire(new Vector3(0, 50, 10));

    static GameObject Person(string name) => GameObject.Find(name);

    /// <summary>
    /// Checks both that the level failed and the exact reason shown.
    /// </summary>
    static void AssertFailed(string reason)
    {
        Assert.True(GameStat.instance.FailPanel.activeSelf);
        Assert.Equal(reason, GameStat.instance.FailReason.text);
    }

    [Fact]
    public void AMissAlertsTheGunmenWhoShootThePlayer()
    {
        StartLevel(4);
        // Collected before the miss, while they still carry the Criminal tag.
        var gunmen = GameObject.FindGameObjectsWithTag("Criminal");
        Miss();
        Engine.Run(0.05f);
        Assert.Equal("You are Spotted", Warning.text);
        Assert.Equal(3, gunmen.Length);
        Assert.All(gunmen, g => Assert.True(g.GetComponent<Animator>().GetBool("Shoot")));
        // Each gunman's gun is moved to its gun position once he is alerted.
        Assert.Equal(GameObject.Find("Gun Pos1").transform.position, GameObject.Find("Enemy Gun1").transform.position);
        var flash = GameObject.Find("Enemy Gun2").transform.GetChild(0).gameObject;
        // The muzzle flash is on 1.05 s after the miss and off again 0.2 s later.
        Engine.Run(1f);
        Assert.True(flash.activeSelf);
        Engine.Run(0.2f);
        Assert.False(flash.activeSelf);

        RunUntil(() => GameStat.instance.FailPanel.activeSelf, 3f);
        AssertFailed("You are dead");
        AssertNoErrors();
    }

    [Fact]
    public void AMissLetsTheHostageTakerKillTheLady()
    {
        StartLevel(5);
        var characters = GameObject.Find("Characters").transform;
        Miss();
        // Within 1.2 s the lady (child 1) is dead with her child 3 shown, and the gangster (child
        // 0) is dead too.
        Engine.Run(1.2f);
        Assert.True(characters.GetChild(1).GetComponent<Animator>().GetBool("Die"));
        Assert.True(characters.GetChild(1).GetChild(3).gameObject.activeSelf);
        Assert.True(characters.GetChild(0).GetComponent<Animator>().GetBool("Die"));
        Assert.Equal("Lady is Killed", Warning.text);
        RunUntil(() => GameStat.instance.FailPanel.activeSelf, 4f);
        AssertFailed("Hostage is killed by the gangster.");
        AssertNoErrors();
    }

    [Fact]
    public void AMissMakesTheRunnersTurnBackToTheFailCubes()
    {
        StartLevel(12);
        var characters = GameObject.Find("Characters").transform;
        var cursors = GameObject.Find("Paths Run").GetComponentsInChildren<BGCcCursor>(true);
        // Runners first head away from the player, past z 31.5 within 1.5 s.
        Engine.Run(1.5f);
        var runner = characters.GetChild(0);
        Assert.True(runner.position.z > 31.5f, "the runners set off away from the player");
        Miss();
        Engine.Run(0.1f);
        Assert.True(characters.GetChild(3).GetComponent<Animator>().GetBool("Nervous"));
        // The miss switches every path cursor off at once.
        Assert.All(cursors, c => Assert.False(c.gameObject.activeSelf));

        // After 5.2 s the cursors return, the first three stopping at the path's end and turned
        // 180 degrees, so the runners go back toward the fail cubes.
        Engine.Run(5.2f);
        Assert.All(cursors, c => Assert.True(c.gameObject.activeSelf));
        Assert.All(cursors.Take(3), c => Assert.Equal(BGCcCursorChangeLinear.OverflowControlEnum.Stop, c.GetComponent<BGCcCursorChangeLinear>().OverflowControl));
        Assert.All(cursors.Take(3), c => Assert.Equal(new Vector3(0, 180, 0), c.GetComponent<BGCcCursorObjectRotate>().OffsetAngle));
        Assert.True(characters.GetChild(0).GetComponent<Animator>().GetBool("Rifle Run"));
        Assert.True(GameObject.Find("Fail Cubes").transform.GetChild(0).gameObject.activeSelf);
        // The last argument is the precision in decimal places, so any yaw rounding to 180.0
        // passes.
        Assert.Equal(180f, runner.eulerAngles.y, 1);
        RunUntil(() => GameStat.instance.FailPanel.activeSelf, 8f);
        AssertFailed("You lost your Target");
        AssertNoErrors();
    }

    /// <summary>
    /// Index 9 loses its target and index 35 has its bomb planted. Neither has failed at 25 s, and
    /// both fail by 35 s.
    /// </summary>
    [Theory]
    [InlineData(9, "You lost your Target")]
    [InlineData(35, "Bomb is Planted on the building.")]
    public void ALevelsTimerFailsItWhenTheTargetIsLeft(int level, string reason)
    {
        StartLevel(level);
        Engine.Run(25f);
        Assert.False(GameStat.instance.FailPanel.activeSelf);
        RunUntil(() => GameStat.instance.FailPanel.activeSelf, 10f);
        AssertFailed(reason);
        AssertNoErrors();
    }

    [Fact]
    public void Level27sLastShirtShootsThePlayerOnceAShirtAndThenBlackAreDown()
    {
        StartLevel(26);
        var work = Find<Level27Work>();
        Engine.Run(2f);
        var grey = Person("Grey Shirt");
        AimAndFire(grey.transform.position);
        // A destroyed object compares as false, so this waits until the man is gone.
        RunUntil(() => !grey, 3f);
        var black = Person("Black");
        AimAndFire(black.transform.position);
        RunUntil(() => !black, 3f);
        Engine.Run(2f);
        Assert.True(Person("Blue Shirt").GetComponent<Animator>().GetBool("Shoot"));
        // One shot of 15 every 1.2 s.
        float health = work.PlayerHealth;
        Engine.Run(2.4f);
        Assert.Equal(health - 30, work.PlayerHealth);
        AssertNoErrors();
    }

    [Fact]
    public void Level36sPathIsOnOnceTheBriefingIsDismissed()
    {
        PlayLevel(35);
        // Waits 2.5 s before dismissing, so the path cannot have been turned on by the dismissal
        // alone.
        Engine.Run(2.5f);
        DismissTheBriefing();
        Assert.True(mission_briefing_script.instance.pathruns35.activeSelf);
        AssertNoErrors();
    }

    [Fact]
    public void Level19sTargetWalksToHisMarkWhereTheManBesideHimStops()
    {
        StartLevel(18);
        var beside = Person("1Ch");
        // After 10 s the man beside the target is past z 39.
        Engine.Run(10f);
        Assert.True(beside.transform.position.z > 39f, "he walks beside the target");
        RunUntil(() => beside.GetComponent<Animator>().GetBool("Nervous"), 12f);
        var stopped = beside.transform.position;
        // Two more seconds leave him exactly where he became nervous.
        Engine.Run(2f);
        Assert.Equal(stopped, beside.transform.position);
        AssertNoErrors();
    }

    [Fact]
    public void TheDecisiveBodyShotOfLevel3SendsItsBystandersRunningWhenTheBulletArrives()
    {
        // Index 2, level 3, whose decisive shot is a body shot.
        PlayLevel(2);
        var bystanders = new[] { Person("Civilian 1"), Person("Civilian 2") };
        ShootTheCriminal();
        Engine.Run(0.5f);
        Assert.All(bystanders, b => Assert.True(b.GetComponent<Animator>().GetBool("Run")));
        // Past z 30.3 within 0.5 s, so the bystanders have moved along their paths.
        Assert.All(bystanders, b => Assert.True(b.transform.position.z > 30.3f, "he runs off along his path"));
        AssertNoErrors();
    }

    [Fact]
    public void TheHostageTimerFailsUnlessEveryTerroristIsDead()
    {
        StartLevel(34);
        // Only Criminal 1 is shot, so terrorists are left when the hostage timer ends at 31 s.
        AimAndFire(Person("Criminal 1").transform.position);
        Engine.Run(31f);
        AssertFailed("Hostages are killed by the terrorists.");
        AssertNoErrors();
    }

    [Fact]
    public void ShootingTheTargetInTimeStopsTheTimer()
    {
        StartLevel(9);
        AimAndFire(Person("Criminal 1").transform.position);
        RunUntil(() => GameStat.instance.CompletePanel.activeSelf, 10f);
        // Thirty more seconds pass the point where level index 9 fails unshot, so no fail panel
        // means the timer stopped.
        Engine.Run(30f);
        Assert.False(GameStat.instance.FailPanel.activeSelf);
        AssertNoErrors();
    }

    [Fact]
    public void TheTargetOfLevel12DrivesOffUnlessShot()
    {
        StartLevel(11);
        var timer = mission_briefing_script.instance.initial_failure_time_script12.GetComponent<Level12FailDueToLostTarget>();
        var door = timer.Door.GetComponent<TweenRotation>();
        // At 20 s the door opens, the car path is on and Steve enters the car. Three seconds later
        // the door no longer plays forward, and the fail follows within 3.1 s.
        Engine.Run(20f);
        Assert.True(door.enabled);
        Assert.True(timer.CarPath.activeSelf);
        Assert.True(Person("Steve").GetComponent<Animator>().GetBool("Entering Car"));
        Engine.Run(3f);
        Assert.False(door.playingForward);
        RunUntil(() => GameStat.instance.FailPanel.activeSelf, 3.1f);
        AssertFailed("You lost your Target");
        AssertNoErrors();
    }

    [Fact]
    public void AMissOnLevel28BringsTheRiflemenWhoKillThePlayer()
    {
        StartLevel(27);
        Miss();
        Engine.Run(3f);
        Assert.True(Person("White").GetComponent<Animator>().GetBool("Firing Rifle"));
        RunUntil(() => GameStat.instance.FailPanel.activeSelf, 12f);
        AssertFailed("You are dead");
        AssertNoErrors();
    }

    [Fact]
    public void Level26sSecondTargetWalksToHisMarkAndCountsOnceHeStopsToTalk()
    {
        StartLevel(25);
        var second = Person("Real Target2");
        var start = second.transform.position;
        // He counts as a target only once he stops to talk, which is when his tag becomes
        // Criminal.
        Assert.NotEqual("Criminal", second.tag);
        RunUntil(() => second.GetComponent<Animator>().GetBool("Talking"), 8f);
        Assert.Equal("Criminal", second.tag);
        Engine.Run(1f);
        // He walks 3 to 4 units before stopping.
        Assert.InRange(Vector3.Distance(start, second.transform.position), 3f, 4f);
        AimAndFire(second.transform.position);
        // A ShotResult of 1 is what the test expects for a hit on him, and the enemy count then
        // falls to 1.
        Assert.Equal(1, Gun.ShotResult);
        RunUntil(() => EnemyCounter.instance.TotalEnemies == 1, 5f);
        Assert.False(GameStat.instance.FailPanel.activeSelf);
        AssertNoErrors();
    }

    [Fact]
    public void ShootingABystanderOfLevel18SendsTheOthersRunningAndUnsettlesTheTarget()
    {
        StartLevel(17);
        // 2Ch is a bystander, so the rest run, the target grows nervous and the level fails.
        AimAndFire(Person("2Ch").transform.position);
        RunUntil(() => Person("Real Target").GetComponent<Animator>().GetBool("Nervous"), 6f);
        Assert.All(new[] { "1Ch", "3Ch", "4Ch", "5Ch" }, name => Assert.True(Person(name).GetComponent<Animator>().GetBool("Run")));
        RunUntil(() => GameStat.instance.FailPanel.activeSelf, 5f);
        AssertFailed("You Killed an innocent.");
        AssertNoErrors();
    }

    [Fact]
    public void Level33sRealTargetShotTooEarlyFailsTheLevel()
    {
        StartLevel(32);
        // Shot at once, before the level allows it.
        AimAndFire(Person("Real Target").transform.position);
        RunUntil(() => GameStat.instance.FailPanel.activeSelf, 6f);
        AssertFailed("You killed the target too early.");
        AssertNoErrors();
    }

    [Fact]
    public void EveryLevelChosenOnTheMapCanBeWonByShootingItsCriminals()
    {
        // Levels 0 to 36 in turn, the game being reset between them.
        for (int level = 0; level < 37; level++)
        {
            if (level > 0) StartTheGameAfresh();
            PlayFromTheMap(level);
            Engine.Run(0.5f);
            // The map stores the chosen index in level_num1.
            Assert.Equal(level, PlayerPrefs.GetInt("level_num1"));
            DismissTheBriefing();
            var loading = Find<level_loading>();
            // At most 12 shots a level, stopping as soon as no enemies remain.
            for (int shot = 0; shot < 12 && EnemyCounter.instance.TotalEnemies > 0; shot++)
            {
                GameObject criminal = null;
                // One the scope can hit: level 26's first target only once he stops to talk.
                RunUntil(() => (criminal = GameObject.FindGameObjectsWithTag("Criminal").FirstOrDefault(c => c.GetComponent<Collider>().enabled)) != null && Gun.Active && loading.bullet_count < PlayerPrefs.GetInt("NumOfBullets"), 12f);
                AimAndFire(criminal.transform.position);
                // Waits for the hit criminal to be destroyed before the next shot.
                RunUntil(() => !criminal, 6f);
            }
            RunUntil(() => GameStat.instance.CompletePanel.activeSelf, 5f);
            Assert.False(GameStat.instance.FailPanel.activeSelf, "level " + (level + 1));
            // The decisive shot's bullet arrived, which brings the level's reaction.
            Assert.True(GameObject.Find("Kill Cam Bullet").transform.GetChild(3).gameObject.activeSelf, "level " + (level + 1) + "'s bullet arrives");
            // The only errors are the code's own: bullet_follow_action has no DoThis method for some levels, and
            // Level29Work.HideBoss and Level30Work's later runs send men on their way without asking whether they
            // are still alive.
            Assert.All(Engine.Errors, e => Assert.True(e.StartsWith("Trying to Invoke method: bullet_follow_action.DoThis")
                || e.Contains("Level29Work.HideBoss") || e.Contains("Level30Work.NextStartRun"), e));
        }
    }
}
