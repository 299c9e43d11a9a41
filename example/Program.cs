// Plays Unity's part for the main menu: builds the scene, runs Start, then for each argument clicks that button and runs one frame of Update.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

var menu = new MainUtill
{
    AS = new AudioSource(),
    ACC = new[] { new AudioClip { name = "Click" }, new AudioClip { name = "Buy" } },
    BlackScreen = new GameObject("BlackScreen"),
    Setting = new GameObject("Setting"),
    Exit = new GameObject("Exit"),
};
var panels = new[] { menu.BlackScreen, menu.Setting, menu.Exit };
foreach (var panel in panels) panel.SetActive(false);

const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
typeof(MainUtill).GetMethod("Start", Hidden).Invoke(menu, null);
var update = typeof(MainUtill).GetMethod("Update", Hidden);

foreach (var arg in args)
{
    var parts = arg.Split(':');
    var button = typeof(MainUtill).GetMethod(parts[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
    var target = panels.FirstOrDefault(panel => parts.Length == 2 && panel.name == parts[1]);
    if (arg == "PlayBuySound")
        MainUtill.PlayBuySound = true;
    else if (button == null || button.GetParameters().Length != parts.Length - 1 || (parts.Length == 2 && target == null))
    {
        Console.WriteLine(arg + ": no such button");
        continue;
    }
    else
        button.Invoke(menu, target == null ? null : new object[] { target });
    update.Invoke(menu, null);
    Console.WriteLine(arg + ": " + string.Join(", ", panels.Select(panel => panel.name + (panel.activeSelf ? " shown" : " hidden")))
        + ", clip " + (menu.AS.clip?.name ?? "none"));
}
