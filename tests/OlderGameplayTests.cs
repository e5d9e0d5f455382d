/*
 * Loads the older timed gameplay through Level and checks how its soldiers, civilian and turret
 * behave and how the level ends. Level clears the static BulletScript.kill, writes Level and
 * MissionCheck into PlayerPrefs, loads scene 4 and steps two frames before it looks up GamePlay,
 * so every test starts from a freshly loaded scene. The tests then call the characters' public
 * methods or let time run, and read positions, NavMeshAgent destinations, Animator flags, counter
 * text and PlayerPrefs.
 */
using System.Linq;
using ParagonAI;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

// The older timed gameplay, whose enemy soldiers patrol, chase and fire back.
public class OlderGameplayTests : Host
{
    /// <summary>
    /// MissionCheck is always written, so a test that passes no value gets 0 rather than progress
    /// left in PlayerPrefs by an earlier test.
    /// </summary>
    static GamePlay Level(int level, int missionCheck = 0)
    {
        // BulletScript.kill is static and outlives the scene load, so it is cleared before the
        // load.
        BulletScript.kill = false;
        PlayerPrefs.SetInt("Level", level);
        PlayerPrefs.SetInt("MissionCheck", missionCheck);
        Engine.LoadScene(4);
        Engine.Step();
        Engine.Step();
        return Object.FindObjectOfType<GamePlay>();
    }

    /// <summary>
    /// A property, so the scene is searched again on each use and the result follows the scene as
    /// it is at that moment.
    /// </summary>
    static Enemy[] Soldiers => Object.FindObjectsOfType<Enemy>();

    [Fact]
    public void AnAlertedSoldierShootsThePlayerDeadAndTheLevelFails()
    {
        var game = Level(2);
        var player = GameObject.FindGameObjectWithTag("Player");
        Assert.Equal(new Vector3(0, 0, -2), player.transform.position);
        Assert.Equal(2, Soldiers.Length);
        Assert.Equal("2 / 2", game.EnemySoldiersLeftText.text);

        // Alerting one soldier makes him fire at once: a single bullet exists before any frame has
        // run.
        Soldiers[0].AlertEnemy();
        Assert.Single(Object.FindObjectsOfType<BulletScript>());
        var hit = player.GetComponent<player_hit>();
        RunUntil(() => hit.deadview.activeSelf, 5f);
        Assert.False(hit.gunview.activeSelf);
        Assert.True(hit.deadview.activeSelf);
        Assert.NotNull(GameObject.Find("dead body(Clone)"));
        Assert.Equal(0, BulletScript.count);
        // The dead view stays up for less than 3.1 s, and by then the level has been stored as
        // failed.
        Engine.Run(3.1f);
        Assert.False(hit.deadview.activeSelf);
        Assert.Equal("failed", PlayerPrefs.GetString("level_failed_complete"));
        AssertNoErrors();
    }

    [Fact]
    public void ASoldierPatrolsItsPointsPausesAtEachAndWrapsToTheFirst()
    {
        Level(1);
        var soldier = Soldiers.Single();
        var points = soldier.WalkingPoint;
        // Worked timing: by 4 s he stands within 1 unit of the first mark, he is still there at 5
        // s, he reaches the second mark by 11.5 s, and by 14.6 s the agent is sent back to
        // points[0].
        Engine.Run(4f);
        var stop = soldier.transform.position;
        Assert.True(Vector3.Distance(points[0].position, stop) <= 1f, "stops on reaching the first mark");
        Assert.True(soldier.GetComponent<Animator>().GetBool("Idle"));
        Engine.Run(1f);
        Assert.Equal(stop, soldier.transform.position);
        Engine.Run(6.5f);
        Assert.True(Vector3.Distance(points[1].position, soldier.transform.position) <= 1f, "stops on reaching the second mark");
        Engine.Run(3.1f);
        Assert.Equal(points[0].position, soldier.GetComponent<NavMeshAgent>().destination);
        AssertNoErrors();
    }

    [Fact]
    public void TheCivilianRestsAtEachMarkAndWalksOnToTheNext()
    {
        Level(1);
        var civilian = Object.FindObjectOfType<Civilian>();
        // By 3.5 s the civilian rests at his first mark with the agent off, and by 6.5 s he is
        // walking to WalkingPoint[1].
        Engine.Run(3.5f);
        Assert.True(civilian.GetComponent<Animator>().GetBool("Idle"));
        Assert.False(civilian.GetComponent<NavMeshAgent>().enabled);
        Engine.Run(3f);
        Assert.False(civilian.GetComponent<Animator>().GetBool("Idle"));
        Assert.Equal(civilian.WalkingPoint[1].position, civilian.GetComponent<NavMeshAgent>().destination);
        AssertNoErrors();
    }

    [Fact]
    public void ACivilianShotAsHeIsAlertedOrBeforeStaysWhereHeFell()
    {
        // Both orders are tried, with the level reloaded on each pass; in both, an AlertEnemy that
        // comes after EnemyHit must neither restart the agent nor move him.
        foreach (bool alertedFirst in new[] { true, false })
        {
            Level(1);
            var civilian = Object.FindObjectOfType<Civilian>();
            if (alertedFirst) civilian.AlertEnemy();
            Engine.Run(0.5f);
            civilian.EnemyHit();
            var fell = civilian.transform.position;
            civilian.AlertEnemy();
            Engine.Run(2f);
            Assert.False(civilian.GetComponent<NavMeshAgent>().enabled);
            Assert.Equal(fell, civilian.transform.position);
        }
        AssertNoErrors();
    }

    [Fact]
    public void AnAlertedSoldierChasesFromAfarAndStandsToFireWhenClose()
    {
        Level(1);
        var soldier = Soldiers.Single();
        var agent = soldier.GetComponent<NavMeshAgent>();
        soldier.AlertEnemy();
        Engine.Step();
        Assert.Equal(4f, agent.speed);
        Assert.Equal(GameObject.FindGameObjectWithTag("Player").transform.position, agent.destination);
        // Placing him at (0, 0, 50), which this test treats as close to the player, makes him stop
        // on the next frame and set Fire.
        soldier.transform.position = new Vector3(0, 0, 50);
        Engine.Step();
        Assert.Equal(0f, agent.speed);
        Assert.True(soldier.GetComponent<Animator>().GetBool("Fire"));
        AssertNoErrors();
    }

    [Fact]
    public void TheSecondKindOfSoldierChasesTheTerrorist()
    {
        Level(1);
        var terrorist = GameObject.FindGameObjectWithTag("Terrorist");
        var second = Object.FindObjectOfType<Enemy_2>();
        // This kind of soldier takes the Terrorist-tagged object, not the player, as his
        // destination.
        second.AlertEnemy();
        Engine.Step();
        Assert.Equal(terrorist.transform.position, second.GetComponent<NavMeshAgent>().destination);
        // His fire animation fires a bullet from his rifle.
        second.FireBullet();
        Assert.Single(Object.FindObjectsOfType<BulletScript>());
        second.EnemyHit();
        // The level 1 counter totals one, so this single hit brings it to zero.
        Assert.Equal("0 / 1", Object.FindObjectOfType<GamePlay>().EnemySoldiersLeftText.text);
        AssertNoErrors();
    }

    [Fact]
    public void KillingTheLastSoldierOfTheNewestMissionCompletesItAndUnlocksTheNext()
    {
        // MissionCheck equal to the level marks it as the newest mission, so winning raises
        // MissionCheck by one, from 3 to 4, and leaves timeScale at 0.
        var game = Level(3, missionCheck: 3);
        foreach (var soldier in Soldiers) soldier.EnemyHit();
        Assert.Equal("0 / 3", game.EnemySoldiersLeftText.text);
        Engine.Run(1.1f);
        Assert.True(game.LevelCompletePanel.activeSelf);
        Assert.True(game.NextBtn.activeInHierarchy);
        Assert.Equal(4, PlayerPrefs.GetInt("MissionCheck"));
        Assert.Equal(0f, Time.timeScale);
        AssertNoErrors();
    }

    [Fact]
    public void AnOlderMissionLeavesProgressAndTheClockEndsTheGame()
    {
        // With MissionCheck 20 above level 13, winning leaves MissionCheck unchanged; this level
        // shows Mission[1] and has three soldiers.
        var game = Level(13, missionCheck: 20);
        Assert.True(game.Mission[1].activeSelf);
        Assert.Equal(3, Soldiers.Length);
        foreach (var soldier in Soldiers) soldier.EnemyHit();
        Engine.Run(1.1f);
        Assert.Equal(20, PlayerPrefs.GetInt("MissionCheck"));

        // Level 1 is loaded again with MissionCheck reset to 0 and left alone for 21 s, after
        // which the clock has run out and the game-over panel is open.
        var timed = Level(1);
        Engine.Run(21f);
        Assert.True(timed.GameOverPanel.activeSelf);
        Assert.Equal("1", timed.TimerText.text);
        AssertNoErrors();
    }

    [Fact]
    public void ThePlayersDeathStandsTheSoldiersDown()
    {
        var game = Level(2);
        var soldier = Soldiers[0];
        // The soldier is forced into his Fire state first, so the checks show Handledamege(0)
        // switching him back to Idle.
        soldier.GetComponent<Animator>().Play("Fire");
        game.Handledamege(0);
        Assert.True(game.GameOverPanel.activeSelf);
        Assert.True(soldier.GetComponent<Animator>().GetBool("Idle"));
        Assert.False(soldier.GetComponent<Animator>().GetBool("Fire"));
        AssertNoErrors();
    }

    [Fact]
    public void TheTurretFiresOneBulletACycleAlongItsAim()
    {
        Level(1);
        var gun = Object.FindObjectOfType<gunNewBehaviourScript>();
        Engine.Run(0.5f);
        Assert.True(gun.anim.GetBool("Fire"));
        // By 2.1 s two shells exist, both moving faster than 19 along +x with almost no z speed.
        Engine.Run(1.6f);
        var shells = Object.FindObjectsOfType<Rigidbody>().Where(r => r.name == "shell(Clone)").ToArray();
        Assert.Equal(2, shells.Length);
        Assert.All(shells, s => Assert.True(s.velocity.x > 19f && System.Math.Abs(s.velocity.z) < 0.01f));

        // Switched off while it waits to fire, it fires again once it is back.
        Engine.Run(0.5f);
        // Switching the turret off and on in the middle of its wait must not stop the cycle: more
        // than two shells exist 1.6 s later.
        gun.gameObject.SetActive(false);
        gun.gameObject.SetActive(true);
        Engine.Run(1.6f);
        Assert.True(Object.FindObjectsOfType<Rigidbody>().Count(r => r.name == "shell(Clone)") > 2);
        AssertNoErrors();
    }
}
