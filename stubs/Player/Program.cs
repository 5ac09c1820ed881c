// The host's part in place of Unity: loads TitleScene, runs simulated frames and plays the game
// from typed commands, one a line on standard input:
//   tap NAME     taps the active object of that name (Parent/Child when a name is not unique)
//   wait S       lets S seconds pass
//   show         the scene, what can be tapped, the texts on screen and the item bag
//   pause        the app goes to the background; resume brings it back
//   quit         ends (so does the end of input)
// What a player would see or hear is printed as it happens.
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static class Program
{
    static Dictionary<TextMeshProUGUI, string> shown = new Dictionary<TextMeshProUGUI, string>();

    static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        System.Reflection.Assembly.Load(typeof(Initializer).Assembly.GetName()); // the game's scripts, as Unity loads them
        Engine.SceneLoaded += name => Console.WriteLine("== " + name);
        Engine.LoadScene("TitleScene");
        Run(1f);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var parts = line.Trim().Split(' ', 2);
            var arg = parts.Length > 1 ? parts[1].Trim() : "";
            switch (parts[0])
            {
                case "tap":
                    var target = Find(arg);
                    if (target == null) { Console.WriteLine("(nothing to tap called " + arg + ")"); break; }
                    Engine.Tap(target);
                    Run(1f);
                    break;
                case "wait": Run(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture)); break;
                case "show": Show(); break;
                case "pause": Engine.Pause(true); break;
                case "resume": Engine.Pause(false); Run(1f); break;
                case "quit": return;
                case "": case "#": break;
                default: Console.WriteLine("(commands: tap NAME, wait SECONDS, show, pause, resume, quit)"); break;
            }
        }
    }

    /// <summary>Runs frames for the given seconds, then prints the texts on screen that changed.</summary>
    static void Run(float seconds)
    {
        for (float t = 0; t < seconds - 0.001f; t += 0.05f) Engine.Frame();
        foreach (var text in Texts())
            if (!shown.TryGetValue(text, out var old) || old != text.text)
                Console.WriteLine("[" + text.name + "] " + text.text);
        shown = Texts().ToDictionary(t => t, t => t.text);
    }

    static List<TextMeshProUGUI> Texts() => Engine.AllObjects().Where(o => o.activeInHierarchy)
        .Select(o => o.GetComponent<TextMeshProUGUI>()).Where(t => t != null && t.text != "").ToList();

    static bool Tappable(GameObject o) =>
        o.activeInHierarchy && (o.GetComponent<Button>() != null || o.GetComponent<EventTrigger>()?.triggers.Count > 0);

    static GameObject Find(string path)
    {
        var names = path.Split('/');
        return Engine.AllObjects().Where(o => o.activeInHierarchy && o.name == names[^1])
            .OrderByDescending(Tappable)
            .FirstOrDefault(o =>
            {
                var t = o.transform;
                for (int i = names.Length - 2; i >= 0; i--) { t = t.parent; if (t == null || t.name != names[i]) return false; }
                return true;
            });
    }

    static void Show()
    {
        Console.WriteLine("scene: " + Engine.SceneName);
        Console.WriteLine("tap: " + string.Join(", ", Engine.AllObjects().Where(Tappable).Select(o => o.name)));
        foreach (var text in Texts()) Console.WriteLine("[" + text.name + "] " + text.text);
        if (Engine.SceneName == "GameScene")
            Console.WriteLine("items: " + string.Join(", ", UserData.itemBag.Skip(1).Where(i => i != 0)
                .Select(i => GameObject.Find("ItemSetting").GetComponent<ItemSetting>().GetItemData(i).itemName)));
    }
}
