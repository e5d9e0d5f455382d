/*
 * Drives the main menu. It switches between three panels (main, mission and level list) from
 * button handlers, unlocks buttons from the MissionCheck pref and toggles sound. When a level is
 * picked, it loads the "main" scene after a delay. Awake chooses the first panel and Start unlocks
 * the buttons. setlevel stores the choice before LoadMainScene shows the loading object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class levelSelection : MonoBehaviour
{

	public GameObject main, mission, levelsel, SoundOn, SoundOff, loding;
	public Button[] b,mis;
	public GameObject[] level;

	void Awake(){
		Debug.Log("mission number check"+ PlayerPrefs.GetInt("MissionCheck"));
		
		// pause_game sets this static flag in next and level_panel_scene. It is cleared here, so
		// only one return to the menu lands on the mission panel.
		if (pause_game.level_panel) {
			
			pause_game.level_panel = false;
			mission.SetActive(true);
			levelsel.SetActive(false);
			main.SetActive(false);
		} else {
			main.SetActive (true);
			mission.SetActive (false);
			levelsel.SetActive (false);
		}
	}

	// Use this for initialization
	void Start ()
	{
		// LoadMainScene waits in scaled time, so a leftover time scale of 0 would stall the scene
		// change.
		Time.timeScale=1f;

		Debug.Log("level sel mission ");
		Debug.Log(PlayerPrefs.GetInt("MissionCheck"));
		// Index 0 is skipped. Button i unlocks when i is below MissionCheck, so MissionCheck 5
		// enables b[1] to b[4]. Mission tabs unlock at 11, 21, 31 and 41.
		for (int i=1; i<b.Length; i++)
		{
			if (i<PlayerPrefs.GetInt("MissionCheck"))
			{
				b[i].interactable=true;
			}
			if (PlayerPrefs.GetInt("MissionCheck")>=11)
			{
				mis[1].interactable=true;
				
			}
			if (PlayerPrefs.GetInt("MissionCheck")>=21)
			{
				mis[2].interactable=true;
				
			}
			if (PlayerPrefs.GetInt("MissionCheck")>=31)
			{
				mis[3].interactable=true;
				
			}
			if (PlayerPrefs.GetInt("MissionCheck")>=41)
			{
				mis[4].interactable=true;
				
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	public void Play ()
	{
		main.SetActive (false);
		mission.SetActive (true);

	}
	public void BackMission ()
	{
		mission.SetActive (true);
		levelsel.SetActive (false);
	}
	public void BackMain ()
	{
		main.SetActive (true);
		mission.SetActive (false);
	}
	public void MissionLevel (int a)
	{
		// Every level group is hidden before level[a] is shown, so only one is visible at a time;
		// a must be a valid index.
		for (int i=0; i<level.Length; i++)
		{
			level[i].SetActive (false);		
		}
		level[a].SetActive(true);
		levelsel.SetActive (true);
		
	}
	public void SoundOnn ()
	{
		SoundOff.SetActive (false);
		SoundOn.SetActive (true);
		AudioListener.volume=1;
	}
	public void setlevel(int a)
	{
		PlayerPrefs.SetInt("Level",a);
		Debug.Log("level sel "+PlayerPrefs.GetInt("Level"));
		StartCoroutine(LoadMainScene());
	}
	public void SoundOf ()
	{
		SoundOn.SetActive (false);
		SoundOff.SetActive (true);
		AudioListener.volume=0;
	}
	public void RateUs ()
	{
		Application.OpenURL ("market://details?id=com.example.marksman.game");
	}
	public void MoreDev ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void Quit ()
	{
		Application.Quit ();
	}
	/// <summary>
	/// Waits 3 seconds of scaled time in total before loading.
	/// </summary>
	IEnumerator LoadMainScene ()
	{
		Debug.Log("Loading");
		loding.SetActive (true);
		yield return new WaitForSeconds (1f);
		yield return new WaitForSeconds (2.0f);
		Debug.Log("loading main scene");
		SceneManager.LoadScene("main");

	}
}
