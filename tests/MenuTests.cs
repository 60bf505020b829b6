using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, since the stand-in's state is static.
public class MenuTests
{
    /// <summary>
    /// This is the line Application.OpenURL prints for the developer page: "open " followed by the
    /// URL.
    /// </summary>
    private const string StoreUrl = "open https://play.google.com/store/apps/developer?id=Example+Games";

    private static menunew StartMenu()
    {
        Screen.width = 1920;
        Screen.height = 1080;
        menunew menu = Program.CreateMenu();
        menu.Start();
        return menu;
    }

    // Runs one frame as the example does and returns what the stand-in printed.
    private static string Frame(menunew menu, string line)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.RunFrame(menu, line);
        Console.SetOut(console);
        return output.ToString();
    }

    [Fact]
    public void StartClearsModesAndDefaultsSoundOn()
    {
        PlayerPrefs.SetInt("HideBanner", 1);
        PlayerPrefs.SetInt("Practice", 1);
        PlayerPrefs.SetInt("2Player", 1);
        PlayerPrefs.SetString("MusicOn", "False");
        PlayerPrefs.SetString("SoundOn", "no");
        StartMenu();
        Assert.Equal(0, PlayerPrefs.GetInt("HideBanner"));
        Assert.Equal(0, PlayerPrefs.GetInt("Practice"));
        Assert.Equal(0, PlayerPrefs.GetInt("2Player"));
        // The file is read from disk because Start is expected to have saved, and Save writes
        // PlayerPrefs.txt in the working directory. SoundOn held "no" and is expected to come back
        // as True, while MusicOn keeps False.
        string saved = File.ReadAllText("PlayerPrefs.txt");
        Assert.Contains("MusicOn=False", saved);
        Assert.Contains("SoundOn=True", saved);
    }

    [Fact]
    public void PracticeButtonSetsModeAndStartsLoading()
    {
        menunew menu = StartMenu();
        string frame = Frame(menu, "click 5 5");
        Assert.Contains("draw BG2 ", frame);
        Assert.Contains("draw Bars ", frame);
        Assert.Contains("draw blackBars ", frame);
        Assert.Contains("draw blackBars1 (0, 972, 2160, 108)", frame);
        // Resources.Load names this texture by its path and gives null when Resources/bg.png is
        // missing from the base directory, and DrawTexture prints nothing for null, so this assert
        // needs that file.
        Assert.Contains("draw bg (0, 0, 1920, 1080)", frame);
        Assert.DoesNotContain("activity indicator", frame);
        Assert.DoesNotContain("open ", frame);
        Assert.Equal(0, PlayerPrefs.GetInt("HideBanner"));

        frame = Frame(menu, "click 200 850");
        // Pressed accepts the click because 192 <= 200 < 576 and 810 <= 850 < 1026, with the right
        // and bottom edges excluded.
        Assert.Contains("button 1 (192, 810, 384, 216)", frame);
        Assert.Contains("activity indicator started (Large)", frame);
        Assert.Equal(1, PlayerPrefs.GetInt("HideBanner"));
        Assert.Equal(1, PlayerPrefs.GetInt("Practice"));
    }

    [Fact]
    public void SecondButtonSetsModeAndStartsLoading()
    {
        menunew menu = StartMenu();
        // This is set after Start, so the 0 asserted below comes from the click and not from
        // Start.
        PlayerPrefs.SetInt("2Player", 1);
        Assert.Contains("activity indicator started", Frame(menu, "click 600 850"));
        Assert.Equal(1, PlayerPrefs.GetInt("HideBanner"));
        Assert.Equal(0, PlayerPrefs.GetInt("2Player"));
    }

    [Fact]
    public void StoreButtonsOpenDeveloperPage()
    {
        menunew menu = StartMenu();
        Assert.Contains(StoreUrl, Frame(menu, "click 1000 850"));
        Assert.Contains(StoreUrl, Frame(menu, "click 1400 850"));
    }

    [Fact]
    public void SoundButtonFlipsAndSavesSoundOn()
    {
        PlayerPrefs.SetString("SoundOn", "True");
        menunew menu = StartMenu();
        Assert.Contains("button 5 soundon-- ", Frame(menu, "click 1600 200"));
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.Contains("SoundOn=False", File.ReadAllText("PlayerPrefs.txt"));
        // With sound now off, a frame with no input is expected to draw style 6 with the soundoff-
        // texture instead.
        Assert.Contains("button 6 soundoff- ", Frame(menu, ""));
    }

    [Fact]
    public void BackKeyTogglesQuitScreen()
    {
        menunew menu = StartMenu();
        string frame = Frame(menu, "key Escape");
        Assert.Contains("draw BG ", frame);
        Assert.Contains("draw exit 1 ", frame);
        Assert.DoesNotContain("draw Bars", frame);

        Frame(menu, "click 100 500");
        Assert.Contains("draw Bars", Frame(menu, ""));

        Frame(menu, "key Escape");
        Assert.Contains("draw Bars", Frame(menu, "key Escape"));

        // The click at (100, 700) is expected to call Application.Quit, which here only sets
        // quitting.
        Frame(menu, "key Escape");
        Assert.False(Application.quitting);
        Frame(menu, "click 100 700");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void VolumeFollowsMusicOn()
    {
        menunew menu = StartMenu();
        PlayerPrefs.SetString("MusicOn", "False");
        Frame(menu, "");
        Assert.Equal(0, AudioListener.volume);
        PlayerPrefs.SetString("MusicOn", "True");
        Frame(menu, "");
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void AnyKeyClearsHelp()
    {
        menunew menu = StartMenu();
        menu.isHelp = true;
        Assert.DoesNotContain("draw Bars", Frame(menu, ""));
        // "key Space" sets anyKeyDown but leaves keyDown at None, so this checks that a key other
        // than Escape clears help.
        Assert.Contains("draw Bars", Frame(menu, "key Space"));
        Assert.False(menu.isHelp);
    }
}
