/// <summary>Mission 35's timer: unless every criminal is dead in time, the informers are killed.</summary>
public class Level35Work : Level2FailDueToLostTarget
{
    protected override bool Failed()
    {
        return Gun.ShotResult != 4;
    }

    protected override void Fail(GameStat stat)
    {
        stat.FailFun4();
    }
}
