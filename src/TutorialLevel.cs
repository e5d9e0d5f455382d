/*
 * Runs the first-level tutorial, a chain of UI steps started by timers and player input. The steps
 * are zoom, then aim, then shoot. Reaching the slider's maximum moves the player to the aim step.
 * A camera ray that hits a floor-tagged collider moves the player to the shoot step. Each step
 * shows a hint text through a typewriter coroutine and sends an analytics event.
 */
using UnityEngine;
using System.Collections;
using ControlFreak2;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class TutorialLevel : MonoBehaviour {
	public static TutorialLevel instance;
	public GameObject ObjectOfTutorial,RotationObject,Slider,StealthButton,FireButton,Hand,StealthText,StealthArrow,ZoomImage,StealthCircle,FireArrow,look_touch_pad;
	public bool flag,flag_ray,flag2;
	public Text[] texts_of_aniamtions;
	public Text text_to_animate;
	/// <summary>
	/// One cached wait is reused for every typed character, 0.05 seconds each.
	/// </summary>
	WaitForSeconds waitseconds = new WaitForSeconds(0.05f);


	void Start()
	{
		instance = this;
		flag=true;
		flag2=true;
		// The tutorial runs only when both saved values are zero.
		if(PlayerPrefs.GetInt("level_num")==0 && PlayerPrefs.GetInt("user") == 0)
		{
			Invoke("SetTutorial",1.5f);
			// The controls are hidden at 0.2 seconds, before the tutorial panel appears at 1.5
			// seconds and the slider at 2.0 seconds.
			Invoke("ObjectFalse",0.2f);
			// The look pad stays locked until the aim step unlocks it.
			look_touch_pad.GetComponent<TouchTrackPad>().cantBeControlledDirectly = true;
		}

	}
	
	void Update ()
	{
		// flag makes this switch to the aim step fire only once, the first frame the zoom slider
		// reaches its maximum.
		if(ZoomImage.activeInHierarchy && Slider.gameObject.GetComponent<Slider>().value == Slider.gameObject.GetComponent<Slider>().maxValue && flag)
		{	
			Invoke("rotation_object_on",0.1f);
			mission_briefing_script.instance.turn_on_indicator_for_tutorialvl1 ();
			flag_ray = true;
			flag = false;
		}
	}
	void FixedUpdate ()
	{
		RaycastHit hit;
		// While flag_ray is set, a ray up to 1500 units is cast along the main camera each physics
		// step. The first floor hit ends aiming and shows the fire button.
		if(flag_ray && Physics.Raycast (Camera.main.transform.position, Camera.main.transform.forward, out hit, 1500f))
		{
			if(hit.collider.gameObject.tag == "floor")
			{
				flag_ray = false;
				rotation_object_off ();
			}
		}
	}
	void SetTutorial()
	{
		ObjectOfTutorial.SetActive(true);
		Invoke("SliderOn",0.5f);
		
	}

	void ObjectFalse()
	{
		RotationObject.SetActive(false);
		Slider.SetActive(false);
		StealthButton.SetActive(false);
		FireButton.SetActive(false);
	}
	
	void SliderOn()
	{
		Slider.SetActive(true);
		Hand.SetActive(true);
		play_text_anim_fun(0);
		
		string eventName = "Level_1_zoom_v28";
		// Define a parameter dictionary
		Dictionary<string, object> eventParameters = new Dictionary<string, object>()
		{
			{ "zoom", 1 },
		};
		// Send custom events
		Analytics.CustomEvent (eventName, eventParameters);
	}
	
	void StealthOn()
	{
		Slider.SetActive(false);
		Hand.SetActive(false);
		StealthArrow.SetActive(true);
		StealthText.SetActive(true);
		FireButton.SetActive(false);
		
		string eventName = "Level_1_v28";
		// Define a parameter dictionary
		Dictionary<string, object> eventParameters = new Dictionary<string, object>()
		{
			{ "stealth", 1 },
		};
		// Send custom events
		Analytics.CustomEvent (eventName, eventParameters);
	}
	
	void rotation_object_off ()
	{
		RotationObject.SetActive(false);
		FireButton.SetActive(true);
		FireArrow.SetActive(true);
		play_text_anim_fun(2);
		
		string eventName = "Level_1_shoot_v28";
		// Define a parameter dictionary
		Dictionary<string, object> eventParameters = new Dictionary<string, object>()
		{
			{ "shoot", 1 },
		};
		// Send custom events
		Analytics.CustomEvent (eventName, eventParameters);
	}
	
	void rotation_object_on ()
	{
		look_touch_pad.GetComponent<TouchTrackPad>().cantBeControlledDirectly = false;
		Hand.SetActive(false);
		Slider.SetActive(false);
		RotationObject.SetActive(true);
		play_text_anim_fun(1);
		
		string eventName = "Level_1_aim_v28";
		// Define a parameter dictionary
		Dictionary<string, object> eventParameters = new Dictionary<string, object>()
		{
			{ "aim", 1 },
		};
		// Send custom events
		Analytics.CustomEvent (eventName, eventParameters);
	}


	public void play_text_anim_fun (int val)
	{
		// Any typewriter already running is stopped first, so two texts never type at once. The
		// name-based stop matches the name-based start.
		StopCoroutine ("typewriter_Effect_tutorial");
		text_to_animate = texts_of_aniamtions[val];
		StartCoroutine("typewriter_Effect_tutorial");
	}

	IEnumerator typewriter_Effect_tutorial ()
	{
		// The full text is saved and the label is cleared, then the text is typed back in.
		string fullString = text_to_animate.text;			// here we store the string fullstring value .
		text_to_animate.text = string.Empty;

    	string color = string.Empty;
    	string subText = string.Empty;
    
	    for (int i=0; i < fullString.Length; i++)
    	{
        	if (fullString[i] == '<')
        	{
            	if (fullString[i+1] == 'c')       //we found color
            	{
                	subText = string.Empty;
                	// A tag of the form <color=#RRGGBB> is expected. i+7 skips "<color=" to read
                	// the 7-character hex, and i+15 skips the whole 15-character tag. For
                	// "<color=#FF0000>Hi</color>", the hex is #FF0000 and i lands on 'H'.
                	color = fullString.Substring(i + 7, 7); //hex color
                	i = i + 15; //skip color attribute and <color> characters

                	for (int j=i; j < fullString.Length; j++)
                	{
                    	//color
                    	if (fullString[j] == '<')
                    	{
                        	// j sits on the '<' of the 8-character "</color>". j+7 is its final
                        	// '>', which the outer loop's i++ then steps past.
                        	i = j + 7; //skip </color>

                        	for (int k=0; k < subText.Length; k++)
                        	{
                            	// Each coloured character gets its own tag pair, so the text stays
                            	// valid markup while it grows.
                            	text_to_animate.text += "<color=" + color + ">" + subText[k] + "</color>";
                            	yield return waitseconds;
                        	}

                        	break;
                    	}
                    	subText += fullString[j];
                	}
            	}
        	}
        	else
        	{
            	text_to_animate.text += fullString[i];
        	}

        	// The outer loop also waits once after every plain character and after each finished
        	// colour block.
        	yield return waitseconds;
    	}
		
		StopCoroutine ("typewriter_Effect_tutorial");

	}
}
