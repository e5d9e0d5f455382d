/*
 * Acts as a scene-persistent singleton that runs the AdMob banner, interstitial and rewarded
 * video, Unity Ads, one local notification and the grants for in-app purchases. Start initializes
 * the SDKs, wires the rewarded-video events, creates a hidden banner, preloads an interstitial and
 * a rewarded video, and queues the notification. Most show methods do nothing once the "RemoveAds"
 * preference is 1, and most of them try AdMob first with Unity Ads as the fallback. Rewarded flows
 * store a reward kind in rewardCounter, and GetReward reads it when either provider reports
 * completion. Static banner fields remember the last requested banner so that focus changes can
 * hide it and bring it back.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using Assets.SimpleAndroidNotifications;

public class _ads_manager : MonoBehaviour
{

    

    /// <summary>
    /// There is one banner view at a time. Each banner method either moves and re-shows it, or
    /// replaces it with a newly loaded view.
    /// </summary>
    private BannerView bannerView;   
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;

    /// <summary>
    /// Chooses which of the three separate interstitial unit ids CustomInterstitialRequest switches
    /// to.
    /// </summary>
    public enum InterstitialType { pause_interstital,fail_interstitial,complete_interstitial }

    /// <summary>
    /// Written by both banner show methods and read by OnApplicationFocus, which re-shows the
    /// banner with this size and position when focus returns.
    /// </summary>
    public static AdSize lastBannerType ;
    public static AdPosition lastBannerPosition;
    [Space]
    public string _admob_App_id;
    [Space]
    public string _admob_Banner;
    [Space]
    public string _admob_Interstitial;
    [Space]
    public string _admob_Rewarded;
    
    [Space]
    public string _unity_id;
    [Space]
    [Header("Use If Sepearate Interstitial IDS")]
    public string _admob_interstital_pause;
    public string _admob_interstital_fail;
    public string _admob_interstital_complete;

    private static _ads_manager _instance;
    /// <summary>
    /// Holds the reward kind: 1, 2 or 3 as handled in GetReward. It is set by
    /// _show_rewarded_unity_admob and never cleared after a grant, so a later rewarded ad reuses
    /// the last kind.
    /// </summary>
    int rewardCounter;
    public static bool is_rewarded_panel_displayed;
    /// <summary>
    /// Shown during a rewarded request. Its child at index 1 is switched on when no rewarded ad is
    /// ready and switched off again by GetReward.
    /// </summary>
    public GameObject rewarded_panel;
    /// <summary>
    /// Set to true when a kind-2 reward is granted. Nothing in this class resets it.
    /// </summary>
    public bool rewarded_comp_ad_check;
    /// <summary>
    /// Updated only when _rewarded_available_fun runs, so it is a snapshot and not a live value.
    /// </summary>
    public bool is_any_rewarded_available_bool;
    public static _ads_manager Instance
    {
        // Returns the instance registered by Awake. If it is accessed before any Awake has run, it
        // finds the scene's instance and marks that object persistent.
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<_ads_manager>();
                DontDestroyOnLoad(_instance.gameObject);
            }

            return _instance;
        }
    }

    private void Awake()
    {
        // singleton/persistent
        if (_instance == null)
        {
            // The first instance becomes the singleton and survives scene loads. Any later copy,
            // such as one in a reloaded scene, destroys its whole GameObject.
            _instance = this;
            DontDestroyOnLoad(this);
        }
        else if (this != _instance)
        {
            Destroy(gameObject);
        }

        rewardCounter = 0;
    }

    [Space]
    [Header("Android Notification")]
    public string _notification_title;
    public string _notification_Message;
    public int _notification_Seconds;
    public NotificationIcon notification_icon;
    public Color small_icon_icon;
    void Start()
    {
        // A failure in any AdMob step skips the remaining AdMob setup. Unity Ads initialization
        // has its own try below, so it still runs.
        try
        {
            MobileAds.Initialize(_admob_App_id);
            this.rewardBasedVideo = RewardBasedVideoAd.Instance;
            
            // Called when an ad request has successfully loaded.
            rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
            // Called when an ad request failed to load.
            rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
            // Called when an ad is shown.
            rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
            // Called when the ad starts to play.
            rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
            // Called when the user should be rewarded for watching a video.
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            // Called when the ad is closed.
            rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
            // Called when the ad click caused the user to leave the application.
            rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;

            // The banner is created hidden at the top and no ad is loaded into it here. Loading
            // happens only where the banner methods build a new BannerView.
            bannerView = new BannerView(_admob_Banner, AdSize.Banner, AdPosition.Top);
            bannerView.Hide();
            
               // These calls go through Instance rather than this. Once Awake has run, both refer
               // to the same object.
               Instance.RequestInterstitial();
               Instance.RequestRewardBasedVideo();

            try
            {
                // This runs on every start, so each launch queues another notification with a new
                // random id.
                _custom_notification();
            }
            catch(Exception )
            { }
        }
        catch (Exception e)
        { }

        try
        {
            Advertisement.Initialize(_unity_id);
        }
        catch (Exception e)
        { }

    }

    /// <summary>
    /// Is true while a banner is meant to be visible. hideBanner and DestroyBanner overwrite it
    /// with their isFocus argument, which decides whether focus regain brings the banner back.
    /// </summary>
    static bool isOnLastExitBannerAvailable ;

    private float _last_time_scale = 1f;

    public void _custom_notification()
    {
        // The delay comes from _notification_Seconds, for example 3600 gives one hour. The id is
        // drawn from 0 up to but excluding int.MaxValue, so repeated calls normally add a
        // notification instead of replacing one.
        NotificationParams np = new NotificationParams
        {
            Id = UnityEngine.Random.Range(0, int.MaxValue),
            Delay = TimeSpan.FromSeconds(_notification_Seconds),
            Title = _notification_title,
            Message = _notification_Message,
            Ticker = "Ticker",
            Sound = true,
            Vibrate = true,
            Light = true,
            SmallIcon = notification_icon,
            SmallIconColor = small_icon_icon,
            LargeIcon = "app_icon",

        };
        NotificationManager.SendCustom(np);
    }

    public void GetReward()
    {
        try
        {
            // Closes the "not available" child and the panel before granting, so every outcome
            // closes the panel, including a kind that matches nothing.
            rewarded_panel.transform.GetChild(1).gameObject.SetActive(false);
            rewarded_panel.SetActive(false);

            // For kind 1, time is resumed and 500 coins are added, so a stored 1200 becomes 1700.
            // Kind 2 resumes time, sets the completion flag and lets GameStat add the
            // completion-panel coins. Kind 3 hands off to GameStat's skip-level return. This
            // method is reached from both Unity's Finished result and the AdMob rewarded event.
            if (rewardCounter == 1)
            {
                Time.timeScale = 1;
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 500);
            }
            else if (rewardCounter == 2)
            {
                Time.timeScale = 1;
                rewarded_comp_ad_check = true;
                GameStat.instance.AddCoinsToReward_complete_panel();
            }
            else if (rewardCounter == 3)
            {
                
                
                    GameStat.instance.skip_level_reward_return();
            }
        }
        catch (Exception e)
        {
        }
    }
    public void quit_ad()
    {
        // Only a loaded AdMob interstitial is shown here. Unlike the panel methods, there is no
        // Unity Ads fallback.
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            try
            {
                if (interstitial.IsLoaded())
                {
                    interstitial.Show();
                }
            }
            catch (Exception)
            { }
        }
    }
    /// <summary>
    /// Unity Ads placement used for rewarded videos and for the availability check.
    /// </summary>
    string zoneId = "rewardedVideo";
    //--------------------------------------------
    #region SHOW ADS
    //FOR COMPLETE PANEL
    public void Comp_ad()
    {
        // AdMob is preferred, with the default Unity Ads placement as the fallback. Pause_ad and
        // Fail_ad repeat the same logic. Errors are caught and ignored, so if neither provider is
        // ready nothing is shown.
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            try
            {
                if (interstitial.IsLoaded())
                {
                    // Closing this ad triggers HandleInterstitialClosed, which loads a fresh
                    // interstitial for the next call.
                    interstitial.Show();

                }
                else
                {
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                }
            }
            catch (Exception)
            { }

        }
    }
    //FOR PAUSE PANEL
    public void Pause_ad()
    {
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            try
            {
                if (interstitial.IsLoaded())
                {
                    interstitial.Show();

                }
                else
                {
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                }
            }
            catch (Exception)
            { }

        }
    }

    //FOR FAIL PANEL
    public void Fail_ad()
    {
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            try
            {
                if (interstitial.IsLoaded())
                {
                    interstitial.Show();

                }
                else
                {
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                }
            }
            catch (Exception)
            { }
        }
    }

    //FOR FORCE ADS
    public void _show_admob_interstitial_Ad()
    {
        // There is no try block here, unlike the panel methods, so any exception from the
        // interstitial reaches the caller.
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            if (interstitial.IsLoaded())
            {
                interstitial.Show();

            }

        }
    }

    //FORREWARD
    public void _show_admob_RewardBasedVideo_Ad()
    {
        
        // There is no RemoveAds check here. The grant comes later through
        // HandleRewardBasedVideoRewarded, using whatever rewardCounter currently holds.
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
    }

    public void _show_unity_Ad()
    {
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {


            // Shows the default placement without a result callback, so no reward follows.
            if (Advertisement.IsReady())
            {
                

                Advertisement.Show();
            }
        }
    }


    public void _Show_unity_rewarded_Ad()
    {
        // rewardCounter is not set here, so a finished video grants the kind left by the last
        // _show_rewarded_unity_admob call.
        if (Advertisement.IsReady(zoneId))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show(zoneId, options);

        }
    }
    #endregion


    private void HandleShowResult(ShowResult result)
    {

        try
        {
            // Only Finished grants the reward. On Skipped or Failed, GetReward is not called, so
            // the rewarded panel stays open.
            switch (result)
            {
                case ShowResult.Finished:
                    //give reward
                    GetReward();
                    break;

                case ShowResult.Skipped:
                    break;

                case ShowResult.Failed:
                    break;
            }
        }
        catch (Exception e) { }

    }

    //-----------------------------------------------------------



    #region Inapp

    //FOR INAPPS ID
    //0 = NOADS
    //1 = 5,000
    //2 = 10,000
    //3 = 15,000
    //4 = NOADS + 15,000

    public void inAppDeals(int _num)
    {
        // The purchase goes through the InappPurchasing component on the same GameObject.
        GetComponent<InappPurchasing>().BuyDeals(_num);

    }


    public void InappSuccessArgs(string _name)
    {
        // Each if compares the product name with one InappKeys entry by index. Because the checks
        // are independent, a name matching two entries gets both grants. Every grant is kept in
        // PlayerPrefs, and setting "RemoveAds" to 1 makes every show and request method that
        // checks it do nothing from then on.
        if (_name == GetComponent<InappPurchasing>().InappKeys[0])
        {
            PlayerPrefs.SetInt("RemoveAds", 1);
            MainMenu.instance.remove_ads_btn1.SetActive(false);
            MainMenu.instance.remove_ads_btn2.SetActive(false);
            // Called with the default false, so the banner does not come back on focus regain.
            DestroyBanner();
                      
        }
        if (_name == GetComponent<InappPurchasing>().InappKeys[1])
        {
            
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 5000);
        }
        if (_name == GetComponent<InappPurchasing>().InappKeys[2])
        {
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 10000);
        }
        if (_name == GetComponent<InappPurchasing>().InappKeys[3])
        {
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 15000);
        }
        if (_name == GetComponent<InappPurchasing>().InappKeys[4])
        {
            PlayerPrefs.SetInt("RemoveAds", 1);
            MainMenu.instance.remove_ads_btn1.SetActive(false);
            MainMenu.instance.remove_ads_btn2.SetActive(false);
            DestroyBanner();
           // Key 4 combines the ad removal of key 0 with the coin amount of key 3.
           PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 15000);
        }
        
        if(_name == GetComponent<InappPurchasing>().InappKeys[5])
        {
            // Key 5 removes ads and unlocks Gun2. Buttons are hidden on the menu when scene index
            // 2 is loaded and in-game when scene index 3 is loaded. In other scenes only the
            // preferences change.
            PlayerPrefs.SetInt("RemoveAds", 1);

            if (Application.loadedLevel == 2)
            {
                MainMenu.instance.remove_ads_btn1.SetActive(false);
                MainMenu.instance.remove_ads_btn2.SetActive(false);

                MainMenu.instance.special_gun2_noads_btn1.SetActive(false);
                MainMenu.instance.special_gun2_noads_btn2.SetActive(false);
            }
            if(Application.loadedLevel == 3)
            {
                GameStat.instance.special_gun2_noads_btn1.SetActive(false);                
                GameStat.instance.special_gun2_noads_btn_fail.SetActive(false);
                GameStat.instance.special_gun2_noads_btn_pause.SetActive(false);
                GameStat.instance.special_gun2_noads_btn_complete.SetActive(false);
            }
            DestroyBanner();
            PlayerPrefs.SetInt("Gun2", 1);
            if (Application.loadedLevel == 3)
            {
                // Stores gun = 1 and then reloads the current scene.
                PlayerPrefs.SetInt("gun", 1);
                Application.LoadLevel(Application.loadedLevel);
            }

        }

        if (_name == GetComponent<InappPurchasing>().InappKeys[6])
        {
            PlayerPrefs.SetInt("Gun3", 1);
            
        }
        if (_name == GetComponent<InappPurchasing>().InappKeys[7])
        {
            // Unlike key 5, key 7 updates the MainMenu and GameStat buttons without checking which
            // scene is loaded.
            PlayerPrefs.SetInt("Gun2", 1);
            MainMenu.instance.special_gun2_noads_btn1.SetActive(false);
            MainMenu.instance.special_gun2_noads_btn2.SetActive(false);

            GameStat.instance.special_gun2_noads_btn1.SetActive(false);
            GameStat.instance.special_gun2_noads_btn_fail.SetActive(false);
            GameStat.instance.special_gun2_noads_btn_pause.SetActive(false);
            GameStat.instance.special_gun2_noads_btn_complete.SetActive(false);

        }
        if (_name == GetComponent<InappPurchasing>().InappKeys[8])
        {
            PlayerPrefs.SetInt("Gun3", 1);
            
            GameStat.instance.special_gun3_noads_btn_complete.SetActive(false);
            GameStat.instance.special_gun3_noads_btn_fail.SetActive(false);
            GameStat.instance.special_gun3_noads_btn_pause.SetActive(false);            
        }
    }

    #endregion







    //------------------
    #region Banner Admob
    public void _show_rewarded_unity_admob(int _reward_type)
    {
        // The panel is shown and the reward kind stored before any provider is tried, so the later
        // completion callback knows what to grant.
        rewarded_panel.SetActive(true);
        rewardCounter = _reward_type;
        try
        {

            // Unity Ads is tried first, then AdMob. If neither is ready, child 1 of the panel is
            // shown and stays up until GetReward closes the panel.
            if (Advertisement.IsReady(zoneId))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show(zoneId, options);
            }
            else
            if (rewardBasedVideo.IsLoaded())
            {
                rewardBasedVideo.Show();
            }
            else
                rewarded_panel.transform.GetChild(1).gameObject.SetActive(true);
        }

        
        catch (Exception e)
        { }
    }
    #endregion

    public AdRequest CreateAdRequest()
    {
        // Every banner, interstitial and rewarded load in this class uses this one request with
        // the same extra.
        return new AdRequest.Builder()
            .AddExtra("max_ad_content_rating", "MA")
            .Build();
    }


    #region BANNER ADS
    // THESE ARE FOR LAYOUT ADS

    public void _show_admob_Banner(AdPosition pos, AdSize bannerType)
    {
        // A banner is reused whenever its smart or non-smart kind matches the last one built. For
        // example, isLastSmartBanner starts true, so a Banner request makes isSmartAdd false, the
        // two differ, and a new view is built. A following MediumRectangle request matches false
        // and only moves and re-shows the Banner-sized view, keeping its size.
        try
        {
            
            if (PlayerPrefs.GetInt("RemoveAds") == 0)
            {
                isOnLastExitBannerAvailable = true;
                lastBannerType = bannerType;
                lastBannerPosition = pos;
                bool isSmartAdd = false;
                if (bannerType == AdSize.SmartBanner)
                {
                    isSmartAdd = true;
                }

                if (isLastSmartBanner == isSmartAdd)
                {
                    if (bannerView!=null)
                    {
                        bannerView.SetPosition(pos);
                        bannerView.Show();
                    }
                    
                    return;
                }
                if (bannerView!=null)
                {
                    // The old view is hidden but not destroyed before the field is replaced.
                    bannerView.Hide();
                }
                
                bannerView = new BannerView(_admob_Banner, bannerType, pos);
                bannerView.OnAdLoaded += HandleAdLoaded;
                bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
                bannerView.OnAdOpening += HandleAdOpened;
                bannerView.OnAdClosed += HandleAdClosed;
                bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
                bannerView.LoadAd(CreateAdRequest());
                isLastSmartBanner = isSmartAdd;
                
                
            }
        }
        catch (Exception e)
        {
        }

    }

    public void _show_admob_Banner_new(AdPosition pos, AdSize bannerType,bool _req = false)
    {
        if(PlayerPrefs.GetInt("RemoveAds")==0)
        {
            try
            {              
                // When _req is false, the current view is moved and shown and bannerType is
                // ignored. When it is true, the old view is destroyed and a new one of the given
                // size is loaded.
                if (!_req)
                {
                    bannerView.SetPosition(pos);
                    bannerView.Show();
                }
                else
                    
                {
                    if(bannerView!=null)
                    {
                        bannerView.Hide();
                        bannerView.Destroy();
                    }
                    bannerView = new BannerView(_admob_Banner, bannerType, pos);
                    bannerView.OnAdLoaded += HandleAdLoaded;
                    bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
                    bannerView.OnAdOpening += HandleAdOpened;
                    bannerView.OnAdClosed += HandleAdClosed;
                    bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
                    bannerView.LoadAd(CreateAdRequest());

                   

                }

                // The banner is recorded for focus restoring on both paths. This is skipped if an
                // exception was thrown above.
                isOnLastExitBannerAvailable = true;
                lastBannerType = bannerType;
                lastBannerPosition = pos;
            }

            catch(Exception)
            { }
            
        }
    }



    public void hideBanner(bool isFocus = false)
    {
        try
        {
            // The default false means OnApplicationFocus will not re-show the banner.
            // OnApplicationFocus itself passes the current flag so that the setting survives the
            // hide.
            isOnLastExitBannerAvailable = isFocus;
            if (bannerView != null)
                bannerView.Hide();
        }
        catch (Exception e)
        {
        }
    }

    public void DestroyBanner(bool isFocus = false)
    {
        try
        {
            // This follows the same flag rule as hideBanner. The ad-removal purchase calls it with
            // false, so the banner is not restored.
            isOnLastExitBannerAvailable = isFocus;
            if (bannerView != null)
                bannerView.Destroy();
        }
        catch (Exception e)
        {
        }
    }


    #endregion

    #region INTERSTITIAL ADS
    public void RequestInterstitial()
    {
        // Each call drops any previous interstitial and loads a fresh one for the current
        // _admob_Interstitial. Nothing is loaded once ads are removed.
        if(PlayerPrefs.GetInt("RemoveAds")==0)
        {
            try
            {
                if (interstitial != null)
                {
                    interstitial.Destroy();
                }

                interstitial = new InterstitialAd(_admob_Interstitial);

                interstitial.OnAdLoaded += HandleInterstitialLoaded;
                interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
                interstitial.OnAdOpening += HandleInterstitialOpened;
                interstitial.OnAdClosed += HandleInterstitialClosed;
                interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
                interstitial.LoadAd(CreateAdRequest());
            }
            catch (Exception e) { }
        }
       }
    

    public void CustomInterstitialRequest(InterstitialType type)
    {
        // A reload is skipped only if a loaded ad already uses the wanted id. For example, with a
        // fail ad loaded, a fail request returns at once. A pause request switches the id to the
        // pause id and loads a new ad. If nothing is loaded, the id is always switched and a
        // reload requested.
        if (interstitial.IsLoaded())
        {
            if (type == InterstitialType.fail_interstitial)
            {
                if (_admob_Interstitial == _admob_interstital_fail)
                {
                    return;
                }
            }
            else
            if (type == InterstitialType.complete_interstitial)
            {
                if (_admob_Interstitial == _admob_interstital_complete)
                {
                    return;
                }
            }
            else
            if (type == InterstitialType.pause_interstital)
            {
                if (_admob_Interstitial == _admob_interstital_pause)
                {
                    return;
                }
            }
        }
        

        switch (type)
        {
            case InterstitialType.fail_interstitial:
                _admob_Interstitial = _admob_interstital_fail;
                break;
            case InterstitialType.complete_interstitial:
                _admob_Interstitial = _admob_interstital_complete;
                break;
            case InterstitialType.pause_interstital:
                _admob_Interstitial = _admob_interstital_pause;
                break;
        }

        RequestInterstitial();
    }

    #endregion
    #region REWARDED ADS
    public void RequestRewardBasedVideo()
    {
        if(PlayerPrefs.GetInt("RemoveAds")==0)
        {
            // There is no try here. rewardBasedVideo is assigned in Start, so this depends on
            // Start having run.
            rewardBasedVideo.LoadAd(CreateAdRequest(), _admob_Rewarded);
        }
    }

    #endregion






    #region Banner callback handlers

    /// <summary>
    /// These banner handlers are subscribed on every newly built view and take no action.
    /// </summary>
    public void HandleAdLoaded(object sender, EventArgs args)
    {
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
    }



    public void HandleAdClosed(object sender, EventArgs args)
    {
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
    }

    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        // Reloading right after a close keeps an interstitial ready for the next show call.
        RequestInterstitial();
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
    }



    #endregion

    #region NativeExpress callback handlers


    public void HandleNativeExpressAdLoaded(object sender, EventArgs args)
    {
    }

    public void HandleNativeExpresseAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleNativeExpressAdOpened(object sender, EventArgs args)
    {
    }

    public void HandleNativeExpressAdClosed(object sender, EventArgs args)
    {
    }

    public void HandleNativeExpressAdLeftApplication(object sender, EventArgs args)
    {
    }

    #endregion

    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        // Reloading after a close keeps a rewarded video ready for the next request.
        RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // The reward kind comes from rewardCounter, not from the Reward args.
        GetReward();
    }



    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
    }

    #endregion






    #region Test Section
    public void _test_banner()
    {
        // The two underscore-prefixed tests force a reload at the new size. The other tests only
        // move the existing view to the top right.
        _show_admob_Banner_new(AdPosition.BottomRight, AdSize.Banner, true);
    }


    public void _test_smart_banner()
    {
        _show_admob_Banner_new(AdPosition.BottomRight, AdSize.SmartBanner, true);
    }

    public void test_smart_banner()
    {
        _show_admob_Banner_new(AdPosition.TopRight, AdSize.SmartBanner);
    }

    public void test_Banner()
    {
        _show_admob_Banner_new(AdPosition.TopRight, AdSize.Banner);
    }

    public void test_FullBanner()
    {
        _show_admob_Banner_new(AdPosition.TopRight, AdSize.FullBanner);        
    }

    public void test_MediumRectangle()
    {
        _show_admob_Banner_new(AdPosition.TopRight, AdSize.MediumRectangle);
    }

    #endregion



    /// <summary>
    /// Call this before reading is_any_rewarded_available_bool. If an exception is thrown, the
    /// previous value is kept.
    /// </summary>
    public void _rewarded_available_fun()
    {
        try
        {
            if (Advertisement.IsReady(zoneId) || rewardBasedVideo.IsLoaded())
            {

                is_any_rewarded_available_bool = true;
            }
            else
            {
                is_any_rewarded_available_bool = false;
            }
        }
        catch (Exception e)
        { }
    }



    


    private void OnApplicationQuit()
    {
        // Killing the process skips the engine's own save, so the coins and purchases are written first.
        PlayerPrefs.Save();
        System.Diagnostics.Process.GetCurrentProcess().Kill();
    }

    /// <summary>
    /// Starts as true, so the first _show_admob_Banner call with a non-smart size builds a new
    /// view.
    /// </summary>
    private static bool isLastSmartBanner = true;
    void OnApplicationFocus(bool isFocus)
    {

        try
        {
            // Collected once per focus change, so only the audio sources that exist at that moment
            // are paused or resumed.
            AudioSource[] audio_s = FindObjectsOfType<AudioSource>();


            if (!isFocus)
            {
                // Passing the current flag hides the banner without forgetting whether it should
                // come back.
                hideBanner(isOnLastExitBannerAvailable);

                foreach (AudioSource s in audio_s)
                {
                    s.Pause();
                }

            }
            else
            {
                if (isOnLastExitBannerAvailable)
                {
                    // The banner is restored by move-and-show without a reload, using the size and
                    // position saved by the last show call.
                    _show_admob_Banner_new(lastBannerPosition,  lastBannerType);
                }

                foreach (AudioSource s in audio_s)
                {
                    s.UnPause();
                }

                if(Application.loadedLevel == 3)
                {
                    // In scene index 3, regaining focus opens the pause menu only during live
                    // play: no briefing, no complete panel, not failed, Gun.Active set and the
                    // shop closed.
                    if (mission_briefing_script.instance.briefing_bool==false && 
                        GameStat.instance.CompletePanel.activeSelf==false && GameStat.instance.flag_fail == false && Gun.Active==true&&   pause_game.instance.shop.gameObject.activeInHierarchy == false  )
                    {
                        pause_game.instance.pause();
                    }

                }
            }

            audio_s = null;
        }
        catch (Exception)
        { }

    }


}
