/*
 * Controls the in-level pause menu, end-of-level navigation and the rate-us panel. Start registers
 * the static instance, hides the pause UI, and after 1 second enables the action camera and touch
 * controls through Instruction_panel. Update calls pause or resume_game from the Pause button or
 * Escape. Those two methods flip the camera, touch canvas, indicator tracking, sound and ad banner
 * together. levelSelection.Awake reads the static level_panel flag, set by next and
 * level_panel_scene, to open the menu on the mission panel. Ad calls through _ads_manager sit in
 * try blocks that discard exceptions.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using ControlFreak2;

public class pause_game : MonoBehaviour
{

	public GameObject touch_canvas;
	public GameObject pause_canvas;
	public GameObject loading_canvas;
	public GameObject action_Camera;
	public GameObject top_bar;
	public GameObject shop;
	
	public Text out_of_ammo;
	public GameObject coins_text;
	public GameObject bullets_text;


	public static bool level_panel;
	public static bool gun_up;
	public GameObject[] white_stars;


	public GameObject yes_btn;
	public GameObject no_btn;
	public GameObject later_btn;
	public GameObject rate_us_btn;
	public GameObject rateus_panel;
	public Text rate_us_txt;
	public Text[] rate_us_text_catagory;
	public Slider slide;
	private string level_name;
	
	public Gun gun;
	public Gun gun2;
	public Gun gun3;
	
	bool Ads;
	bool pause_bool;
	public static pause_game instance;
	int level_num;
	
	Canvas touch;
	
	public GameObject FailPanel;
	public GameObject CompletePanel;

	public bool PauseFlag;

	void Start ()
	{
		// instance stays null until this Start runs.
		instance = this;
		
		later_btn.SetActive (false);
		rate_us_btn.SetActive (false);

		
		
		pause_bool = false;
		top_bar.SetActive (false);
		
		level_panel = false;
		gun_up = false;
		action_Camera.SetActive (false);
		touch = touch_canvas.GetComponent<Canvas> ();
		pause_canvas.SetActive (false);
		bullets_text.SetActive (true);
		coins_text.SetActive (true);
		
		StartCoroutine("instructions");
		
	}

	IEnumerator instructions()
	{
		yield return new WaitForSeconds(1f);
		Instruction_panel();
	}
	
	
	void Update ()
	{
		if (CF2Input.GetButtonDown ("Pause") || Input.GetKeyDown(KeyCode.Escape))
		{

			// Pausing needs user 1, neither the fail nor the complete panel showing,
			// GameStat.CheckPauseFlag on the object named Weltarex Script, Gun.Active and no
			// mission briefing. Resuming is also held back while the shop is open.
			if(PlayerPrefs.GetInt("user")==1 && !FailPanel.activeInHierarchy && !CompletePanel.activeInHierarchy && GameObject.Find ("Weltarex Script").GetComponent<GameStat> ().CheckPauseFlag && Gun.Active &&!mission_briefing_script.instance.briefing_bool)
			{
			if(!PauseFlag)
			{

				pause ();
				
			}
			else if(PauseFlag && !shop.activeInHierarchy)
			{
				
				resume_game ();
			}
			}
		}
		// The coins text is refreshed from the coins pref every frame, paused or not.
		coins_text.GetComponent<Text> ().text = PlayerPrefs.GetInt ("coins").ToString ();
	}
	
	public void pause ()
	{ try{
		PauseFlag = true;
		pause_bool = true;
		top_bar.SetActive (true);

		action_Camera.SetActive (false);
		// Zoom is cleared on all three guns while paused; resume_game does not turn it back on.
		gun.Zooming = false;
		gun2.Zooming = false;
		gun3.Zooming = false;
		pause_canvas.SetActive (true);
		touch.enabled = false;
		IndicatorViewer.StopTracking();

		// Muting happens only when the sound pref is exactly 1, and resume_game restores volume 1
		// under the same test.
		if (PlayerPrefs.GetFloat("sound") == 1) {
			AudioListener.volume = 0;
		}
		
		try{

			_ads_manager.Instance._show_admob_Banner_new(GoogleMobileAds.Api.AdPosition.BottomRight,GoogleMobileAds.Api.AdSize.MediumRectangle, false);
		}
		catch(System.Exception)
		{
			
		}
	}catch(System.Exception)
	{
		
	}
		
	}
	public void resume_game ()
	{
		PauseFlag = false;
		if (PlayerPrefs.GetFloat("sound") == 1) {
			AudioListener.volume = 1;
		}
		top_bar.SetActive (false);
		
		action_Camera.SetActive (true);
		touch.enabled = true;
		pause_canvas.SetActive (false);
		 // Time scale is set to 1 here even though pause leaves it unchanged.
		 Time.timeScale = 1;
		IndicatorViewer.StartTracking();
		try{
			_ads_manager.Instance.hideBanner(false);

		}catch (System.Exception) {

		}
	}
	
	public void load_levels ()
	{

		Time.timeScale = 1f;
		Application.LoadLevel ("Menu Scene");
		GameStat.DummyStats = 1;
	}
	
	public void load_home ()
	{
		Time.timeScale = 1f;
		if(CompletePanel.activeInHierarchy)
		{
			
				// Level 36 hands off to the briefing script's promo routine instead of loading the
				// menu; other levels show the completion ad first.
				if(PlayerPrefs.GetInt("level_num")!=36)
				{
					
					_ads_manager.Instance.Comp_ad();
					
					Application.LoadLevel ("Menu Scene");
				}
				else
				{
					mission_briefing_script.instance.promo_init_fun_show_last_level_home();
				}
			
			
			
			
		}
		else
		{

			try{
				_ads_manager.Instance.DestroyBanner(false);

			}catch (System.Exception) {
				
			}
			Application.LoadLevel ("Menu Scene");
		}
	}

	public void next ()
	{
		 Time.timeScale = 1f;
		
		StartCoroutine ("Wait");
		// Makes the menu scene open on the mission panel.
		level_panel = true;
		level_num = PlayerPrefs.GetInt ("level_num") - 1;
		load_home ();
		
		
	}

	public void quit()
	{ 
		Debug.Log("quit");
		Application.Quit();
	}
	
	/// <summary>
	/// Covers the HUD texts with the loading canvas for 3 seconds of scaled time.
	/// </summary>
	public	IEnumerator Wait ()
	{
		
		bullets_text.SetActive (false);
		coins_text.SetActive (false);
		out_of_ammo.enabled = false;
		loading_canvas.SetActive (true);
		yield return new WaitForSeconds (3f);
		loading_canvas.SetActive (false);
		bullets_text.SetActive (true);
		coins_text.SetActive (true);
	}	
	public	IEnumerator Wait1 ()
	{
		
		bullets_text.SetActive (false);
		coins_text.SetActive (false);
		out_of_ammo.enabled = false;
		loading_canvas.SetActive (true);
		yield return new WaitForSeconds (3f);
		Application.LoadLevel ("Menu Scene");
		loading_canvas.SetActive (false);
	}	

	
	public void restart_level ()
	{
		Time.timeScale = 1f;
		
		// Counts retries and refills ammo_pack from the ammo pref before the MyLevels scene is
		// loaded.
		PlayerPrefs.SetInt ("try_counter", PlayerPrefs.GetInt ("try_counter") + 1);
		PlayerPrefs.SetInt("ammo_pack",PlayerPrefs.GetInt("ammo"));
		out_of_ammo.enabled = false;
		StartCoroutine ("Wait");
		if (PlayerPrefs.GetFloat("sound") == 1) {
			AudioListener.volume = 0;
		}
		if(CompletePanel.activeInHierarchy)
		{ 
			if(PlayerPrefs.GetInt("level_num")!=36)
			{
				
				try{
					_ads_manager.Instance.DestroyBanner(false);
					
				}catch (System.Exception) {
					
				}
				
				Application.LoadLevel ("MyLevels");
			}
			else
			{
				mission_briefing_script.instance.promo_init_fun_show_last_level_restart();
			}
		}
		else
		{
			_ads_manager.Instance.Comp_ad();
			try{
				_ads_manager.Instance.DestroyBanner(false);
				
			}catch (System.Exception) {
				
			}
			Application.LoadLevel ("MyLevels");
		}
		//Tutorial Level 1
		if(PlayerPrefs.GetInt("user") == 0)
		{
			// For user 0, restarting level 0 clears Tutorial_lvl1 when it is 1.
			if(PlayerPrefs.GetInt("Tutorial_lvl1") == 1)
			{
				if(PlayerPrefs.GetInt("level_num") == 0)
				{
					PlayerPrefs.SetInt("Tutorial_lvl1",0);
					print("hello " + PlayerPrefs.GetInt("Tutorial_lvl1"));
				}
			}
		}
	}

	public void level_panel_scene ()
	{
		level_panel = true;
	}

	public void Gun_up_scene ()
	{
		gun_up = true;
	}
	
	public void Instruction_panel ()
	{
		Time.timeScale = 1f;
		action_Camera.SetActive (true);
		touch.enabled = true;
	}
	public void Shop_show ()
	{

		shop.SetActive (true);
		try{
			_ads_manager.Instance.hideBanner(false);
			
		}catch (System.Exception) {
			
		}
	}
	
	public void Shop_close ()
	{
		shop.SetActive (false);
	}
	
	public void rate_us_count (int count)
	{
		rateus_panel.GetComponent<Animator>().enabled = false;
		// The loop stops at Length - 1, so the last category text is never changed; count 2 shows
		// only entry 1.
		for (int i = 0; i < rate_us_text_catagory.Length - 1; i++)
		{
			if (i == count - 1)
			{
				rate_us_text_catagory[i].gameObject.SetActive(true);
			}
			else
			{
				rate_us_text_catagory[i].gameObject.SetActive(false);
			}
		}

		// Ratings 1 to 3 light that many stars and offer the feedback yes and no buttons; 4 and 5
		// light the stars and offer rate and later. A count of 0 or less lights no stars, and
		// above 5 neither branch runs.
		if (count <= 3) 
		{
			
			for (int i = 0; i < 5; i++) {
				white_stars [i].SetActive (false);
			}
			for (int i = 0; i < count; i++) {
				white_stars [i].SetActive (true);
			}

			later_btn.SetActive (false);
			rate_us_btn.SetActive (false);
			yes_btn.SetActive (true);
			no_btn.SetActive (true);
			rate_us_txt.text = " Please give us feedback to help us improve";
		} else if (count > 3 && count <= 5) {
			
			for (int i = 0; i < 5; i++) {
				white_stars [i].SetActive (false);
			}
			for (int i = 0; i < count; i++) {
				white_stars [i].SetActive (true);
			}
			
			rate_us_txt.text = " Awesome! Please rate our game on Play Store";
			later_btn.SetActive (true);
			rate_us_btn.SetActive (true);
			yes_btn.SetActive (false);
			no_btn.SetActive (false);
						
		}
	}
	
	public void close_rate_us_panel ()
	{
		rateus_panel.SetActive(false);
	}
	
	public void Rate ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.rifle.shooter");
		close_rate_us_panel();
	}
}
