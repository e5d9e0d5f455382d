/// <summary>Mission 36's timer: unless every criminal is dead in time, the bomb is planted.</summary>
public class Level36Work : Level2FailDueToLostTarget
{
    protected override bool Failed()
    {
        return Gun.ShotResult != 4;
    }

    protected override void Fail(GameStat stat)
    {
        stat.FailFun5();
    }
}
