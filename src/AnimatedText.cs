/*
 * Shows a mission briefing on enable. It fills the statement table, then picks an index from
 * PlayerPrefs: tutorial progress on the Tutorial_lvl path, otherwise level_complete. That
 * statement goes into TextArea, and typewriterEffect then retypes it one character at a time,
 * taking the text already in TextArea as its source. OnEnable also shows only the gun image that
 * matches the saved gun and writes the mission heading. mission_heading and textcall let other
 * code retype another statement or reveal the current one at once. Both stop the running coroutine
 * first, so an old typing loop does not keep appending alongside the new one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AnimatedText : MonoBehaviour
{
    /// <summary>
    /// Both source and target of typewriterEffect: whatever markup it holds when the coroutine
    /// starts is what gets typed.
    /// </summary>
    public Text TextArea;
    public string[] MissionStateMent;
    /// <summary>
    /// Index of the statement that textcall reveals; set in OnEnable and by mission_heading.
    /// </summary>
    public int stringIndex = 0;
    public float waitTime = 0.025f;
    /// <summary>
    /// One cached wait object is reused for each character step, so no new instance is made per
    /// character. It is rebuilt in OnEnable from waitTime, so a waitTime change takes effect on the
    /// next enable.
    /// </summary>
    private WaitForSeconds waitforsec = new WaitForSeconds(0.025f);
    public int CharterIndex = 0;
    /// <summary>
    /// Set to the most recently enabled instance.
    /// </summary>
    public static AnimatedText ani;
    /// <summary>
    /// Indexed by the saved gun number; OnEnable activates the one at that index and hides the
    /// rest.
    /// </summary>
    public GameObject[] guns_img;
    public GameObject mission_number;
    void OnEnable()
    {
        waitforsec = new WaitForSeconds(waitTime);
        // These assignments overwrite inspector values, so the array must already hold at least 37
        // slots or they throw. Coloured runs use exactly the tag form that typewriterEffect
        // parses.
        MissionStateMent[0] = "Mr. Robert, in <color=#FF0000>grey jacket</color>, is a double agent. Eliminate him.";
        MissionStateMent[1] = "<color=#FF0000>The guy wearing cap</color> is responsible for a concert massacre last year. Kill him";

        MissionStateMent[2] = "A new terrorist activity is being planned. Kill <color=#FF0000>the guy with blue shirt</color>, he is heading the meeting.";
        MissionStateMent[3] = "<color=#FF0000>Mr. Ashton</color> is out to sell a briefcase full of drugs, kill him!";
        MissionStateMent[4] = "Eliminate all the <color=#FF0000>terrorists on the rooftop</color>.";
        MissionStateMent[5] = "Eliminate the <color=#FF0000>hostage taker</color>, be careful!";
        MissionStateMent[6] = "Stop the serial killer wearing a <color=#FF0000>green shirt</color>. Get him before he harms anyone";
        MissionStateMent[7] = "The guy <color=#FF0000>carrying the briefcase</color> just stole some intelligent documents. Eliminate him";
        MissionStateMent[8] = "Eliminate <color=#FF0000>the men with the guns</color>, before they harm innocent civilians.";
        MissionStateMent[9] = "Enemies have identified our agent. Save him";
        MissionStateMent[10] = "A <color=#FF0000>mafia associate</color> is identified. Take a clean shot before he gets into the car";
        MissionStateMent[11] = "<color=#FF0000>Steve</color>, an undercover enemy agent is going out of the town. Eliminate him before he can get into the car";
        MissionStateMent[12] = "<color=#FF0000>Three robbers</color> are escaping after robbing a store nearby. Shoot them.";
        MissionStateMent[13] = "An <color=#FF0000>IT guy</color> is assisting his gang in an on-going operation. Eliminate him before he succeeds.";
        MissionStateMent[14] = "An intelligence exchange is taking place at the street café. Kill the guy in <color=#FF0000>blue hat</color> to prevent an intelligence leak.";
        MissionStateMent[15] = "Police has reached to prevent robbery before the <color=#FF0000>female robber</color> enters the shop. Kill the culprit";
        MissionStateMent[16] = "Some criminals are on the run from police. <color=#FF0000>Shoot the tire</color> of the car and eliminate the <color=#FF0000>people getting out of the car</color>";
        MissionStateMent[17] = "Our agent, Agent Kazim is out on the streets mingling with civilians. He’s been spotted and going to be killed. Eliminate the <color=#FF0000>assassin</color>.";
        MissionStateMent[18] = "Kill the <color=#FF0000>man heading to media van</color> with important national security breach news. He is going to public the news.";
        MissionStateMent[19] = "A <color=#FF0000>biker</color> was spying our security building. Eliminate him before he escapes.";
        MissionStateMent[20] = "<color=#FF0000>Three persons</color> are detected planning public casualties. Shoot them out";
        MissionStateMent[21] = "After a meeting with his boss, a gangster is <color=#FF0000>dropped off a car</color>. Kill that person";
        

        MissionStateMent[22] = "A <color=#FF0000>suicide bomber</color> is seen in the city. Kill him to protect your city";
        MissionStateMent[23] = "<color=#FF0000>Four known gangsters</color> are present in the street. They have charges of street gang works. Kill them before they leave the area";
        MissionStateMent[24] = "kill the <color=#FF0000>person with bodyguard</color>. He is a double agent.";
        MissionStateMent[25] = "Rick is going to sell out our secrets. Eliminate him with his company";
        MissionStateMent[26] = "Kill <color=#FF0000>three guards</color> on the rooftop, protecting high profile associate – Mr. Smith.";
        MissionStateMent[27] = "The brave cops blocked <color=#FF0000>Mr. Smith</color> while escaping out of backdoor. Help them";

        MissionStateMent[28] = "Kill four bandits and their boss without being spotted";
        MissionStateMent[29] = "Enemies are trying to transfer intel hidden in prisons’ dresses. Eliminate all the inmates";
        MissionStateMent[30] = "Shoot the helicopter which is in the scene to take the intel from dead bodies of prisoners";

        MissionStateMent[31] = "Evil enemies are taking Mr. Wood’s family a hostage. Put down the <color=#FF0000>man holding gun</color>.";
        MissionStateMent[32] = "A person will pick up a bag full of explosives from dog. Kill the <color=#FF0000>guy who picks up the bag</color>";
        MissionStateMent[33] = "Enemy is now stepping back of the city. <color=#FF0000>Eliminate all</color> the mafia associates escaping from the back door.";

        MissionStateMent[34] = "They’ve spotted our informers, now they are going to kill them all. <color=#FF0000>Rescue</color> our esteemed people.";
        MissionStateMent[35] = "After being frustrated, some criminals are using brute-force to plant the bomb on a government building. Eliminate all of them before they fulfill the plan.";
        MissionStateMent[36] = "City has been <color=#FF0000>occupied</color>.";

        ani = this;
        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved user value the
        // Tutorial_lvl branch is taken.
        if (PlayerPrefs.GetInt("user") == 0)
        {
            // The three checks pick the first tutorial level not yet done, store it in both
            // level_num and level_num1, and index with it; for example, Tutorial_lvl1 = 1 and
            // Tutorial_lvl2 = 0 give index 1. If none matches, stringIndex keeps its current
            // value.
            if (PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
            {

                PlayerPrefs.SetInt("level_num", 0);
                PlayerPrefs.SetInt("level_num1",0);
                stringIndex = PlayerPrefs.GetInt("level_num");
            }
            else if (PlayerPrefs.GetInt("Tutorial_lvl1") == 1 && PlayerPrefs.GetInt("Tutorial_lvl2") == 0)
            {

                PlayerPrefs.SetInt("level_num", 1);
                PlayerPrefs.SetInt("level_num1", 1);
                stringIndex = PlayerPrefs.GetInt("level_num");
            }
            else if (PlayerPrefs.GetInt("Tutorial_lvl2") == 1 && PlayerPrefs.GetInt("Tutorial_lvl3") == 0)
            {

                PlayerPrefs.SetInt("level_num", 2);
                PlayerPrefs.SetInt("level_num1", 2);
                stringIndex = PlayerPrefs.GetInt("level_num");
            }
            // The text must be in place before the coroutine starts, because typewriterEffect
            // reads its source from TextArea.text.
            TextArea.text = MissionStateMent[stringIndex];
            // Started by name so that the string form of StopCoroutine in mission_heading and
            // textcall can stop it.
            StartCoroutine("typewriterEffect");
        }
        else
        {
            // Outside the tutorial, the saved level_complete value is the statement index and must
            // stay within the array.
            stringIndex = PlayerPrefs.GetInt("level_complete");
            print(PlayerPrefs.GetInt("level_complete") + " value of complete");
            TextArea.text = MissionStateMent[PlayerPrefs.GetInt("level_complete") ];

            StartCoroutine("typewriterEffect");
        }

        // If the saved gun value matches no index, every image is hidden.
        for (int i = 0; i< guns_img.Length; i ++)
        {
            if (i==PlayerPrefs.GetInt("gun") )
            {
                guns_img[i].SetActive(true);
            }
            else
            {
                guns_img[i].SetActive(false);
            }
        }

        // Repeats the tutorial choice to set the heading. Here the heading is found by the
        // mission_text tag rather than through mission_number, and it shows level_num + 1, so
        // tutorial index 0 shows as mission 1. When no branch matches, the heading is left
        // unchanged.
        if (PlayerPrefs.GetInt("user") == 0)
        {
            if (PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
            {
                PlayerPrefs.SetInt("level_num", 0);
                PlayerPrefs.SetInt("level_num1", 0);
                GameObject.FindGameObjectWithTag("mission_text").GetComponent<Text>().text = "MISSION" + "  " + (PlayerPrefs.GetInt("level_num") + 1);
            }
            else if (PlayerPrefs.GetInt("Tutorial_lvl1") == 1 && PlayerPrefs.GetInt("Tutorial_lvl2") == 0)
            {
                PlayerPrefs.SetInt("level_num", 1);
                PlayerPrefs.SetInt("level_num1", 1);
                GameObject.FindGameObjectWithTag("mission_text").GetComponent<Text>().text = "MISSION" + "  " + (PlayerPrefs.GetInt("level_num") + 1);
            }
            else if (PlayerPrefs.GetInt("Tutorial_lvl2") == 1 && PlayerPrefs.GetInt("Tutorial_lvl3") == 0)
            {
                PlayerPrefs.SetInt("level_num", 2);
                PlayerPrefs.SetInt("level_num1", 2);
                GameObject.FindGameObjectWithTag("mission_text").GetComponent<Text>().text = "MISSION" + "  " + (PlayerPrefs.GetInt("level_num") + 1);
            }

        }
        else
        {
            // Shows level_complete + 1, matching the one-based numbering of the tutorial headings.
            mission_number.GetComponent<Text>().text = "MISSION " + (PlayerPrefs.GetInt("level_complete") + 1);

        }
    }

    /// <summary>
    /// Retypes statement val, which textcall then shows whole. The heading shows level_num with no
    /// +1.
    /// </summary>
    public void mission_heading(int val)
    {
        mission_number.GetComponent<Text>().text = "MISSION " + PlayerPrefs.GetInt("level_num");

        // Stored so that a later textcall reveals this statement rather than the one chosen in
        // OnEnable.
        stringIndex = val;

        // Stopping first keeps the old loop from appending its remaining characters to the new
        // statement.
        StopCoroutine("typewriterEffect");
        TextArea.text = string.Empty;
        TextArea.text = MissionStateMent[val];
        StartCoroutine("typewriterEffect");
    }

    /// <summary>
    /// Uses the markup currently in TextArea as the full text, clears it and appends one character
    /// per waitTime step. Colour tags must be exactly "&lt;color=#RRGGBB&gt;" and "&lt;/color&gt;".
    /// </summary>
    IEnumerator typewriterEffect()
    {
        // fullString keeps the markup while TextArea is emptied and refilled; color holds the
        // seven characters after "<color=", and subText gathers the text inside one coloured run.
        string fullString = TextArea.text, color = string.Empty, subText = string.Empty;
        TextArea.text = string.Empty;

        for (int i = 0; i < fullString.Length; i++)
        {
            if (fullString[i] == '<')
            {
                // A '<' not followed by 'c' is not appended; the outer loop just moves on to the
                // next character.
                if (fullString[i + 1] == 'c')
                {
                    subText = string.Empty;
                    // "<color=" is 7 characters, so the colour value starts at i + 7. Skipping 7 +
                    // 8 (the prefix, then the colour value plus '>') puts i on the first coloured
                    // character. Example: with '<' at index 2, the value is read from 9 to 15 and
                    // i becomes 17.
                    color = fullString.Substring(i + 7, 7);
                    i += 7 + 8;

                    //Start Write Colored Text
                    for (int j = i; j < fullString.Length; j++)
                    {
                        // The next '<' is taken as the start of "</color>"; j + 7 is that tag's
                        // '>', and the outer i++ then steps past it. In the example, content "xy"
                        // ends before index 19, so i becomes 26 and typing resumes at 27.
                        if (fullString[j] == '<')
                        {
                            i = j + 7;
                            for (int x = 0; x < subText.Length; x++)
                            {
                                // Each character gets its own open and close tag, so TextArea
                                // holds balanced rich text after each step instead of showing an
                                // unclosed tag.
                                TextArea.text += ("<color=" + color + ">" + subText[x] + "</color>");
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
                TextArea.text += fullString[i];
            }
            // Also runs after a coloured run, so that run ends with one extra waitTime pause.
            yield return waitforsec;
        }
        StopCoroutine("typewriterEffect");
    }

    /// <summary>
    /// Shows the whole statement at once, stopping a running typewriterEffect.
    /// </summary>
    public void  textcall()
    {
        StopCoroutine("typewriterEffect");
        // stringIndex is the statement last chosen by OnEnable or mission_heading.
        TextArea.text = MissionStateMent[stringIndex];
    }
}
