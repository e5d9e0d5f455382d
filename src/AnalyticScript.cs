/*
 * Sends one Unity Analytics custom event when the object starts, naming it after the stored level
 * number shifted to count from one.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics; 

public class AnalyticScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        int currentLvl = PlayerPrefs.GetInt("level_num") + 1;
        OnCheck_LevelAnalytics(currentLvl);
    }
    public void LevelStartAnalytic()
    {
    }


    //Version 2.8
    public void OnCheck_LevelAnalytics(int i)
    {
        // Stored level_num 4 gives i = 5 and the event Level_5_Start_v28.
        string eventType_Counter = "Level_" + i + "_Start_v28";
        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add("level_index", i);
        Analytics.CustomEvent(eventType_Counter, data);
    }
}
