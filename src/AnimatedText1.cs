/*
 * Types a short mission description into text_short_desp whenever the component is enabled. It
 * chooses the statement from the inspector-filled array by the same tutorial-or-level_complete
 * rule as the main briefing, writing level_num and level_num1 on the tutorial path.
 * typewriter_of_heading retypes another statement by index. The coroutine reads its source from
 * text_short_desp.text, so each caller assigns the statement before starting it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AnimatedText1 : MonoBehaviour
{
    public Text TextArea;
    public string[] MissionStateMent;
    public int stringIndex = 0;
    public float waitTime = 0.025f;
    private WaitForSeconds waitforsec = new WaitForSeconds(0.025f);
    public int CharterIndex = 0;
    public static AnimatedText1 ani;
    public Text text_short_desp;
    void OnEnable()
    {
        waitforsec = new WaitForSeconds(waitTime);
        // If no tutorial branch matches, text_short_desp is not reassigned, and whatever it
        // already shows is retyped.
        if (PlayerPrefs.GetInt("user") == 0)
        {
            if (PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
            {

                PlayerPrefs.SetInt("level_num", 0);
                PlayerPrefs.SetInt("level_num1", 0);
                text_short_desp.text = MissionStateMent[PlayerPrefs.GetInt("level_num")];
            }
            else if (PlayerPrefs.GetInt("Tutorial_lvl1") == 1 && PlayerPrefs.GetInt("Tutorial_lvl2") == 0)
            {

                PlayerPrefs.SetInt("level_num", 1);
                PlayerPrefs.SetInt("level_num1", 1);
                text_short_desp.text = MissionStateMent[PlayerPrefs.GetInt("level_num")];
            }
            else if (PlayerPrefs.GetInt("Tutorial_lvl2") == 1 && PlayerPrefs.GetInt("Tutorial_lvl3") == 0)
            {

                PlayerPrefs.SetInt("level_num", 2);
                PlayerPrefs.SetInt("level_num1", 2);
                text_short_desp.text = MissionStateMent[PlayerPrefs.GetInt("level_num")];
            }
        }
        else
        {
            text_short_desp.text = MissionStateMent[PlayerPrefs.GetInt("level_complete")];
        }

        // Started by name so that typewriter_of_heading can stop it with the string form of
        // StopCoroutine.
        StartCoroutine("typewriter_Effect_short_desp");
    }
    public void typewriter_of_heading(int val)
    {
        // Stops the running loop first so it does not keep appending characters of the previous
        // statement.
        StopCoroutine("typewriter_Effect_short_desp");
        text_short_desp.text = MissionStateMent[val];
        StartCoroutine("typewriter_Effect_short_desp");

    }
    IEnumerator typewriter_Effect_short_desp()
    {
        // Same parsing as AnimatedText.typewriterEffect: colour tags must have exactly the lengths
        // of "<color=#RRGGBB>" and "</color>", and each coloured character is wrapped in its own
        // tags.
        string fullString = text_short_desp.text, color = string.Empty, subText = string.Empty;
        text_short_desp.text = string.Empty;

        for (int i = 0; i < fullString.Length; i++)
        {
            if (fullString[i] == '<')
            {
                if (fullString[i + 1] == 'c')
                {
                    subText = string.Empty;
                    color = fullString.Substring(i + 7, 7);
                    i += 7 + 8;

                    //Start Write Colored Text
                    for (int j = i; j < fullString.Length; j++)
                    {
                        if (fullString[j] == '<')
                        {
                            i = j + 7;
                            for (int x = 0; x < subText.Length; x++)
                            {
                                text_short_desp.text += ("<color=" + color + ">" + subText[x] + "</color>");
                                yield return waitforsec;
                            }
                            break;
                        }
                        subText += fullString[j];
                    }
                }
            }
            else
            {
                text_short_desp.text += fullString[i];
            }
            yield return waitforsec;
        }
        StopCoroutine("typewriter_Effect_short_desp");
    }
}
