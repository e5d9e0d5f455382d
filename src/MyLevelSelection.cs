using UnityEngine;
using UnityEngine.UI;

/// <summary>The level map of the menu, on "Robin's Script".</summary>
public class MyLevelSelection : MonoBehaviour
{
    public static MyLevelSelection instance;
    public GameObject HighlightedScope, HighlightedMuzzle, HighlightedMagazine, HighlightedAmmo;
    public Scrollbar ScrollBarOfLevels;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Chooses the level the shooting scene plays: level counts from 1 here, while "level_num" and
    /// "level_num1" count from 0 there.
    /// </summary>
    public void set_level_number(int level)
    {
        PlayerPrefs.SetInt("level_num", level - 1);
        PlayerPrefs.SetInt("level_num1", level - 1);
    }
}
