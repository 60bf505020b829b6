/*
 * Draws a main menu with Unity's immediate-mode GUI and keeps its settings as PlayerPrefs flags.
 * Start zeroes the mode flags, turns MusicOn and SoundOn into exactly "True" or "False", then
 * loads textures from Resources. Each frame, Update toggles the quit screen on Escape and copies
 * MusicOn onto the global AudioListener volume. OnGUI reads the same keys to choose between the
 * menu buttons and the quit confirmation, so what it writes is what other scenes reading those
 * keys will see.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class menunew : MonoBehaviour
{
    private Texture missionBtn;
    private Texture musicOnText;
    private Texture musicOffText;
    private Texture texShare;
    private Texture texApp;
    private Texture texSoundOn;
    private Texture texSoundOff;
    private Texture texQuit;
    private Texture texTryMe;
    private Texture texCancel;
    private Texture texHelp;
    private Texture pause1;
    public Texture BG;
    public Texture BG2;
    public Texture BG1;
    public Texture blackBars;
    public Texture blackBars1;
    public Texture Bars;
    public GUISkin mySkin;
    /// <summary>
    /// Screen size is read once when the component is created, and every Rect below is a fraction
    /// of these two values, so layout does not follow later resolution or orientation changes.
    /// </summary>
    private float SW = Screen.width;
    private float SH = Screen.height;
    public static bool loadpractice;
    private bool isQuit;
    private bool istexTryMe = true;

    public bool isSetting;
    public bool isHelp;

    public virtual void Start()
    {
        PlayerPrefs.SetInt("HideBanner", 0);
        PlayerPrefs.SetInt("Practice", 0);
        PlayerPrefs.SetInt("2Player", 0);

        // Any value other than "False", including the empty string returned for an unset key on
        // first run, is stored as "True", so later checks only ever meet the two exact strings.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
        LoadMyResources();
    }

    public virtual void Update()
    {
        // Each Escape press flips the flag, so a second press leaves the quit screen just as the
        // button on that screen does.
        if (Input.GetKeyDown(KeyCode.Escape)) isQuit = !isQuit;
        if (PlayerPrefs.GetString("MusicOn") == "True") AudioListener.volume = 1;
        if (PlayerPrefs.GetString("MusicOn") == "False") AudioListener.volume = 0;
    }

    public virtual void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, SW, SH), BG2);
        GUI.skin = mySkin;
        // Help closes on any key press; nothing in this class sets isHelp to true.
        if (isHelp) if (Input.anyKeyDown || Input.GetKeyDown(KeyCode.Escape)) isHelp = false;
        if (!isQuit)
        {
            if (!isSetting && !isHelp)
            {
                GUI.DrawTexture(new Rect(SW * 0.12f, SH * 0.18f, SH * 0.45f, SH * 0.65f), Bars);
                // These bars are SH * 2 wide rather than SW, so at 1920x1080 each is 2160 px and
                // covers the full width.
                GUI.DrawTexture(new Rect(SW * 0, SH * 0, SH * 2, SH * 0.1f), blackBars);
                GUI.DrawTexture(new Rect(SW * 0, SH * 0.9f, SH * 2, SH * 0.1f), blackBars1);
                GUI.DrawTexture(new Rect(0, 0, SW, SH), pause1);
                // The four bottom buttons start at 0.1, 0.3, 0.5 and 0.7 of the width and are each
                // 0.2 wide, tiling from 10% to 90%; at 1920 px the first spans 192 to 576. They
                // draw no text, so custom styles 1 to 4 of mySkin give their look.
                if (GUI.Button(new Rect(SW * 0.1f, SH * 0.75f, SW * 0.2f, SH * 0.2f),
                 string.Empty, mySkin.customStyles[1]))
                {
                    // Practice
                    PlayerPrefs.SetInt("HideBanner", 1);
                    // StartCoroutine runs Load up to its first yield before returning, so the
                    // indicator is already showing when Practice is written.
                    StartCoroutine(Load());
                    PlayerPrefs.SetInt("Practice", 1);
                }
                if (GUI.Button(new Rect(SW * 0.3f, SH * 0.75f, SW * 0.2f, SH * 0.2f), string.Empty, mySkin.customStyles[2]))
                {
                    PlayerPrefs.SetInt("HideBanner", 1);
                    StartCoroutine(Load());
                    PlayerPrefs.SetInt("2Player", 0);

                }

                if (GUI.Button(new Rect(SW * 0.5f, SH * 0.75f, SW * 0.2f, SH * 0.2f), string.Empty, mySkin.customStyles[3]))
                {
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
                }
                if (GUI.Button(new Rect(SW * 0.7f, SH * 0.75f, SW * 0.2f, SH * 0.2f), string.Empty, mySkin.customStyles[4]))
                {
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
                }

                // The button shown reflects the stored state; a click writes and saves the
                // opposite value, so the next OnGUI pass draws the other button.
                if (PlayerPrefs.GetString("SoundOn") == "True")
                {

                    if (GUI.Button(new Rect(SW * 0.8f, SH * 0.1f, SW * 0.15f, SH * 0.15f), texSoundOn, mySkin.customStyles[5]))
                    {
                        PlayerPrefs.SetString("SoundOn", "False");
                        PlayerPrefs.Save();
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(SW * 0.8f, SH * 0.1f, SW * 0.15f, SH * 0.15f), texSoundOff, mySkin.customStyles[6]))
                    {
                        PlayerPrefs.SetString("SoundOn", "True");
                        PlayerPrefs.Save();
                    }
                }

            }

        }

        else
        {
            GUI.DrawTexture(new Rect(0, 0, SW, SH), BG);
            GUI.DrawTexture(new Rect(0, 0, SW, SH), texQuit);
            // Of the two full-width bands, the lower one (from 59% of the height) quits and the
            // upper one (from 44%) clears isQuit to return to the menu.
            if (GUI.Button(new Rect(SW * 0.02f, SH * 0.59f, SW * 0.99f, SH * 0.11f), string.Empty, mySkin.customStyles[7])) Application.Quit();
            if (GUI.Button(new Rect(SW * 0.02f, SH * 0.44f, SW * 0.99f, SH * 0.11f), string.Empty, mySkin.customStyles[8])) isQuit = false;
        }
    }

    /// <summary>
    /// Textures are found by name under a Resources folder; a name that is not found leaves its
    /// field null.
    /// </summary>
    public virtual void LoadMyResources()
    {
        musicOnText = Resources.Load("musicon", typeof(Texture)) as Texture;
        musicOffText = Resources.Load("musicoff", typeof(Texture)) as Texture;
        texShare = Resources.Load("Share_Btn", typeof(Texture)) as Texture;
        texApp = Resources.Load("more_apps_btn", typeof(Texture)) as Texture;
        texSoundOn = Resources.Load("soundon--", typeof(Texture)) as Texture;
        texSoundOff = Resources.Load("soundoff-", typeof(Texture)) as Texture;
        texQuit = Resources.Load("exit 1", typeof(Texture)) as Texture;
        texTryMe = Resources.Load("texTryMe", typeof(Texture)) as Texture;
        texCancel = Resources.Load(string.Empty, typeof(Texture)) as Texture;
        texHelp = Resources.Load("helpscreen", typeof(Texture)) as Texture;
        pause1 = Resources.Load("bg", typeof(Texture)) as Texture;
    }

    /// <summary>
    /// Starts the large handheld activity indicator, then yields a zero-second wait, so the
    /// coroutine finishes on a later frame.
    /// </summary>
    public virtual IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }

}
