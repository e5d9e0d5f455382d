/// <summary>Mission 37's timer: unless every occupier is dead in time, they get away.</summary>
public class Level37Work : Level2FailDueToLostTarget
{
    protected override bool Failed()
    {
        return Gun.ShotResult != 4;
    }
}
