// A stand-in for the Unity engine: only the members that src/menunew.cs calls, plus the input and
// screen size that the host sets. Drawing, buttons, URLs and the activity indicator print a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Texture
    {
        public string name;
    }

    public class GUIStyle
    {
        public string name;
    }

    public class GUISkin
    {
        public GUIStyle[] customStyles;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            // Unity's Rect prints as "(x:0.00, y:0.00, width:1.00, height:1.00)"; this stub prints
            // bare numbers, and the test strings match that form.
            return "(" + x + ", " + y + ", " + width + ", " + height + ")";
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public enum AndroidActivityIndicatorStyle
    {
        Large
    }

    /// <summary>
    /// In Unity, width and height are read-only properties set by the player; here they are plain
    /// fields that the host assigns.
    /// </summary>
    public static class Screen
    {
        public static int width, height;
    }

    public static class Input
    {
        // This frame's input, set by the host before Update and OnGUI; clickX and clickY are in
        // GUI coordinates, origin top left.
        public static KeyCode keyDown;
        public static bool anyKeyDown;
        public static bool clicked;
        public static float clickX, clickY;

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }

    public static class GUI
    {
        public static GUISkin skin;

        public static void DrawTexture(Rect position, Texture image)
        {
            if (image != null) Console.WriteLine("draw " + image.name + " " + position);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Pressed(position, style.name);
        }

        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            return Pressed(position, image == null ? style.name : style.name + " " + image.name);
        }

        private static bool Pressed(Rect position, string label)
        {
            Console.WriteLine("button " + label + " " + position);
            return Input.clicked && Input.clickX >= position.x && Input.clickX < position.x + position.width
                && Input.clickY >= position.y && Input.clickY < position.y + position.height;
        }
    }

    public static class PlayerPrefs
    {
        // One "key=value" line each, in the working directory.
        private const string FileName = "PlayerPrefs.txt";
        private static Dictionary<string, string> values = new Dictionary<string, string>();

        // Runs at first use.
        static PlayerPrefs()
        {
            if (!File.Exists(FileName)) return;
            foreach (string line in File.ReadAllLines(FileName))
            {
                int i = line.IndexOf('=');
                values[line.Substring(0, i)] = line.Substring(i + 1);
            }
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value.ToString();
        }

        public static int GetInt(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? int.Parse(value) : 0;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : string.Empty;
        }

        /// <summary>
        /// This writes a plain text file, whereas Unity keeps prefs in a platform store such as the
        /// registry or a plist.
        /// </summary>
        public static void Save()
        {
            File.WriteAllLines(FileName, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Resources
    {
        // A Texture for each src/Resources/<path>.png that ships beside the program, else null.
        public static Texture Load(string path, Type systemTypeInstance)
        {
            if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png"))) return null;
            return new Texture { name = path };
        }
    }

    public static class AudioListener
    {
        /// <summary>
        /// This starts at 0 here, whereas Unity's listener volume starts at 1.
        /// </summary>
        public static float volume;
    }

    public static class Application
    {
        public static bool quitting;

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }

        /// <summary>
        /// This only sets a flag that the host loop reads; Unity's Quit closes the player and is
        /// ignored in the editor.
        /// </summary>
        public static void Quit()
        {
            quitting = true;
        }
    }

    public static class Handheld
    {
        private static AndroidActivityIndicatorStyle style;

        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle indicatorStyle)
        {
            style = indicatorStyle;
        }

        public static void StartActivityIndicator()
        {
            Console.WriteLine("activity indicator started (" + style + ")");
        }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }

    public class MonoBehaviour
    {
        // Runs the routine to its end at once; WaitForSeconds waits no time here.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }
    }
}
