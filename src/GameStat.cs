/*
 * Runs the result flow of a level: it shows the pause, complete and fail panels, updates saved
 * progress in PlayerPrefs and sends Unity Analytics events. A completion or any fail first calls a
 * public entry method, which stops further pausing and hides the gun view. That method then uses
 * Invoke to run a delayed method, which shows the panel, raises the panel canvas order and shows
 * or hides ad banners; one second later a rate-us check runs. State is shared through PlayerPrefs
 * keys (level_num, level_complete, user, coins, Gun2, Gun3, FirstRate) and through statics on
 * other scripts. The remaining buttons pass fixed indices to _ads_manager or load the menu scene.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class GameStat : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake, so it already points at this object when Start reads the Gun3 buttons
	/// through it, because Unity runs every Awake before Start.
	/// </summary>
	public static GameStat instance;
	public GameObject PausePanel,CompletePanel,FailPanel,ShopPanel,RateUsPanel,skip_level_panel,TopBar,money_button,
    CanvasOfPanel,CFCanvas;
	public Text FailReason,CompleteText,total_reward_mission_text,double_reward_text;
	public GameObject GunView,Scope,reward_panel,loading_panel;

	/// <summary>
	/// Set to 1 only by CompleteFun; from then on Update hides FailPanel every frame, so a fail
	/// that arrives after a completion never keeps its panel on screen.
	/// </summary>
	public int a;
	/// <summary>
	/// Cleared in Start and set to 1 just before the menu scene is loaded; being static, the value
	/// outlives that scene load.
	/// </summary>
	public static int DummyStats;
	/// <summary>
	/// CheckPauseFlag starts true and is cleared as soon as any result begins; ShopCloseInGame
	/// reads it.
	/// </summary>
	public bool Ads,CheckPauseFlag = true;
	/// <summary>
	/// Counts analytics events sent from this object, complete and fail alike; only the fail event
	/// sends it as a parameter.
	/// </summary>
	private int counter;
	/// <summary>
	/// flag lets only the first result in a scene bump the NewSplashScript counters; flag_fail
	/// records that a fail has begun, for ShopCloseInGame.
	/// </summary>
	public bool flag,flag_fail;
	private int CoinNumber;

	public GameObject StealthButton;

	public GameObject special_gun2_noads_btn1,special_gun2_noads_btn_fail,special_gun2_noads_btn_pause,special_gun2_noads_btn_complete,special_gun3_noads_btn_complete,special_gun3_noads_btn_fail,
	special_gun3_noads_btn_pause;
	public Color color_for_ad_btn_true,color_for_ad_btn_false;
	public GameObject reward_btn_double_complete_panel;
	public GameObject buy_new_gun_panel,skip_panel_new_gun_btn;
	/// <summary>
	/// Static and never reset here, so it keeps counting show_skip_panel calls across scene
	/// reloads.
	/// </summary>
	public static int skip_level_val;

	/// <summary>
	/// Time scale and listener volume are global Unity settings that outlive a scene change, so
	/// they are restored to normal every time this scene loads.
	/// </summary>
	void Awake()
	{
		instance = this;
		Time.timeScale = 1;
		AudioListener.volume = 1;
	}

	void Start () 
	{
		Ads = false;
		a = 0;
		DummyStats = 0;
		flag = true;
		// A saved value of 1 means the special gun is owned, so its offer buttons are hidden on
		// every panel.
		if(PlayerPrefs.GetInt("Gun2") == 1)
		{
			special_gun2_noads_btn1.SetActive(false);
			special_gun2_noads_btn_fail.SetActive(false);
			special_gun2_noads_btn_pause.SetActive(false);
			special_gun2_noads_btn_complete.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Gun3") == 1)
		{
			instance.special_gun3_noads_btn_complete.SetActive(false);
			instance.special_gun3_noads_btn_fail.SetActive(false);
			instance.special_gun3_noads_btn_pause.SetActive(false);
		}
     	// Clears the rewarded-ad marker so the check in NextButton starts false for this level.
     	_ads_manager.Instance.rewarded_comp_ad_check = false;
	}

	void Update()
	{
		// Runs every frame, so the fail panel stays hidden for the rest of the scene once a
		// completion has set a to 1.
		if (a == 1)
		FailPanel.SetActive (false);
		if (FailPanel.activeInHierarchy == true) {
			StealthButton.SetActive (false);
		}
	}

	public void PauseFun()
	{
		PausePanel.SetActive (true);
		TopBar.SetActive (true);
		// Order 101 draws the panel canvas above canvases with a lower order; ResumeFun puts it
		// back to 0.
		CanvasOfPanel.GetComponent<Canvas> ().sortingOrder = 101;
	}

	public void ResumeFun()
	{
		PausePanel.SetActive (false);
		TopBar.SetActive (false);
		CanvasOfPanel.GetComponent<Canvas> ().sortingOrder = 0;
	}
		
	public void CompleteFun()
	{
		WriteCompleteText ();
		CheckPauseFlag = false;
		a = 1;
		// Progress moves on only when the level played is the highest unlocked one; replaying
		// level_num 3 with level_complete 7 leaves it at 7.
		if(PlayerPrefs.GetInt("level_num") == PlayerPrefs.GetInt("level_complete"))
		{
			PlayerPrefs.SetInt("level_complete",PlayerPrefs.GetInt("level_complete") + 1);	
		}
		// Invoke uses scaled time, so this delay, like the other Invoke delays here, only elapses
		// while Time.timeScale is above zero.
		Invoke ("MyFun", 2);
		GunView.SetActive(false);
		Scope.SetActive (false);
		FailPanel.SetActive (false);
		try{
			_ads_manager.Instance.hideBanner (false);
		}
		catch(System.Exception e)
		{

		}
	}

	void MyFun()
	{	
		Check_LevelComplete_Analytics ();
		// Unlike the fail paths, a completion also increments win_count, which AdFunComplete and
		// AdFunFail test.
		if (flag)
		{
			NewSplashScript.result_count++;
			NewSplashScript.win_count++;
			flag = false;
		}

        CompletePanel.SetActive(true);
        CFCanvas.GetComponent<Canvas>().enabled = false;
		// The money button can be used only when the saved user value is nonzero.
		if (PlayerPrefs.GetInt ("user") == 0) {
			money_button.GetComponent<Button> ().interactable = false;
		} else {
			money_button.GetComponent<Button> ().interactable = true;
		}
		TopBar.SetActive(true);
		CanvasOfPanel.GetComponent<Canvas> ().sortingOrder = 101;
		// AdFunComplete therefore runs about three seconds after CompleteFun.
		Invoke ("AdFunComplete", 1);
	}

	void Check_LevelComplete_Analytics()
	{
		counter++;
		// Stored levels are 0-based and the event uses 1-based numbers: level_num 4 sends
		// "Level_Complete_5_v28" with level_index 5.
		int level_num = PlayerPrefs.GetInt("level_num") +1;
		string LevelComplete = "Level_Complete_"+level_num+"_v28";
		var parameters1 = new Dictionary<string, object>() {
			{ "level_index", level_num}
		};
		UnityEngine.Analytics.Analytics.CustomEvent (LevelComplete, parameters1);
	}

	/// <summary>
	/// Each fail entry point schedules its own reason method after a different delay: 4 s here, 1 s
	/// for FailFun1 and FailFun3, 3 s for FailFun2 and 0.1 s for FailFun4 and FailFun5.
	/// </summary>
	public void FailFun()
	{
		CheckPauseFlag = false;
		Invoke ("MyFun2", 4);
		GunView.SetActive(false);
		flag_fail = true;
	}

	void MyFun2()
	{
		if (flag)
		{
			NewSplashScript.result_count++;
			flag = false;
		}
		Check_LevelFail_Analytics ();

        FailReason.text = "You Killed an innocent.";
        // Level 32 replaces the default reason when Gun.InnocentName equals "Real Target".
        if (PlayerPrefs.GetInt("level_num") == 32 && Gun.InnocentName == "Real Target")
        {
            FailReason.text = "You killed the target too early.";
        }
        FailPanel.SetActive(true);
        show_skip_panel();
        Invoke ("AdFunFail", 1);

		if (PlayerPrefs.GetInt ("user") == 0) {
			money_button.GetComponent<Button> ().interactable = false;
		} else {
			money_button.GetComponent<Button> ().interactable = true;
		}
		TopBar.SetActive(true);
		CanvasOfPanel.GetComponent<Canvas> ().sortingOrder = 101;
        CFCanvas.GetComponent<Canvas>().enabled = false;
        flag_fail = true;
		try{
			_ads_manager.Instance._show_admob_Banner_new (AdPosition.BottomRight, AdSize.MediumRectangle,false);
		}
		catch(System.Exception e)
		{
		}
	}

	public void FailFun1()
	{
		CheckPauseFlag = false;
		Invoke ("MyFun3", 1);
		GunView.SetActive(false);
		flag_fail = true;
	}

	void MyFun3()
	{
		if (flag)
		{
			NewSplashScript.result_count++;
			flag = false;
		}
		Check_LevelFail_Analytics ();
        FailReason.text = "Out of Bullets";
        FailPanel.SetActive(true);
        show_skip_panel();
        Invoke ("AdFunFail", 1);

		if (PlayerPrefs.GetInt ("user") == 0) {
			money_button.GetComponent<Button> ().interactable = false;
		} else {
			money_button.GetComponent<Button> ().interactable = true;
		}
		TopBar.SetActive(true);
		CanvasOfPanel.GetComponent<Canvas> ().sortingOrder = 101;
        CFCanvas.GetComponent<Canvas>().enabled = false;
        flag_fail = true;
		try{
			_ads_manager.Instance._show_admob_Banner_new (AdPosition.BottomRight, AdSize.MediumRectangle,false);
		}
		catch(System.Exception e)
		{
		}
	}

	public void FailFun2()
	{
		CheckPauseFlag = false;
		Invoke ("MyFun4", 3);
		GunView.SetActive(false);
		flag_fail = true;
	}

	public void MyFun4()
	{
		Check_LevelFail_Analytics ();
		if (flag)
		{
			NewSplashScript.result_count++;
			flag = false;
		}
        // Trace of the reason choice: level 5 gives the hostage text, 6 or 14 the out-of-range
        // text, 13 the ATM text, and any other level "You lost your Target".
        if (PlayerPrefs.GetInt("level_num") != 5 && PlayerPrefs.GetInt("level_num") != 6 && PlayerPrefs.GetInt("level_num") != 14 && PlayerPrefs.GetInt("level_num") != 13)
        {
            FailReason.text = "You lost your Target";
        }
        else if (PlayerPrefs.GetInt("level_num") == 5)
        {
            FailReason.text = "Hostage is killed by the gangster.";
        }
        else if (PlayerPrefs.GetInt("level_num") != 13)
        {
            FailReason.text = "Target is out of range of your gun, Please Upgrade Your Gun Muzzle.";
        }
        else
        {
            FailReason.text = "ATM System is hacked.";
        }

        FailPanel.SetActive(true);
        show_skip_panel();
        Invoke ("AdFunFail", 1);

		if (PlayerPrefs.GetInt ("user") == 0) {
			money_button.GetComponent<Button> ().interactable = false;
		} else {
			money_button.GetComponent<Button> ().interactable = true;
		}
		TopBar.SetActive(true);
		CanvasOfPanel.GetComponent<Canvas> ().sortingOrder = 101;
        CFCanvas.GetComponent<Canvas>().enabled = false;
        flag_fail = true;
		try{
			_ads_manager.Instance._show_admob_Banner_new (AdPosition.BottomRight, AdSize.MediumRectangle,false);
		}
		catch(System.Exception e)
		{
		}
	}

	public void FailFun3()
	{
		CheckPauseFlag = false;
		Invoke ("MyFun5", 1);
		GunView.SetActive(false);
		flag_fail = true;
	}

	public void MyFun5()
	{
		Check_LevelFail_Analytics ();
		if (flag)
		{
			NewSplashScript.result_count++;
			flag = false;
		}
        FailReason.text = "You are dead";
        FailPanel.SetActive(true);
        show_skip_panel();
        Invoke ("AdFunFail", 1);

		if (PlayerPrefs.GetInt ("user") == 0) {
			money_button.GetComponent<Button> ().interactable = false;
		} else {
			money_button.GetComponent<Button> ().interactable = true;
		}
		TopBar.SetActive(true);
		CanvasOfPanel.GetComponent<Canvas> ().sortingOrder = 101;
        CFCanvas.GetComponent<Canvas>().enabled = false;
        flag_fail = true;
		try{
			_ads_manager.Instance._show_admob_Banner_new (AdPosition.BottomRight, AdSize.MediumRectangle,false);
		}
		catch(System.Exception e)
		{
		}
	}

	/// <summary>
	/// Together with FailFun5 this has the shortest delay, 0.1 s, before the fail panel appears.
	/// </summary>
	public void FailFun4()
	{
		CheckPauseFlag = false;
		Invoke ("MyFun6", 0.1f);
		GunView.SetActive (false);
		flag_fail = true;
	}

    void MyFun6()
    {
		Check_LevelFail_Analytics ();
        if (flag)
        {
            NewSplashScript.result_count++;
            flag = false;
        }
        FailReason.text = "Hostages are killed by the terrorists.";
        FailPanel.SetActive(true);
        show_skip_panel();
        Invoke ("AdFunFail", 1);
		if (PlayerPrefs.GetInt ("user") == 0) {
			money_button.GetComponent<Button> ().interactable = false;
		} else {
			money_button.GetComponent<Button> ().interactable = true;
		}
		TopBar.SetActive(true);
		CanvasOfPanel.GetComponent<Canvas> ().sortingOrder = 101;
        CFCanvas.GetComponent<Canvas>().enabled = false;
        flag_fail = true;
		try{
			_ads_manager.Instance._show_admob_Banner_new (AdPosition.BottomRight, AdSize.MediumRectangle,false);
		}
		catch(System.Exception e)
		{

		}
    }

	public void FailFun5()
	{
		CheckPauseFlag = false;
		Invoke ("MyFun7", 0.1f);
		GunView.SetActive (false);
		flag_fail = true;
	}

    void MyFun7()
    {
		Check_LevelFail_Analytics ();
        if (flag)
        {
            NewSplashScript.result_count++;
            flag = false;
        }
        FailReason.text = "Bomb is Planted on the building.";
        FailPanel.SetActive(true);
        show_skip_panel();
        Invoke ("AdFunFail", 1);
		if (PlayerPrefs.GetInt ("user") == 0) {
			money_button.GetComponent<Button> ().interactable = false;
		} else {
			money_button.GetComponent<Button> ().interactable = true;
		}
		TopBar.SetActive(true);
		CanvasOfPanel.GetComponent<Canvas> ().sortingOrder = 101;
        CFCanvas.GetComponent<Canvas>().enabled = false;
        flag_fail = true;
		try{
			_ads_manager.Instance._show_admob_Banner_new (AdPosition.BottomRight, AdSize.MediumRectangle,false);
		}
		catch(System.Exception e)
		{

		}
    }

	void Check_LevelFail_Analytics()
	{
		counter++;
		// With level_num 4, when this is the third event sent from this object, the event is
		// "Level_Fail_5_v28" with LevelFail = 3; counter also includes completion events.
		int level_num = PlayerPrefs.GetInt("level_num") +1;
		string LevelFail = "Level_Fail_"+level_num+"_v28";
		var parameters1 = new Dictionary<string, object>() {
			{ "LevelFail", counter}
		};
		UnityEngine.Analytics.Analytics.CustomEvent (LevelFail, parameters1);
	}


	public void RestartFun()
	{
		// Time scale goes back to 1 before the reload so the reloaded scene runs at normal speed;
		// Awake sets it again as well.
		Time.timeScale = 1;
		SceneManager.LoadScene (SceneManager.GetActiveScene().name);
	}

	public void NextButton()
	{
		Time.timeScale = 1;
		DummyStats = 1;
		// Level 36 hands off to mission_briefing_script instead of going back to the menu.
		if (PlayerPrefs.GetInt ("level_num") != 36) {
			// A completion ad is requested when level_num1 + 1 is even and no rewarded ad has been
			// marked, e.g. level_num1 3 gives 4, so the ad is requested.
			if (((PlayerPrefs.GetInt ("level_num1") + 1) % 2 == 0) && _ads_manager.Instance.rewarded_comp_ad_check == false) {
				_ads_manager.Instance.Comp_ad ();
			}
			Application.LoadLevel ("Menu Scene");
		}
		else {
			mission_briefing_script.instance.promo_init_fun_show_last_level_next ();
		}
	}

	public void ShopCloseInGame()
	{
		ShopPanel.SetActive(false);
		// After a completion with no fail, both flags are false and the banner is not requested
		// again.
		if(CheckPauseFlag || flag_fail)
		{
			try{
				_ads_manager.Instance._show_admob_Banner_new (AdPosition.BottomRight, AdSize.MediumRectangle,false);
			}
			catch(System.Exception e)
			{

			}
		}
	}

	void AdFunComplete()
	{
		// The rate panel opens at most once: only when win_count is exactly 3 and FirstRate is 0,
		// and then FirstRate is saved as 1 and win_count goes back to 0.
		if (NewSplashScript.win_count == 3 && PlayerPrefs.GetInt ("FirstRate") == 0) {
			RateUsPanel.SetActive (true);
			PlayerPrefs.SetInt ("FirstRate", 1);
			NewSplashScript.win_count = 0;
			try{
				_ads_manager.Instance.hideBanner (false);
			}
			catch(System.Exception e)
			{

			}
		}
	}

	void AdFunFail()
	{
		// Same check as AdFunComplete; the fail paths never change win_count, so this fires only
		// when earlier wins already reached 3.
		if (NewSplashScript.win_count == 3 && PlayerPrefs.GetInt("FirstRate") == 0)
			{
				RateUsPanel.SetActive (true);
				PlayerPrefs.SetInt ("FirstRate", 1);
				NewSplashScript.win_count = 0;
			try{
				_ads_manager.Instance.hideBanner (false);
			}
			catch(System.Exception e)
			{

			}
		}
	}

	void WriteCompleteText()
	{
		// Every check runs and at most one matches; for levels above 30 the text keeps whatever it
		// already had.
		if (PlayerPrefs.GetInt("level_num") == 0) {
			CompleteText.text = "CONGRATS!";
		}
		if (PlayerPrefs.GetInt("level_num") == 1) {
			CompleteText.text = "GOOD JOB!";
		}
		if (PlayerPrefs.GetInt("level_num") == 2) {
			CompleteText.text = "LESS CRIMINAL!";
		}
		if (PlayerPrefs.GetInt("level_num") == 3) {
			CompleteText.text = "HOLY SHOT!";
		}
		if (PlayerPrefs.GetInt("level_num") == 4) {
			CompleteText.text = "YOU SAVED THE CITY";
		}
		if (PlayerPrefs.GetInt("level_num") == 5) {
			CompleteText.text = "IS IT LOVE?";
		}
		if (PlayerPrefs.GetInt("level_num") == 6) {
			CompleteText.text = "JOB DONE!";
		}
		if (PlayerPrefs.GetInt("level_num") == 7) {
			CompleteText.text = "SWEET DREAMS...";
		}
		if (PlayerPrefs.GetInt("level_num") == 8) {
			CompleteText.text = "GOOD JOB!";
		}
		if (PlayerPrefs.GetInt("level_num") == 9) {
			CompleteText.text = "RESPECT CITIZENS";
		}
		if (PlayerPrefs.GetInt("level_num") == 10) {
			CompleteText.text = "JOB DONE!";
		}
		if (PlayerPrefs.GetInt("level_num") == 11) {
			CompleteText.text = "CONGRATS!";
		}
		if (PlayerPrefs.GetInt("level_num") == 12) {
			CompleteText.text = "GOOD JOB!";
		}
		if (PlayerPrefs.GetInt("level_num") == 13) {
			CompleteText.text = "LESS CRIMINAL!";
		}
		if (PlayerPrefs.GetInt("level_num") == 14) {
			CompleteText.text = "HOLY SHOT!";
		}
		if (PlayerPrefs.GetInt("level_num") == 15) {
			CompleteText.text = "YOU SAVED THE CITY";
		}
		if (PlayerPrefs.GetInt("level_num") == 16) {
			CompleteText.text = "HOLY SHOT!";
		}
		if (PlayerPrefs.GetInt("level_num") == 17) {
			CompleteText.text = "JOB DONE!";
		}
		if (PlayerPrefs.GetInt("level_num") == 18) {
			CompleteText.text = "SWEET DREAMS...";
		}
		if (PlayerPrefs.GetInt("level_num") == 19) {
			CompleteText.text = "GOOD JOB!";
		}
		if (PlayerPrefs.GetInt("level_num") == 20) {
			CompleteText.text = "GOOD JOB!";
		}
		if (PlayerPrefs.GetInt("level_num") == 21) {
			CompleteText.text = "GOOD JOB!";
		}
		if (PlayerPrefs.GetInt("level_num") == 22) {
			CompleteText.text = "BOMB DEFUSED!";
		}
		if (PlayerPrefs.GetInt("level_num") == 23) {
			CompleteText.text = "GOOD JOB!";
		}
		if (PlayerPrefs.GetInt("level_num") == 24) {
			CompleteText.text = "LESS CRIMINAL!";
		}
		if (PlayerPrefs.GetInt("level_num") == 25) {
			CompleteText.text = "HOLY SHOT!";
		}
		if (PlayerPrefs.GetInt("level_num") == 26) {
			CompleteText.text = "YOU SAVED THE CITY";
		}
		if (PlayerPrefs.GetInt("level_num") == 27) {
			CompleteText.text = "HOLY SHOT!";
		}
		if (PlayerPrefs.GetInt("level_num") == 28) {
			CompleteText.text = "CONGRATS!";
		}
		if (PlayerPrefs.GetInt("level_num") == 29) {
			CompleteText.text = "LESS CRIMINAL!";
		}
		if (PlayerPrefs.GetInt("level_num") == 30) {
			CompleteText.text = "GOOD JOB!";
		}
	}

    public void double_rewrd_ad_function()
    {
        // Index 2 is passed as a fixed value; skip_level_by_reward_fun passes 3 to the same call.
        _ads_manager.Instance._show_rewarded_unity_admob(2);
    }

    public void AddCoinsToReward_complete_panel()
    {
        TopBar.SetActive(false);
        reward_panel.SetActive(true);
        total_reward_mission_text.text = CompleteMissionAnimatedScore.instance.TotalReward.ToString();
        // With a TotalReward of 150 the panel shows 150 and 300.
        double_reward_text.text = (CompleteMissionAnimatedScore.instance.TotalReward * 2).ToString();
        int level_num = PlayerPrefs.GetInt("level_num") + 1;
        // level_num 4 sends the event "level_5_double_cash_ad".
        string LevelDoubleRewardAd = "level_" + level_num + "_double_cash_ad";
        var parameters1 = new Dictionary<string, object>() {
            { "index", 1}
        };
        UnityEngine.Analytics.Analytics.CustomEvent(LevelDoubleRewardAd, parameters1);
    }

    public void AddCoinsToReward()
	{
		// The reward is paid once, however often the button is tapped before the panel closes.
		if (IsInvoking ("RewardPanelClose2")) return;
		PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + CompleteMissionAnimatedScore.instance.TotalReward);
		// Scheduling the close is what arms the guard above: IsInvoking stays true until
		// RewardPanelClose2 runs 0.2 s later.
		Invoke ("RewardPanelClose2", 0.2f);
	}

	void RewardPanelClose2()
	{
        // The loading panel is turned on before the menu scene load starts.
        loading_panel.SetActive(true);
		reward_panel.SetActive(false);
		Time.timeScale = 1;
        DummyStats = 1;
		Application.LoadLevel ("Menu Scene");
	}

	public void close_skip_level_panel()
	{
		skip_level_panel.SetActive (false);
		try{
			_ads_manager.Instance._show_admob_Banner_new (AdPosition.BottomRight, AdSize.MediumRectangle,false);
		}
		catch(System.Exception e)
		{

		}
	}

	public void skip_level_by_reward_fun()
	{
		_ads_manager.Instance._show_rewarded_unity_admob (3);
	}

	public void show_skip_panel()
	{
		// Counts every fail, so the panel can appear from the second fail onward: first fail gives
		// 1 (no panel), the second gives 2.
		skip_level_val++;
		// The panel also needs the highest unlocked level, a level below 36, and a saved user
		// value of 1.
		if (PlayerPrefs.GetInt ("level_num") == PlayerPrefs.GetInt ("level_complete") && PlayerPrefs.GetInt ("level_num") < 36 && skip_level_val >= 2 && PlayerPrefs.GetInt("user") == 1) {
			if (PlayerPrefs.GetInt ("Gun2") == 1) {
				// With Gun2 already owned, the new-gun button on the skip panel is disabled.
				skip_panel_new_gun_btn.GetComponent<Button> ().interactable = false;
			}
			skip_level_panel.SetActive (true);
			try{
				_ads_manager.Instance.hideBanner (false);
			}
			catch(System.Exception e)
			{

			}

		}
	}

	public void skip_level_reward_return()
	{
        // Same unlock rule as CompleteFun, so skipping an older level does not advance progress.
        if (PlayerPrefs.GetInt ("level_num") == PlayerPrefs.GetInt ("level_complete")) {
			PlayerPrefs.SetInt ("level_complete", PlayerPrefs.GetInt ("level_complete") + 1);	
		}
		// Also increments counter and sends the complete event for the current level_num.
		Check_LevelComplete_Analytics ();
		loading_panel.SetActive (true);
		// Loads the scene at build index 2, not by name as the other loads do.
		Application.LoadLevel (2);
	}

	public void buy_new_gun()
	{
		buy_new_gun_panel.SetActive (true);
		try{
			_ads_manager.Instance.hideBanner (false);
		}
		catch(System.Exception e)
		{

		}
	}

	public void buy_new_gun_close()
	{
		buy_new_gun_panel.SetActive (false);
	}

	public void in_app_removeads()
	{
		// Each purchase button passes a fixed index, 0 to 8, to inAppDeals.
		_ads_manager.Instance.inAppDeals (0);
	}
	public void in_app_5000()
	{
		_ads_manager.Instance.inAppDeals (1);
	}
	public void in_app_10000()
	{
		_ads_manager.Instance.inAppDeals (2);
	}
	public void in_app_15000()
	{
		_ads_manager.Instance.inAppDeals (3);
	}
	public void in_app_15000_noads()
	{
		_ads_manager.Instance.inAppDeals (4);
	}

	public void in_app_buygun_noads()
	{
		_ads_manager.Instance.inAppDeals (5);
	}
	public void in_app_buygun2()
	{
		_ads_manager.Instance.inAppDeals (6);
	}
	public void in_app_special_gun2()
	{
		// The special gun 2 purchase requires level_complete of at least 10; below that the button
		// does nothing.
		if (PlayerPrefs.GetInt ("level_complete") >= 10) {
			_ads_manager.Instance.inAppDeals (7);
		}
	}
	public void in_app_special_gun3()
	{
		// The special gun 3 purchase likewise requires level_complete of at least 20.
		if (PlayerPrefs.GetInt ("level_complete") >= 20) {
			_ads_manager.Instance.inAppDeals (8);
		}
	}
}
