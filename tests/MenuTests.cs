/*
 * Drives the main menu, scene 2, through Menu, which seeds the PlayerPrefs that decide what the
 * menu opens with. The tests then call MainMenu's handlers directly and check which panels are
 * active, what BackString holds, what PlayerPrefs store and which links were opened. Several
 * checks follow timed sequences: coins shown one by one, the reward counting up, and mission texts
 * typed letter by letter. The share test reads the recorded Android calls, and it reads a private
 * field by reflection.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Xunit;

// The menu's screens and settings, the first visit's reward, the tutorial stages that open the map, the
// mission statements, share and mail.
public class MenuTests : Host
{
    /// <summary>
    /// The defaults describe a returning player past all three tutorial levels and the upgrade
    /// tutorial who has already had the first-visit reward. tutorials marks the first n levels
    /// done, so 2 sets levels 1 and 2 and clears level 3. 0.1 s lets the menu's start-up run.
    /// </summary>
    static MainMenu Menu(int user = 1, int tutorials = 3, int upgradeTutorial = 1, int firstTime = 1)
    {
        PlayerPrefs.SetInt("user", user);
        for (int i = 1; i <= 3; i++) PlayerPrefs.SetInt("Tutorial_lvl" + i, i <= tutorials ? 1 : 0);
        PlayerPrefs.SetInt("Upgrade_Tutorial", upgradeTutorial);
        PlayerPrefs.SetInt("user_first_time", firstTime);
        Engine.LoadScene(2);
        Engine.Run(0.1f);
        return MainMenu.instance;
    }

    static void Escape()
    {
        // Press and release happen on separate steps, so each call counts as exactly one press.
        Input.PressKey(KeyCode.Escape);
        Engine.Step();
        Input.ReleaseKey(KeyCode.Escape);
        Engine.Step();
    }

    [Fact]
    public void PlayOpensTheGunsAndBackReturnsClosingTheShopFirst()
    {
        var menu = Menu();
        // BackString names the screen now shown, and the Back checks below follow it.
        menu.Play();
        Assert.True(menu.GunSelection.activeSelf);
        Assert.False(menu.MainPanel.activeSelf);
        Assert.Equal("GunSelection", menu.BackString);
        menu.GetCoinsPlus();
        Assert.True(menu.ShopPanel.activeSelf);

        // Back closes an open shop first and stays on the gun screen. A second Back reaches the
        // main panel and brings the promo banner back.
        menu.Back();
        Assert.False(menu.ShopPanel.activeSelf);
        Assert.True(menu.GunSelection.activeSelf);
        menu.Back();
        Assert.True(menu.MainPanel.activeSelf);
        Assert.False(menu.GunSelection.activeSelf);
        Assert.True(menu.cross_promo_banner_show_img.activeSelf);
        AssertNoErrors();
    }

    [Fact]
    public void BackFromTheLevelMapReturnsToTheGuns()
    {
        var menu = Menu();
        menu.Play();
        // Equip opens the level map. Back from the map returns to the guns.
        menu.GunSelection.GetComponent<GunSelection>().Equip();
        menu.Back();
        Assert.True(menu.GunSelection.activeSelf);
        Assert.False(menu.LevelSelection.activeSelf);
        Assert.Equal("GunSelection", menu.BackString);
        AssertNoErrors();
    }

    [Fact]
    public void EscapeOpensTheQuitPanelAndClosesWhatIsOpenInTurn()
    {
        var menu = Menu();
        // On the main panel, Escape opens the quit panel with exactly one cross-promo image in
        // place of the banner. A second Escape closes it.
        Escape();
        Assert.True(menu.QuitPanel.activeSelf);
        Assert.False(menu.cross_promo_banner_show_img.activeSelf);
        Assert.Single(menu.cross_promo_quit_imgs, i => i.activeSelf);
        Escape();
        Assert.False(menu.QuitPanel.activeSelf);

        // With settings open, Escape closes only settings and does not open the quit panel.
        menu.OpenSettings();
        Escape();
        Assert.False(menu.SettingPanel.activeSelf);
        Assert.False(menu.QuitPanel.activeSelf);

        menu.gun_offer();
        Escape();
        Assert.False(menu.gun_offeer_panel.activeSelf);
        Assert.True(menu.MainPanel.activeSelf);

        // From the gun screen, Escape goes back to the main panel.
        menu.Play();
        Escape();
        Assert.True(menu.MainPanel.activeSelf);
        menu.YesQuit();
        Assert.True(Application.QuitRequested);
        AssertNoErrors();
    }

    [Fact]
    public void TheMusicAndSoundSwitchesAreStoredAndHeard()
    {
        var menu = Menu();
        Assert.Equal(1f, PlayerPrefs.GetFloat("music"));
        // music(0) mutes the menu music and swaps its two buttons. sound sets AudioListener.volume
        // and stores the value under sound.
        menu.music(0);
        Assert.Equal(0f, menu.MusicOfMenu.GetComponent<AudioSource>().volume);
        Assert.False(menu.music_on_off_btns[0].activeSelf);
        Assert.True(menu.music_on_off_btns[1].activeSelf);
        menu.sound(0);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(0f, PlayerPrefs.GetFloat("sound"));
        menu.sound(1);
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(menu.sound_on_off_btns[0].activeSelf);

        // Opening settings sets settingflag and hides the banner, and closing settings brings the
        // banner back.
        menu.OpenSettings();
        Assert.True(menu.settingflag);
        Assert.False(menu.cross_promo_banner_show_img.activeSelf);
        menu.CloseSettings();
        Assert.False(menu.SettingPanel.activeSelf);
        Assert.True(menu.cross_promo_banner_show_img.activeSelf);
        AssertNoErrors();
    }

    [Fact]
    public void TheLinkButtonsOpenTheirAddresses()
    {
        var menu = Menu();
        // Each handler opens one link, and the whole list is checked in order, including the
        // banner link chosen by cross_promo_banner_val and quit link 1.
        menu.RateUS();
        menu.OpenMore();
        menu.privacy_policy();
        menu.about_us();
        menu.website();
        menu.open_promo_ban_links();
        menu.open_quit_ban_links(1);
        Assert.Equal(new[]
        {
            "https://play.google.com/store/apps/details?id=com.example.game",
            "https://play.google.com/store/apps/developer?id=Example+Studio",
            "http://www.studio.example/home/privacypolicy",
            "https://www.studio.example/home/about",
            "http://www.studio.example/",
            menu.ban_promo_links[menu.cross_promo_banner_val],
            "https://quit.example/1",
        }, Application.OpenedURLs);
        AssertNoErrors();
    }

    [Fact]
    public void TheFirstVisitRewardShowsTheCoinsOneByOne()
    {
        // With firstTime 0 and only the first tutorial done, the menu opens on the reward panel
        // and logs its start.
        var menu = Menu(tutorials: 1, firstTime: 0);
        Assert.True(menu.RewardPanel.activeSelf);
        Assert.Contains(Analytics.Events, e => e.name == "first_reward_start_v28");
        menu.RewardPanelClose();
        var coins = menu.AnimatedCoinGameObject.transform;
        // Closing the panel reveals ten coins over time: 3 to 5 show after 0.5 s and all ten by
        // 1.6 s, when the panel is gone and the level 2 hand points.
        Engine.Run(0.5f);
        int shown = Enumerable.Range(0, 10).Count(i => coins.GetChild(i).gameObject.activeSelf);
        Assert.InRange(shown, 3, 5);
        Engine.Run(1.1f);
        Assert.All(Enumerable.Range(0, 10), i => Assert.True(coins.GetChild(i).gameObject.activeSelf));
        Assert.False(menu.RewardPanel.activeSelf);
        Assert.True(menu.tutorial_level2_pointing_hand.activeSelf);

        // The reward counts up. After 0.5 s coins lie between 20 and 1990, and 4 s later they
        // settle at 2000 with user_first_time set to 1.
        menu.AddCoinsToReward();
        Engine.Run(0.5f);
        Assert.InRange(PlayerPrefs.GetInt("coins"), 20, 1990);
        Engine.Run(4f);
        Assert.Equal(2000, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("user_first_time"));
        AssertNoErrors();
    }

    [Theory]
    [InlineData(1, 0)]
    [InlineData(2, 1)]
    public void TheTutorialLevelsOpenTheMapWithTheirHint(int tutorials, int hint)
    {
        // A user still in the tutorials lands on the map. With n tutorials done, level_num is n,
        // the heading reads MISSION n+1 and hint n-1 shows, so tutorials 2 gives MISSION 3 and
        // hint 1.
        var menu = Menu(user: 0, tutorials: tutorials, upgradeTutorial: 0);
        Assert.True(menu.LevelSelection.activeSelf);
        Assert.Equal("LevelSelection", menu.BackString);
        Assert.True(menu.level_selection_tutorial_img.transform.GetChild(hint).gameObject.activeSelf);
        Assert.False(menu.level_selection_tutorial_img.transform.GetChild(1 - hint).gameObject.activeSelf);
        Assert.Equal(tutorials, PlayerPrefs.GetInt("level_num"));
        Assert.Equal("MISSION  " + (tutorials + 1), GameObject.FindGameObjectWithTag("mission_text").GetComponent<Text>().text);

        // A player who left half-way through the tutorials goes back to the guns from here.
        menu.Back();
        Assert.True(menu.GunSelection.activeSelf);
        AssertNoErrors();
    }

    [Fact]
    public void AfterTheThirdTutorialLevelTheUpgradeTutorialRunsThenThePlayerIsFree()
    {
        PlayerPrefs.SetInt("coins", 5000);
        // All tutorial levels are done but the upgrade tutorial is not, so UpgradeTutorial is
        // enabled and logs its start. After one step the buy arrow shows and confirm/cancel is not
        // clickable.
        var menu = Menu(user: 0, upgradeTutorial: 0);
        var tutorial = menu.GetComponent<UpgradeTutorial>();
        Assert.True(tutorial.enabled);
        Assert.Contains(Analytics.Events, e => e.name == "gun_upgrade_start_v28");
        Engine.Step();
        Assert.True(tutorial.BuyArrow.activeSelf);
        Assert.False(tutorial.ConfirmCancelButton.GetComponent<Button>().interactable);
        // The player follows the arrows: Play, Upgrade, the scope, Buy.
        var upgrade = menu.GetComponent<UpgradationOfGuns>();
        menu.Play();
        Engine.Step();
        upgrade.UpgradeButtonWork();
        upgrade.ScopeOpen();
        upgrade.BuyPart();
        Engine.Step();
        // Following the arrows ends at the confirm panel, with the arrow gone.
        Assert.True(tutorial.ConfirmPanel.activeSelf);
        Assert.False(tutorial.BuyArrow.activeSelf);

        // Reloading with the upgrade tutorial done sets user to 1, makes the money button
        // clickable and logs completion.
        var again = Menu(user: 0, upgradeTutorial: 1);
        Assert.Equal(1, PlayerPrefs.GetInt("user"));
        Assert.True(again.money_buton.GetComponent<Button>().interactable);
        Assert.Contains(Analytics.Events, e => e.name == "gun_upgrade_complete_v28");
        AssertNoErrors();
    }

    [Fact]
    public void TheMissionStatementsAreTypedKeepingColourTagsWhole()
    {
        PlayerPrefs.SetInt("level_complete", 4);
        PlayerPrefs.SetInt("level_num", 6);
        var menu = Menu();
        menu.Play();
        Engine.Step();
        menu.GunSelection.GetComponent<GunSelection>().Equip();
        var typed = Object.FindObjectOfType<AnimatedText>();
        // With level_complete at 4, the typed mission number is 5.
        Assert.Equal("MISSION 5", typed.mission_number.GetComponent<Text>().text);
        Engine.Run(0.2f);
        // After 0.2 s the second statement is still being typed.
        Assert.DoesNotContain("statement.", Object.FindObjectOfType<AnimatedText2>().text_short_desp.text);
        Engine.Run(0.55f);
        // At 0.75 s the coloured word is partly typed, and every typed letter sits in its own
        // closed tag, never an open tag around a run of letters.
        var partial = typed.TextArea.text;
        Assert.StartsWith("Eliminate all the <color=#FF0000>t</color>", partial);
        Assert.DoesNotContain("<color=#FF0000>terrorists", partial);
        Engine.Run(3f);
        Assert.StartsWith("Eliminate all the <color=#FF0000>t</color><color=#FF0000>e</color>", typed.TextArea.text);
        Assert.EndsWith("</color>.", typed.TextArea.text);

        Assert.Equal("Mission <color=#FF0000>5</color> statement.", Object.FindObjectOfType<AnimatedText1>().text_short_desp.text);
        Assert.Equal("Mission <color=#FF0000>7</color> statement.", Object.FindObjectOfType<AnimatedText2>().text_short_desp.text);
        Assert.StartsWith("Stop the serial killer wearing a <color=#FF0000>g</color>", Object.FindObjectOfType<AnimatedText3>().text_desp.text);

        // A level's statement typed again, then skipped: it stands whole, and the typing stops there.
        typed.mission_heading(2);
        Engine.Run(0.1f);
        // textcall, called once typing has restarted, puts the statement in whole. The extra
        // second checks that no letters are added afterwards.
        typed.textcall();
        Engine.Run(1f);
        Assert.Equal(typed.MissionStateMent[2], typed.TextArea.text);
        AssertNoErrors();
    }

    [Fact]
    public void ShareAndMailHandTheirTextToThePhone()
    {
        Menu();
        var share = Object.FindObjectOfType<ShareApp>();
        share.shareText();
        // The Android layer records statics and calls. The last startActivity call carries the
        // intent, whose first three calls must set the action, the type and the subject extra.
        var activity = (AndroidJavaObject)AndroidJavaClass.Statics["com.unity3d.player.UnityPlayer.currentActivity"];
        var intent = (AndroidJavaObject)activity.Calls.Last(c => c.method == "startActivity").args[0];
        Assert.Equal("android.content.Intent", intent.ClassName);
        Assert.Equal(("setAction", "android.content.Intent.ACTION_SEND"), (intent.Calls[0].method, intent.Calls[0].args[0]));
        Assert.Equal("text/plain", intent.Calls[1].args[0]);
        // subject is a private instance field, so it is read by reflection.
        var subject = typeof(ShareApp).GetField("subject", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(share);
        Assert.Equal(new[] { "android.content.Intent.EXTRA_SUBJECT", subject }, intent.Calls[2].args);

        // The mail's subject and body are escaped whole, spaces as %20, for the mail app to show as written.
        share.GetComponent<SendMailClass>().EmailUs();
        // Single also proves that the mail link is the only link opened.
        var mail = Application.OpenedURLs.Single();
        Assert.StartsWith("mailto:feedback@example.com?subject=", mail);
        Assert.DoesNotContain(" ", mail);
        Assert.DoesNotContain("+", mail);
        // After the '?', the '&'-separated fields are unescaped one by one. The subject ends with
        // the version, and the body keeps its line breaks.
        var fields = mail.Substring(mail.IndexOf('?') + 1).Split('&');
        Assert.EndsWith("?FEEDBACK version 1.28", System.Uri.UnescapeDataString(fields[0]));
        Assert.Equal("body=Please Enter your message here\n\n\n\n________\n\n\n\n________", System.Uri.UnescapeDataString(fields[1]));
        AssertNoErrors();
    }

    [Fact]
    public void MouseLockLeavesTheCursorFree()
    {
        // Even when the cursor starts locked, setting MouseLocked leaves it visible and unlocked
        // while the flag still reads true.
        Cursor.lockState = CursorLockMode.Locked;
        MouseLock.MouseLocked = true;
        Assert.True(MouseLock.MouseLocked);
        Assert.True(Cursor.visible);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
    }
}
