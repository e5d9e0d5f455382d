/*
 * On enable, types the statement indexed by the saved level_num into text_short_desp, one
 * character per waitTime, with none of the tutorial selection the other briefing scripts use.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AnimatedText2 : MonoBehaviour
{
    public string[] MissionStateMent;
    public Text text_short_desp;
    public float waitTime = 0.025f;
    private WaitForSeconds waitforsec = new WaitForSeconds(0.025f);

    void OnEnable()
    {
        // Rebuilt here so a waitTime set in the inspector replaces the 0.025 default.
        waitforsec = new WaitForSeconds(waitTime);
        // A missing level_num reads as 0; the value must index the inspector-filled array.
        text_short_desp.text = MissionStateMent[PlayerPrefs.GetInt("level_num", 0)];
        StartCoroutine("typewriter_Effect_short_desp");
    }

    IEnumerator typewriter_Effect_short_desp()
    {
        string fullString = text_short_desp.text;
        string color = string.Empty;
        string subText = string.Empty;
        text_short_desp.text = string.Empty;

        for (int i = 0; i < fullString.Length; i++)
        {
            if (fullString[i] == '<')
            {
                if (fullString[i + 1] == 'c')
                {
                    subText = string.Empty;
                    color = fullString.Substring(i + 7, 7);
                    // 15 is the length of "<color=#RRGGBB>", so i lands on the first coloured
                    // character.
                    i += 15;

                    //Write the colored part one letter at a time
                    for (int j = i; j < fullString.Length; j++)
                    {
                        if (fullString[j] == '<')
                        {
                            // j + 7 is the '>' of "</color>"; the outer i++ moves past it.
                            i = j + 7;
                            foreach (char letter in subText)
                            {
                                // Wrapping each letter in its own tags keeps the rich text
                                // balanced after each step.
                                text_short_desp.text += "<color=" + color + ">" + letter + "</color>";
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
