/*
 * Runs one mission level. On start it reads the saved Level, shows the matching mission object,
 * enables that level's enemies and counts LevelTime down once per second. Enemies report deaths
 * through enemyLeft, and player health arrives through Handledamege. The level ends in one of two
 * ways: the enemy count reaching zero opens the completion panel and may unlock the next mission,
 * while time or health running out opens the game-over panel. Both endings freeze play with
 * Time.timeScale 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class GamePlay : MonoBehaviour {
    public GameObject InstructionPanel, CanvasPlayPanel, PlayPanel, LevelCompletePanel, GameOverPanel, NextBtn;
    public GameObject Player;
    public Text EnemySoldiersLeftText, TimerText, GameOverText, InstructionText;
    int TotalEnemies, CurrentEnemies, LevelToPlay,NextInstruction;
    public GameObject[] Mission;
    public GameObject[] Enemy;

    public int LevelTime = 20;
    public Light Directlght;
    float PlayerHealth;
    /// <summary>
    /// EOn is the first Enemy index of the active mission's block of ten, and EOf1 to EOf4 are the
    /// first indices of the four blocks that are switched off.
    /// </summary>
    int LevelCheck, EOn,EOf1,EOf2,EOf3,EOf4;
    /// <summary>
    /// Seeds MissionCheck to 1 the first time level 1 is played, so Complete has a value to compare
    /// with Level and advance.
    /// </summary>
    void Awake()
    {if (PlayerPrefs.GetInt("Level") == 1&& PlayerPrefs.GetInt("MissionCheck")==0)
        {
            PlayerPrefs.SetInt("MissionCheck", 1);
        }
    }
    void Start () {
        // timeScale is global and survives scene loads, so it is reset here after an earlier
        // ending froze it at 0.
        Time.timeScale = 1f;
        LevelCheck = PlayerPrefs.GetInt("Level");
        // Each block of ten levels maps to one Mission entry and one block of ten Enemy entries.
        // Levels 1–10 use Mission[0] and Enemy[0..9], levels 11–20 use Mission[1] and
        // Enemy[10..19], and so on up to 50, so Enemy needs at least 50 entries.
        if (LevelCheck >= 1 && LevelCheck <= 10)
        {
            Mission[0].SetActive(true);
            Mission[1].SetActive(false);
            Mission[2].SetActive(false);
            Mission[3].SetActive(false);
            Mission[4].SetActive(false);
            EOn = 0;
            EOf1 = 10;
            EOf2 = 20;
            EOf3 = 30;
            EOf4 = 40;
        }
        else if (LevelCheck >= 11 && LevelCheck <= 20)
        {
            Mission[1].SetActive(true);
            Mission[0].SetActive(false);
            Mission[2].SetActive(false);
            Mission[3].SetActive(false);
            Mission[4].SetActive(false);
            EOn = 10;
            EOf1 = 0;
            EOf2 = 20;
            EOf3 = 30;
            EOf4 = 40;
        }
        else if (LevelCheck >= 21 && LevelCheck <= 30)
        {
            Mission[2].SetActive(true);
            Mission[1].SetActive(false);
            Mission[0].SetActive(false);
            Mission[3].SetActive(false);
            Mission[4].SetActive(false);
            EOn = 20;
            EOf1 = 10;
            EOf2 = 0;
            EOf3 = 30;
            EOf4 = 40;
        }
        else if (LevelCheck >= 31 && LevelCheck <= 40)
        {
            Mission[3].SetActive(true);
            Mission[1].SetActive(false);
            Mission[2].SetActive(false);
            Mission[0].SetActive(false);
            Mission[4].SetActive(false);
            EOn = 30;
            EOf1 = 10;
            EOf2 = 20;
            EOf3 = 0;
            EOf4 = 40;
        }
        else if (LevelCheck >= 41 && LevelCheck <= 50)
        {
            Mission[4].SetActive(true);
            Mission[1].SetActive(false);
            Mission[2].SetActive(false);
            Mission[3].SetActive(false);
            Mission[0].SetActive(false);
            EOn = 40;
            EOf1 = 10;
            EOf2 = 20;
            EOf3 = 30;
            EOf4 = 0;
        }



        // Within the active block an enemy is enabled when its index is below Level. For example,
        // Level 13 gives EOn 10 and enables indices 10, 11 and 12, while Level 10 enables all of
        // 0–9.
        for (int i = 0; i < 10; i++)
        {
            if (EOn+i < LevelCheck)
                Enemy[EOn + i].SetActive(true);
            else
                Enemy[EOn + i].SetActive(false);
            
            Enemy[EOf1 + i].SetActive(false);
            Enemy[EOf2 + i].SetActive(false);
            Enemy[EOf3 + i].SetActive(false);
            Enemy[EOf4+i].SetActive(false);
        }
        // FindGameObjectsWithTag returns only active objects, so this counts the enemies just
        // enabled plus any other active object tagged Enemy.
        TotalEnemies = GameObject.FindGameObjectsWithTag("Enemy").Length;
        CurrentEnemies = TotalEnemies;
        EnemySoldiersLeftText.text = "" + CurrentEnemies + " / " + TotalEnemies;
        StartCoroutine("TimerCo");

    }

    IEnumerator TimerCo()
    {
        while (LevelTime > 0)
        {
            yield return new WaitForSeconds(1f);//After 1 seconds the yield will be void
            // Post-decrement shows the value before it drops. Starting at 20, the first tick shows
            // 20 and leaves 19, and the last tick shows 1 and leaves 0, which ends the loop and
            // calls OnGameOver.
            TimerText.text = (LevelTime--).ToString("0");
        }
        OnGameOver();

    }

    IEnumerator Complete()
    {
        yield return new WaitForSeconds(1f);//After 1 seconds the yield will be void
        CanvasPlayPanel.SetActive(false);
        PlayPanel.SetActive(false);
        if (PlayerPrefs.GetInt("Level") == 50)
        {
            NextBtn.SetActive(false);
        }
        else if(PlayerPrefs.GetInt("MissionCheck")==PlayerPrefs.GetInt("Level"))
        {
            PlayerPrefs.SetInt("MissionCheck", PlayerPrefs.GetInt("Level") + 1);
        }
        Debug.Log(PlayerPrefs.GetInt("MissionCheck") + " is the next mission ");
        LevelCompletePanel.SetActive(true);
        Time.timeScale = 0f;
    }

    IEnumerator Failed()
    {
        yield return new WaitForSeconds(1f); //After 1 seconds the yield will be void
        CanvasPlayPanel.SetActive(false);
        PlayPanel.SetActive(false);
        GameOverPanel.SetActive(true);
        Time.timeScale = 0;
    }

    public void OnLevelComplete()
    {
        StopCoroutine("TimerCo");
        StartCoroutine("Complete");

    }

    public void OnGameOver()
    {
        CanvasPlayPanel.SetActive(false);
        PlayPanel.SetActive(false);
        GameOverPanel.SetActive(true);
        Time.timeScale = 0;
    }

    public void enemyLeft()
    {
        Debug.Log("enemyleft");
        CurrentEnemies = CurrentEnemies - 1;

        EnemySoldiersLeftText.text = "" + CurrentEnemies + " / " + TotalEnemies;
        // Only the step that reaches exactly zero ends the level.
        if (CurrentEnemies == 0)
        {
            Debug.Log("Mission Complete");
            OnLevelComplete();
        }
    }

    public void Handledamege(float currenthealth)
    {
        PlayerHealth = currenthealth;
        // At zero or less health, the game-over panel opens and the timer stops so it cannot call
        // OnGameOver again. Every active Enemy-tagged object is then told through PlayerDied, so
        // each one needs an Enemy component.
        if (PlayerHealth <= 0)
        {
            Debug.Log("Death");
            OnGameOver();
            StopCoroutine("TimerCo");
            GameObject[] enemes = GameObject.FindGameObjectsWithTag("Enemy");
            foreach (GameObject enemy in enemes)
            {
                enemy.GetComponent<Enemy>().PlayerDied();
            }
        }
    }
}
