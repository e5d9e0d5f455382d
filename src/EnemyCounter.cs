/*
 * Keeps the number of enemies left in the current level and hands over to GameStat once that
 * number reaches zero. Awake sets the count from a fixed table keyed by the stored level number
 * and copies it into StartingEnemies, which the reward screen multiplies into its kill reward.
 * Update checks every frame for a count of zero and, guarded by flag, runs the completion step a
 * single time. For the first three levels that step also saves a tutorial key and sends an
 * analytics completion event.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class EnemyCounter : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake so it is already set when any Start in the scene reads it.
    /// </summary>
    public static EnemyCounter instance;
    public int TotalEnemies;
    /// <summary>
    /// True from Start until the completion step runs, so that step happens once.
    /// </summary>
    public bool flag;
    public int StartingEnemies;
    void Awake()
    {
        instance = this;
        // Each test is separate and the level numbers differ, so at most one assignment applies;
        // for level_num 29 the count becomes 10. Levels 18, 19, 21, 22 and any above 36 leave
        // TotalEnemies at its serialized value.
        if (PlayerPrefs.GetInt("level_num") == 0)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 1)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 2)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 3)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 4)
            TotalEnemies = 3;
        if (PlayerPrefs.GetInt("level_num") == 5)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 6)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 7)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 8)
            TotalEnemies = 2;
        if (PlayerPrefs.GetInt("level_num") == 9)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 10)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 11)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 12)
            TotalEnemies = 3;
        if (PlayerPrefs.GetInt("level_num") == 13)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 14)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 15)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 16)
            TotalEnemies = 2;
        if (PlayerPrefs.GetInt("level_num") == 17)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 20)
            TotalEnemies = 3;
        if (PlayerPrefs.GetInt("level_num") == 23)
            TotalEnemies = 4;
        if (PlayerPrefs.GetInt("level_num") == 24)
            TotalEnemies = 2;
        if (PlayerPrefs.GetInt("level_num") == 25)
            TotalEnemies = 2;
        if (PlayerPrefs.GetInt("level_num") == 26)
            TotalEnemies = 3;
        if (PlayerPrefs.GetInt("level_num") == 27)
            TotalEnemies = 2;
        if (PlayerPrefs.GetInt("level_num") == 28)
            TotalEnemies = 5;
        if (PlayerPrefs.GetInt("level_num") == 29)
            TotalEnemies = 10;
        if (PlayerPrefs.GetInt("level_num") == 30)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 31)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 32)
            TotalEnemies = 1;
        if (PlayerPrefs.GetInt("level_num") == 33)
            TotalEnemies = 4;
        if (PlayerPrefs.GetInt("level_num") == 34)
            TotalEnemies = 4;
        if (PlayerPrefs.GetInt("level_num") == 35)
            TotalEnemies = 5;
        if (PlayerPrefs.GetInt("level_num") == 36)
            TotalEnemies = 6;
        // StartingEnemies keeps the initial count after TotalEnemies drops, giving 100 reward
        // coins per enemy on the mission-complete panel.
        StartingEnemies = TotalEnemies;

    }

    // Start is called before the first frame update
    void Start()
    {
        flag = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Only an exact zero triggers this; once it runs, flag stays false, so the block does not
        // repeat while the count remains zero.
        if (TotalEnemies == 0 && flag == true)
        {
            // Stored level numbers 0 to 2 are reported as levels 1 to 3, each setting its own
            // tutorial key and event name.
            if (PlayerPrefs.GetInt("level_num") == 0)
            {
                PlayerPrefs.SetInt("Tutorial_lvl1", 1);

                string eventType_Counter = "Level_1_complete_v28";
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("complete", 1);
                Analytics.CustomEvent(eventType_Counter, data);
            }


            if (PlayerPrefs.GetInt("level_num") == 1)
            {
                PlayerPrefs.SetInt("Tutorial_lvl2", 1);

                string eventType_Counter = "Level_2_complete_v28";
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("complete", 1);
                Analytics.CustomEvent(eventType_Counter, data);
            }


            if (PlayerPrefs.GetInt("level_num") == 2)
            {
                PlayerPrefs.SetInt("Tutorial_lvl3", 1);

                string eventType_Counter = "Level_3_complete_v28";
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("complete", 1);
                Analytics.CustomEvent(eventType_Counter, data);
            }

            // Needs a GameStat on this same object; flag is cleared only after CompleteFun
            // returns.
            gameObject.GetComponent<GameStat>().CompleteFun();
            flag = false;
        }

    }
}
