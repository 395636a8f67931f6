// Plays the engine's part for the game: builds the scene through GameScene, runs frames, passes
// clicks to the handlers the scene's buttons would call and prints the screen as text. Commands,
// one a line on standard input: wait <seconds>, click <Component>.<Method> [args],
// type <path> <text>, slide <path> <value>, screen, quit. In a path, name#k is the k-th child of
// that name. The first argument is the PlayerPrefs file (default PlayerPrefs.txt).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static DateTime lastFrame = DateTime.UtcNow;

    static void Main(string[] args)
    {
        PlayerPrefs.FilePath = args.Length > 0 ? args[0] : "PlayerPrefs.txt";
        PlayerLoop.OnError = PrintError;
        PlayerLoop.SceneBuilder = name =>
        {
            Console.WriteLine("scene: " + name);
            GameScene.Load();
        };
        SceneManager.LoadScene("game");
        // The game shows its loading screen for a second before the player can act.
        Wait(1.2);

        string line;
        while (!PlayerLoop.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 3);
            if (words[0] == "quit") break;
            try
            {
                Run(words);
            }
            catch (Exception e)
            {
                PrintError(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e);
            }
            Frame();
        }
        // A phone pauses a game that is left; the engine saves the prefs on the way out.
        if (!PlayerLoop.QuitRequested) PlayerLoop.SendApplicationPause(true);
        PlayerPrefs.Save();
    }

    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "wait":
                Wait(double.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "click":
                Click(words[1], words.Length > 2 ? words[2].Split(' ') : new string[0]);
                break;
            case "type":
                Resolve(words[1]).GetComponent<Text>().text = words.Length > 2 ? words[2] : string.Empty;
                break;
            case "slide":
                Resolve(words[1]).GetComponent<Slider>().value = float.Parse(words[2], CultureInfo.InvariantCulture);
                break;
            case "screen":
                foreach (GameObject root in GameObject.Roots.ToList()) Print(root.transform, root.name);
                break;
            case "":
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    /// <summary>Calls a public method of a component on "Game", as the scene's button would.</summary>
    static void Click(string target, string[] args)
    {
        string[] parts = target.Split('.');
        Component component = GameObject.Find("Game").components.First(c => c.GetType().Name == parts[0]);
        MethodInfo method = component.GetType().GetMethods().First(m => m.Name == parts[1] && m.GetParameters().Length == args.Length);
        object[] values = method.GetParameters().Select((p, i) => Convert(args[i], p.ParameterType)).ToArray();
        method.Invoke(method.IsStatic ? null : component, values);
    }

    static object Convert(string arg, Type type)
    {
        if (type == typeof(GameObject)) return Resolve(arg).gameObject;
        if (type == typeof(Text)) return Resolve(arg).GetComponent<Text>();
        if (type == typeof(Transform)) return Resolve(arg);
        return System.Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
    }

    /// <summary>Walks a path from a root; name#k picks the k-th child of that name, other names are found or created.</summary>
    static Transform Resolve(string path)
    {
        Transform t = null;
        foreach (string part in path.Split('/'))
        {
            int hash = part.LastIndexOf('#');
            if (hash < 0)
            {
                t = t == null ? GameObject.Find(part).transform : t.Find(part);
                continue;
            }
            string name = part.Substring(0, hash);
            int k = int.Parse(part.Substring(hash + 1));
            var siblings = t == null ? GameObject.Roots.Select(r => r.transform) : t.children;
            t = siblings.Where(c => c.name == name).ElementAt(k);
        }
        return t;
    }

    static void Print(Transform t, string path)
    {
        if (!t.gameObject.activeSelf) return;
        foreach (Text text in t.gameObject.components.OfType<Text>())
        {
            Console.WriteLine(path + ": " + text.text.Replace("\n", " "));
        }
        foreach (Transform child in t.children)
        {
            var same = t.children.Where(c => c.name == child.name).ToList();
            Print(child, path + "/" + child.name + (same.Count > 1 ? "#" + same.IndexOf(child) : string.Empty));
        }
    }

    static void Wait(double seconds)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(seconds);
        while (DateTime.UtcNow < end && !PlayerLoop.QuitRequested)
        {
            Thread.Sleep(50);
            Frame();
        }
    }

    static void Frame()
    {
        DateTime now = DateTime.UtcNow;
        PlayerLoop.RunFrame((float)(now - lastFrame).TotalSeconds);
        lastFrame = now;
    }

    static void PrintError(Exception e)
    {
        Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
    }
}
