using UnityEngine;

/// <summary>
/// A level's failure timer, enabled when the briefing is dismissed: after FailTime seconds, if the
/// target is still there and Gun.ShotResult says it was not shot, the target gets away and the
/// level fails.
/// </summary>
public class Level2FailDueToLostTarget : MonoBehaviour
{
    public GameObject Target;
    public float FailTime;

    void Start()
    {
        Invoke("TimeUp", FailTime);
    }

    void TimeUp()
    {
        if (Failed()) Fail(GameObject.Find("Weltarex Script").GetComponent<GameStat>());
    }

    protected virtual bool Failed()
    {
        return Target && Gun.ShotResult == 0;
    }

    /// <summary>"You lost your Target".</summary>
    protected virtual void Fail(GameStat stat)
    {
        stat.FailFun2();
    }
}
