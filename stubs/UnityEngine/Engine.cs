// Stand-in for the Unity engine's value types, assets, camera, animation, audio, maths, random,
// log, screen and application services. No renderer, art or device is here: textures are blank
// placeholders, animators and audio only remember what they were told.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Rect
    {
        public Vector2 position, size;
        public Rect(Vector2 position, Vector2 size) { this.position = position; this.size = size; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1f; }
    }

    public class Texture2D : Object
    {
        public int width { get { return 1; } }
        public int height { get { return 1; } }
    }

    public class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { name = texture.name }; }
    }

    public static class Resources
    {
        /// <summary>No art ships: every path gives a blank placeholder texture named by the path.</summary>
        public static Object Load(string path) { return new Texture2D { name = path }; }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>The camera of the object named "Main Camera".</summary>
        public static Camera main { get { return GameObject.Find("Main Camera").GetComponent<Camera>(); } }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly List<string> triggers = new List<string>();

        public void SetTrigger(string name) { triggers.Add(name); }
        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) { return (int)Math.Round(f); }
        public static float Round(float f) { return (float)Math.Round(f); }
        public static float Min(float a, float b) { return Math.Min(a, b); }
        public static int Abs(int value) { return Math.Abs(value); }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>Both ends included.</summary>
        public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }

        /// <summary>The top is excluded.</summary>
        public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public static class Screen
    {
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
    }

    public enum SystemLanguage { ChineseSimplified, ChineseTraditional, English, Unknown }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>Settable here (no device); reachable by default.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>From the process culture.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string culture = CultureInfo.CurrentCulture.Name;
                if (culture == "zh-CN" || culture.StartsWith("zh-Hans")) return SystemLanguage.ChineseSimplified;
                if (culture == "zh-TW" || culture == "zh-HK" || culture.StartsWith("zh-Hant")) return SystemLanguage.ChineseTraditional;
                if (culture == "en" || culture.StartsWith("en-")) return SystemLanguage.English;
                return SystemLanguage.Unknown;
            }
        }

        public static void Quit() { PlayerLoop.QuitRequested = true; }

        /// <summary>No browser here: the address is printed.</summary>
        public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
    }
}
