/*
 * Plays a hand animation at half speed, then after 1.5 seconds freezes game time and offers the
 * slide button and tap prompt. A UI call to SetTimeScaleOne resumes time and starts the slide
 * circle tween. Two seconds later the gun view camera replaces the hand scene, the saved gun plays
 * its start animation, and zoom and the crosshair flag are switched on.
 */
using UnityEngine;
using UnityEngine.UI;

public class HandAnimationScript : MonoBehaviour
{
public static HandAnimationScript instance;
	
public GameObject HandAnimationCamera,HandAnimationGameObject,GunViewCamera;
public Button SlideButton;
public GameObject SlideCircle, BlackShade;

public Slider ZoomSlider;

public GameObject TapAnywhere;

public GameObject TargetImage;
public Sprite[] ImagesOfTarget;


public bool gun_on_for_crosshair=false;

    // Use this for initialization
    void Start()
    {
		instance=this;
		gun_on_for_crosshair=false;
		// The saved level_num indexes ImagesOfTarget directly, so level 3 shows the fourth sprite.
		TargetImage.GetComponent<SpriteRenderer>().sprite=ImagesOfTarget[PlayerPrefs.GetInt("level_num")];
		HandAnimationGameObject.GetComponent<Animation>().Play("HandAnimation");
		HandAnimationGameObject.GetComponent<Animation>()["HandAnimation"].speed=0.5f;
		Invoke("SetTimeScaleZero",1.5f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
	void SetTimeScaleZero()
	{
		Time.timeScale=0;
		SlideButton.interactable=true;
		TapAnywhere.SetActive(true);
	}
	public void SetTimeScaleOne()
	{
		// Time must be resumed before the Invoke below, which counts scaled time and would not
		// fire at zero.
		Time.timeScale=1;
		SlideCircle.GetComponent<TweenPosition>().enabled=true;
		Invoke("HandAnimationOff",2);
		TapAnywhere.SetActive(false);
		SlideButton.gameObject.SetActive(false);
	}
	void HandAnimationOff()
	{
		BlackShade.SetActive(true);
		GunViewCamera.SetActive(true);
		HandAnimationCamera.SetActive(false);
		HandAnimationGameObject.SetActive(false);
		if(PlayerPrefs.GetInt("gun")==0)
		{
			GameObject.FindGameObjectWithTag("gun_used2").GetComponent<Animation>().Play("StartGunAnimation");
		}
		else
		{
			GameObject.FindGameObjectWithTag("gun_used").GetComponent<Animation>().Play("StartGunAnimation");
		}
		ZoomSlider.interactable=true;
		gun_on_for_crosshair=true;
		
		
		if(PlayerPrefs.GetInt("Tutorial")==0 && PlayerPrefs.GetInt("Tutorial_lvl1")==0)
		{
			gameObject.GetComponent<TutorialLevel>().enabled=true;
		}
		
	}
}
