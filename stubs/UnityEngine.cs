// Stand-in for the Unity engine, so that the script builds and runs outside Unity: only the members it calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public class GameObject
    {
        public GameObject(string name) { this.name = name; }
        public string name { get; set; }
        public bool activeSelf { get; private set; } = true;
        public void SetActive(bool value) { activeSelf = value; }
    }

    public class AudioClip
    {
        public string name { get; set; }
    }

    public class AudioSource
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Here isPlaying never turns false again; in Unity it turns false once playback stops.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    // Saved values, kept between runs as Unity keeps them: "PlayerPrefs.txt" in the working folder, key=value a line.
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static int GetInt(string key) => Values.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(FileName, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    // No browser, store or window here: each call prints one line.
    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
        public static void Quit() => Console.WriteLine("Quit");
    }
}
