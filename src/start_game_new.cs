/*
 * Runs the main menu. Each screen method switches which menu objects are active and sets one of
 * seven bool flags true and the rest false. Back reads those flags to choose where Escape leads.
 * Start grants first-launch coins, starts the music and shows the main screen; it may then jump to
 * level selection or gun upgrade when static flags on pause_game ask for that. Update redraws the
 * selected gun's stat sliders every frame and keeps the coin label and both volumes in step with
 * PlayerPrefs and the sliders.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.UI;



public class start_game_new : MonoBehaviour {

    public GameObject main_screen;
    public GameObject Gun_selection;
    public GameObject Gun_upgrade;
    public GameObject level_selection;
    public GameObject top_bar_main;
    public GameObject top_bar;
    public GameObject shop_panel;
    public GameObject settings_panel;
    public GameObject loading;
    public GameObject quit_panel;
    public GameObject more_panel;
    public GameObject reward_panel;
    public GameObject main_menu_panel;
    public GameObject gun_selection_cam;
    public GameObject Mission_text;
    /// <summary>
    /// These flags all start false. They only change through the screen methods; the overlay
    /// methods Loading, Quit_show_panel, Quit_No and More_No leave them alone.
    /// </summary>
    bool start_s;
    bool gun_s;
    bool gun_u;
    bool level_s;
    bool shop_s;
    bool setting_s;
    bool more_s;

    /// <summary>
    /// Both volumes are rewritten every frame from the two sliders below.
    /// </summary>
    public AudioSource main_sound, click_sound;
    public GameObject main_sound_slider, click_sound_slider;
    /// <summary>
    /// Each stat object needs a Slider, and its text label must be its fifth child (GetChild(4)),
    /// so the hierarchy order matters.
    /// </summary>
    public GameObject Damage;
    public GameObject Range;
    public GameObject Zoom;
    public GameObject Stability;
    public Text Name;
    public GameObject Camera;
    public GameObject SpawnPoint;


    void Start()
    {

        // Unset ints read as 0, so this runs only on the first launch. It sets the coins to 1000
        // rather than adding to them, then stores 1 so the grant is never repeated.
        if (PlayerPrefs.GetInt("gif") == 0)
        {
            PlayerPrefs.SetInt("coins", 1000); 
            reward_panel.SetActive(true);
            PlayerPrefs.SetInt("gif",1);
        }



        main_sound.Play();

        // The main screen is set up first, so every panel is in a known state before a redirect
        // below replaces it.
        Start_game();
        // The flags are cleared so that a later load of this scene opens on the main screen. If
        // both are set, level selection wins and gun_up stays set.
        if (pause_game.level_panel)
        {
            pause_game.level_panel = false;
            level_Select_panel();
        }
        else if (pause_game.gun_up)
        {
            pause_game.gun_up = false;
            Gun_Upgrade_panel();
        }
    }


    /// <summary>
    /// Returns to the main screen, with the selection camera and the other screens hidden.
    /// reward_panel is not touched here, so the first-launch reward stays visible after Start calls
    /// this.
    /// </summary>
    public void Start_game()
    {

        start_s = true;
        gun_s = false;
        gun_u = false;
        level_s = false;
        shop_s = false;
        setting_s = false;
        more_s = false;
        

        main_menu_panel.SetActive(true);
        gun_selection_cam.SetActive(false);

        top_bar.SetActive(false);
        top_bar_main.SetActive(true);
        main_screen.SetActive(true);
        Gun_selection.SetActive(false);
        Gun_upgrade.SetActive(false);
        level_selection.SetActive(false);
        shop_panel.SetActive(false);
        settings_panel.SetActive(false);
        loading.SetActive(false);
        quit_panel.SetActive(false);
        more_panel.SetActive(false);
    }
    public void Gun_Select_panel()
    {
        start_s = false;
        gun_s = true;
        gun_u = false;
        level_s = false;
        shop_s = false;
        setting_s = false;
        more_s = false;
        

        main_menu_panel.SetActive(false);
        // The selection camera renders the guns behind the selection panel.
        gun_selection_cam.SetActive(true);
        top_bar.SetActive(true);
        top_bar_main.SetActive(false);
        main_screen.SetActive(false);
        Gun_selection.SetActive(true);
        Gun_upgrade.SetActive(false);
        level_selection.SetActive(false);
        shop_panel.SetActive(false);
        settings_panel.SetActive(false);
        loading.SetActive(false);
        quit_panel.SetActive(false);
        more_panel.SetActive(false);
        reward_panel.SetActive(false);
    }
    /// <summary>
    /// Matches Gun_Select_panel except that Gun_upgrade is shown instead of Gun_selection. The
    /// gun_u flag makes Back lead to the main screen.
    /// </summary>
    public void Gun_Upgrade_panel()
    {
        
        
          
        start_s = false;
        gun_s = false;
        gun_u = true;
        level_s = false;
        shop_s = false;
        setting_s = false;
        more_s = false;


        main_menu_panel.SetActive(false);
        gun_selection_cam.SetActive(true);
        top_bar.SetActive(true);
        top_bar_main.SetActive(false);
        main_screen.SetActive(false);
        Gun_selection.SetActive(false);
        Gun_upgrade.SetActive(true);
        level_selection.SetActive(false);
        shop_panel.SetActive(false);
        settings_panel.SetActive(false);
        loading.SetActive(false);
        quit_panel.SetActive(false);
        more_panel.SetActive(false);
        reward_panel.SetActive(false);
    }
    public void level_Select_panel()
    {

        // Preselects the level after the last one completed. For example, with level_complete 3,
        // level_num becomes 4. set_level_number can override it afterwards.
        PlayerPrefs.SetInt("level_num" , PlayerPrefs.GetInt("level_complete") + 1);

        start_s = false;
        gun_s = false;
        gun_u = false;
        level_s = true;
        shop_s = false;
        setting_s = false;
        more_s = false;
        
        // main_menu_panel and gun_selection_cam are left as the previous screen set them.
        top_bar.SetActive(true);
        top_bar_main.SetActive(false);
        main_screen.SetActive(false);
        Gun_selection.SetActive(false);
        Gun_upgrade.SetActive(false);
        shop_panel.SetActive(false);
        settings_panel.SetActive(false);
        level_selection.SetActive(true);
        loading.SetActive(false);
        quit_panel.SetActive(false);
        more_panel.SetActive(false);
        reward_panel.SetActive(false);
    }
    public void shop()
    {
        start_s = false;
        gun_s = false;
        gun_u = false;
        level_s = false;
        setting_s = false;
        shop_s = true;
        more_s = false;

        // As with level selection, main_menu_panel and the selection camera keep their previous
        // state.
        top_bar.SetActive(true);
        top_bar_main.SetActive(false);
        main_screen.SetActive(false);
        Gun_selection.SetActive(false);
        Gun_upgrade.SetActive(false);
        settings_panel.SetActive(false);
        shop_panel.SetActive(true);
        level_selection.SetActive(false);
        loading.SetActive(false);
        quit_panel.SetActive(false);
        more_panel.SetActive(false);
        reward_panel.SetActive(false);
    }
    /// <summary>
    /// Overlays the loading panel without hiding the current screen or changing any flag.
    /// </summary>
    public void Loading()
    {
        
        more_panel.SetActive(false);
        quit_panel.SetActive(false);
        loading.SetActive(true);
    }
    /// <summary>
    /// Opens settings as an overlay on whatever screen is showing. Because setting_s becomes the
    /// only true flag, Escape then goes to the main screen.
    /// </summary>
    public void settings_On()
    {
        start_s = false;
        gun_s = false;
        gun_u = false;
        level_s = false;
        shop_s = false;
        setting_s = true;
        more_s = false;
        more_panel.SetActive(false);
        quit_panel.SetActive(false);
        settings_panel.SetActive(true);
    }
    void Update()
    {

        // Stats for gun indexes 0 to 3. A slider value is its label divided by 10, for example 7.3
        // with "73%", and range feet are the value times 100 (6.4 gives "640ft"). Any other index
        // leaves the last shown stats in place.
        if (PlayerPrefs.GetInt("gun") == 0)
        {
            Damage.GetComponent<Slider>().value = 6;
            Damage.transform.GetChild(4).gameObject.GetComponent<Text>().text = "60%";
            Range.GetComponent<Slider>().value = 5;
            Range.transform.GetChild(4).gameObject.GetComponent<Text>().text = "500ft";
            Zoom.GetComponent<Slider>().value = 4;
            Zoom.transform.GetChild(4).gameObject.GetComponent<Text>().text = "4x";
            Stability.GetComponent<Slider>().value = 6.4f;
            Stability.transform.GetChild(4).gameObject.GetComponent<Text>().text = "64%";
            Name.text = "HUNTING RIFLE";
        }
        else if (PlayerPrefs.GetInt("gun") == 1)
        {
            Damage.GetComponent<Slider>().value = 7.3f;
            Damage.transform.GetChild(4).gameObject.GetComponent<Text>().text = "73%";
            Range.GetComponent<Slider>().value = 6.4f;
            Range.transform.GetChild(4).gameObject.GetComponent<Text>().text = "640ft";
            Zoom.GetComponent<Slider>().value = 4;
            Zoom.transform.GetChild(4).gameObject.GetComponent<Text>().text = "4x";
            Stability.GetComponent<Slider>().value = 7;
            Stability.transform.GetChild(4).gameObject.GetComponent<Text>().text = "70%";
            Name.text = "DSR 50";
        }
        else if (PlayerPrefs.GetInt("gun") == 2)
        {
            Damage.GetComponent<Slider>().value = 7.8f;
            Damage.transform.GetChild(4).gameObject.GetComponent<Text>().text = "78%";
            Range.GetComponent<Slider>().value = 7.5f;
            Range.transform.GetChild(4).gameObject.GetComponent<Text>().text = "750ft";
            Zoom.GetComponent<Slider>().value = 6;
            Zoom.transform.GetChild(4).gameObject.GetComponent<Text>().text = "6x";
            Stability.GetComponent<Slider>().value = 7.8f;
            Stability.transform.GetChild(4).gameObject.GetComponent<Text>().text = "78%";
            Name.text = "KM50";
        }
        else if (PlayerPrefs.GetInt("gun") == 3)
        {
            Damage.GetComponent<Slider>().value = 9;
            Damage.transform.GetChild(4).gameObject.GetComponent<Text>().text = "90%";
            Range.GetComponent<Slider>().value = 8;
            Range.transform.GetChild(4).gameObject.GetComponent<Text>().text = "800ft";
            Zoom.GetComponent<Slider>().value = 9;
            Zoom.transform.GetChild(4).gameObject.GetComponent<Text>().text = "9x";
            Stability.GetComponent<Slider>().value = 9.2f;
            Stability.transform.GetChild(4).gameObject.GetComponent<Text>().text = "92%";
            Name.text = "PKM";
        }

        // Back runs first, then the click sound plays.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Back();
            click_sound.Play();
        }
        // The coin label is looked up by tag every frame. An active object tagged "coins_text"
        // with a Text component must exist.
        GameObject.FindGameObjectWithTag("coins_text").GetComponent<Text>().text = PlayerPrefs.GetInt("coins").ToString();

        // AudioSource volume runs from 0 to 1, so the sliders are expected to cover that range.
        main_sound.volume = main_sound_slider.GetComponent<Slider>().value;
        click_sound.volume = click_sound_slider.GetComponent<Slider>().value;
    }



    /// <summary>
    /// Flags stay unchanged, so a second Escape from the main screen only shows this panel again.
    /// </summary>
    public void Quit_show_panel()
    {
        more_panel.SetActive(false);
        settings_panel.SetActive(false);
        quit_panel.SetActive(true);
    }
    public void Quit_Yes()
    {
        // Has no effect when running in the editor.
        Application.Quit();
    }
    public void Quit_No()
    {
        quit_panel.SetActive(false);
    }
    /// <summary>
    /// Opens the "more" panel as an overlay. more_s makes Escape return to the main screen.
    /// </summary>
    public void More_show_panel()
    {
        start_s = false;
        gun_s = false;
        gun_u = false;
        level_s = false;
        setting_s = false;
        shop_s = false;
        more_s = true;
        settings_panel.SetActive(false);
        quit_panel.SetActive(false);
        more_panel.SetActive(true);
    }
    public void More_Yes()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
    }
    public void More_No()
    {
        more_panel.SetActive(false);
    }
  
    /// <summary>
    /// Maps each screen to its Escape target. Level selection and gun selection both go to gun
    /// upgrade; gun upgrade, the shop, settings and the more panel go to the main screen; the main
    /// screen opens the quit prompt. The flags are tested in this fixed order.
    /// </summary>
    public void Back()
    {
        if (level_s)
        {
            Gun_Upgrade_panel();
        }
        else if (gun_u)
        {
            Start_game();
        }
        else if (gun_s)
        {
            Gun_Upgrade_panel();
        }
        else if (shop_s)
        {
            Start_game();
           
        }
        else if (start_s)
        {
            Quit_show_panel();
        }
        else if (setting_s)
        {
            Start_game();
        }
        else if (more_s)
        {
            Start_game();
        }
    }
    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sniper.gun.shooter.free.apps");
    }


    public void more()
    {

    }

    /// <summary>
    /// Shows the loading overlay first, so it is visible while the scene named "main_scene" loads.
    /// That scene must be included in the build.
    /// </summary>
    public void gameplay()
    {
        Loading();
        Application.LoadLevel("main_scene");
    }

    public void set_level_number(int n)
    {
        // Replaces the value that level_Select_panel preselected.
        PlayerPrefs.SetInt("level_num", n);
    }

    public void close_reward_panel()
    {
        // Hides the first-launch reward, which Start_game leaves visible.
        reward_panel.SetActive(false);
    }


    public void button_click_sound()
    {
        // Plays the click sound on its own, without changing any screen.
        click_sound.Play();
    }
}
