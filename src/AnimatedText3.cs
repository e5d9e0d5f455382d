using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Shows the briefing for the saved level and can reveal it letter by letter, keeping the red
/// target text coloured at every step.
/// </summary>
public class AnimatedText3 : MonoBehaviour
{

	public Text TextArea; //Text box reference.
	public string[] MissionStateMent; //Sentences to write.
	public int CharterIndex;
	public Text text_desp; //Text box reference.
	public GameObject mission_briefing;
	
	/// <summary>
	/// One cached wait, reused for every letter so each yield does not allocate a new object.
	/// </summary>
	WaitForSeconds waitforsec = new WaitForSeconds(0.025f);


    void OnEnable()
    {

		// The array must hold at least 37 entries, set in the Inspector, or these writes throw
		// IndexOutOfRangeException.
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

		// The level_num value picks the briefing and must stay within 0 to 36. A missing key gives
		// 0, the first briefing.
		mission_briefing.GetComponent<Text>().text = MissionStateMent[PlayerPrefs.GetInt("level_num", 0)];
		text_desp = mission_briefing.GetComponent<Text>(); //Retrieve the Text component.
				if(text_desp != null)
		    	{
					StartCoroutine("typewriter_Effect");
		    	}
	}
	
	/// <summary>
	/// Reads its text from text_desp, so OnEnable must run first. Each letter waits 0.025 s, so a
	/// 50-letter line takes about 1.25 s.
	/// </summary>
	IEnumerator typewriter_Effect()
    {
	    string fullString = text_desp.text;        //Store the entire line of text.
        text_desp.text = string.Empty;             //Then clear it.
 
        string color = string.Empty;               //Initialize an empty string to contain "<color=#999999>"
        string subText = string.Empty;
        for (int i = 0; i < fullString.Length; i++)  //Go through all of the sentence...
        {
            // Only opening tags reach this branch. Closing tags are consumed by the inner loop
            // below.
            if (fullString[i] == '<')               //If we are about to read a "<"...
            {
                if (fullString[i + 1] == 'c')       //And if the next letter is c (to signify we have hit "<color>"...
                {
                    subText = string.Empty;         //Empty out any text that may have been in there before.
                    // The tag must be exactly "<color=#RRGGBB>". With i on '<', i+7 lands on '#',
                    // and the next 7 characters are "#FF0000".
                    color = fullString.Substring(i + 7, 7);    //Grab the next 7 characters into an empty string.
                    // "<color=#FF0000>" is 15 characters long, so i now points at the first
                    // coloured letter.
                    i += 15;                                   //Skip ahead that many spaces in the string and get to the first letter to display.
                    for (int j = i; j < fullString.Length; j++)   //Run through the rest of the sentence.
                    {
                        // The first '<' after the opening tag is taken as "</color>". Coloured
                        // text therefore cannot contain nested tags.
                        if (fullString[j] == '<')                //if we hit "</color>"
                        {
                            // "</color>" is 8 characters long, so j+7 is its '>'. The outer loop's
                            // i++ then steps past the tag.
                            i = j + 7;                           //skip ahead to continue displaying the sentence on the next go-round.
                            for (int k = 0; k < subText.Length; k++)      //Spit out all the text we want to have colored.
                            {
                                // Each letter gets its own open and close tag. This keeps the
                                // Text's rich text balanced after every step, so a half-written
                                // tag never shows.
                                text_desp.text += "<color=" + color + ">" + subText[k] + "</color>";
                                yield return waitforsec;          //And wait for a smidge.
                            }
                            break;          //We now take control back over to where we were doing it letter-by-letter.
                        }
                        subText += fullString[j];   //Add the next char in the sentence to this substring.
                    }
                }
            }
            else
            {
                text_desp.text += fullString[i];   //Otherwise, we can just add text to the box normally.
            }
            // Also runs once after a coloured run, adding one extra pause.
            yield return waitforsec;               //And then wait.
			
        }
		
		StopCoroutine("typewriter_Effect");
    }
	
}
