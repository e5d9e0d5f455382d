using System.Linq;
using BansheeGz.BGSpline.Components;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

// J10: the scripted level events of LevelAIScript, the failure timers and the bullet triggers.
public class LevelEventsTests : Host
{
    static Gun Level(int level)
    {
        PlayLevel(level);
        return Object.FindObjectOfType<Gun>();
    }

    // These levels' own people and paths are made here in place of the builder's plain ones.
    static GameObject Own(string name)
    {
        GameObject.Find(name).SetActive(false);
        return new GameObject(name);
    }

    static Text Warning => mission_briefing_script.FindObjectOfType<LevelAIScript>().WarningImage.transform.GetChild(0).GetChild(1).GetComponent<Text>();

    static void Miss(Gun gun)
    {
        gun.transform.LookAt(new Vector3(0, 50, 10));
        Input.PressButton("Fire1");
        Engine.Step();
    }

    // The gunmen of levels 5 and 9: criminals with an "Enemy Gun" and its "Gun Pos" each.
    static GameObject[] Gunmen(int count)
    {
        return Enumerable.Range(1, count).Select(i =>
        {
            var man = Scenes.Character("Gunman " + i, "Criminal", new Vector3(i * 2, 0, 15));
            var gun = new GameObject("Enemy Gun" + i);
            Scenes.Blank("muzzle flash").transform.SetParent(gun.transform);
            new GameObject("Gun Pos" + i).transform.position = man.transform.position + Vector3.up;
            return man;
        }).ToArray();
    }

    [Fact]
    public void AMissAlertsTheGunmenWhoShootThePlayer()
    {
        var gun = Level(4);
        var gunmen = Gunmen(3);
        Miss(gun);
        Engine.Run(0.05f);
        Assert.Equal("You are Spotted", Warning.text);
        Assert.All(gunmen, g => Assert.True(g.GetComponent<Animator>().GetBool("Shoot")));
        Assert.Equal(gunmen[0].transform.position + Vector3.up, GameObject.Find("Enemy Gun1").transform.position);
        var flash = GameObject.Find("Enemy Gun2").transform.GetChild(0).gameObject;
        Engine.Run(1f);
        Assert.True(flash.activeSelf);
        Engine.Run(0.2f);
        Assert.False(flash.activeSelf);

        RunUntil(() => GameStat.instance.FailPanel.activeSelf, 3f);
        Assert.Equal("You are dead", GameStat.instance.FailReason.text);
        Assert.True(Object.FindObjectOfType<LevelAIScript>().WarningImage.activeSelf);
    }

    [Fact]
    public void NoGunmanShootsOnceTheLevelIsLost()
    {
        var gun = Level(4);
        var gunmen = Gunmen(1);
        Gun.dummyVar = 1;
        Miss(gun);
        Engine.Run(3.5f);
        Assert.False(gunmen[0].GetComponent<Animator>().GetBool("Shoot"));
        Assert.False(GameStat.instance.FailPanel.activeSelf);
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]
    public void TheHostageTakerKillsTheLadyUnlessShot(int var1, bool killed)
    {
        var gun = Level(5);
        var characters = Own("Characters");
        for (int i = 0; i < 2; i++)
        {
            var c = Scenes.Character(i == 0 ? "Gangster" : "Lady", "Untagged", new Vector3(i, 0, 20));
            c.transform.SetParent(characters.transform);
            for (int k = 0; k < 2; k++) Scenes.Blank("part").transform.SetParent(c.transform);
        }
        Gun.Var1 = var1;
        Object.FindObjectOfType<LevelAIScript>().enabled = true;
        Engine.Run(1.2f);
        Assert.Equal(killed, characters.transform.GetChild(1).GetComponent<Animator>().GetBool("Die"));
        Assert.True(characters.transform.GetChild(0).GetComponent<Animator>().GetBool("Die"));
        Engine.Run(3f);
        Assert.Equal(killed, GameStat.instance.FailPanel.activeSelf);
        if (killed) Assert.Equal("Hostage is killed by the gangster.", GameStat.instance.FailReason.text);
    }

    [Fact]
    public void TheRunnersTurnBackAlongTheirPathsAndStop()
    {
        var gun = Level(12);
        var paths = Own("Paths Run");
        var characters = Own("Characters");
        for (int i = 0; i < 4; i++) Scenes.Character("Runner " + i, "Criminal", new Vector3(i, 0, 20)).transform.SetParent(characters.transform);
        var cursors = Enumerable.Range(0, 3).Select(i =>
        {
            var path = new GameObject("path " + i);
            path.transform.SetParent(paths.transform);
            var cursor = path.AddComponent<BGCcCursor>();
            path.AddComponent<BGCcCursorChangeLinear>().Speed = 0.1f;
            path.AddComponent<BGCcCursorObjectRotate>();
            return cursor;
        }).ToArray();
        Engine.Run(2f);
        Miss(gun);
        Engine.Run(0.1f);
        Assert.All(cursors, c => Assert.False(c.gameObject.activeSelf));
        float reached = cursors[0].DistanceRatio;
        Assert.InRange(reached, 0.19f, 0.21f);
        Assert.True(characters.transform.GetChild(3).GetComponent<Animator>().GetBool("Nervous"));

        Engine.Run(5.2f);
        Assert.All(cursors, c => Assert.True(c.gameObject.activeSelf));
        Assert.All(cursors, c => Assert.Equal(BGCcCursorChangeLinear.OverflowControlEnum.Stop, c.GetComponent<BGCcCursorChangeLinear>().OverflowControl));
        Assert.All(cursors, c => Assert.Equal(new Vector3(0, 180, 0), c.GetComponent<BGCcCursorObjectRotate>().OffsetAngle));
        Assert.True(characters.transform.GetChild(0).GetComponent<Animator>().GetBool("Rifle Run"));
        Assert.All(cursors, c => Assert.True(c.GetComponent<BGCcCursorChangeLinear>().Speed < 0, "turned back at the end of the path"));
        Assert.True(cursors[0].DistanceRatio < reached, "running back from where they were");
        Engine.Run(3f);
        Assert.Equal(0f, cursors[0].DistanceRatio);
        Assert.Equal(0f, cursors[0].GetComponent<BGCcCursorChangeLinear>().Speed);
    }

    [Theory]
    [InlineData(9, 0, "You lost your Target")]
    [InlineData(32, 0, "You lost your Target")]
    [InlineData(35, 1, "Bomb is Planted on the building.")]
    [InlineData(34, 1, "Hostages are killed by the terrorists.")]
    public void TheFailureTimerFailsALevelWhoseTargetIsLeft(int level, int var1, string reason)
    {
        Level(level);
        var briefing = mission_briefing_script.instance;
        briefing.briefing_panel_off();
        Assert.True(Engine.Errors.Count == 0, string.Join("\n", Engine.Errors));
        var timer = Object.FindObjectsOfType<Level2FailDueToLostTarget>().Single(t => t.enabled);
        timer.FailTime = 0;
        Gun.Var1 = var1;
        Engine.Run(3.5f);
        Assert.True(GameStat.instance.FailPanel.activeSelf);
        Assert.Equal(reason, GameStat.instance.FailReason.text);
    }

    [Theory]
    [InlineData(9, 1)]
    [InlineData(35, 4)]
    public void TheFailureTimerSparesALevelWhoseTargetWasShot(int level, int var1)
    {
        Level(level);
        mission_briefing_script.instance.briefing_panel_off();
        Object.FindObjectsOfType<Level2FailDueToLostTarget>().Single(t => t.enabled).FailTime = 0;
        Gun.Var1 = var1;
        Engine.Run(3.5f);
        Assert.False(GameStat.instance.FailPanel.activeSelf);
    }

    [Fact]
    public void ABulletPassingSendsTheBystandersRunning()
    {
        Level(0);
        var exit = new GameObject("exit");
        exit.transform.position = new Vector3(0, 0, 40);
        var people = Enumerable.Range(0, 3).Select(i =>
        {
            var man = Scenes.Character("Bystander " + i, "Untagged", new Vector3(i, 0, 20));
            man.AddComponent<NavMeshAgent>();
            var ai = i < 2 ? man.AddComponent<EvacuationAI>() : man.AddComponent<EvacuationAI1>();
            ai.Destination = exit.transform;
            return man;
        }).ToArray();
        var trigger = new GameObject("Bullet Trigger").AddComponent<bullet_trigger>();
        trigger.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        trigger.anim1 = people[0].GetComponent<Animator>();
        trigger.anim2 = people[1].GetComponent<Animator>();
        trigger.anim3 = people[2].GetComponent<Animator>();
        trigger.jsScript1 = people[0].GetComponent<EvacuationAI>();
        trigger.jsScript2 = people[1].GetComponent<EvacuationAI>();
        trigger.jsScript3 = people[2].GetComponent<EvacuationAI1>();
        Engine.Run(0.5f);
        Assert.All(people, p => Assert.Equal(20f, p.transform.position.z));
        Assert.True(people[0].GetComponent<Animator>().GetBool("talk"));

        var bullet = new GameObject("bullet") { tag = "Bullet" };
        bullet.AddComponent<BoxCollider>();
        bullet.AddComponent<Rigidbody>();
        Engine.Run(0.5f);
        Assert.All(people, p => Assert.True(p.transform.position.z > 20.5f));
        Assert.True(people[2].GetComponent<Animator>().GetBool("turn_run_0"));

        people[1].GetComponent<EvacuationAI>().enabled = false;
        float stood = people[1].transform.position.z;
        Engine.Run(0.5f);
        Assert.Equal(stood, people[1].transform.position.z);
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(2, false)]
    public void ATargetReachingTheFailCubeGetsAway(int var1, bool fails)
    {
        Level(12);
        var target = Scenes.Character("Real Target", "Criminal", new Vector3(0, 0, 20)).AddComponent<LevelFailOnCubeTouch>();
        Gun.Var1 = var1;
        new GameObject("Fail Cube").AddComponent<BoxCollider>().transform.position = target.transform.position;
        Engine.Run(3.1f);
        Assert.Equal(fails, GameStat.instance.FailPanel.activeSelf);
    }

    [Fact]
    public void TheTargetOfLevel12DrivesOffUnlessShot()
    {
        Level(11);
        var briefing = mission_briefing_script.instance;
        var timer = briefing.initial_failure_time_script12.GetComponent<Level12FailDueToLostTarget>();
        var door = timer.Door.AddComponent<TweenRotation>();
        door.enabled = false;
        timer.Target = Scenes.Character("Steve", "Criminal", new Vector3(0, 0, 20));
        timer.Level12Time = 1;
        briefing.briefing_panel_off();
        Engine.Run(1.1f);
        Assert.True(door.enabled);
        Assert.True(timer.CarPath.activeSelf);
        Assert.True(timer.Target.GetComponent<Animator>().GetBool("Entering Car"));
        Engine.Run(3f);
        Assert.False(door.playingForward);
        RunUntil(() => GameStat.instance.FailPanel.activeSelf, 3.1f);
        Assert.Equal("You lost your Target", GameStat.instance.FailReason.text);
    }
}
