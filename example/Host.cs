// The host's part: plays the game as Unity's player loop and a button's OnClick would, from taps
// given one a line, and tells what each tap changed that a player would see or hear.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
    private const float frameTime = 0.02f;

    // What a tap changed, in the order it first changed. A state keeps its first old and last new
    // value, so a fade tells only where it ended.
    private static readonly List<Change> changes = new List<Change>();
    private static readonly string[] states = { "active", "position", "sprite", "colour", "text", "volume" };

    private class Change
    {
        public GameObject source;
        public string what;
        public string oldValue;
        public string newValue;
    }

    static Host()
    {
        Engine.SceneBuilder = Scenes.Build;
        Engine.Changed += Record;
    }

    /// <summary>
    /// Starts the game anew at its first scene, as Unity does, and tells what came up.
    /// </summary>
    public static List<string> Start()
    {
        foreach (GameObject gameObject in Engine.Objects)
        {
            UnityEngine.Object.Destroy(gameObject);
        }

        changes.Clear();

        SceneManager.LoadScene("PreLoadScene");
        return Settle();
    }

    /// <summary>
    /// One line: "method [argument]" calls that method on the live script that declares it, and
    /// "wait seconds" lets time pass. An error leaves the game as it was.
    /// </summary>
    public static List<string> Tap(string line)
    {
        string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

        if (words.Length == 0)
        {
            return new List<string>();
        }

        float seconds;

        if (words[0] == "wait")
        {
            if (words.Length < 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0)
            {
                return new List<string> { "error: wait takes a number of seconds" };
            }

            for (float time = 0f; time < seconds; time += frameTime)
            {
                Engine.RunFrame(frameTime);
            }
        }
        else
        {
            string error = Call(words);

            if (error != null)
            {
                return new List<string> { "error: " + error };
            }
        }

        return Settle();
    }

    private static string Call(string[] words)
    {
        foreach (GameObject gameObject in Engine.Objects)
        {
            foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>())
            {
                MethodInfo method = script.GetType().GetMethod(words[0],
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);

                if (method == null || method.IsSpecialName)
                {
                    continue;
                }

                ParameterInfo[] parameters = method.GetParameters();
                object[] arguments = new object[parameters.Length];
                int number;

                if (parameters.Length == 0 && words.Length > 1)
                {
                    return words[0] + " takes no argument";
                }
                else if (parameters.Length == 1 && words.Length < 2)
                {
                    return words[0] + " needs an argument";
                }
                else if (parameters.Length == 1 && parameters[0].ParameterType == typeof(int))
                {
                    if (!int.TryParse(words[1], out number))
                    {
                        return words[0] + " takes a whole number, not " + words[1];
                    }

                    arguments[0] = number;
                }
                else if (parameters.Length == 1)
                {
                    arguments[0] = words[1];
                }

                method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
                return null;
            }
        }

        return "no live script has a method " + words[0];
    }

    /// <summary>
    /// Runs frames until a fade the tap started has finished and the scene it opens has come up,
    /// then tells the changes.
    /// </summary>
    private static List<string> Settle()
    {
        float time = 0f;

        do
        {
            Engine.RunFrame(frameTime);
            time += frameTime;
        }
        while (time < 0.1f || (IsFading() && time < 10f));

        List<string> lines = changes
            .Where(c => !states.Contains(c.what) || c.oldValue != c.newValue)
            .Select(Describe)
            .ToList();
        changes.Clear();
        return lines;
    }

    private static bool IsFading()
    {
        foreach (GameObject gameObject in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            MusicManager musicManager = gameObject.GetComponent<MusicManager>();

            if (gameObject.GetComponent<FadeOutA>() != null || gameObject.GetComponent<FadeOutB>() != null
                || gameObject.GetComponent<FadeInB>() != null || gameObject.GetComponent<FadeInC>() != null
                || (musicManager != null && musicManager.IsMusicFading && gameObject.GetComponent<AudioSource>().volume > 0))
            {
                return true;
            }
        }

        return false;
    }

    private static void Record(GameObject source, string what, string oldValue, string newValue)
    {
        if (what == "destroyed")
        {
            changes.RemoveAll(c => c.source == source && states.Contains(c.what));
        }

        Change change = states.Contains(what) ? changes.Find(c => c.source == source && c.what == what) : null;

        if (change == null)
        {
            changes.Add(new Change { source = source, what = what, oldValue = oldValue, newValue = newValue });
        }
        else
        {
            change.newValue = newValue;
        }
    }

    private static string Describe(Change change)
    {
        string name = change.source == null ? null : change.source.name;
        string value = change.newValue;

        switch (change.what)
        {
            case "scene":
                return "scene opened: " + value;
            case "active":
                return name + ": " + value;
            case "position":
                return name + ": moved to " + value;
            case "text":
                return name + ": text \"" + value.Replace("\n", "\\n") + "\"";
            case "sound":
                return name + ": sound effect " + value;
            case "play":
                return name + ": plays " + value;
            case "stop":
                return name + ": stopped";
            case "destroyed":
                return name + ": destroyed";
            default:
                return name + ": " + change.what + " " + value;
        }
    }
}
