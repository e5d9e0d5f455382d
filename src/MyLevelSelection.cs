using UnityEngine;
using UnityEngine.UI;

/// <summary>The level map of the menu, on "Robin's Script".</summary>
public class MyLevelSelection : MonoBehaviour
{
    public static MyLevelSelection instance;
    public GameObject HighlightedScope, HighlightedMuzzle, HighlightedMagazine, HighlightedAmmo;
    public Scrollbar ScrollBarOfLevels;

    public void set_level_number(int level)
    {
    }
}
