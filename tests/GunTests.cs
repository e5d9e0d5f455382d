/*
 * Checks the menu's gun shop and upgrade screens. Each test puts coins and progress into
 * PlayerPrefs, opens the menu through the host and presses the screens' buttons as a player would.
 * GunSelection steps through the guns with Left and Right and buys or equips the one shown.
 * UpgradationOfGuns opens a part list, steps to an option, buys it and equips it. Results are read
 * back from PlayerPrefs keys, active panels and texts, so each purchase is checked both for the
 * coins taken and for what got stored.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The menu's gun screens: choosing and buying a gun, upgrading its parts, and the level map that Equip opens.
public class GunTests : Host
{
    /// <summary>
    /// Written before OpenMenu, so the menu starts with these coins and this progress.
    /// </summary>
    static MainMenu Menu(int coins = 0, int levelComplete = 0)
    {
        PlayerPrefs.SetInt("coins", coins);
        PlayerPrefs.SetInt("level_complete", levelComplete);
        OpenMenu();
        return MainMenu.instance;
    }

    [Fact]
    public void APlayerBuysAGunEquipsItAndPlaysTheLevelTheMapOffers()
    {
        // 700000 coins and 12 levels complete, so the map should offer mission 13.
        var menu = Menu(coins: 700000, levelComplete: 12);
        menu.Play();
        var selection = menu.GunSelection.GetComponent<GunSelection>();
        Engine.Step();
        // Two steps right reach gun index 2, named KM 50 and stored as Gun3.
        selection.Right();
        selection.Right();
        Engine.Step();
        Assert.True(selection.BuyButton.activeSelf);
        selection.BuyGun();
        Assert.True(selection.BuyConfirmPanel.activeSelf);
        Assert.Equal("KM 50", selection.ConfirmGunNameText.text);
        selection.ConfirmGunBuy();
        Engine.Step();
        // 700000 - 100000 shows that this gun costs 600000.
        Assert.Equal(100000, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Gun3"));
        Assert.True(selection.EquipButton.activeSelf);

        selection.Equip();
        Engine.Run(0.1f);
        // The equipped gun is saved as its index, the 2 reached above.
        Assert.Equal(2, PlayerPrefs.GetInt("gun"));
        Assert.True(menu.LevelSelection.activeSelf);
        Assert.False(menu.GunSelection.activeSelf);
        Assert.Equal("LevelSelection", menu.BackString);
        // The map scrolls to 0.33 for the 12 levels done, and both level keys point at index 12.
        Assert.Equal(0.33f, MyLevelSelection.instance.ScrollBarOfLevels.value);
        Assert.Equal(12, PlayerPrefs.GetInt("level_num"));
        Assert.Equal(12, PlayerPrefs.GetInt("level_num1"));

        _loading_screen.instance._start_loading();
        // Build index 3 is the level scene that the loading screen opens.
        RunUntil(() => Application.loadedLevel == 3, 3f);
        Engine.Step();
        // Index 12 is shown as mission 13.
        Assert.Equal("mission 13", mission_briefing_script.instance.mission_number_text.GetComponent<Text>().text);
        Assert.Equal(3, EnemyCounter.instance.TotalEnemies);
        Assert.Same(mission_briefing_script.instance.player.transform, Object.FindObjectOfType<Gun>().transform.parent);
        // The gun in the level is named after the index saved in gun.
        Assert.Equal("Gun 2", Object.FindObjectOfType<Gun>().name);
        AssertNoErrors();
    }

    [Fact]
    public void AGunACoinTooDearShowsTheSorryPanel()
    {
        // One coin short of this gun: index 1 costs 300000, so 299999 is refused.
        var menu = Menu(coins: 299999);
        menu.Play();
        var selection = menu.GunSelection.GetComponent<GunSelection>();
        selection.Right();
        selection.BuyGun();
        Assert.False(selection.BuyConfirmPanel.activeSelf);
        Assert.True(selection.SorryPanel.activeSelf);
        selection.SorryCancel();
        Assert.False(selection.SorryPanel.activeSelf);
        Assert.Equal(299999, PlayerPrefs.GetInt("coins"));
        // Neither coins nor ownership change when the sorry panel is cancelled.
        Assert.Equal(0, PlayerPrefs.GetInt("Gun2"));
        AssertNoErrors();
    }

    [Fact]
    public void TheGunScreenWalksThroughFourGunsAndShowsTheSavedStats()
    {
        // Saved stats for the first gun (keys ending in 1), read back by its bars below.
        PlayerPrefs.SetInt("GunMuzzle1", 1);
        PlayerPrefs.SetInt("GunScope1", 2);
        var menu = Menu();
        menu.Play();
        var selection = menu.GunSelection.GetComponent<GunSelection>();
        Engine.Step();
        // The range bar shows 50 ft and is half full.
        Assert.Equal("50 ft", selection.Range.transform.GetChild(1).GetComponent<Text>().text);
        Assert.Equal(0.5f, selection.Range.transform.GetChild(0).GetChild(1).GetComponent<Image>().fillAmount);
        var camera = GameObject.Find("Main Camera").GetComponent<MyCameraFollow>();
        Assert.Same(selection.Guns[0].transform.GetChild(0), camera.target);
        var model = selection.Guns[0].transform.GetChild(0);
        var turned = model.rotation;
        // The shown model turns on its own within half a second.
        Engine.Run(0.5f);
        Assert.NotEqual(turned, model.rotation);
        // Left on the first gun stays at 0, and five Rights stop at 3, the last of the four guns.
        selection.Left();
        Assert.Equal(0, selection.i);
        for (int i = 0; i < 5; i++) selection.Right();
        Assert.Equal(3, selection.i);
        Engine.Step();
        // The fourth gun is coming soon: it has no Equip button, yet the camera still moves to it
        // at target position plus offset.
        Assert.True(selection.ComingSoon.activeSelf);
        Assert.False(selection.EquipButton.activeSelf);
        Assert.Same(selection.Guns[3].transform.GetChild(0), camera.target);
        Assert.Equal(camera.target.position + camera.offset, camera.transform.position);
        // Back on the first gun, its bars show its own saved scope again.
        for (int i = 0; i < 3; i++) selection.Left();
        Engine.Step();
        // 4x is what scope level 2, saved above, shows.
        Assert.Equal("4x", selection.MaxZoom.transform.GetChild(1).GetComponent<Text>().text);
        AssertNoErrors();
    }

    // Each row buys a part on one of the guns (0 to 3), which the player owns.
    [Theory]
    [InlineData("Scope", 1, 4000, "GunScope1", 0)]
    [InlineData("Muzzle", 2, 14000, "GunMuzzle1", 0)]
    [InlineData("Magazine", 3, 15000, "GunMagazine1", 0)]
    [InlineData("Ammo", 1, 8000, "GunAmmo1", 0)]
    [InlineData("Scope", 1, 4000, "GunScope1", 1)]
    [InlineData("Muzzle", 1, 7000, "GunMuzzle1", 1)]
    [InlineData("Muzzle", 1, 7000, "GunMuzzle1", 2)]
    [InlineData("Muzzle", 1, 7000, "GunMuzzle1", 3)]
    public void BuyingAPartTakesItsPriceAndStoresIt(string part, int option, int price, string key, int gun)
    {
        // Owns the gun being upgraded; gun 2 sets Gun3.
        PlayerPrefs.SetInt("Gun" + (gun + 1), 1);
        var menu = Menu(coins: 30000);
        var upgrade = menu.GetComponent<UpgradationOfGuns>();
        menu.Play();
        // Moves the gun screen to the chosen gun before the upgrade screen opens.
        for (int i = 0; i < gun; i++) menu.GunSelection.GetComponent<GunSelection>().Right();
        Engine.Step();
        upgrade.UpgradeButtonWork();
        // Calls ScopeOpen, MuzzleOpen, MagazineOpen or AmmoOpen by name.
        typeof(UpgradationOfGuns).GetMethod(part + "Open").Invoke(upgrade, null);
        while ((part == "Scope" ? upgrade.k : part == "Muzzle" ? upgrade.l : part == "Magazine" ? upgrade.m : upgrade.n) < option) upgrade.Right();
        upgrade.BuyPart();
        Assert.True(upgrade.ConfirmPanel.activeSelf);
        upgrade.ConfirmBuyPart();
        Assert.Equal(option, PlayerPrefs.GetInt(key));
        Assert.Equal(30000 - price, PlayerPrefs.GetInt("coins"));
        Assert.False(upgrade.ConfirmPanel.activeSelf);
        // The scope highlight stays on only when the part bought is not a scope.
        Assert.Equal(part != "Scope", MyLevelSelection.instance.HighlightedScope.activeSelf);

        upgrade.Equip();
        // Equip records the part bought as gun.part.option, each counted from 1.
        int kind = System.Array.IndexOf(new[] { "Scope", "Muzzle", "Magazine", "Ammo" }, part) + 1;
        // The Dummy fields are static, hence GetValue(null). Example: Muzzle option 2 on gun 0
        // gives "1.2.3".
        Assert.Equal((gun + 1) + "." + kind + "." + (option + 1), typeof(UpgradationOfGuns).GetField("Dummy" + part).GetValue(null));
        Assert.Equal("GunSelection", menu.BackString);
        Assert.True(menu.GunSelection.activeSelf);
        Assert.False(menu.GunUpgradation.activeSelf);
        // Back on the gun screen, the first gun's model is turning again.
        Assert.True(upgrade.Guns[0].transform.GetChild(0).GetComponent<rotate_object>().enabled);
        AssertNoErrors();
    }

    [Fact]
    public void APartTooDearShowsTheSorryPanel()
    {
        // One under the 4000 that scope option 1 costs in the rows above.
        var menu = Menu(coins: 3999);
        var upgrade = menu.GetComponent<UpgradationOfGuns>();
        menu.Play();
        Engine.Step();
        upgrade.ScopeOpen();
        upgrade.Right();
        upgrade.BuyPart();
        Assert.True(upgrade.SorryPanel.activeSelf);
        Assert.False(upgrade.ConfirmPanel.activeSelf);
        upgrade.CancelBuyPart();
        Assert.False(upgrade.SorryPanel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("GunScope1"));

        // "Get it now" on the sorry panel closes it and opens the shop.
        upgrade.BuyPart();
        menu.GetItNow();
        Assert.False(upgrade.SorryPanel.activeSelf);
        Assert.True(menu.ShopPanel.activeSelf);
        AssertNoErrors();
    }
}
