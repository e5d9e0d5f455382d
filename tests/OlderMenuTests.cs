/*
 * Builds the older menu scene through Open and drives the start screen, its mission list and the
 * gun shop through their public button methods, the Escape key and slider values. Results are read
 * from panel visibility, UI text and the PlayerPrefs keys those screens read and write, such as
 * gun, coins, level_num, Level and MissionCheck. Keys a test depends on are set before Open, so
 * the screens already see them on their first frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The older menus: the start screen (start_game_new), its mission list (levelSelection) and the older gun
// shop (gun_upgrade).
public class OlderMenuTests : Host
{
    /// <summary>
    /// Builds the scene rather than loading it by index, then steps one frame before the test reads
    /// the screens.
    /// </summary>
    static void Open()
    {
        Engine.Build(Scenes.OlderMenu);
        Engine.Step();
    }

    [Fact]
    public void TheStartScreenWalksItsPanelsAndBackRetracesThem()
    {
        // Gun 2 and level_complete 6 are stored first, so on opening the start screen shows gun
        // 2's name, damage and range.
        PlayerPrefs.SetInt("gun", 2);
        PlayerPrefs.SetInt("level_complete", 6);
        Open();
        var menu = Object.FindObjectOfType<start_game_new>();
        Assert.True(menu.reward_panel.activeSelf);
        Assert.Equal(1000, PlayerPrefs.GetInt("coins"));
        Assert.True(menu.main_sound.isPlaying);
        Assert.Equal("KM50", menu.Name.text);
        Assert.Equal(7.8f, menu.Damage.GetComponent<Slider>().value);
        Assert.Equal("750ft", menu.Range.transform.GetChild(4).GetComponent<Text>().text);

        menu.Gun_Select_panel();
        // level_num is level_complete plus one: 6 + 1 = 7.
        menu.level_Select_panel();
        Assert.Equal(7, PlayerPrefs.GetInt("level_num"));
        Assert.True(menu.level_selection.activeSelf);
        // Escape goes back one panel, from the mission list to the gun upgrade panel, without
        // changing the chosen gun; the gun_upgrade script shows the name a frame later.
        Input.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.True(menu.Gun_upgrade.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("gun"));
        Engine.Step();
        Assert.Equal("KM50", Object.FindObjectOfType<gun_upgrade>().Name.text);
        // Back on the upgrade panel returns to the main screen, and Back on the main screen opens
        // the quit panel.
        menu.Back();
        Assert.True(menu.main_screen.activeSelf);
        menu.Back();
        Assert.True(menu.quit_panel.activeSelf);

        // The music volume follows the slider only after a frame has run.
        menu.main_sound_slider.GetComponent<Slider>().value = 0.25f;
        Engine.Step();
        Assert.Equal(0.25f, menu.main_sound.volume);
        // gameplay shows the loading panel at once, and main_scene is loaded by the next frame.
        menu.gameplay();
        Assert.True(menu.loading.activeSelf);
        Engine.Step();
        Assert.Equal("main_scene", Application.loadedLevelName);
        AssertNoErrors();
    }

    [Fact]
    public void TheMissionListUnlocksByProgressAndLoadsTheChosenLevel()
    {
        // MissionCheck 12 opens every b button after the first, and mis[1] but not mis[2].
        PlayerPrefs.SetInt("MissionCheck", 12);
        Open();
        Object.FindObjectOfType<start_game_new>().level_Select_panel();
        Engine.Step();
        var missions = Object.FindObjectOfType<levelSelection>();
        Assert.True(missions.main.activeSelf);
        Assert.All(missions.b.Skip(1), b => Assert.True(b.interactable));
        Assert.True(missions.mis[1].interactable);
        Assert.False(missions.mis[2].interactable);

        missions.Play();
        // MissionLevel(2) shows only level[2] of the five level objects.
        missions.MissionLevel(2);
        Assert.True(missions.levelsel.activeSelf);
        Assert.Equal(new[] { false, false, true, false, false }, missions.level.Select(l => l.activeSelf));
        missions.setlevel(4);
        Assert.Equal(4, PlayerPrefs.GetInt("Level"));
        // The chosen level loads between 2.9 s and 3.1 s after setlevel, not at once.
        Engine.Run(2.9f);
        Assert.NotEqual("main", Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("main", Application.loadedLevelName);
        AssertNoErrors();
    }

    [Fact]
    public void AfterALevelTheStartScreenOpensTheMissionListOnItsMainPage()
    {
        // The static pause_game.level_panel flag makes the start screen open straight onto the
        // mission list, and the flag is cleared there so this happens only once.
        pause_game.level_panel = true;
        PlayerPrefs.SetInt("MissionCheck", 3);
        Open();
        Engine.Step();
        var missions = Object.FindObjectOfType<levelSelection>();
        Assert.True(Object.FindObjectOfType<start_game_new>().level_selection.activeSelf);
        Assert.True(missions.main.activeSelf);
        Assert.False(pause_game.level_panel);
        Assert.True(missions.b[2].interactable);
        Assert.False(missions.b[3].interactable);
        AssertNoErrors();
    }

    [Fact]
    public void TheOlderGunShopSellsTheNextGunAndItsParts()
    {
        Open();
        // Coins are set after Open, so the shop starts from 2500 whatever the start screen stored.
        PlayerPrefs.SetInt("coins", 2500);
        Object.FindObjectOfType<start_game_new>().Gun_Upgrade_panel();
        Engine.Step();
        var shop = Object.FindObjectOfType<gun_upgrade>();
        var upgrade = GameObject.FindGameObjectWithTag("upgrade").GetComponent<Button>();
        Assert.Equal("60%", shop.Damage.transform.GetChild(4).GetComponent<Text>().text);
        shop.Right_gun();
        Assert.Equal(1, PlayerPrefs.GetInt("gun"));
        Assert.True(shop.guns[1].activeSelf);
        Assert.Equal("73%", shop.Damage.transform.GetChild(4).GetComponent<Text>().text);
        Assert.False(upgrade.interactable);
        Assert.Equal("2000", shop.buy_btn.transform.GetChild(0).GetComponent<Text>().text);
        // 2500 - 2000 = 500 coins remain, gun 1 is recorded as bought and its upgrade button turns
        // on.
        shop.Buy_Gun();
        Assert.Equal(500, PlayerPrefs.GetInt("coins"));
        Assert.True(upgrade.interactable);
        Assert.Equal(1, PlayerPrefs.GetInt("gun_purchase_1"));

        shop.Right_gun();
        // With 500 coins the next gun can't be bought: coins and gun_purchase_2 stay as they were,
        // and Left_gun returns to gun 1.
        shop.Buy_Gun();
        Assert.Equal(500, PlayerPrefs.GetInt("coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("gun_purchase_2"));
        shop.Left_gun();
        Assert.Equal(1, PlayerPrefs.GetInt("gun"));

        Engine.Run(1.1f);
        shop.Scope_Upgrade();
        Assert.True(follow_camera.scope_bool);
        Engine.Step();
        // Right_Parts and Left_Parts switch which child of the gun's scope object is shown, child
        // 1 and then back to child 0.
        shop.Right_Parts();
        var scope = shop.guns[1].transform.Find("scope");
        Assert.True(scope.GetChild(1).gameObject.activeSelf);
        Assert.False(scope.GetChild(0).gameObject.activeSelf);
        shop.Left_Parts();
        Assert.True(scope.GetChild(0).gameObject.activeSelf);
        Assert.False(scope.GetChild(1).gameObject.activeSelf);

        // Back on the start screen later, the coins are what the player left.
        Open();
        Assert.Equal(500, PlayerPrefs.GetInt("coins"));
        AssertNoErrors();
    }
}
