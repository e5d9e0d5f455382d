// The host's part: the build list and, for each scene, the objects its scene file would hold, built in
// code with blank placeholders where the art and the panels would be. Used by the example and the tests.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static readonly string[] Names = { "Loading", "Splash", "Menu Scene", "MyLevels", "main", "main_scene" };

    public static void Build(int index)
    {
        if (index == 0) new GameObject("Loading").AddComponent<LoadingScenee>();
        if (index == 1) Splash();
        if (index == 2) Menu();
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

    static void Menu()
    {
        var ads = Fill(new GameObject("Ads Manager").AddComponent<_ads_manager>());
        ads.gameObject.AddComponent<InappPurchasing>();
        ads.rewarded_panel = Blank("rewarded_panel", 2);

        var robin = new GameObject("Robin's Script");
        robin.AddComponent<UpgradeTutorial>().enabled = false;
        var menu = Fill(robin.AddComponent<MainMenu>());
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
    }

    /// <summary>A blank object standing where the scene has a panel, a button or art; hidden until a script shows it.</summary>
    public static GameObject Blank(string name, int children = 0)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        for (int i = 0; i < children; i++) new GameObject(name + "_" + i).transform.SetParent(go.transform);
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
