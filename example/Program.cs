// Plays the Unity player's part: creates the menu with the fields the scene would set, calls Start,
// then runs Update and OnGUI once a frame, one frame for each line of standard input.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Screen.width = args.Length > 1 ? int.Parse(args[0]) : 1920;
        Screen.height = args.Length > 1 ? int.Parse(args[1]) : 1080;
        menunew menu = CreateMenu();
        menu.Start();
        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null)
        {
            RunFrame(menu, line);
            Console.WriteLine("volume " + AudioListener.volume);
        }
        // Unity saves the prefs when the application quits.
        PlayerPrefs.Save();
    }

    public static menunew CreateMenu()
    {
        GUIStyle[] styles = new GUIStyle[9];
        for (int i = 0; i < styles.Length; i++) styles[i] = new GUIStyle { name = i.ToString() };
        menunew menu = new menunew();
        menu.BG = new Texture { name = "BG" };
        menu.BG2 = new Texture { name = "BG2" };
        menu.BG1 = new Texture { name = "BG1" };
        menu.blackBars = new Texture { name = "blackBars" };
        menu.blackBars1 = new Texture { name = "blackBars1" };
        menu.Bars = new Texture { name = "Bars" };
        menu.mySkin = new GUISkin { customStyles = styles };
        return menu;
    }

    // "key NAME" presses that key (Escape, or any other name as any key), "click X Y" clicks at
    // that point; any other line is a frame with no input.
    public static void RunFrame(menunew menu, string line)
    {
        string[] words = line.Split(' ');
        Input.anyKeyDown = words[0] == "key";
        Input.keyDown = line == "key Escape" ? KeyCode.Escape : KeyCode.None;
        Input.clicked = words[0] == "click";
        if (Input.clicked)
        {
            Input.clickX = float.Parse(words[1]);
            Input.clickY = float.Parse(words[2]);
        }
        menu.Update();
        menu.OnGUI();
    }
}
