/*
 * Runs per-level setup and the sniper's magazine cycle. Awake fades a white screen in and out,
 * switches to night lighting for some level_num values, and shows or hides the pause and home
 * buttons by the user pref. Update counts shots against NumOfBullets and hides one bullet icon per
 * shot. Once the magazine is spent, it plays the reload animation and schedules wait_for_bullets
 * 3.5 seconds later. That method refills the counters and icons and restores the fire button, zoom
 * slider and zoom state.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using ControlFreak2;


public class level_loading : MonoBehaviour
{
	public GameObject[] levels;
	public GameObject[] player_position;
	public GameObject player;
	public GameObject touch_canvas;
	public GameObject action_Camera;
	public Text coins;

	public Text ammos;
	public Text out_of_ammo;
	public GameObject[] ammo_white;
	Canvas touch;
	public Image whiteScreen;

	public Text failed_text;
	public static bool failed = false;
	public int bullet_count;
	bool reloading;
	public GameObject Rain;
	public Material Day;
	public Material Night;
	public GameObject DirectionLight;
	public int num = 1;
	public GameObject FireButton;
	public bool flag;
	public GameObject MyScope;
	public bool ReloadFlag;
	public Slider ZoomSlider;
	int WhiteBullets;

	public GameObject ReloadSound;
	
	public GameObject homebtn_fail;
	public GameObject home_btn_complete;

	public GameObject pause_btn;
	void Awake(){
		
		// Fades to opaque over 2 seconds, ignoring time scale; the waiting coroutine starts the
		// fade back to clear after 1 second.
		whiteScreen.CrossFadeAlpha(1f,2,true);
		StartCoroutine("waiting");
		// Lighting by level_num: 5, 6, 13, 31, 34 and 36 turn the directional light off and use
		// the night skybox. All but 34 and 36 also get fog, and 31, 34 and 36 get grey ambient
		// light. Level 14 only swaps the skybox.
		if(PlayerPrefs.GetInt("level_num")==5 || PlayerPrefs.GetInt("level_num")==6)
		{
			DirectionLight.SetActive (false);
			RenderSettings.skybox = Night;
			RenderSettings.fog = true;
		}
		if (PlayerPrefs.GetInt("level_num") == 13) 
		{
			DirectionLight.SetActive (false);
			RenderSettings.skybox = Night;
			RenderSettings.fog = true;
		}
		else if (PlayerPrefs.GetInt("level_num") == 14) 
		{
			RenderSettings.skybox = Night;
		}
		if(PlayerPrefs.GetInt("level_num")==31)
		{
			DirectionLight.SetActive (false);
			RenderSettings.skybox = Night;
			RenderSettings.fog = true;
			RenderSettings.ambientLight = Color.grey;
		}else if (PlayerPrefs.GetInt("level_num")==34) 
		{
			
			DirectionLight.SetActive (false);
			RenderSettings.skybox = Night;
			RenderSettings.ambientLight = Color.grey;
		}
		
		if (PlayerPrefs.GetInt("level_num")==36) 
		{
			
			DirectionLight.SetActive (false);
			RenderSettings.skybox = Night;
			RenderSettings.ambientLight = Color.grey;
		}
	
// User 0 hides the pause button and both home buttons, and user 1 shows them; any other value
// leaves them as placed in the scene.
if(PlayerPrefs.GetInt("user")==0)
		{
			pause_btn.SetActive(false);
			homebtn_fail.SetActive(false);
			home_btn_complete.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("user")==1)
		{
			pause_btn.SetActive(true);
			homebtn_fail.SetActive(true);
			home_btn_complete.SetActive(true);
		}
	}
	IEnumerator waiting(){
		yield return new WaitForSeconds (1f);

		whiteScreen.CrossFadeAlpha(0,2,true);
		StopCoroutine ("waiting");
	}
	// Use this for initialization
	void Start ()
	{
		// A missing sound key yields 0, which mutes the listener.
		AudioListener.volume = PlayerPrefs.GetFloat ("sound");
		failed = false;
		bullet_count = 0;
		reloading = false;

		action_Camera.SetActive (false);
		touch = touch_canvas.GetComponent<Canvas> ();
		touch.enabled = false;
		ReloadFlag = true;

		// With NumOfBullets 4, the first shot hides ammo_white[3] and leaves WhiteBullets at 3 and
		// bullet_count at 1. The fourth shot reaches the reload threshold.
		WhiteBullets = PlayerPrefs.GetInt("NumOfBullets");

	}
	
	// Update is called once per frame
	void Update ()
	{
		if(CF2Input.GetButtonDown("Fire1"))
		{
			ammo_white[WhiteBullets-1].SetActive(false);
			WhiteBullets -=1;
			bullet_count+=1;
		}
		// reloading lets this block run once per empty magazine until wait_for_bullets clears it. It
		// runs only while level_failed_complete holds the string "null".
		if(bullet_count >= PlayerPrefs.GetInt("NumOfBullets") && !reloading && PlayerPrefs.GetString("level_failed_complete") == "null" )
		{
			
			reloading = true;
			
			FireButton.SetActive(false);
			ZoomSlider.interactable = false;
			
			// Gun values 0 and 1 animate the object tagged gun_used2; other values animate the one
			// tagged gun_used.
			if(PlayerPrefs.GetInt("gun", 0) == 0 || PlayerPrefs.GetInt("gun", 0) == 1)
			{
				GameObject.FindGameObjectWithTag("gun_used2").GetComponent<Animation>().Play("Reload");
				GameObject.FindGameObjectWithTag("gun_used2").GetComponent<Animation>()["Reload"].speed =1.1f;
			}
			else
			{
				GameObject.FindGameObjectWithTag("gun_used").GetComponent<Animation> ().Play ("Reload");
				GameObject.FindGameObjectWithTag("gun_used").GetComponent<Animation>()["Reload"].speed =1.1f;
			}
			
			ReloadSound.SetActive(true);
			Invoke("wait_for_bullets",3.5f);
			// Saves the zoom state before the scope is hidden, so wait_for_bullets can put it
			// back.
			flag = GameObject.FindGameObjectWithTag("gun_used").GetComponent<Gun>().Zooming;
			MyScope.SetActive(false);
			ReloadFlag = false;
		}
		// Shows the ammo pref plus one over ammo_pack; for example, ammo 2 and ammo_pack 10 give
		// "3 / 10".
		ammos.text = (PlayerPrefs.GetInt ("ammo", 0) + 1).ToString () + " / " + PlayerPrefs.GetInt ("ammo_pack").ToString ();
	}

	void load_Level()
	{
		try
		{
			// Uses level_num as the spawn index. Any exception, such as an index beyond
			// player_position, is swallowed and the player stays where it was.
			player.transform.position = player_position[PlayerPrefs.GetInt("level_num", 0)].transform.position;
			player.transform.eulerAngles = player_position[PlayerPrefs.GetInt("level_num", 0)].transform.eulerAngles;
		}
		catch(System.Exception)
		{
			
		}
	}
	void wait_for_bullets()
	{
		// Refills only while enemies remain and Gun.InnocentShot is 0. Otherwise the fire button
		// stays hidden.
		if(GameObject.Find("Weltarex Script").GetComponent<EnemyCounter>().TotalEnemies!=0 && Gun.InnocentShot == 0)
		{
			// If the check above fails, reloading stays true, so Update starts no further reload.
			bullet_count = 0;
			WhiteBullets = PlayerPrefs.GetInt("NumOfBullets");

			reloading = false;

			// Icons to refill: gun 0 shows 2, 3 or 4 by GunMagazine1 (0, 1, or 2 and 3), gun 1
			// shows 4 and gun 2 shows 6. Other icons are left as they are.
			if(PlayerPrefs.GetInt("gun") == 0)
			{
				if(PlayerPrefs.GetInt("GunMagazine1") == 0)
				{
					ammo_white[0].SetActive(true);
					ammo_white[1].SetActive(true);
				}
				if(PlayerPrefs.GetInt("GunMagazine1") == 1)
				{
					ammo_white[0].SetActive(true);
					ammo_white[1].SetActive(true);
					ammo_white[2].SetActive(true);
				}
				if(PlayerPrefs.GetInt("GunMagazine1") == 2 || PlayerPrefs.GetInt("GunMagazine1") == 3)
				{
					ammo_white[0].SetActive(true);
					ammo_white[1].SetActive(true);
					ammo_white[2].SetActive(true);
					ammo_white[3].SetActive(true);
				}
			}
			if(PlayerPrefs.GetInt("gun") == 1)
			{
				ammo_white[0].SetActive(true);
				ammo_white[1].SetActive(true);
				ammo_white[2].SetActive(true);
				ammo_white[3].SetActive(true);
			}

			if(PlayerPrefs.GetInt("gun") == 2)
			{
				ammo_white[0].SetActive(true);
				ammo_white[1].SetActive(true);
				ammo_white[2].SetActive(true);
				ammo_white[3].SetActive(true);
				ammo_white[4].SetActive(true);
				ammo_white[5].SetActive(true);
			}

			ReloadFlag = true;
			FireButton.SetActive(true);
			ZoomSlider.interactable = true;
			if(PlayerPrefs.GetInt("gun") == 0 || PlayerPrefs.GetInt("gun") == 1)
			{
				GameObject.FindGameObjectWithTag("gun_used2").GetComponent<Animation>().Stop("Reload");
			}
			else
			{
				GameObject.FindGameObjectWithTag("gun_used").GetComponent<Animation> ().Stop ("Reload");
			}
			
			ReloadSound.SetActive(false);
			GameObject.FindGameObjectWithTag("gun_used").GetComponent<Gun>().Zooming = flag;
			
		}
	} 

}
