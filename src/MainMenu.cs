/*
 * Runs the main menu scene: on start it reads saved progress flags from PlayerPrefs to decide
 * whether to jump into the tutorial scene, which panel to open and which tutorial hints to show,
 * and it restores the music and sound settings. Button handlers switch panels on and off, and the
 * BackString field records which screen the Back button returns to. The QuitFlag, settingflag,
 * shopflag and gun_offer_flag fields track which overlay is open so that the Escape key can close
 * the right one. Cross-promotion images, ad banners, in-app purchases and Analytics events are
 * passed on to `_ads_manager` and Unity's services.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;
using GoogleMobileAds.Api;

/// <summary>
/// Exposes itself through the static `instance` field, which is set in Start, so it can only be
/// reached once Start has run. The public methods are meant to be wired to UI buttons.
/// </summary>
public class MainMenu : MonoBehaviour
{
    public static MainMenu instance;
    public GameObject MainPanel, GunSelection, LevelSelection, GunUpgradation, Top_Bar, money_buton, Guns, ClickSound, SettingPanel, QuitPanel, ShopPanel, MorePanel, level_selection_tutorial_img, RecommendPanel, SorryPanel, MusicOfMenu, RewardPanel, gun_offeer_panel;
    /// <summary>
    /// Names the screen that Back returns to. It holds string.Empty, "mainmenu", "GunSelection",
    /// "LevelSelection" or "GunUpgradation"; any other value makes Back do nothing beyond the click
    /// sound.
    /// </summary>
    public string BackString;
    public Text MenuScore, TopBarScore;
    public Slider MusicSlider, SoundSlider;
    public GameObject AnimatedCoinGameObject;
    /// <summary>
    /// Index of the next coin child that DoAnimation reveals. first_timer sets it to 1 because
    /// RewardPanelClose shows child 0 itself.
    /// </summary>
    int CoinNumber;
    public GameObject Special1, Special2, tutorial_level2_pointing_hand;

    public GameObject[] music_on_off_btns;
    public GameObject[] sound_on_off_btns;

    public int cross_promo_banner_val;
    public int cross_promo_quit_val;
    public GameObject[] cross_promo_banner_imgs;
    public GameObject cross_promo_banner_show_img;
    public GameObject[] cross_promo_quit_imgs;

    public GameObject remove_ads_btn1;
    public GameObject remove_ads_btn2;
    public GameObject special_gun2_noads_btn1;
    public GameObject special_gun2_noads_btn2;

    public String[] ban_promo_links;
    public String[] quit_promo_links;

    public GameObject[] anims_for_tutorial_objects;
    public GameObject[] panelforquit;

    /// <summary>
    /// not_on_mainmenu is true once the player has left the main panel. Escape then calls Back
    /// instead of using the overlay flags.
    /// </summary>
    public bool QuitFlag, settingflag, shopflag, gun_offer_flag, not_on_mainmenu;
    public GameObject reward_btn_mainmenu;
    public Color color_for_ad_btn_true, color_for_ad_btn_false;

    void Start()
    {

        instance = this;

        // Runs before the panel setup below. The code after it still runs when it loads the
        // tutorial scene, so the later steps can override the panels chosen in first_timer.
        start_tutorial();
        Time.timeScale = 1;

        // A "user" value of 0 means the first-run tutorial isn't finished. The main panel stays
        // hidden, and the top bar shows its third-from-last child instead of its first.
        if (PlayerPrefs.GetInt("user") == 0)
        {
            MainPanel.SetActive(false);
            Top_Bar.transform.GetChild(0).gameObject.SetActive(false);
            Top_Bar.transform.GetChild(Top_Bar.transform.childCount - 3).gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("user") == 1)
        {
            Top_Bar.transform.GetChild(0).gameObject.SetActive(true);
            MainPanel.SetActive(true);
            BackString = string.Empty;
        }

        // When GameStat.DummyStats is 1, the menu opens straight onto level selection with the
        // guns shown. Back only returns to gun selection after the user flag or the level 3
        // tutorial flag is set; otherwise BackString is emptied.
        if (GameStat.DummyStats == 1)
        {
            MainPanel.SetActive(false);
            Guns.SetActive(true);
            LevelSelection.SetActive(true);
            Top_Bar.SetActive(true);

            not_on_mainmenu = true;

            if (PlayerPrefs.GetInt("user") == 1)
            {
                BackString = "LevelSelection";
            }
            else if (PlayerPrefs.GetInt("Tutorial_lvl3") == 1)
            {
                BackString = "LevelSelection";
            }
            else
            {
                BackString = string.Empty;
            }
        }

        // On the first launch both volumes start at 1, so the reads below never see the
        // PlayerPrefs default of 0.
        if (PlayerPrefs.GetInt("sounds_firsttime") == 0)
        {
            PlayerPrefs.SetFloat("music", 1);
            PlayerPrefs.SetFloat("sound", 1);
            PlayerPrefs.SetInt("sounds_firsttime", 1);
        }

        MusicOfMenu.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        AudioListener.volume = PlayerPrefs.GetFloat("sound");

        // The stored volume is 0 or 1 and is compared against the button index. The button whose
        // index matches the setting is hidden and all others are shown; for example, music 1 hides
        // button 1 and shows button 0.
        for (int i = 0; i < music_on_off_btns.Length; i++)
        {
            if (i == PlayerPrefs.GetFloat("music"))
            {
                music_on_off_btns[i].SetActive(false);
            }
            else
            {
                music_on_off_btns[i].SetActive(true);
            }
        }
        for (int i = 0; i < sound_on_off_btns.Length; i++)
        {
            if (i == PlayerPrefs.GetFloat("sound"))
            {
                sound_on_off_btns[i].SetActive(false);
            }
            else
            {
                sound_on_off_btns[i].SetActive(true);
            }
        }

        // Chooses one banner index for the whole visit to the menu. open_promo_ban_links uses the
        // same index, so the link matches the picture shown.
        cross_promo_banner_val = UnityEngine.Random.Range(0, cross_promo_banner_imgs.Length);

        promo_ban_fun_show();

        if (PlayerPrefs.GetInt("RemoveAds") == 1)
        {
            remove_ads_btn1.SetActive(false);
            remove_ads_btn2.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Gun2") == 1)
        {
            special_gun2_noads_btn1.SetActive(false);
            special_gun2_noads_btn2.SetActive(false);
        }

        // During the tutorial the coin button is disabled and the hint animations are turned on.
        // Once the user flag is 1 this is reversed.
        if (PlayerPrefs.GetInt("user") == 0)
        {
            money_buton.GetComponent<Button>().interactable = false;
            for (int i = 0; i < anims_for_tutorial_objects.Length; i++)
            {
                anims_for_tutorial_objects[i].SetActive(true);
            }
        }
        else
        {
            money_buton.GetComponent<Button>().interactable = true;
            for (int i = 0; i < anims_for_tutorial_objects.Length; i++)
            {
                anims_for_tutorial_objects[i].SetActive(false);
            }

        }
        GameStat.skip_level_val = 0;

        // Exceptions from the ad manager calls are caught and ignored, so a failed banner call
        // leaves the menu as it is.
        try
        {
            _ads_manager.Instance._show_admob_Banner_new(GoogleMobileAds.Api.AdPosition.TopRight, GoogleMobileAds.Api.AdSize.MediumRectangle, true);
            _ads_manager.Instance.hideBanner(false);
        }
        catch (Exception e)
        {

        }
    }

    /// <summary>
    /// Copies the sprite of the chosen hidden banner image onto the single visible banner object.
    /// Only the sprite changes, not the object.
    /// </summary>
    public void promo_ban_fun_show()
    {
        cross_promo_banner_show_img.SetActive(true);
        cross_promo_banner_show_img.GetComponent<Image>().sprite = cross_promo_banner_imgs[cross_promo_banner_val].GetComponent<Image>().sprite;
    }
    public void promo_ban_fun_hide()
    {
        cross_promo_banner_show_img.SetActive(false);
    }
    public void open_promo_ban_links()
    {
        Application.OpenURL(ban_promo_links[cross_promo_banner_val]);
    }
    /// <summary>
    /// `val` must be a valid index into quit_promo_links. The quit panel buttons pass the index
    /// that matches their image.
    /// </summary>
    public void open_quit_ban_links(int val)
    {
        Application.OpenURL(quit_promo_links[val]);
    }
    /// <summary>
    /// Draws a new random index each time the quit panel opens and shows only that image. This
    /// keeps cross_promo_quit_val aligned with the visible promotion.
    /// </summary>
    public void quit_panel_ad_changing_fun()
    {
        cross_promo_quit_val = UnityEngine.Random.Range(0, cross_promo_quit_imgs.Length);
        for (int i = 0; i < cross_promo_quit_imgs.Length; i++)
        {
            if(i == cross_promo_quit_val)
            {
                cross_promo_quit_imgs[i].SetActive(true);
            }
            else
            {
                cross_promo_quit_imgs[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// While the level 1 tutorial flag is 0, loads scene index 3 and records a start event.
    /// Otherwise it moves on to first_timer.
    /// </summary>
    public void start_tutorial()
    {
        if (PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
        {
            Application.LoadLevel(3);

            String eventName = "Level_1_start_v28";
            Dictionary<string, object> eventData_new = new Dictionary<string, object>();
            eventData_new.Add("start", 1);
            Analytics.CustomEvent(eventName, eventData_new);
        }
        else
        {
            first_timer();
        }
    }

    /// <summary>
    /// Works through the saved tutorial stages in order: level 2, then level 3, then the gun
    /// upgrade, then completion. Each stage opens level selection with its own hint until its flag
    /// is set. The first-run reward panel is shown on its own check, independent of the stages.
    /// </summary>
    public void first_timer()
    {
        if (PlayerPrefs.GetInt("user_first_time") == 0)
        {
            RewardPanel.SetActive(true);
            CoinNumber = 1;

            String eventName = "first_reward_start_v28";
            Dictionary<string, object> eventData_new = new Dictionary<string, object>();
            eventData_new.Add("start", 1);
            Analytics.CustomEvent(eventName, eventData_new);
        }

        if (PlayerPrefs.GetInt("Tutorial_lvl2") == 0)
        {
            MainPanel.SetActive(false);
            LevelSelection.SetActive(true);
            BackString = "LevelSelection";
            Top_Bar.SetActive(true);

            level_selection_tutorial_img.SetActive(true);
            level_selection_tutorial_img.transform.GetChild(0).gameObject.SetActive(true);

        }
        else
        {
            if (PlayerPrefs.GetInt("Tutorial_lvl3") == 0)
            {
                MainPanel.SetActive(false);
                LevelSelection.SetActive(true);
                BackString = "LevelSelection";
                Top_Bar.SetActive(true);

                level_selection_tutorial_img.SetActive(true);
                level_selection_tutorial_img.transform.GetChild(1).gameObject.SetActive(true);



            }
            else
            {
                // The level 3 tutorial is done but the upgrade tutorial isn't, so the
                // UpgradeTutorial component on this object is enabled to guide the player.
                if (PlayerPrefs.GetInt("Tutorial_lvl3") == 1 && PlayerPrefs.GetInt("user") == 0 && PlayerPrefs.GetInt("Upgrade_Tutorial") == 0)
                {
                    MainPanel.SetActive(false);
                    LevelSelection.SetActive(true);
                    BackString = "LevelSelection";
                    Top_Bar.SetActive(true);

                    gameObject.GetComponent<UpgradeTutorial>().enabled = true;
                    String eventName = "gun_upgrade_start_v28";
                    Dictionary<string, object> eventData_new = new Dictionary<string, object>();
                    eventData_new.Add("start", 1);
                    Analytics.CustomEvent(eventName, eventData_new);

                }
                else
                {
                    // The upgrade tutorial is already flagged done while the user flag is still 0.
                    // The player is marked as a finished user here, and both the start and
                    // complete events are sent.
                    if (PlayerPrefs.GetInt("Tutorial_lvl3") == 1 && PlayerPrefs.GetInt("user") == 0 && PlayerPrefs.GetInt("Upgrade_Tutorial") == 1)
                    {
                        PlayerPrefs.SetInt("user", 1);
                        PlayerPrefs.SetInt("Tutorial", 1);
                        money_buton.GetComponent<Button>().interactable = true;
                        for (int i = 0; i < anims_for_tutorial_objects.Length; i++)
                        {
                            anims_for_tutorial_objects[i].SetActive(false);
                        }
                        String eventName = "gun_upgrade_start_v28";
                        Dictionary<string, object> eventData_new = new Dictionary<string, object>();
                        eventData_new.Add("start", 1);
                        Analytics.CustomEvent(eventName, eventData_new);

                        String eventName2 = "gun_upgrade_complete_v28";
                        Dictionary<string, object> eventData_new2 = new Dictionary<string, object>();
                        eventData_new2.Add("complete", 1);
                        Analytics.CustomEvent(eventName2, eventData_new2);

                    }
                }
            }
        }
    }

    /// <summary>
    /// Handles Escape only after the tutorial (user == 1).
    /// </summary>
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (PlayerPrefs.GetInt("user") == 1)
            {
                // On the main menu the Escape key toggles overlays. If none of the four flags is
                // set, it opens the quit panel. Otherwise it closes whichever flagged panel is
                // active, checking panelforquit entries 0 to 3, which pair with the quit,
                // settings, shop and gun offer flags.
                if (!not_on_mainmenu)
                {
                    if (!QuitFlag && !settingflag && !shopflag && !gun_offer_flag)
                    {
                        OpenQuit();
                        QuitFlag = true;
                        promo_ban_fun_hide();
                        try
                        {
                            _ads_manager.Instance.hideBanner(false);
                        }
                        catch (Exception e)
                        {

                        }

                    }
                    else if (panelforquit[0].activeSelf && QuitFlag == true)
                    {
                        panelforquit[0].SetActive(false);
                        promo_ban_fun_show();
                        QuitFlag = false;
                    }
                    else if (panelforquit[1].activeSelf && settingflag)
                    {
                        settingflag = false;
                        panelforquit[1].SetActive(false);
                        promo_ban_fun_show();
                        try
                        {
                            _ads_manager.Instance.hideBanner(false);
                        }
                        catch (Exception e)
                        {

                        }

                    }
                    else if (panelforquit[2].activeSelf && shopflag)
                    {
                        shopflag = false;
                        panelforquit[2].SetActive(false);
                    }
                    else if (panelforquit[3].activeSelf && gun_offer_flag)
                    {
                        gun_offer_flag = false;
                        gun_offer_off();
                    }
                }
                // This check comes after the main menu branch, so Escape on any other screen steps
                // back one level.
                if (not_on_mainmenu == true)
                {
                    Back();
                }
            }
        }

        // Both coin labels are refreshed from PlayerPrefs every frame, so coins added elsewhere,
        // such as by AddCoinsToReward, show up without an explicit refresh.
        MenuScore.text = PlayerPrefs.GetInt("coins").ToString();
        TopBarScore.text = PlayerPrefs.GetInt("coins").ToString();

        // While the main panel is visible, the 3D guns are kept hidden. The top bar is hidden as
        // well unless the shop is open over the menu.
        if (MainPanel.activeInHierarchy == true)
        {
            Guns.SetActive(false);
            if (ShopPanel.activeInHierarchy == false)
            {
                Top_Bar.SetActive(false);
            }
        }
    }

    /// <summary>
    /// BackString "mainmenu" and gun_offer_flag both point back to the main panel, so both Back and
    /// Escape can close the offer.
    /// </summary>
    public void gun_offer()
    {
        Instantiate(ClickSound);
        MainPanel.SetActive(false);
        gun_offeer_panel.SetActive(true);
        Top_Bar.SetActive(true);
        BackString = "mainmenu";
        gun_offer_flag = true;
    }

    public void gun_offer_off()
    {
        MainPanel.SetActive(true);
        gun_offeer_panel.SetActive(false);
        Top_Bar.SetActive(false);
    }

    /// <summary>
    /// Starts the chain of screens. From here, Back goes from gun selection to the main panel.
    /// </summary>
    public void Play()
    {
        not_on_mainmenu = true;
        Instantiate(ClickSound);
        MainPanel.SetActive(false);
        GunSelection.SetActive(true);
        Guns.SetActive(true);
        Top_Bar.SetActive(true);
        BackString = "GunSelection";
    }

    /// <summary>
    /// The BackString checks are separate ifs, not else-ifs. The LevelSelection and GunUpgradation
    /// branches set BackString to "GunSelection" after the GunSelection check has already run, so
    /// one press moves back only one screen. In every branch, an open shop is closed first and the
    /// current screen is left as it is.
    /// </summary>
    public void Back()
    {
        shopflag = false;

        Instantiate(ClickSound);
        if (BackString == string.Empty)
        {
            ShopPanel.SetActive(false);
            Top_Bar.SetActive(false);
        }

        if (BackString == "mainmenu")
        {
            if (ShopPanel.activeInHierarchy == false)
            {
                MainPanel.SetActive(true);
                gun_offer_flag = false;
                gun_offeer_panel.SetActive(false);
            }
            else
            {
                ShopPanel.SetActive(false);
            }
            promo_ban_fun_show();

        }

        // Leaving gun selection clears not_on_mainmenu, so Escape goes back to handling overlays.
        if (BackString == "GunSelection")
        {
            if (ShopPanel.activeInHierarchy == false)
            {

                MainPanel.SetActive(true);
                not_on_mainmenu = false;
                GunSelection.SetActive(false);
            }
            else
            {
                ShopPanel.SetActive(false);
            }
            promo_ban_fun_show();
        }
        if (BackString == "LevelSelection")
        {
            // Going back to gun selection calls start_changed on the GunSelection component, and
            // the recommendation panel is hidden.
            if (ShopPanel.activeInHierarchy == false)
            {
                GunSelection.SetActive(true);
                GunSelection.GetComponent<GunSelection>().start_changed();
                LevelSelection.SetActive(false);
                BackString = "GunSelection";
                RecommendPanel.SetActive(false);
            }
            else
            {
                ShopPanel.SetActive(false);
            }
            promo_ban_fun_show();
        }
        if (BackString == "GunUpgradation")
        {
            if (ShopPanel.activeInHierarchy == false)
            {
                // Resets the upgrade screen through MyFun, clears its four counters and restores
                // the button colours before returning to gun selection.
                gameObject.GetComponent<UpgradationOfGuns>().MyFun();
                gameObject.GetComponent<UpgradationOfGuns>().k = 0;
                gameObject.GetComponent<UpgradationOfGuns>().l = 0;
                gameObject.GetComponent<UpgradationOfGuns>().m = 0;
                gameObject.GetComponent<UpgradationOfGuns>().n = 0;

                gameObject.GetComponent<UpgradationOfGuns>().butons_normal_color();
                GunUpgradation.SetActive(false);
                GunSelection.SetActive(true);
                BackString = "GunSelection";
                // Turns rotation and colliders back on for the first four entries of the
                // GunSelection Guns array, so that array needs at least four guns.
                for (int i = 0; i < 4; i++)
                {
                    GunSelection.GetComponent<GunSelection>().Guns[i].transform.GetChild(0).GetComponent<rotate_object>().enabled = true;
                    GunSelection.GetComponent<GunSelection>().Guns[i].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                }
                // The camera follows the object tagged "GUN" again, at 0.5 units behind it on the
                // z axis.
                GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("GUN").transform;
                GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().offset = new Vector3(0f, 0f, -0.5f);
            }
            else
            {
                ShopPanel.SetActive(false);
            }

            // Leaving the upgrade screen completes the upgrade tutorial. It sets the flag, shows
            // the top bar's first child, and promotes a tutorial user to a full user with the coin
            // button enabled.
            if (PlayerPrefs.GetInt("Upgrade_Tutorial") == 0)
            {
                PlayerPrefs.SetInt("Upgrade_Tutorial", 1);
                Top_Bar.transform.GetChild(0).gameObject.SetActive(true);
            }

            if (PlayerPrefs.GetInt("user") == 0)
            {
                PlayerPrefs.SetInt("user", 1);
                PlayerPrefs.SetInt("Tutorial", 1);
                money_buton.GetComponent<Button>().interactable = true;
                for (int i = 0; i < anims_for_tutorial_objects.Length; i++)
                {
                    anims_for_tutorial_objects[i].SetActive(false);
                }
                String eventName = "gun_upgrade_complete_v28";
                Dictionary<string, object> eventData_new = new Dictionary<string, object>();
                eventData_new.Add("complete", 1);
                Analytics.CustomEvent(eventName, eventData_new);
            }
        }
    }

    /// <summary>
    /// Hides the cross-promo banner and asks the ad manager for a medium rectangle banner at the
    /// top right. settingflag lets Escape close the panel.
    /// </summary>
    public void OpenSettings()
    {
        SettingPanel.SetActive(true);
        promo_ban_fun_hide();
        settingflag = true;
        try
        {
            _ads_manager.Instance._show_admob_Banner_new(GoogleMobileAds.Api.AdPosition.TopRight, GoogleMobileAds.Api.AdSize.MediumRectangle, false);
        }
        catch (Exception e)
        {

        }
    }

    public void CloseSettings()
    {
        SettingPanel.SetActive(false);
        promo_ban_fun_show();
        settingflag = false;
        try
        {
            _ads_manager.Instance.hideBanner(false);
        }
        catch (Exception e)
        {

        }
    }

    /// <summary>
    /// shopflag is set only from the main menu. On other screens, Escape goes through Back, which
    /// closes the shop itself.
    /// </summary>
    public void OpenShop()
    {
        ShopPanel.SetActive(true);
        Top_Bar.SetActive(true);
        if (!not_on_mainmenu)
        {
            shopflag = true;
        }
        promo_ban_fun_show();
    }

    /// <summary>
    /// Clears shopflag only from the main menu, mirroring OpenShop, so the flag always matches the
    /// panel that Escape checks there.
    /// </summary>
    public void CloseShop()
    {
        if (!not_on_mainmenu)
        {
            shopflag = false;
        }
        ShopPanel.SetActive(false);
    }

    public void OpenQuit()
    {
        quit_panel_ad_changing_fun();
        QuitPanel.SetActive(true);
    }
    /// <summary>
    /// Resets QuitFlag so the next Escape opens the quit panel again, and makes the main panel
    /// visible again.
    /// </summary>
    public void CloseQuit()
    {
        promo_ban_fun_show();
        QuitPanel.SetActive(false);
        QuitFlag = false;
        MainPanel.SetActive(true);
    }
    public void YesQuit()
    {
        Application.Quit();
    }

    /// <summary>
    /// Opens the developer's store page through Application.OpenURL.
    /// </summary>
    public void OpenMore()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void CloseMore()
    {
        MorePanel.SetActive(false);
    }
    public void MoreYes()
    {
        MorePanel.SetActive(false);

    }

    public void GetItNow()
    {
        SorryPanel.SetActive(false);
        ShopPanel.SetActive(true);
    }

    /// <summary>
    /// Shares the same shop opening path as the rest of the menu, including setting the Escape flag
    /// on the main menu.
    /// </summary>
    public void GetCoinsPlus()
    {
        OpenShop();

    }

    public void RateUS()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");

    }

    /// <summary>
    /// Starts the coin reveal 0.15 s after the first coin appears and closes the panel at 1.5 s.
    /// Nine more coins follow, 0.15 s apart, with the last at about 1.35 s, so all ten show before
    /// the close.
    /// </summary>
    public void RewardPanelClose()
    {

        Invoke("RewardPanelClose2", 1.5f);
        AnimatedCoinGameObject.transform.GetChild(0).gameObject.SetActive(true);
        Invoke("DoAnimation", 0.15f);

        String eventName = "first_reward_complete_v28";
        Dictionary<string, object> eventData_new = new Dictionary<string, object>();
        eventData_new.Add("complete", 1);
        Analytics.CustomEvent(eventName, eventData_new);
    }

    /// <summary>
    /// Shows the coin child at CoinNumber and schedules itself again while CoinNumber is at most 8.
    /// Starting from 1, it shows children 1 to 9 and then stops.
    /// </summary>
    void DoAnimation()
    {
        AnimatedCoinGameObject.transform.GetChild(CoinNumber).gameObject.SetActive(true);
        if (CoinNumber <= 8)
        {
            CoinNumber++;
            Invoke("DoAnimation", 0.15f);
        }
    }
    /// <summary>
    /// Hides the reward visuals. If the level 2 tutorial is still pending, it points the player to
    /// it with the hand hint.
    /// </summary>
    void RewardPanelClose2()
    {
        RewardPanel.SetActive(false);
        AnimatedCoinGameObject.SetActive(false);
        if (PlayerPrefs.GetInt("Tutorial_lvl2") == 0)
        {
            tutorial_level2_pointing_hand.SetActive(true);
        }
    }

    /// <summary>
    /// Static, so the running total lasts for the life of the process rather than one menu
    /// instance.
    /// </summary>
    static int num_coin_add = 0;

    /// <summary>
    /// Adds 10 coins per call and schedules itself again until the static total reaches 2000.
    /// Starting from 0, that is 200 steps and 2000 coins, paced by Invoke over successive frames.
    /// Each step also records the first-time reward as claimed.
    /// </summary>
    public void AddCoinsToReward()
    {

        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 10);
        num_coin_add = num_coin_add + 10;
        if (num_coin_add < 2000)
        {
            Invoke("AddCoinsToReward", 0.002f);
        }
        PlayerPrefs.SetInt("user_first_time", 1);
    }

    public void open_gunoffer_panel(bool value)
    {
        gun_offeer_panel.SetActive(value);
    }

    public void privacy_policy()
    {

        Application.OpenURL("http://www.studio.example/home/privacypolicy");
    }
    public void about_us()
    {
        Application.OpenURL("https://www.studio.example/home/about");
    }
    public void website()
    {
        Application.OpenURL("http://www.studio.example/");
    }

    /// <summary>
    /// `val` is used directly as the volume, so 1 plays the music at full level and 0 mutes it. It
    /// then updates the on/off buttons with the same index rule as Start.
    /// </summary>
    public void music(int val)
    {
        PlayerPrefs.SetFloat("music", val);
        for (int i = 0; i < music_on_off_btns.Length; i++)
        {
            if (i == val)
            {
                music_on_off_btns[i].SetActive(false);
            }
            else
            {
                music_on_off_btns[i].SetActive(true);
            }
        }
        MusicOfMenu.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
    }

    /// <summary>
    /// Stores the sound setting and applies it through AudioListener.volume, which scales all audio
    /// heard in the scene. The buttons follow the same index rule as music.
    /// </summary>
    public void sound(int val)
    {
        PlayerPrefs.SetFloat("sound", val);
        for (int i = 0; i < sound_on_off_btns.Length; i++)
        {
            if (i == val)
            {
                sound_on_off_btns[i].SetActive(false);
            }
            else
            {
                sound_on_off_btns[i].SetActive(true);
            }
        }
        AudioListener.volume = PlayerPrefs.GetFloat("sound");
    }

    /// <summary>
    /// The purchase and reward methods below only pass a fixed product index to `_ads_manager`; the
    /// effect of each index is decided there.
    /// </summary>
    public void free_coins()
    {
        _ads_manager.Instance._show_rewarded_unity_admob(1);
    }
    public void in_app_removeads()
    {
        _ads_manager.Instance.inAppDeals(0);
    }
    public void in_app_5000()
    {
        _ads_manager.Instance.inAppDeals(1);
    }
    public void in_app_10000()
    {
        _ads_manager.Instance.inAppDeals(2);
    }
    public void in_app_15000()
    {
        _ads_manager.Instance.inAppDeals(3);
    }
    public void in_app_15000_noads()
    {
        _ads_manager.Instance.inAppDeals(4);
    }

    public void in_app_buygun_noads()
    {
        _ads_manager.Instance.inAppDeals(5);
    }
    public void in_app_buygun2()
    {
        _ads_manager.Instance.inAppDeals(6);
    }
    /// <summary>
    /// The request is sent only after at least 10 completed levels. Below that, the tap does
    /// nothing.
    /// </summary>
    public void in_app_special_gun2()
    {

        if (PlayerPrefs.GetInt("level_complete") >= 10)
        {
            _ads_manager.Instance.inAppDeals(7);
        }
    }

    /// <summary>
    /// Same gate as special gun 2, but it needs 20 completed levels before product index 8 is
    /// requested.
    /// </summary>
    public void in_app_special_gun3()
    {

        if (PlayerPrefs.GetInt("level_complete") >= 20)
        {
            _ads_manager.Instance.inAppDeals(8);
        }
    }

}
