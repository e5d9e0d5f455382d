/// <summary>Mission 33's timer: the man who picks up the bag of explosives must be shot before he gets away.</summary>
public class Level3Work : Level2FailDueToLostTarget
{
}
