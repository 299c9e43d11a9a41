// Plays Unity's part for the main menu: loads the scene, then for each argument clicks that button and runs one frame of Update.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Stub objects start active, so the panels are hidden here before Start runs.
var menu = MenuScene.Load();
var panels = new[] { menu.BlackScreen, menu.Setting, menu.Exit };
foreach (var arg in args)
{
    var parts = arg.Split(':');
    // Only public instance methods that MainUtill declares itself count as buttons, so the private
    // Start and Update cannot be clicked.
    var button = typeof(MainUtill).GetMethod(parts[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
    // A panel is looked up only for "Name:Panel". With no colon, or more than one, target stays
    // null.
    var target = panels.FirstOrDefault(panel => parts.Length == 2 && panel.name == parts[1]);
    // This is checked before the lookup result, because the flag is not a method and Update below
    // then plays the buy sound.
    if (arg == "PlayBuySound")
        MainUtill.PlayBuySound = true;
    else if (button == null || button.GetParameters().Length != parts.Length - 1 || (parts.Length == 2 && target == null))
    {
        Console.WriteLine(arg + ": no such button");
        continue;
    }
    else
        button.Invoke(menu, target == null ? null : new object[] { target });
    MenuScene.Call(menu, "Update");
    Console.WriteLine(arg + ": " + string.Join(", ", panels.Select(panel => panel.name + (panel.activeSelf ? " shown" : " hidden")))
        + ", clip " + (menu.AS.clip?.name ?? "none"));
}

public static class MenuScene
{
    // The menu scene as Unity loads it: the script with its sounds and its panels, hidden, after Unity's call of Start.
    public static MainUtill Load()
    {
        var menu = new MainUtill
        {
            AS = new AudioSource(),
            ACC = new[] { new AudioClip { name = "Click" }, new AudioClip { name = "Buy" } },
            BlackScreen = new GameObject("BlackScreen"),
            Setting = new GameObject("Setting"),
            Exit = new GameObject("Exit"),
        };
        foreach (var panel in new[] { menu.BlackScreen, menu.Setting, menu.Exit }) panel.SetActive(false);
        Call(menu, "Start");
        return menu;
    }

    // Start and Update are private, as Unity's messages are: Unity finds them by name.
    public static void Call(MainUtill menu, string name) =>
        typeof(MainUtill).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, null);
}
