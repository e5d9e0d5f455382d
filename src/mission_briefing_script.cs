/*
 * Runs the pre-mission briefing for the level stored under the PlayerPrefs key level_num1. Awake
 * instantiates that entry of Levels, moves the player to its spawn child and hides the gameplay
 * camera and controls, and Start fills the mission texts and types the two briefings out with
 * coroutines. Two seconds after Start, mission_init_work freezes the level's paths, Animators and
 * some level scripts through the level's mission_initial_work and this class's per-level fields.
 * briefing_panel_off restores cameras and controls, shows the target indicator on early levels,
 * cancels that pending freeze and calls mission_init_work_redo to restart everything. The promo
 * methods show one randomly chosen cross-promotion image, and hiding it loads a scene when a home,
 * restart or next flag was set first.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using ControlFreak2;

public class mission_briefing_script : MonoBehaviour {

	/// <summary>
	/// Static handle set in Awake; if another instance awakes later it replaces this one.
	/// </summary>
	public static mission_briefing_script instance;

	public GameObject player;
	public Image TargetImage;
	public Image TargetImage2;
	/// <summary>
	/// Indexed in Start by the separate key level_num, not by level_num1 like the briefing arrays.
	/// </summary>
	public string [] Texts_target;
	public GameObject TargetText;
	public GameObject GunViewCamera;							//reference of gun camera
	public GameObject fps_camera;								//reference of viewcamera
	public GameObject enemy_focus_camera;
	public GameObject SliderButton;
	public GameObject ZoomSlider;
	/// <summary>
	/// Its TouchTrackPad is locked in Awake and unlocked in briefing_panel_off, except in the
	/// first-time tutorial case.
	/// </summary>
	public GameObject look_touch_pad;
	public GameObject briefing_panel;

	public GameObject mission_number_text;
	public GameObject mission_short_briefing;
	public GameObject mission_detail_briefing;

	public GameObject pause_btn;

	public bool gun_cross_hair_bool;
	
	public Levels_enemy [] enemies_array;								//Enemy indicator array list

	/// <summary>
	/// Overwritten in briefing_panel_off and the indicator methods with the first child of the
	/// level's first human, so any Inspector value is replaced.
	/// </summary>
	public GameObject indicator;										//for tutorial level 1
	/// <summary>
	/// Both briefing arrays are indexed by level_num1, so each needs at least as many entries as
	/// Levels has prefabs.
	/// </summary>
	public string [] short_briefing_strings;
	public string [] detail_briefing_strings;

	private Text txt;
	private string story;
	private int total_indicators_in_levels;
	/// <summary>
	/// Copy of level_num1 taken in briefing_panel_off, only when level_num1 is below 3.
	/// </summary>
	private int level_ON;

	/// <summary>
	/// Set by the promo_init_fun_show_last_level_* methods and read by promo_init_fun_hide to
	/// choose the scene to load once the promo closes.
	/// </summary>
	private bool home_promo_pressed = false;
	private bool restart_promo_pressed = false;
	private bool next_promo_pressed = false;

	[System.Serializable]
	public class Levels_enemy{
		public GameObject[] indicators;
	}

	public Text text_short_desp;
	public Text text_long_desp;
	/// <summary>
	/// Delay in seconds per typed character; at the default 0.025 a 200-character briefing takes at
	/// least 5 s to appear.
	/// </summary>
	public float waitTime = 0.025f;

	/// <summary>
	/// True from Awake until briefing_panel_off runs, while the briefing panel is up.
	/// </summary>
	public bool briefing_bool = false;

	/// <summary>
	/// Index into cross_promo_init_imgs picked in Start; every promo show and hide method uses this
	/// same image.
	/// </summary>
	public int cross_promo_init_val;
	public GameObject [] cross_promo_init_imgs;
	/// <summary>
	/// Indexed by the argument of promo_init_open_link, independently of cross_promo_init_val.
	/// </summary>
	public string [] cross_promo_init_links;

	public GameObject tutorial_gameobject;

	/// <summary>
	/// Level prefabs indexed by level_num1; the instantiated copy's third child (index 2) supplies
	/// the player's spawn position and rotation.
	/// </summary>
	public GameObject [] Levels;
	/// <summary>
	/// Instance created in Awake; briefing_panel_off and the indicator methods read its
	/// mission_initial_work component.
	/// </summary>
	public GameObject mylevel;

	/// <summary>
	/// Runs before Start, so the level exists and the player is placed before the texts and the
	/// delayed freeze are set up.
	/// </summary>
	void Awake(){
		instance = this;
		briefing_bool = true;

#region this part is used for brief mission window.
		// Gameplay view and controls stay off behind the briefing panel until briefing_panel_off
		// turns them back on.
		fps_camera.SetActive (false);
		SliderButton.SetActive (false);
		ZoomSlider.SetActive (false);
		pause_btn.SetActive (false);
		look_touch_pad.GetComponent<TouchTrackPad>().cantBeControlledDirectly = true;
#endregion

		// A missing key gives 0, so a fresh install loads Levels[0]; the value must be below
		// Levels.Length, since this indexing is outside the try below.
		int level_value = PlayerPrefs.GetInt ("level_num1");
		mylevel = Instantiate (Levels [level_value]);


		// If the child lookup throws, the exception is swallowed and the player keeps its scene
		// position and rotation.
		try{
			player.transform.position = mylevel.transform.GetChild (2).transform.position;
			player.transform.eulerAngles = mylevel.transform.GetChild (2).transform.eulerAngles;
		}
		catch(System.Exception){

		}
	}


	/// <summary>
	/// Runs the level's own mission_initial_work, which must have set its instance by the time the
	/// 2 s Invoke fires, then the briefing's own initial_behaviours.
	/// </summary>
	public void mission_init_work(){
		mission_initial_work.instance.initial_behaviours ();
		initial_behaviours ();
	}


	/// <summary>
	/// Reverse of mission_init_work, called from briefing_panel_off whether or not the 2 s freeze
	/// ever ran; the level's own script is restored first, then this class's per-level objects.
	/// </summary>
	public void mission_init_work_redo(){
		mission_initial_work.instance.initial_behaviours_redo ();
		initial_behaviours_redo ();
	}


	void Start () {

		// One-based number padded to two digits, e.g. level_num1 4 gives mission 05.
		mission_number_text.GetComponent<Text> ().text = "mission "+(PlayerPrefs.GetInt ("level_num1") + 1).ToString ("00");
		mission_short_briefing.GetComponent<Text> ().text = short_briefing_strings [PlayerPrefs.GetInt ("level_num1", 0)];
		mission_detail_briefing.GetComponent<Text> ().text = detail_briefing_strings [PlayerPrefs.GetInt ("level_num1", 0)];

		TargetText.GetComponent<Text> ().text = Texts_target [PlayerPrefs.GetInt ("level_num", 0 )];
		TargetText.SetActive (true);



		// The texts were filled just above; each coroutine copies its Text's string on its first
		// step, which StartCoroutine runs at once, so moving these lines earlier would type an
		// empty or stale briefing.
		text_short_desp = mission_short_briefing.GetComponent<Text>();

		if(text_short_desp != null)
		{
			StartCoroutine(typewriter_Effect_short_desp());
		}


		text_long_desp = mission_detail_briefing.GetComponent<Text>();

		if(text_long_desp != null)
		{
			StartCoroutine(typewriter_Effect_long_desp());
		}

		// Freezes the level after 2 s unless briefing_panel_off cancels it first; closing the
		// panel sooner skips the freeze, but the redo still runs.
		Invoke ("mission_init_work" , 2f);

		// Integer Random.Range excludes the upper bound, so with 3 images this yields 0, 1 or 2.
		cross_promo_init_val = Random.Range (0 , cross_promo_init_imgs.Length);


		// Shows a medium rectangle banner at the bottom right; any exception from the ad calls is
		// discarded so Start still finishes.
		try{
			_ads_manager.Instance._show_admob_Banner_new (GoogleMobileAds.Api.AdPosition.BottomRight, GoogleMobileAds.Api.AdSize.MediumRectangle, true);
			_ads_manager.Instance.hideBanner (false);

		}catch(System.Exception){

		}

	}


	/// <summary>
	/// The three last-level variants show the same image as promo_init_fun_show and also record
	/// which button opened it, so that closing it navigates.
	/// </summary>
	public void promo_init_fun_show_last_level_home(){
		cross_promo_init_imgs [cross_promo_init_val].SetActive (true);
		home_promo_pressed = true;
	}

	public void promo_init_fun_show_last_level_restart(){
		cross_promo_init_imgs [cross_promo_init_val].SetActive (true);
		restart_promo_pressed = true;
	}

	public void promo_init_fun_show_last_level_next(){
		cross_promo_init_imgs [cross_promo_init_val].SetActive (true);
		next_promo_pressed = true;
	}


	public void promo_init_fun_show(){
		cross_promo_init_imgs [cross_promo_init_val ].SetActive (true);
	}


	/// <summary>
	/// Hides the promo, then requests a scene load for each flag set: home and next go to Menu
	/// Scene, restart to MyLevels; with no flag set it only hides.
	/// </summary>
	public void promo_init_fun_hide(){

		cross_promo_init_imgs [cross_promo_init_val ].SetActive (false);

		if (home_promo_pressed == true) {
			Application.LoadLevel ("Menu Scene");
		}

		if (restart_promo_pressed == true) {
			Application.LoadLevel ("MyLevels");
		}

		if (next_promo_pressed == true) {
			Application.LoadLevel ("Menu Scene");
		}
	}



	/// <summary>
	/// val comes from the caller and must be a valid index into cross_promo_init_links; it is not
	/// tied to the image picked in Start.
	/// </summary>
	public void promo_init_open_link(int val){
		Application.OpenURL (cross_promo_init_links[val]);
	}








#region initial_most_work_for_level
	///////////////////////////////////set state off for all enemies of current level
	[Header("<-----level7 objects----->")]
	public GameObject [] humanslvl7;
	/// <summary>
	/// For most blocks the levelN objects are used when level_num1 equals N minus one, e.g. the
	/// level7 objects when level_num1 is 6; the branches for level_num1 34, 35 and 36 differ and
	/// are noted there.
	/// </summary>
	public GameObject pathruns7;

	[Header("<-----level8 objects----->")]
	public GameObject [] humanslvl8;
	public GameObject pathruns8;

	[Header("<-----level10 objects----->")]
	public GameObject [] humanslvl10;
	public GameObject pathruns10;
	/// <summary>
	/// Only touched by initial_behaviours_redo for level_num1 9, which enables its
	/// Level2FailDueToLostTarget; initial_behaviours leaves it alone.
	/// </summary>
	public GameObject initial_failure_time_script;

	[Header("<-----level11 objects----->")]
	public GameObject [] humanslvl11;
	public GameObject pathruns11;

	[Header("<-----level12 objects----->")]
	public GameObject [] humanslvl12;
	public GameObject pathruns12;
	public GameObject initial_failure_time_script12;


	[Header("<-----level13 objects----->")]
	public GameObject [] humanslvl13;
	public GameObject pathruns13;

	[Header("<-----level14 objects----->")]
	public GameObject [] humanslvl14;
	public GameObject pathruns14;


	[Header("<-----level15 objects----->")]
	public GameObject [] humanslvl15;
	public GameObject pathruns15;
	[Header("<-----level16 objects----->")]
	public GameObject [] humanslvl16;
	public GameObject pathruns16;

	[Header("<-----level17 objects----->")]
	public GameObject [] humanslvl17;
	public GameObject pathruns17;
	/// <summary>
	/// Their RotateTyre components are stopped and restarted with the level_num1 16 branches.
	/// </summary>
	public GameObject tyre1;
	public GameObject tyre2;


	[Header("<-----level18 objects----->")]
	public GameObject [] humanslvl18;
	public GameObject pathruns18;
	public GameObject initial_failure_time_script_lvl18;


	[Header("<-----level19 objects----->")]
	public GameObject [] humanslvl19;
	public GameObject pathruns19;
	public GameObject initial_failure_time_script_lvl19;


	[Header("<-----level20 objects----->")]
	public GameObject [] humanslvl20;
	public GameObject pathruns20;

	[Header("<-----level21 objects----->")]
	public GameObject [] humanslvl21;
	public GameObject pathruns21;
	public GameObject initial_failure_time_script_lvl21;


	[Header("<-----level22 objects----->")]
	public GameObject [] humanslvl22;
	public GameObject pathruns22;
	public GameObject initial_failure_time_script_lvl22;
	/// <summary>
	/// Deactivated by initial_behaviours_redo for level_num1 21 and never activated in this class.
	/// </summary>
	public GameObject targetcar_dummy;


	[Header("<-----level23 objects----->")]
	public GameObject [] humanslvl23;
	public GameObject pathruns23;

	[Header("<-----level24 objects----->")]
	public GameObject [] humanslvl24;
	public GameObject pathruns24;

	[Header("<-----level25 objects----->")]
	public GameObject [] humanslvl25;
	public GameObject pathruns25;

	[Header("<-----level26 objects----->")]
	public GameObject [] humanslvl26;
	public GameObject pathruns26;
	public GameObject initial_failure_time_script_lvl26;

	[Header("<-----level27 objects----->")]
	public GameObject [] humanslvl27;
	public GameObject pathruns27;

	[Header("<-----level28 objects----->")]
	public GameObject [] humanslvl28;
	public GameObject initial_failure_time_script_lvl28;

	[Header("<-----level29 objects----->")]
	public GameObject [] humanslvl29;
	public GameObject pathruns29;

	[Header("<-----level31 objects----->")]
	public GameObject [] humanslvl31;
	public GameObject pathruns31;
	public GameObject initial_failure_time_script_lvl31;

	[Header("<-----level33 objects----->")]
	public GameObject [] humanslvl33;
	public GameObject pathruns33;
	public GameObject initial_failure_time_script_lvl33;
	public GameObject dogpath33;


	[Header("<-----level34 objects----->")]
	public GameObject [] humanslvl34;
	public GameObject pathruns34;	

	[Header("<-----level35 objects----->")]
	public GameObject [] humanslvl35;
	public GameObject pathruns35;
	public GameObject initial_failure_time_script_lvl35;


	[Header("<-----level36 objects----->")]
	public GameObject [] humanslvl36;
	public GameObject pathruns36;
	public GameObject initial_failure_time_script_lvl36;

	[Header("<-----level37 objects----->")]
	public GameObject [] humanslvl37;
	public GameObject pathruns37;
	public GameObject initial_failure_time_script_lvl37;
#endregion



	/// <summary>
	/// For the matching level_num1 it deactivates the path object, disables each listed human's
	/// Animator and, for some levels, a level script. Values without a branch, such as 0 to 5, 8,
	/// 29 and 31, change nothing. The compared values are distinct, so at most one branch runs, and
	/// every field it touches must be assigned and every human must carry an Animator.
	/// </summary>
	void initial_behaviours(){

		if (PlayerPrefs.GetInt ("level_num1") == 6) {
			pathruns7.SetActive (false);

			for(int i = 0; i < humanslvl7 .Length ; i++){
				humanslvl7 [i].GetComponent <Animator>().enabled = false;
			}

		}

		if (PlayerPrefs.GetInt ("level_num1") == 7) {
			pathruns8.SetActive (false);

			for(int i = 0; i < humanslvl8 .Length ; i++){
				humanslvl8 [i].GetComponent <Animator>().enabled = false;
			}

		}

		if (PlayerPrefs.GetInt ("level_num1") == 9) {
			pathruns10.SetActive (false);

			for(int i = 0; i < humanslvl10 .Length ; i++){
				humanslvl10 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 10) {
			pathruns11.SetActive (false);

			for(int i = 0; i < humanslvl11 .Length ; i++){
				humanslvl11 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 11) {
			pathruns12.SetActive (false);

			for(int i = 0; i < humanslvl12 .Length ; i++){
				humanslvl12 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 12) {
			pathruns13.SetActive (false);

			for(int i = 0; i < humanslvl13 .Length ; i++){
				humanslvl13 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 13) {
			pathruns14.SetActive (false);

			for(int i = 0; i < humanslvl14 .Length ; i++){
				humanslvl14 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 14) {
			pathruns15.SetActive (false);

			for(int i = 0; i < humanslvl15 .Length ; i++){
				humanslvl15 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 15) {
			pathruns16.SetActive (false);

			for(int i = 0; i < humanslvl16 .Length ; i++){
				humanslvl16 [i].GetComponent <Animator>().enabled = false;
			}
		}

		// This level also stops both RotateTyre components along with the path and Animators.
		if (PlayerPrefs.GetInt ("level_num1") == 16) {
			pathruns17.SetActive (false);
			tyre1.GetComponent <RotateTyre>().enabled = false;
			tyre2.GetComponent <RotateTyre>().enabled = false;

			for(int i = 0; i < humanslvl17 .Length ; i++){
				humanslvl17 [i].GetComponent <Animator>().enabled = false;
			}
		}


		if (PlayerPrefs.GetInt ("level_num1") == 17) {
			pathruns18.SetActive (false);
			initial_failure_time_script_lvl18.GetComponent <Level18Script>().enabled = false;

			for(int i = 0; i < humanslvl18 .Length ; i++){
				humanslvl18 [i].GetComponent <Animator>().enabled = false;
			}
		}


		if (PlayerPrefs.GetInt ("level_num1") == 18) {
			pathruns19.SetActive (false);
			initial_failure_time_script_lvl19.GetComponent <Level2FailDueToLostTarget>().enabled = false;

			for(int i = 0; i < humanslvl19 .Length ; i++){
				humanslvl19 [i].GetComponent <Animator>().enabled = false;
			}

		}

		if (PlayerPrefs.GetInt ("level_num1") == 19) {
			pathruns20.SetActive (false);

			for(int i = 0; i < humanslvl20 .Length ; i++){
				humanslvl20 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 20) {
			pathruns21.SetActive (false);
			initial_failure_time_script_lvl21.GetComponent <Level21Work>().enabled = false;

			for(int i = 0; i < humanslvl21 .Length ; i++){
				humanslvl21 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 21) {
			pathruns22.SetActive (false);
			initial_failure_time_script_lvl22.GetComponent <Level22Work>().enabled = false;

			for(int i = 0; i < humanslvl22 .Length ; i++){
				humanslvl22 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 22) {
			pathruns23.SetActive (false);


			for(int i = 0; i < humanslvl23 .Length ; i++){
				humanslvl23 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 23) {
			pathruns24.SetActive (false);

			for(int i = 0; i < humanslvl24 .Length ; i++){
				humanslvl24 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 24) {
			pathruns25.SetActive (false);

			for(int i = 0; i < humanslvl25 .Length ; i++){
				humanslvl25 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 25) {
			pathruns26.SetActive (false);
			initial_failure_time_script_lvl26.GetComponent <Level26Work>().enabled = false;

			for(int i = 0; i < humanslvl26 .Length ; i++){
				humanslvl26 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 26) {
			pathruns27.SetActive (false);
			for(int i = 0; i < humanslvl27 .Length ; i++){
				humanslvl27 [i].GetComponent <Animator>().enabled = false;
			}
		}
			

		// No path object is deactivated for this value, only the Animators.
		if (PlayerPrefs.GetInt ("level_num1") == 27) {
			
			for(int i = 0; i < humanslvl28 .Length ; i++){
				humanslvl28 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 28) {
			pathruns29.SetActive (false);

			for(int i = 0; i < humanslvl29 .Length ; i++){
			}

		}


		if (PlayerPrefs.GetInt ("level_num1") == 30) {
			pathruns31.SetActive (false);

			for(int i = 0; i < humanslvl31 .Length ; i++){
				humanslvl31 [i].GetComponent <Animator>().enabled = false;
			}

		}


		if (PlayerPrefs.GetInt ("level_num1") == 32) {
			pathruns33.SetActive (false);
			dogpath33.SetActive (false);
			
			for(int i = 0; i < humanslvl33 .Length ; i++){
				humanslvl33 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 33) {
			pathruns34.SetActive (false);

			for(int i = 0; i < humanslvl34 .Length ; i++){
				humanslvl34 [i].GetComponent <Animator>().enabled = false;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 34) {
			pathruns34.SetActive (false);
			for(int i = 0; i < humanslvl34 .Length ; i++){
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 35) {
			pathruns35.SetActive (false);

			for(int i = 0; i < humanslvl35 .Length ; i++){
			}
	}

		// level_num1 36 uses the level37 objects.
		if (PlayerPrefs.GetInt ("level_num1") == 36) {
			pathruns37.SetActive (false);

			for(int i = 0; i < humanslvl37 .Length ; i++){
				humanslvl37 [i].GetComponent <Animator>().enabled = false;
			}

	    }

	}







	/// <summary>
	/// Undoes initial_behaviours for the same level_num1 by reactivating paths and Animators. It
	/// also enables level scripts that initial_behaviours never disabled, for example
	/// Level12FailDueToLostTarget at 11 and Level31Work at 30, so those run once the briefing
	/// closes whether or not the freeze ran.
	/// </summary>
	void initial_behaviours_redo(){

		if (PlayerPrefs.GetInt ("level_num1") == 6) {
			pathruns7.SetActive (true);

			for(int i = 0; i < humanslvl7 .Length ; i++){
				humanslvl7 [i].GetComponent <Animator>().enabled = true;
			}

		}

		if (PlayerPrefs.GetInt ("level_num1") == 7) {
			pathruns8.SetActive (true);

			for(int i = 0; i < humanslvl8 .Length ; i++){
				humanslvl8 [i].GetComponent <Animator>().enabled = true;
			}

		}

		if (PlayerPrefs.GetInt ("level_num1") == 9) {
			pathruns10.SetActive (true);
			initial_failure_time_script.GetComponent <Level2FailDueToLostTarget>().enabled = true;

			for(int i = 0; i < humanslvl10 .Length ; i++){
				humanslvl10 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 10) {
			pathruns11.SetActive (true);

			for(int i = 0; i < humanslvl11 .Length ; i++){
				humanslvl11 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 11) {
			pathruns12.SetActive (true);
			initial_failure_time_script12.GetComponent <Level12FailDueToLostTarget>().enabled = true;

			for(int i = 0; i < humanslvl12 .Length ; i++){
				humanslvl12 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 12) {
			pathruns13.SetActive (true);

			for(int i = 0; i < humanslvl13 .Length ; i++){
				humanslvl13 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 13) {
			pathruns14.SetActive (true);

			for(int i = 0; i < humanslvl14 .Length ; i++){
				humanslvl14 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 14) {
			pathruns15.SetActive (true);

			for(int i = 0; i < humanslvl15 .Length ; i++){
				humanslvl15 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 15) {
			pathruns16.SetActive (true);

			for(int i = 0; i < humanslvl16 .Length ; i++){
				humanslvl16 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 16) {
			pathruns17.SetActive (true);
			tyre1.GetComponent <RotateTyre>().enabled = true;
			tyre2.GetComponent <RotateTyre>().enabled = true;

			for(int i = 0; i < humanslvl17 .Length ; i++){
				humanslvl17 [i].GetComponent <Animator>().enabled = true;
			}
		}


		if (PlayerPrefs.GetInt ("level_num1") == 17) {
			pathruns18.SetActive (true);
			initial_failure_time_script_lvl18.GetComponent <Level18Script>().enabled = true;

			for(int i = 0; i < humanslvl18 .Length ; i++){
				humanslvl18 [i].GetComponent <Animator>().enabled = true;
			}
		}


		if (PlayerPrefs.GetInt ("level_num1") == 18) {
			pathruns19.SetActive (true);
			initial_failure_time_script_lvl19.GetComponent <Level2FailDueToLostTarget>().enabled = true;
			for(int i = 0; i < humanslvl19 .Length ; i++){
				humanslvl19 [i].GetComponent <Animator>().enabled = true;
			}

		}

		if (PlayerPrefs.GetInt ("level_num1") == 19) {
			pathruns20.SetActive (true);

			for(int i = 0; i < humanslvl20 .Length ; i++){
				humanslvl20 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 20) {
			pathruns21.SetActive (true);
			initial_failure_time_script_lvl21.GetComponent <Level21Work>().enabled = true;
			for(int i = 0; i < humanslvl21 .Length ; i++){
				humanslvl21 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 21) {
			pathruns22.SetActive (true);
			// For this level targetcar_dummy is hidden as play resumes, while the rest of the
			// level is restarted.
			targetcar_dummy.SetActive (false);
			initial_failure_time_script_lvl22.GetComponent <Level22Work>().enabled = true;
			for(int i = 0; i < humanslvl22 .Length ; i++){
				humanslvl22 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 22) {
			pathruns23.SetActive (true);


			for(int i = 0; i < humanslvl23 .Length ; i++){
				humanslvl23 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 23) {
			pathruns24.SetActive (true);

			for(int i = 0; i < humanslvl24 .Length ; i++){
				humanslvl24 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 24) {
			pathruns25.SetActive (true);

			for(int i = 0; i < humanslvl25 .Length ; i++){
				humanslvl25 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 25) {
			pathruns26.SetActive (true);
			initial_failure_time_script_lvl26.GetComponent <Level26Work>().enabled = true;

			for(int i = 0; i < humanslvl26 .Length ; i++){
				humanslvl26 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 26) {
			pathruns27.SetActive (true);

			for(int i = 0; i < humanslvl27 .Length ; i++){
				humanslvl27 [i].GetComponent <Animator>().enabled = true;
			}
		}



		if (PlayerPrefs.GetInt ("level_num1") == 27) {
			// This branch enables the level28 script but deactivates no path, matching
			// initial_behaviours, which has no path object for this value either.
			initial_failure_time_script_lvl28.GetComponent <Level28Work>().enabled = true;
			for(int i = 0; i < humanslvl28 .Length ; i++){
				humanslvl28 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 28) {
			pathruns29.SetActive (true);

			for(int i = 0; i < humanslvl29 .Length ; i++){
			}

		}


		if (PlayerPrefs.GetInt ("level_num1") == 30) {
			pathruns31.SetActive (true);
			initial_failure_time_script_lvl31.GetComponent <Level31Work>().enabled = true;

			for(int i = 0; i < humanslvl31 .Length ; i++){
				humanslvl31 [i].GetComponent <Animator>().enabled = true;
			}

		}


		if (PlayerPrefs.GetInt ("level_num1") == 32) {
			pathruns33.SetActive (true);
			dogpath33.SetActive (true);
			initial_failure_time_script_lvl33.GetComponent <Level3Work>().enabled = true;
			for(int i = 0; i < humanslvl33 .Length ; i++){
				humanslvl33 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 33) {
			pathruns34.SetActive (true);

			for(int i = 0; i < humanslvl34 .Length ; i++){
				humanslvl34 [i].GetComponent <Animator>().enabled = true;
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 34) {
			pathruns34.SetActive (true);
			// level_num1 34 reuses the level34 path and humans but enables the level35 script.
			initial_failure_time_script_lvl35.GetComponent <Level35Work>().enabled = true;

			for(int i = 0; i < humanslvl34 .Length ; i++){
			}
		}


		if (PlayerPrefs.GetInt ("level_num1") == 35) {
			pathruns35.SetActive (true);
			// level_num1 35 enables the level36 script alongside the level35 path.
			initial_failure_time_script_lvl36.GetComponent <Level36Work>().enabled = true;

			for(int i = 0; i < humanslvl35 .Length ; i++){
			}
		}

		if (PlayerPrefs.GetInt ("level_num1") == 36) {
			pathruns37.SetActive (true);
			initial_failure_time_script_lvl37.GetComponent <Level37Work>().enabled = true;

			for(int i = 0; i < humanslvl37 .Length ; i++){
				humanslvl37 [i].GetComponent <Animator>().enabled = true;
			}

		}

	}

















	#region typing text effect
	/// <summary>
	/// Reveals the short briefing one character every waitTime seconds. Plain characters are
	/// appended as they are; a segment written as &lt;color=#RRGGBB&gt;text&lt;/color&gt; is typed
	/// one character at a time, each wrapped in its own color tag, so the partly typed string never
	/// holds an unclosed tag.
	/// </summary>
	private IEnumerator typewriter_Effect_short_desp()
	{
		string fullString = text_short_desp.text;

		text_short_desp.text = string.Empty;
		string color = string.Empty;
		string subText = string.Empty;

		for (int i = 0; i < fullString.Length; i++)
		{
			// A '<' whose next character is not 'c' is dropped, since neither branch appends it.
			if (fullString[i] == '<')
			{
				if (fullString[i + 1] == 'c')                                      
				{
					subText = string.Empty;
					// Assumes the exact 15-character opening tag <color=#RRGGBB>: i+7 is the '#',
					// the next 7 characters are the color, and i+15 is the first colored
					// character. A named or 8-digit color would shift every index.
					color = fullString.Substring(i + 7, 7);
					i = i + 15;

					// Collects the colored characters up to the next '<', which must start the
					// closing </color>.
					for (int a = i; a < fullString.Length; a++)
					{
						if (fullString[a] == '<')
						{
							// </color> is 8 characters, so a+7 is its '>' and the outer loop's i++
							// resumes right after the tag.
							i = a + 7;
							for (int j = 0; j < subText.Length; j++)
							{
								text_short_desp.text = text_short_desp.text + "<color=" + color + ">" + subText[j] + "</color>";
								yield return new WaitForSeconds(waitTime);
							}
							break;
						}

						subText = subText + fullString[a];
					}

				}

			}
			else
			{
				text_short_desp.text = text_short_desp.text + fullString[i];
			}
			yield return new WaitForSeconds(waitTime);
		}
		StopCoroutine("typewriter_Effect_short_desp");
	}

	/// <summary>
	/// Same parsing and timing as typewriter_Effect_short_desp, applied to the detail briefing;
	/// both run side by side from Start.
	/// </summary>
	private IEnumerator typewriter_Effect_long_desp()
	{
		string fullString = text_long_desp.text;

		text_long_desp.text = string.Empty;
		string color = string.Empty;
		string subText = string.Empty;

		for (int i = 0; i < fullString.Length; i++)
		{
			if (fullString[i] == '<')
			{
				if (fullString[i + 1] == 'c')                                      
				{
					subText = string.Empty;
					color = fullString.Substring(i + 7, 7);
					i = i + 15;

					for (int a = i; a < fullString.Length; a++)
					{
						if (fullString[a] == '<')
						{
							i = a + 7;
							for (int j = 0; j < subText.Length; j++)
							{
								text_long_desp.text = text_long_desp.text + "<color=" + color + ">" + subText[j] + "</color>";
								yield return new WaitForSeconds(waitTime);
							}
							break;
						}

						subText = subText + fullString[a];
					}

				}

			}
			else
			{
				text_long_desp.text = text_long_desp.text + fullString[i];
			}
			yield return new WaitForSeconds(waitTime);
		}
		StopCoroutine("typewriter_Effect_long_desp");
	}
	#endregion





	/// <summary>
	/// Needs Awake and Start to have run, since it reads mylevel and, through the redo,
	/// mission_initial_work.instance. The steps run in order: cameras and controls are restored,
	/// the gun animation and indicator start, then the pending freeze is cancelled and the level
	/// restarted.
	/// </summary>
	public void briefing_panel_off(){

		briefing_panel.SetActive (false);

		// Only a user value of 1 brings the pause button back; otherwise it stays hidden as Awake
		// left it.
		if (PlayerPrefs.GetInt ("user") == 1) {
			pause_btn.SetActive (true);
		}

		fps_camera.SetActive (true);
		enemy_focus_camera.SetActive (false);
		GunViewCamera.SetActive (true);


		// Only for level_num 0 with user 0 does the slider stay hidden and the look pad stay
		// locked; every other case shows the slider and unlocks the pad.
		if (PlayerPrefs.GetInt ("level_num") == 0 && PlayerPrefs.GetInt ("user") == 0) {
			ZoomSlider.SetActive (false);
			ZoomSlider.GetComponent < Slider > ().interactable = true;
		} else {
			ZoomSlider.SetActive (true);
			ZoomSlider.GetComponent <Slider>().interactable = true;
			look_touch_pad.GetComponent<TouchTrackPad>().cantBeControlledDirectly = false;
		}


		// gun 0 animates the object tagged gun_used2, any other value the one tagged gun_used;
		// FindGameObjectWithTag only finds active objects, so that gun must be active here.
		if (PlayerPrefs.GetInt ("gun") == 0) {
			GameObject.FindGameObjectWithTag ("gun_used2").GetComponent < Animation > ().Play ("StartGunAnimation");
		} else {
			GameObject.FindGameObjectWithTag ("gun_used").GetComponent < Animation > ().Play ("StartGunAnimation");
		}

		// Only level_num1 0, 1 and 2 get a target indicator, taken as the first child of the
		// level's first human.
		if (PlayerPrefs.GetInt ("level_num1") < 3) {
			indicator = mylevel.GetComponent <mission_initial_work>().humans[0].transform.GetChild (0).gameObject;
			level_ON = PlayerPrefs.GetInt ("level_num1");

			// On level 0 before Tutorial_lvl1 is set, the indicator stays hidden here;
			// turn_on_indicator_for_tutorialvl1 can show it later.
			if (level_ON == 0 && PlayerPrefs.GetInt ("Tutorial_lvl1") == 0) {

			} else {
				indicator.SetActive (true);
			}

			// Tracking starts even when the indicator was left hidden.
			IndicatorViewer.StartTracking ();

		}




		gun_cross_hair_bool = true;

		// The tutorial component is enabled only for user 0 whose Tutorial_lvl1 is still 0, the
		// same case as the hidden indicator on level 0.
		if (PlayerPrefs.GetInt ("user") == 0 && PlayerPrefs.GetInt ("Tutorial_lvl1") == 0) {
			GetComponent <TutorialLevel> ().enabled = true;
		}



		briefing_bool = false;
		// Cancelling before the redo keeps the 2 s freeze from landing after play has resumed.
		CancelInvoke ("mission_init_work");

		mission_init_work_redo ();
	}



	/// <summary>
	/// Re-reads the indicator from mylevel instead of trusting the field, so it works on levels
	/// where briefing_panel_off did not set it.
	/// </summary>
	public void turn_on_indicator_for_tutorialvl1(){
		indicator = mylevel.GetComponent <mission_initial_work>().humans[0].transform.GetChild (0).gameObject;
		indicator.SetActive (true);
	}



	/// <summary>
	/// Same lookup as above, so on any level the first human must have at least one child.
	/// </summary>
	public void turn_off_indicator_for_alllevels(){
		indicator = mylevel.GetComponent <mission_initial_work>().humans[0].transform.GetChild (0).gameObject;
		indicator.SetActive (false);
	}




}
