using UnityEngine;

/// <summary>
/// The splash scene's script: it starts the loading screen toward the menu. Its counters are shared
/// with GameStat: result_count counts results (complete or failed), win_count the completed
/// levels toward the rate-us prompt on the third.
/// </summary>
public class NewSplashScript : MonoBehaviour
{
    public static int result_count, win_count;

    void Start()
    {
        _loading_screen.instance._start_loading();
    }
}
