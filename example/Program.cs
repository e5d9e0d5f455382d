// The start: plays the engine's part. It gives the stand-in the build list, loads scene 0 and steps
// frames, printing each scene change, the loading bar, what the menu does with a new player, and the
// tutorial level's briefing, dismissed as the player would.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

Engine.Scenes = Scenes.Names;
Engine.SceneBuilder = Scenes.Build;
Engine.SceneLoaded += index => Console.WriteLine($"[{Time.time,5:F2}s] scene {index} \"{Engine.Scenes[index]}\" loaded");
Engine.LoadScene(0);

var percentages = new List<string>();
while (Application.loadedLevel != 3 && Time.time < 30)
{
    Engine.Step();
    var shown = GameObject.Find("_loading_percentage")?.GetComponent<Text>().text;
    if (!string.IsNullOrEmpty(shown) && (percentages.Count == 0 || percentages[^1] != shown)) percentages.Add(shown);
    if (Application.loadedLevel == 2 && percentages.Count > 0)
    {
        Console.WriteLine("loading bar: " + string.Join(", ", percentages));
        percentages.Clear();
    }
}

Console.WriteLine($"menu, new player: Tutorial_lvl1 = {PlayerPrefs.GetInt("Tutorial_lvl1")}, so MainMenu asked for scene {Application.loadedLevel}, the tutorial level");
Engine.Run(2.5f);
var briefing = mission_briefing_script.instance;
Console.WriteLine($"briefing: {briefing.mission_number_text.GetComponent<Text>().text}, target: {briefing.TargetText.GetComponent<Text>().text}");
briefing.briefing_panel_off();
Engine.Run(2f);
Console.WriteLine($"briefing dismissed: zoom slider shown = {briefing.ZoomSlider.activeSelf}, tutorial running = {briefing.GetComponent<TutorialLevel>().enabled}");
foreach (var sent in Analytics.Events) Console.WriteLine("analytics event: " + sent.name);
foreach (var error in Engine.Errors) Console.WriteLine("error: " + error);
