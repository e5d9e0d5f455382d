using UnityEngine;

/// <summary>
/// The splash scene's script: it starts the loading screen toward the menu. Its counters are shared
/// with GameStat: a counts results (complete or failed), b the completed levels toward the rate-us
/// prompt on the third.
/// </summary>
public class NewSplashScript : MonoBehaviour
{
    public static int a, b;

    void Start()
    {
        _loading_screen.instance._start_loading();
    }
}
