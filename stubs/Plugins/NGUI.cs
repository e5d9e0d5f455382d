// Stand-in for the NGUI tweens: enabling a tween plays it forward, PlayReverse plays it back.
// The motion is only drawn, so the direction is all a tween keeps.
using UnityEngine;

public class UITweener : MonoBehaviour
{
    public bool playingForward = true;
    public void PlayReverse()
    {
        playingForward = false;
        enabled = true;
    }
}

public class TweenPosition : UITweener { }
public class TweenRotation : UITweener { }
public class TweenScale : UITweener { }
