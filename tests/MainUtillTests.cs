/*
 * Checks the main-menu script through the same scene loader the console program uses: what Start
 * saves, what the panel buttons show or hide, when each sound plays, and what the link and quit
 * buttons do. Saved values live in a file in the working folder, so every test that saves or loads
 * values shares that file.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainUtillTests
{
    // Each run starts as a first run: no values saved yet.
    static MainUtillTests() => File.Delete("PlayerPrefs.txt");

    [Fact]
    public void StartSavesAbsentKeysAsZeroKeepsSavedOnesAndUnlocksTheFirstVehicleAndHorse()
    {
        PlayerPrefs.SetInt("PlayerCoins", 500);
        // V1L is saved as 0 beforehand, so reading 1 after Load shows Start overwrites this key,
        // while PlayerCoins keeps its saved 500.
        PlayerPrefs.SetInt("V1L", 0);
        MenuScene.Load();
        Assert.Equal(500, PlayerPrefs.GetInt("PlayerCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("V1L"));
        Assert.Equal(1, PlayerPrefs.GetInt("H0L"));
        // Range(2, 10) yields V2L through V11L, and Range(1, 10) yields H1L through H10L.
        var absentKeys = new[] { "Control", "Sound", "VS", "MS", "ML", "SH", "Mission" }
            .Concat(Enumerable.Range(2, 10).Select(i => "V" + i + "L"))
            .Concat(Enumerable.Range(1, 10).Select(i => "H" + i + "L"));
        foreach (var key in absentKeys)
        {
            Assert.True(PlayerPrefs.HasKey(key), key);
            Assert.Equal(0, PlayerPrefs.GetInt(key));
        }
    }

    [Fact]
    public void ButtonsShowTheirPanelsAndEnableOrDisableTheOneHandedIn()
    {
        var menu = MenuScene.Load();
        menu.OnClickSetting();
        Assert.True(menu.Setting.activeSelf);
        Assert.False(menu.Exit.activeSelf);
        menu.OnClickExit();
        Assert.True(menu.Exit.activeSelf);
        menu.DisableGameObject(menu.Setting);
        Assert.False(menu.Setting.activeSelf);
        menu.EnableGameObject(menu.BlackScreen);
        Assert.True(menu.BlackScreen.activeSelf);
    }

    [Fact]
    public void ClickSoundPlaysAtOnceAndBuySoundOnTheUpdateAfterTheFlagIsSet()
    {
        var menu = MenuScene.Load();
        menu.OnBtnClickSound();
        Assert.Same(menu.ACC[0], menu.AS.clip);
        Assert.True(menu.AS.isPlaying);
        MenuScene.Call(menu, "Update");
        Assert.Same(menu.ACC[0], menu.AS.clip);
        // This AudioSource has no member that clears isPlaying, so a fresh one is needed for the
        // next check to prove Update played again.
        menu.AS = new AudioSource();
        MainUtill.PlayBuySound = true;
        MenuScene.Call(menu, "Update");
        Assert.Same(menu.ACC[1], menu.AS.clip);
        Assert.True(menu.AS.isPlaying);
        Assert.False(MainUtill.PlayBuySound);
    }

    [Fact]
    public void StoreLinksOpenTheirAddressesAndYesQuits()
    {
        // Output is captured before Load, so the exact match also requires that loading prints
        // nothing.
        var output = new StringWriter();
        Console.SetOut(output);
        var menu = MenuScene.Load();
        menu.OnClickMoreGames();
        menu.OnClickRatesUs();
        menu.OnClickYes();
        Assert.Equal(new[]
        {
            "OpenURL https://play.google.com/store/apps/dev?id=0000000000000000000",
            "OpenURL market://details?id=com.example.horsejumpingshow3d",
            "Quit",
        }, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }
}
