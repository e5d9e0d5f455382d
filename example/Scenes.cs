// The host's part: the build list and, for each scene, the objects its scene file would hold, built in
// code with blank placeholders where the art and the panels would be. Used by the example and the tests.
using System;
using System.Linq;
using System.Reflection;
using BansheeGz.BGSpline.Components;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Scenes
{
    public static readonly string[] Names = { "Loading", "Splash", "Menu Scene", "MyLevels", "main", "main_scene" };

    public static void Build(int index)
    {
        if (index == 0) new GameObject("Loading").AddComponent<LoadingScenee>();
        if (index == 1) Splash();
        if (index == 2) Menu();
        if (index == 3) MyLevels();
        if (index == 4 || index == 5) OlderGameplay();
    }

    static void Splash()
    {
        var loading = Fill(new GameObject("Loading Screen").AddComponent<_loading_screen>());
        loading._scene_index = 2;
        loading._loading_bar.fillAmount = 0;
        loading._loading_bar.gameObject.SetActive(true);
        loading._loading_percentage.gameObject.SetActive(true);
        new GameObject("Splash").AddComponent<NewSplashScript>();
    }

    // The ads manager is made in the menu and kept across scenes.
    static void Ads()
    {
        var ads = Fill(new GameObject("Ads Manager").AddComponent<_ads_manager>());
        ads.gameObject.AddComponent<InappPurchasing>().InappKeys = new[] { "remove_ads", "coins_5000", "coins_10000", "coins_15000", "coins_15000_no_ads", "gun_no_ads", "gun_3", "special_gun_2", "special_gun_3" };
        ads.rewarded_panel = Blank("rewarded_panel", 2);
        ads.rewarded_panel.transform.SetParent(ads.transform);
        ads._admob_Banner = "banner-unit";
        ads._admob_Interstitial = ads._admob_interstital_complete = "interstitial-complete-unit";
        ads._admob_interstital_fail = "interstitial-fail-unit";
        ads._admob_interstital_pause = "interstitial-pause-unit";
        ads._notification_title = "Sniper";
        ads._notification_Message = "Your next mission is waiting.";
        ads._notification_Seconds = 86400;
    }

    static void Menu()
    {
        Ads();

        var robin = new GameObject("Robin's Script");
        robin.AddComponent<UpgradeTutorial>().enabled = false;
        var menu = Fill(robin.AddComponent<MainMenu>());
        // The remove-ads buttons stand shown until the ads are removed.
        menu.remove_ads_btn1.SetActive(true);
        menu.remove_ads_btn2.SetActive(true);
        menu.Top_Bar = Blank("Top_Bar", 4);
        menu.level_selection_tutorial_img = Blank("level_selection_tutorial_img", 2);
        menu.AnimatedCoinGameObject = Blank("AnimatedCoinGameObject", 10);
        menu.money_buton.AddComponent<Button>();
        menu.MusicOfMenu.AddComponent<AudioSource>();
        menu.cross_promo_banner_show_img.AddComponent<Image>();
        menu.cross_promo_banner_imgs = new[] { Blank("promo_banner_0"), Blank("promo_banner_1") };
        foreach (var banner in menu.cross_promo_banner_imgs) banner.AddComponent<Image>().sprite = new Sprite { name = banner.name };
        menu.cross_promo_quit_imgs = new[] { Blank("promo_quit_0"), Blank("promo_quit_1") };
        menu.ban_promo_links = new[] { "https://promo.example/0", "https://promo.example/1" };
        menu.quit_promo_links = new[] { "https://quit.example/0", "https://quit.example/1" };
        menu.music_on_off_btns = new[] { Blank("music_off"), Blank("music_on") };
        menu.sound_on_off_btns = new[] { Blank("sound_off"), Blank("sound_on") };
        menu.panelforquit = new[] { menu.QuitPanel, menu.SettingPanel, menu.ShopPanel, menu.gun_offeer_panel };
        new GameObject("Main Camera").AddComponent<MyCameraFollow>();
        // The guns on show stand in the scene; MainMenu hides them while its main panel is up.
        menu.Guns.SetActive(true);

        // The four guns on show, each: gun > model (tagged "GUN", spinning) > parts > Scope, Muzzle,
        // Magazine, Ammo with four options each.
        var guns = new GameObject[4];
        var parts = new GameObject[4, 4][];
        string[] kinds = { "Scope", "Muzzle", "Magazine", "Ammo" };
        for (int g = 0; g < 4; g++)
        {
            guns[g] = Blank("Gun " + g);
            guns[g].transform.SetParent(menu.Guns.transform);
            var model = new GameObject("Gun " + g + " model") { tag = "GUN" };
            model.transform.SetParent(guns[g].transform);
            model.AddComponent<rotate_object>();
            model.AddComponent<BoxCollider>();
            var holder = new GameObject("Gun " + g + " parts");
            holder.transform.SetParent(model.transform);
            for (int k = 0; k < 4; k++)
            {
                var kind = Blank(kinds[k], 4);
                kind.SetActive(true);
                kind.tag = "Weltarex" + kinds[k];
                kind.transform.SetParent(holder.transform);
                parts[g, k] = Enumerable.Range(0, 4).Select(i => kind.transform.GetChild(i).gameObject).ToArray();
                for (int i = 1; i < 4; i++) parts[g, k][i].SetActive(false);
            }
        }
        var selection = menu.GunSelection.AddComponent<GunSelection>();
        selection.SorryPanel = menu.SorryPanel;
        Fill(selection);
        selection.GunSelectionPanel = menu.GunSelection;
        selection.LevelPanel = menu.LevelSelection;
        selection.MainPanel = menu.MainPanel;
        selection.Guns = guns;
        selection.Damage = StatBar("Damage");
        selection.Range = StatBar("Range");
        selection.MaxZoom = StatBar("MaxZoom");
        selection.Stability = StatBar("Stability");
        selection.BuyButton = Blank("BuyButton", 1);
        Blank("BuyButton icon").transform.SetParent(selection.BuyButton.transform.GetChild(0));
        Blank("BuyButton price").AddComponent<Text>().transform.SetParent(selection.BuyButton.transform.GetChild(0));
        selection.Gun1Scopes = parts[0, 0]; selection.Gun1Muzzles = parts[0, 1]; selection.Gun1Magazines = parts[0, 2]; selection.Gun1Ammos = parts[0, 3];

        var upgrade = robin.AddComponent<UpgradationOfGuns>();
        upgrade.SorryPanel = menu.SorryPanel;
        Fill(upgrade);
        upgrade.Guns = guns;
        upgrade.Gun_Selection = menu.GunSelection;
        upgrade.UpgradePanel = menu.GunUpgradation;
        upgrade.Damage = selection.Damage; upgrade.Range = selection.Range; upgrade.MaxZoom = selection.MaxZoom; upgrade.Stability = selection.Stability;
        upgrade.upgrade_btns = kinds.Select(k => { var b = Blank(k); b.AddComponent<Image>(); return b; }).ToArray();
        upgrade.Gun1Scopes = parts[0, 0]; upgrade.Gun1Muzzles = parts[0, 1]; upgrade.Gun1Magazines = parts[0, 2]; upgrade.Gun1Ammos = parts[0, 3];
        upgrade.Gun2Scopes = parts[1, 0]; upgrade.Gun2Muzzles = parts[1, 1]; upgrade.Gun2Magazines = parts[1, 2]; upgrade.Gun2Ammos = parts[1, 3];
        upgrade.Gun3Scopes = parts[2, 0]; upgrade.Gun3Muzzles = parts[2, 1]; upgrade.Gun3Magazines = parts[2, 2]; upgrade.Gun3Ammos = parts[2, 3];
        upgrade.Gun4Scopes = parts[3, 0]; upgrade.Gun4Muzzles = parts[3, 1]; upgrade.Gun4Magazines = parts[3, 2]; upgrade.Gun4Ammos = parts[3, 3];
        var levelMap = Fill(robin.AddComponent<MyLevelSelection>());
        levelMap.ScrollBarOfLevels.gameObject.SetActive(true);
        // The upgrade hints stand shown until the first part of their kind is bought.
        foreach (var hint in new[] { levelMap.HighlightedScope, levelMap.HighlightedMuzzle, levelMap.HighlightedMagazine, levelMap.HighlightedAmmo }) hint.SetActive(true);

        // The mission statements typed out on the level map, and the share and mail buttons.
        var statements = Enumerable.Range(1, 37).Select(i => "Mission <color=#FF0000>" + i + "</color> statement.").ToArray();
        var heading = Blank("mission_text");
        heading.tag = "mission_text";
        heading.SetActive(true);
        heading.transform.SetParent(menu.LevelSelection.transform);
        heading.AddComponent<Text>();
        var typed = Fill(new GameObject("Mission Statement").AddComponent<AnimatedText>());
        typed.transform.SetParent(menu.LevelSelection.transform);
        typed.MissionStateMent = new string[37];
        typed.guns_img = Enumerable.Range(0, 4).Select(i => Blank("gun image " + i)).ToArray();
        typed.mission_number.AddComponent<Text>();
        var typed1 = Fill(new GameObject("Mission Short Statement").AddComponent<AnimatedText1>());
        var typed2 = Fill(new GameObject("Mission Statement 2").AddComponent<AnimatedText2>());
        var typed3 = Fill(new GameObject("Mission Statement 3").AddComponent<AnimatedText3>());
        typed1.MissionStateMent = typed2.MissionStateMent = statements;
        typed3.MissionStateMent = new string[37];
        typed3.mission_briefing.AddComponent<Text>();
        foreach (var text in new Component[] { typed1, typed2, typed3 }) text.transform.SetParent(menu.LevelSelection.transform);
        var upgradeTutorial = Fill(robin.GetComponent<UpgradeTutorial>());
        upgradeTutorial.ConfirmCancelButton.AddComponent<Button>();
        upgradeTutorial.RecommendedImage_cancel.AddComponent<Button>();
        upgradeTutorial.ConfirmPanel = upgrade.ConfirmPanel;
        new GameObject("Share").AddComponent<ShareApp>().gameObject.AddComponent<SendMailClass>();

        // The level map's loading bar, which loads the shooting scene.
        var loading = Fill(new GameObject("Level Loading Screen").AddComponent<_loading_screen>());
        loading._scene_index = 3;
    }

    // A stat bar of the gun screens: a frame with its back and fill images, and a text.
    static GameObject StatBar(string name)
    {
        var bar = new GameObject(name);
        var frame = new GameObject(name + " frame");
        frame.transform.SetParent(bar.transform);
        new GameObject(name + " back").AddComponent<Image>().transform.SetParent(frame.transform);
        new GameObject(name + " fill").AddComponent<Image>().transform.SetParent(frame.transform);
        new GameObject(name + " text").AddComponent<Text>().transform.SetParent(bar.transform);
        return bar;
    }

    // The shooting scene: the level manager, the briefing, the gun on the camera rig (looking down +z
    // from the origin), the kill-cam bullet and its cameras. The level's characters come from Character.
    static void MyLevels()
    {
        if (UnityEngine.Object.FindObjectOfType<_ads_manager>() == null) Ads();
        var manager = new GameObject("Weltarex Script");
        manager.AddComponent<AudioSource>();
        var stat = Fill(manager.AddComponent<GameStat>());
        // The Inspector's count, which EnemyCounter keeps for levels 19, 20, 22 and 23.
        manager.AddComponent<EnemyCounter>().TotalEnemies = 1;
        // The touch controls' canvas: the fire, pause and stealth buttons stand shown on it.
        stat.CFCanvas.AddComponent<Canvas>();
        stat.CFCanvas.SetActive(true);
        var fire = OnCanvas("FireButton", stat.CFCanvas);
        var pauseButton = OnCanvas("PauseButton", stat.CFCanvas);
        stat.StealthButton = OnCanvas("StealthButton", stat.CFCanvas);
        stat.CanvasOfPanel.AddComponent<Canvas>();
        stat.money_button.AddComponent<Button>();
        stat.skip_panel_new_gun_btn.AddComponent<Button>();
        var score = Fill(stat.CompletePanel.AddComponent<CompleteMissionAnimatedScore>());
        score.CounterScr = manager.GetComponent<EnemyCounter>();
        score.LevelRewards = Enumerable.Range(1, 37).Select(i => 100 * i).ToArray();
        foreach (var row in new[] { score.MissionRewardText, score.EnemiesKilledReward, score.HeadshotText, score.TotalText })
        {
            var parent = Blank(row.name + " row");
            parent.transform.SetParent(stat.CompletePanel.transform);
            row.transform.SetParent(parent.transform);
        }
        score.double_reward_text1.AddComponent<Text>();
        score.double_reward_text2.AddComponent<Text>();
        new GameObject("Analytics").AddComponent<AnalyticScript>();
        var indicators = new GameObject("Indicators", typeof(IndicatorViewer));
        Blank("enemy indicator").transform.SetParent(indicators.transform);
        var levels = new GameObject("Levels");
        var events = Fill(levels.AddComponent<LevelAIScript>());
        events.enabled = false;
        events.FireButton = fire;
        Blank("warning", 3).transform.SetParent(events.WarningImage.transform);
        events.WarningImage.transform.GetChild(0).GetChild(1).gameObject.AddComponent<Text>();

        var zoom = Blank("ZoomSlider").AddComponent<Slider>();
        zoom.gameObject.SetActive(true);
        zoom.maxValue = 3;
        // The scope overlay stands shown; Gun and CameraZoominEffect scale it in and out.
        var scope = Blank("Scope Overlay");
        scope.SetActive(true);
        // The camera rig that the briefing moves to the level's spawn point: the guns, their holder,
        // the scope point and the view turn with it.
        var rig = new GameObject("Player Rig") { tag = "PlayerCube" };
        var guns = new GameObject[4];
        for (int i = 0; i < guns.Length; i++)
        {
            guns[i] = Blank("Gun " + i);
            guns[i].transform.SetParent(rig.transform);
            guns[i].tag = "gun_used";
            guns[i].AddComponent<Animation>();
            var gun = Fill(guns[i].AddComponent<Gun>());
            gun.ZoomSlider = zoom;
            gun.Scope = scope;
        }
        guns[PlayerPrefs.GetInt("gun")].SetActive(true);
        var holder = new GameObject("Gun Holder") { tag = "gun_used2" };
        holder.AddComponent<Animation>();
        holder.transform.SetParent(rig.transform);
        // A swipe plays the holder's gun animations.
        var swipe = rig.AddComponent<SwipeDetector>();
        swipe.Gun = holder;
        swipe.FPSMain = rig.transform;
        var scopePoint = new GameObject("WeltarexScope") { tag = "WeltarexScope" };
        scopePoint.transform.SetParent(rig.transform);
        scopePoint.transform.localPosition = new Vector3(0, 0, 0.5f);

        var view = new GameObject("GunView") { tag = "MainCamera" };
        stat.GunView = view;
        stat.Scope = scope;
        view.transform.SetParent(rig.transform);
        view.AddComponent<Camera>();
        var zoomEffect = Fill(view.AddComponent<CameraZoominEffect>());
        zoomEffect.MyGuns = guns;
        zoomEffect.MyScope = scope;

        var bullet = Blank("Kill Cam Bullet", 4);
        bullet.tag = "Bullet";
        bullet.transform.position = new Vector3(0, 0, 1);
        bullet.AddComponent<AudioSource>();
        var tip = bullet.AddComponent<SphereCollider>();
        tip.isTrigger = true;
        tip.radius = 0.05f;
        bullet.AddComponent<Rigidbody>().isKinematic = true;
        var flight = Fill(bullet.AddComponent<bullet_follow_action>());
        var shell = bullet.transform.GetChild(0).gameObject;
        shell.AddComponent<MeshRenderer>();
        shell.AddComponent<AudioSource>();
        for (int i = 0; i < 2; i++) new GameObject("part " + i).AddComponent<MeshRenderer>().transform.SetParent(shell.transform);
        bullet.transform.GetChild(1).gameObject.AddComponent<MeshRenderer>();
        flight.GunToBeShownOnFire = Blank("GunToBeShownOnFire", 4);
        flight.GunToBeShownOnFire.SetActive(true);
        flight.MuzzleTobeShownOnFire = new[] { Blank("muzzle 0"), Blank("muzzle 1"), Blank("muzzle 2"), Blank("muzzle 3") };
        flight.BulletCamera.SetActive(true);
        flight.BulletCamera.AddComponent<Camera>();
        flight.BulletCamera.AddComponent<bullet_follow_camera>().bullet = bullet;
        flight.BulletCamera.AddComponent<AfterDeadSetCameraOnEnemy>();
        var reach = flight.BulletCamera.AddComponent<SettingFOVforBulletCam>();
        reach.Bullet = bullet;
        reach.FOVForLevels = Enumerable.Repeat(1000f, 37).ToArray();
        var target = Blank("Kill Cam Target");
        target.tag = "love";
        flight.muzzle = target;
        var sniperBullet = Engine.Prefab(new GameObject("Sniper Bullet")).AddComponent<AS_Bullet>();
        sniperBullet.Damage = 100;
        foreach (var gun in guns.Select(g => g.GetComponent<Gun>()))
        {
            gun.KillCamBullet = bullet;
            gun.KillCamTarget = target;
            gun.Bullet = sniperBullet;
        }

        var briefing = new GameObject("Mission Briefing").AddComponent<mission_briefing_script>();
        briefing.player = rig;
        briefing.pause_btn = pauseButton;
        // The briefing camera shows the level until the briefing is dismissed.
        briefing.enemy_focus_camera = new GameObject("Briefing Camera");
        Fill(briefing.enemy_focus_camera.AddComponent<briefing_cam_work>());
        Fill(briefing);
        briefing.ZoomSlider = zoom.gameObject;
        briefing.look_touch_pad.AddComponent<ControlFreak2.TouchTrackPad>();
        briefing.briefing_panel.SetActive(true);
        var tutorial = Fill(briefing.gameObject.AddComponent<TutorialLevel>());
        tutorial.enabled = false;
        tutorial.look_touch_pad = briefing.look_touch_pad;
        tutorial.FireButton = fire;
        tutorial.StealthButton = stat.StealthButton;
        tutorial.Slider = zoom.gameObject;
        tutorial.texts_of_aniamtions = new[] { "Zoom in with the slider.", "Aim at the ground.", "Fire!" }
            .Select((line, i) => { var text = Blank("tutorial text " + i).AddComponent<Text>(); text.text = line; return text; }).ToArray();
        // The zoom hint is part of what SetTutorial shows.
        tutorial.ZoomImage.transform.SetParent(tutorial.ObjectOfTutorial.transform);
        tutorial.ZoomImage.SetActive(true);
        briefing.Levels = Enumerable.Range(0, 37).Select(Level).ToArray();
        foreach (var text in new[] { briefing.mission_number_text, briefing.mission_short_briefing, briefing.mission_detail_briefing, briefing.TargetText })
            text.AddComponent<Text>();
        briefing.Texts_target = Enumerable.Range(1, 37).Select(i => "Target " + i).ToArray();
        briefing.short_briefing_strings = Enumerable.Range(1, 37).Select(i => "Take out the <color=#FF0000>target</color> " + i + ".").ToArray();
        briefing.detail_briefing_strings = Enumerable.Range(1, 37).Select(i => "Briefing " + i).ToArray();
        briefing.cross_promo_init_imgs = new[] { Blank("promo_init_0"), Blank("promo_init_1") };
        briefing.cross_promo_init_links = new[] { "https://promo.example/init0", "https://promo.example/init1" };
        foreach (var tyre in new[] { briefing.tyre1, briefing.tyre2 })
        {
            tyre.SetActive(true);
            tyre.AddComponent<RotateTyre>().speed = 360;
            tyre.GetComponent<RotateTyre>().enabled = false;
        }
        // Each level's failure timer, switched on when its briefing is dismissed; the played level sets its
        // target and time.
        Timer<Level2FailDueToLostTarget>(briefing.initial_failure_time_script);
        Timer<Level12FailDueToLostTarget>(briefing.initial_failure_time_script12);
        Timer<Level18Script>(briefing.initial_failure_time_script_lvl18);
        Timer<Level2FailDueToLostTarget>(briefing.initial_failure_time_script_lvl19);
        Timer<Level21Work>(briefing.initial_failure_time_script_lvl21);
        Timer<Level22Work>(briefing.initial_failure_time_script_lvl22);
        Timer<Level26Work>(briefing.initial_failure_time_script_lvl26);
        Timer<Level28Work>(briefing.initial_failure_time_script_lvl28);
        Timer<Level31Work>(briefing.initial_failure_time_script_lvl31);
        Timer<Level3Work>(briefing.initial_failure_time_script_lvl33);
        Timer<Level35Work>(briefing.initial_failure_time_script_lvl35);
        Timer<Level36Work>(briefing.initial_failure_time_script_lvl36);
        Timer<Level37Work>(briefing.initial_failure_time_script_lvl37);
        // The level the map chose, as the briefing instantiates it.
        LevelPeople(PlayerPrefs.GetInt("level_num1"), briefing, rig);
        foreach (var initial in briefing.Levels.Select(l => l.GetComponent<mission_initial_work>()))
        {
            initial.tyrelvl17_1 = briefing.tyre1;
            initial.tyrelvl17_2 = briefing.tyre2;
        }

        var pause = new GameObject("Pause").AddComponent<pause_game>();
        pause.touch_canvas = stat.CFCanvas;
        pause.top_bar = stat.TopBar;
        pause.shop = stat.ShopPanel;
        pause.slide = zoom;
        // The rate-us panel that the third result shows, with its stars and texts.
        pause.rateus_panel = stat.RateUsPanel;
        Fill(pause);
        pause.gun = guns[PlayerPrefs.GetInt("gun")].GetComponent<Gun>();
        pause.FailPanel = stat.FailPanel;
        pause.CompletePanel = stat.CompletePanel;
        pause.coins_text.AddComponent<Text>();
        pause.rateus_panel.AddComponent<Animator>();
        pause.white_stars = Enumerable.Range(0, 5).Select(i => Blank("white star " + i)).ToArray();
        pause.rate_us_text_catagory = Enumerable.Range(0, 5).Select(i => Blank("rate text " + i).AddComponent<Text>()).ToArray();
        pause.gun2 = pause.gun3 = pause.gun;

        var loading = new GameObject("Level Loading").AddComponent<level_loading>();
        (loading.player, loading.touch_canvas, loading.action_Camera, loading.pause_btn, loading.FireButton) = (rig, stat.CFCanvas, pause.action_Camera, pauseButton, fire);
        loading.out_of_ammo = pause.out_of_ammo;
        Fill(loading);
        loading.ZoomSlider = zoom;
        loading.MyScope = scope;
        loading.ammo_white = Enumerable.Range(0, 6).Select(i => new GameObject("ammo_white_" + i)).ToArray();
        loading.whiteScreen.gameObject.SetActive(true);
        loading.DirectionLight.SetActive(true);
        loading.Night = new Material { name = "Night" };

        var result = new GameObject("Level Result").AddComponent<level_failed_complete>();
        (result.touch_canvas, result.action_Camera, result.top_bar, result.slide, result.rateus_panel) = (stat.CFCanvas, pause.action_Camera, stat.TopBar, zoom, stat.RateUsPanel);
        (result.coins_text, result.failed_text) = (pause.coins_text.GetComponent<Text>(), loading.failed_text);
        Fill(result);
        result.gun = result.gun2 = pause.gun;

        var parts = Fill(new GameObject("Upgrades").AddComponent<UpgradationWorkOnLevels>());
        parts.ZoomSlider = zoom.gameObject;
        parts.Guns = guns;
        parts.Gun1Scopes = Enumerable.Range(0, 4).Select(i => Blank("Gun1Scope" + i)).ToArray();
        parts.Gun1Muzzles = Enumerable.Range(0, 3).Select(i => Blank("Gun1Muzzle" + i)).ToArray();
        parts.Gun1Magazines = Enumerable.Range(0, 3).Select(i => Blank("Gun1Magazine" + i)).ToArray();
    }

    // The criminals of each level (zero-based), as EnemyCounter counts them; levels 18, 19, 21 and 22 take
    // the Inspector's count.
    static readonly int[] Criminals = { 1, 1, 1, 1, 3, 1, 1, 1, 2, 1, 1, 1, 3, 1, 1, 1, 2, 1, 1, 1, 3, 1, 1, 4, 2, 2, 3, 2, 5, 10, 1, 1, 1, 4, 4, 5, 6 };

    // Each level's people in the order of its "Characters", as its scripts name and index them; '*' marks a
    // criminal. A blank entry is the level's criminals, then two bystanders.
    static readonly string[] People =
    {
        "", "", "", "", "", "", "", "", "", "",
        "Grey,Old,Female,Sweeper,*Target",
        "Beared,Blue Shirt Shorts,Civilian Man 1,Civilian boy,Old man,White Shirt Shorts,*Steve",
        "*Criminal 1,*Criminal 2,*Criminal 3,Beared,Blue Shirt2,Civilian_Mother,Female With Coat",
        "*Hacker,1Ch,2Ch,3Ch,4Ch,5Ch",
        "*Real,1Ch,2Ch,3Ch,4Ch,5Ch",
        "*Real,1Ch,2Ch,Cop1,Cop2",
        "*Target1_2,*Target2_2,1Ch,2Ch,3Ch,4Ch",
        "*Real Target,1Ch,2Ch,3Ch,4Ch,5Ch",
        "*Real Target,1Ch,2Ch,3Ch,4Ch,5Ch",
        "1Ch,2Ch,3Ch,4Ch,*Real Target",
        "*Fat,*Black,*Blue,Ch1,Ch2",
        "*Real Target,1Ch,2Ch,3Ch,4Ch",
        "*Real Target,1Ch,2Ch,3Ch,4Ch",
        "*Cap,*Green,*Grey,*Red",
        "*Real Target,1Ch,2Ch,3Ch,*Body Guard",
        // Real Target2 is counted, and tagged a criminal once he stops to talk (Level26Work).
        "*Real Target1,Real Target2,1Ch,2Ch,3Ch",
        "*Blue Shirt,*Grey Shirt,*Black",
        "*White,*Black,Policeman",
        "*Boss,*Blue,*Black,*White,*Black Bald",
        "*White Assasin1,*White Assasin2,*Black Assasin1,*Black Assasin2,*White Assasin3,*Black Assasin3,*Black Assasin4,*White Assasin4,*White Assasin5,*Black Assasin5",
        "", "",
        // Level 33's "Real Target" may not be shot yet (GameStat's fail text).
        "*Criminal 1,Real Target,Civilian 2",
        "", "", "", "",
    };

    /// <summary>
    /// A level's prefab: its floor, its scenery and the player's spawn point as its third child. Its
    /// mission_initial_work freezes the level's people until the briefing is dismissed.
    /// </summary>
    static GameObject Level(int index)
    {
        var level = new GameObject("Level " + (index + 1));
        var floor = new GameObject("Floor") { tag = "floor" };
        floor.transform.SetParent(level.transform);
        floor.transform.position = new Vector3(0, -1.5f, 0);
        floor.AddComponent<BoxCollider>().size = new Vector3(400, 1, 400);
        floor.AddComponent<DamageManager>();
        Blank("Scenery").transform.SetParent(level.transform);
        new GameObject("Player Spawn").transform.SetParent(level.transform);
        Fill(level.AddComponent<mission_initial_work>());
        return Engine.Prefab(level);
    }

    /// <summary>
    /// The played level's people and events, which the scene holds where that level is played, so that the
    /// briefing's failure timers can point at them: "Characters" (30 m ahead of the spawn point), "Paths Run"
    /// (an escape path each), the objects the level's scripts find by name, its timer's target and time, and
    /// its own scripts.
    /// </summary>
    static void LevelPeople(int index, mission_briefing_script briefing, GameObject rig)
    {
        var names = People[index] != "" ? People[index].Split(',')
            : Enumerable.Range(1, Criminals[index]).Select(i => "*Criminal " + i).Concat(new[] { "Civilian 1", "Civilian 2" }).ToArray();
        var holder = new GameObject("Characters");
        var paths = new GameObject("Paths Run");
        var people = names.Select((name, i) =>
        {
            var person = Character(name.TrimStart('*'), name[0] == '*' ? "Criminal" : "Untagged", new Vector3(2 * i - 4, 0, 30));
            person.transform.SetParent(holder.transform);
            // His path runs 20 m on, away from the player, at a walk, and ends there; it stands still until a
            // script sets it going.
            var path = Blank("path " + i);
            path.transform.SetParent(paths.transform);
            var cursor = path.AddComponent<BGCcCursor>();
            (cursor.From, cursor.To) = (person.transform.position, person.transform.position + new Vector3(0, 0, 20));
            var walk = path.AddComponent<BGCcCursorChangeLinear>();
            (walk.Speed, walk.OverflowControl) = (1, BGCcCursorChangeLinear.OverflowControlEnum.Stop);
            path.AddComponent<BGCcCursorObjectRotate>().ObjectToManipulate = person.transform;
            return person;
        }).ToArray();
        var criminals = people.Where(p => p.CompareTag("Criminal")).ToArray();
        // The first human's indicator is the one the briefing shows: a criminal's.
        briefing.Levels[index].GetComponent<mission_initial_work>().humans = criminals.Concat(people.Except(criminals)).ToArray();
        typeof(mission_briefing_script).GetField("humanslvl" + (index + 1))?.SetValue(briefing, people);
        typeof(mission_briefing_script).GetField("pathruns" + (index + 1))?.SetValue(briefing, paths);
        GameObject Person(string name) => people.First(p => p.name == name);
        GameObject Path(int i) => paths.transform.GetChild(i).gameObject;
        T TimerOf<T>(GameObject timer) where T : Component => timer.GetComponent<T>();
        T Work<T>() where T : Component => Fill(new GameObject("Level " + (index + 1) + " Work").AddComponent<T>());
        // A tween stands still until a script enables it.
        void Tween<T>(GameObject target) where T : Behaviour => target.AddComponent<T>().enabled = false;
        switch (index + 1)
        {
            case 5: case 9:
                // The gunmen's rifles and where each one holds his.
                for (int i = index == 4 ? 1 : 2; i <= 3; i++)
                {
                    Blank("muzzle flash").transform.SetParent(new GameObject("Enemy Gun" + i).transform);
                    new GameObject("Gun Pos" + i).transform.position = criminals[(i - 1) % criminals.Length].transform.position + Vector3.up;
                }
                break;
            case 6:
                new GameObject("Sound Of Bullet").AddComponent<AudioSource>().enabled = false;
                break;
            case 10: case 19: case 33: case 35: case 36: case 37:
                var timer = TimerOf<Level2FailDueToLostTarget>((index + 1) switch
                {
                    10 => briefing.initial_failure_time_script,
                    19 => briefing.initial_failure_time_script_lvl19,
                    33 => briefing.initial_failure_time_script_lvl33,
                    35 => briefing.initial_failure_time_script_lvl35,
                    36 => briefing.initial_failure_time_script_lvl36,
                    _ => briefing.initial_failure_time_script_lvl37,
                });
                timer.Target = criminals[0];
                timer.FailTime = 30;
                if (index + 1 == 19)
                {
                    // 1Ch walks beside the target from the start, until the target reaches the end of his path.
                    Path(0).SetActive(true);
                    Path(1).SetActive(true);
                    var stop = Trigger("Level 19 Stop", Path(0).GetComponent<BGCcCursor>().To).AddComponent<Level19Script>();
                    stop.Enemy = Person("1Ch");
                    stop.EnemyPath = Path(1);
                }
                break;
            case 11:
                Blank("car door", 1).transform.SetParent(new GameObject("Limo Car").transform);
                break;
            case 12:
                var car = TimerOf<Level12FailDueToLostTarget>(briefing.initial_failure_time_script12);
                Tween<TweenRotation>(car.Door);
                car.Target = Person("Steve");
                car.Level12Time = 20;
                break;
            case 13:
                // The criminals run from the start; the cubes stand where the first two set off, which they reach
                // only by turning back.
                var cubes = new GameObject("Fail Cubes");
                for (int i = 0; i < 3; i++) Path(i).SetActive(true);
                for (int i = 0; i < 2; i++)
                {
                    var cube = Trigger("Fail Cube", Path(i).GetComponent<BGCcCursor>().From);
                    cube.SetActive(false);
                    cube.transform.SetParent(cubes.transform);
                }
                foreach (var criminal in criminals) criminal.AddComponent<LevelFailOnCubeTouch>();
                break;
            case 14:
                new GameObject("Laptop");
                Blank("hand", 1).transform.SetParent(new GameObject("Hacker Hand").transform);
                break;
            case 17:
                var arrival = Work<Level17>();
                for (int i = 0; i < 4; i++) new GameObject(i == 0 ? "RTyre1" : "Tyre " + i).AddComponent<RotateTyre>().transform.SetParent(arrival.Tyre.transform);
                arrival.Target1_2 = Person("Target1_2");
                arrival.Target2_2 = Person("Target2_2");
                arrival.Target1_2.SetActive(false);
                arrival.Target2_2.SetActive(false);
                Tween<TweenRotation>(arrival.Door);
                Trigger("Level 17 Fail", new Vector3(0, 0, 80)).AddComponent<Level17Fail>();
                break;
            case 18:
                var meeting = TimerOf<Level18Script>(briefing.initial_failure_time_script_lvl18);
                meeting.RealTarget = Person("Real Target");
                meeting.BriefCaseMan = Person("1Ch");
                meeting.Time = 30;
                break;
            case 20:
                Tween<TweenRotation>(new GameObject("SportBike"));
                break;
            case 21:
                var call = TimerOf<Level21Work>(briefing.initial_failure_time_script_lvl21);
                (call.Fat, call.Black, call.Blue, call.Ch1, call.Ch2) = (Person("Fat"), Person("Black"), Person("Blue"), Person("Ch1"), Person("Ch2"));
                (call.PathForFat, call.PathForBlack, call.PathForBlue, call.PathFor1Ch) = (Path(0), Path(1), Path(2), Path(3));
                call.TimeToFailLevel = 30;
                break;
            case 22:
                var pickup = TimerOf<Level22Work>(briefing.initial_failure_time_script_lvl22);
                pickup.RealTarget = Person("Real Target");
                pickup.RealTarget.SetActive(false);
                pickup.PathForRealTarget = Path(0);
                pickup.TimeToEnableCar = pickup.TimeToEnableTarget = 3;
                break;
            case 23:
                var ragdoll = Engine.Prefab(new GameObject("Real Target ragdoll")).AddComponent<Level23BodyHitBlastOnRagdoll>();
                ragdoll.Blast = Blank("blast");
                ragdoll.Blast.transform.SetParent(ragdoll.transform);
                Person("Real Target").GetComponent<DamageManager>().DeadBody = ragdoll.gameObject;
                break;
            case 24:
                var squad = Work<Level24Work>();
                (squad.Cap, squad.Green, squad.Grey, squad.Red) = (Person("Cap"), Person("Green"), Person("Grey"), Person("Red"));
                (squad.PathForCap, squad.PathForGreen, squad.PathForGrey, squad.PathForRed) = (Path(0), Path(1), Path(2), Path(3));
                break;
            case 25:
                var guarded = Work<Level25Work>();
                guarded.BodyGuard = Person("Body Guard");
                guarded.ManWithJacket = Person("Real Target");
                break;
            case 26:
                var talk = TimerOf<Level26Work>(briefing.initial_failure_time_script_lvl26);
                (talk.RealTarget1, talk.RealTarget2, talk.PathForRealTarget1, talk.PathForRealTarget2) = (Person("Real Target1"), Person("Real Target2"), Path(0), Path(1));
                talk.StartTimeToWalk = 3;
                // He cannot be hit until he stops to talk (DoNextWork): his body's hit zone stands on him, off.
                talk.RealTarget1.GetComponent<CapsuleCollider>().enabled = false;
                foreach (var zone in talk.RealTarget1.GetComponentsInChildren<AS_BulletHiter>()) zone.GetComponent<Collider>().enabled = false;
                var body = talk.RealTarget1.AddComponent<Hit_Body>().GetComponent<BoxCollider>();
                (body.size, body.enabled) = (new Vector3(0.6f, 1.4f, 0.4f), false);
                talk.RealTarget2.AddComponent<StopManForLevel26>().PathForRealTarget2 = Path(1);
                // Where his walk stops him to talk.
                Trigger("Stop Cube", talk.RealTarget2.transform.position + new Vector3(0, 0, 4));
                break;
            case 27:
                var fight = Work<Level27Work>();
                (fight.BlueShirt, fight.GreyShirt, fight.Black, fight.PathForGreyShirt) = (Person("Blue Shirt"), Person("Grey Shirt"), Person("Black"), Path(1));
                break;
            case 28:
                var raid = TimerOf<Level28Work>(briefing.initial_failure_time_script_lvl28);
                raid.name = "Level_28";
                (raid.White, raid.Black, raid.Policeman, raid.PlayerCube) = (Person("White"), Person("Black"), Person("Policeman"), rig.transform);
                raid.PoliceManDeadTime = 30;
                break;
            case 29:
                var gang = Work<Level29Work>();
                (gang.Boss, gang.Blue, gang.Black, gang.White, gang.BlackBald) = (Person("Boss"), Person("Blue"), Person("Black"), Person("White"), Person("Black Bald"));
                (gang.PathForBoss, gang.PathForBlue, gang.PlayerCube) = (Path(0), Path(1), rig.transform);
                foreach (var muzzle in new[] { gang.BlackMuzzle, gang.BlueMuzzle, gang.BlackBaldMuzzle, gang.WhiteMuzzle }) Tween<TweenScale>(muzzle);
                break;
            case 30:
                var assassins = Work<Level30Work>();
                foreach (var field in typeof(Level30Work).GetFields().Where(f => f.Name.Contains("Assasin")))
                    field.SetValue(assassins, Person(field.Name.Replace("Assasin", " Assasin")));
                break;
            case 31:
                var escape = TimerOf<Level31Work>(briefing.initial_failure_time_script_lvl31);
                (escape.Path1, escape.Path2) = (Path(0), Path(1));
                break;
        }
    }

    // The older timed gameplay ("main", "main_scene"): the player at its start points, five missions of ten
    // enemy soldiers each, who patrol two walk points and fire the ParagonAI bullet at the player's "Hit" point,
    // a civilian walking between two marks, a soldier of the second kind and a turret.
    static void OlderGameplay()
    {
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<BoxCollider>().size = new Vector3(6, 2, 6);
        player.AddComponent<Player>().PlayerStartingPoint = Enumerable.Range(1, 50).Select(i =>
        {
            var start = new GameObject("Start " + i);
            start.transform.position = new Vector3(0, 0, -i);
            return start.transform;
        }).ToArray();
        var aim = new GameObject("Hit") { tag = "Hit" };
        aim.transform.SetParent(player.transform, false);
        aim.transform.localPosition = new Vector3(0, 0.5f, 0);
        var hit = Fill(player.AddComponent<player_hit>());
        hit.hit_pos = aim;
        hit.gunview.SetActive(true);
        hit.dead_body = Engine.Prefab(new GameObject("dead body"));

        var bullet = Engine.Prefab(new GameObject("Enemy Bullet"));
        bullet.AddComponent<ParagonAI.BulletScript>();
        var play = Fill(new GameObject("Game Play").AddComponent<GamePlay>());
        play.Player = player;
        play.Mission = Enumerable.Range(1, 5).Select(i => Blank("Mission " + i)).ToArray();
        // Next stands on the level complete panel.
        play.NextBtn.SetActive(true);
        play.NextBtn.transform.SetParent(play.LevelCompletePanel.transform);
        play.Enemy = Enumerable.Range(0, 50).Select(i =>
        {
            var soldier = Walker("Enemy " + i, new Vector3(i % 10 * 4, 0, 150));
            soldier.tag = "Enemy";
            new GameObject("marker").AddComponent<SpriteRenderer>().transform.SetParent(soldier.transform, false);
            var enemy = soldier.AddComponent<Enemy>();
            enemy.OwnFirePoint = FirePoint(soldier);
            enemy.Bullet = bullet;
            // Each soldier patrols its own lane, between two trigger marks.
            enemy.WalkingPoint = new[] { 10, -10 }.Select(dz => WalkPoint(soldier.transform.position + new Vector3(0, 0, dz))).ToArray();
            return soldier;
        }).ToArray();

        // A civilian who walks between two marks among them, resting at each.
        var civilian = Walker("Civilian", new Vector3(-8, 0, 140));
        Fill(civilian.AddComponent<Civilian>()).WalkingPoint = new[] { WalkPoint(new Vector3(-8, 0, 150)), WalkPoint(new Vector3(-8, 0, 130)) };
        civilian.SetActive(true);

        // The second kind of soldier, who chases the terrorist when alerted, and a turret that fires a shell a
        // second along its aim (+x).
        new GameObject("Terrorist") { tag = "Terrorist" }.transform.position = new Vector3(0, 0, 400);
        var chaser = Walker("Soldier 2", new Vector3(-16, 0, 150));
        new GameObject("marker").AddComponent<SpriteRenderer>().transform.SetParent(chaser.transform, false);
        var second = chaser.AddComponent<Enemy_2>();
        second.WalkingPoint = new[] { WalkPoint(new Vector3(-16, 0, 160)), WalkPoint(new Vector3(-16, 0, 140)) };
        second.OwnFirePoint = FirePoint(chaser);
        second.Bullet = bullet;
        chaser.SetActive(true);
        var turret = new GameObject("Turret");
        turret.transform.rotation = Quaternion.Euler(0, 90, 0);
        var cannon = turret.AddComponent<gunNewBehaviourScript>();
        cannon.anim = turret.AddComponent<Animator>();
        cannon.start_point = turret;
        cannon.bullet_force = 1000;
        cannon.bullet = Engine.Prefab(new GameObject("shell"));
        cannon.bullet.AddComponent<Rigidbody>();
    }

    // Someone of the older gameplay who walks on the nav mesh: hidden until his script is wired, as its Awake
    // reads his walk points.
    static GameObject Walker(string name, Vector3 at)
    {
        var walker = Blank(name);
        walker.transform.position = at;
        walker.AddComponent<NavMeshAgent>();
        walker.AddComponent<CapsuleCollider>();
        walker.AddComponent<Rigidbody>().isKinematic = true;
        walker.AddComponent<Animator>();
        walker.AddComponent<AudioSource>();
        return walker;
    }

    // Where a soldier's rifle fires from.
    static Transform FirePoint(GameObject soldier)
    {
        var muzzle = new GameObject("fire point");
        muzzle.transform.SetParent(soldier.transform, false);
        muzzle.transform.localPosition = new Vector3(0, 1, 0);
        return muzzle.transform;
    }

    static Transform WalkPoint(Vector3 at)
    {
        var point = Trigger("walk point", at);
        point.tag = "WalkPoint";
        return point.transform;
    }

    // A trigger box standing at a point: a mark that someone walking or driving reaches.
    static GameObject Trigger(string name, Vector3 at)
    {
        var cube = new GameObject(name);
        cube.AddComponent<BoxCollider>().isTrigger = true;
        cube.transform.position = at;
        return cube;
    }

    /// <summary>
    /// The older menus, which the build list has no scene for: the start screen (start_game_new), the
    /// mission list (levelSelection) and the older gun shop (gun_upgrade, sniper_purchase, follow_camera).
    /// </summary>
    public static void OlderMenu()
    {
        var coins = new GameObject("coins") { tag = "coins_text" };
        coins.AddComponent<Text>();
        var start = Fill(new GameObject("Old Menu").AddComponent<start_game_new>());
        start.Damage = OldBar("Damage"); start.Range = OldBar("Range"); start.Zoom = OldBar("Zoom"); start.Stability = OldBar("Stability");
        start.main_sound_slider.AddComponent<Slider>().value = 1;
        start.click_sound_slider.AddComponent<Slider>().value = 1;

        // The mission list is what the start screen's level selection panel shows.
        var missions = Fill(start.level_selection.AddComponent<levelSelection>());
        missions.b = Enumerable.Range(0, 10).Select(i => Blank("level button " + i).AddComponent<Button>()).ToArray();
        missions.mis = Enumerable.Range(0, 5).Select(i => Blank("mission button " + i).AddComponent<Button>()).ToArray();
        foreach (var button in missions.b.Skip(1).Concat(missions.mis.Skip(1))) button.interactable = false;
        missions.level = Enumerable.Range(0, 5).Select(i => Blank("mission " + i)).ToArray();
        foreach (var page in new[] { missions.main, missions.mission, missions.levelsel, missions.loding }) page.transform.SetParent(start.level_selection.transform);

        // Each gun: tagged "gun_in", its model tagged "GUN", and scope, muzzle, magazine and ammo with three options.
        var guns = Enumerable.Range(0, 4).Select(g =>
        {
            var gun = Blank("Old Gun " + g);
            gun.tag = "gun_in";
            new GameObject("model") { tag = "GUN" }.transform.SetParent(gun.transform);
            foreach (var kind in new[] { "scope", "muzzle", "magazine", "ammo" })
            {
                var part = Blank(kind, 3);
                part.SetActive(true);
                part.transform.SetParent(gun.transform);
                foreach (Transform option in part.transform)
                {
                    option.gameObject.tag = kind;
                    option.gameObject.SetActive(true);
                }
            }
            return gun;
        }).ToArray();
        var shop = Fill(start.Gun_upgrade.AddComponent<gun_upgrade>());
        shop.guns = guns;
        shop.Damage = start.Damage; shop.Range = start.Range; shop.Zoom = start.Zoom; shop.Stability = start.Stability;
        shop.buy_btn = Blank("buy_btn", 1);
        shop.buy_btn.transform.GetChild(0).gameObject.AddComponent<Text>();
        shop.foc = new GameObject("Old Gun Camera").AddComponent<follow_camera>();
        new GameObject("upgrade") { tag = "upgrade" }.AddComponent<Button>();
        new GameObject("Old Purchase").AddComponent<sniper_purchase>().Gun = guns;
    }

    // A stat bar of the older menus: a slider whose fifth child is its text.
    static GameObject OldBar(string name)
    {
        var bar = Blank(name, 5);
        bar.SetActive(true);
        bar.AddComponent<Slider>().maxValue = 10;
        bar.transform.GetChild(4).gameObject.AddComponent<Text>();
        return bar;
    }

    // A button standing shown on a canvas.
    static GameObject OnCanvas(string name, GameObject canvas)
    {
        var button = new GameObject(name);
        button.transform.SetParent(canvas.transform);
        return button;
    }

    static void Timer<T>(GameObject holder) where T : MonoBehaviour
    {
        holder.SetActive(true);
        Fill(holder.AddComponent<T>()).enabled = false;
    }

    /// <summary>
    /// A character of the level: its DamageManager, kinematic Rigidbody and trigger capsule round the body
    /// on the root (tagged "Criminal" for a target), its hidden indicator as first child, a head (Hit_Head,
    /// sphere) above a body (Hit_Body, box), and the blood a level's death shows as fourth child, standing at the given point.
    /// </summary>
    public static GameObject Character(string name, string tag, Vector3 at)
    {
        var root = new GameObject(name) { tag = tag };
        root.transform.position = at;
        root.AddComponent<Rigidbody>().isKinematic = true;
        var capsule = root.AddComponent<CapsuleCollider>();
        capsule.isTrigger = true;
        capsule.radius = 0.3f;
        capsule.height = 1.4f;
        root.AddComponent<Animator>();
        root.AddComponent<DamageManager>();
        Blank(name + " indicator").transform.SetParent(root.transform);
        var body = new GameObject(name + " body");
        body.transform.SetParent(root.transform, false);
        body.AddComponent<Hit_Body>().GetComponent<BoxCollider>().size = new Vector3(0.6f, 1.4f, 0.4f);
        var head = new GameObject(name + " head");
        head.transform.SetParent(root.transform, false);
        head.transform.localPosition = new Vector3(0, 1, 0);
        head.AddComponent<Hit_Head>().GetComponent<SphereCollider>().radius = 0.15f;
        Blank(name + " blood").transform.SetParent(root.transform);
        return root;
    }

    /// <summary>A blank object standing where the scene has a panel, a button or art; hidden, with its children, until a script shows it.</summary>
    public static GameObject Blank(string name, int children = 0)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        for (int i = 0; i < children; i++)
        {
            var child = new GameObject(name + "_" + i);
            child.SetActive(false);
            child.transform.SetParent(go.transform);
        }
        return go;
    }

    /// <summary>
    /// Wires a script's public references as a scene would: each object or component field gets a
    /// hidden blank object of that name, arrays start empty and strings blank, as Unity's serializer leaves them.
    /// </summary>
    public static T Fill<T>(T script) where T : Component
    {
        foreach (var f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.GetValue(script) == null))
        {
            if (f.FieldType == typeof(GameObject)) f.SetValue(script, Blank(f.Name));
            else if (typeof(Component).IsAssignableFrom(f.FieldType)) f.SetValue(script, Blank(f.Name).AddComponent(f.FieldType));
            else if (f.FieldType.IsArray) f.SetValue(script, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            else if (f.FieldType == typeof(string)) f.SetValue(script, "");
        }
        return script;
    }
}
