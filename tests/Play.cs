using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of the program as a player starts it (Host.Begin, then the start's commands), on a
/// PlayerPrefs file of its own, with what it prints collected.
/// </summary>
public sealed class Play : IDisposable
{
    readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
    readonly TextWriter console = Console.Out;
    StringWriter output = new StringWriter();

    /// <summary>A first start; the stored values given are set after it and the program is started
    /// again, so the menu shows them.</summary>
    public Play(params (string key, int value)[] stored)
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        Environment.SetEnvironmentVariable("DEVELOPMENT_BUILD", null);
        Console.SetOut(output);
        Begin();
        if (stored.Length == 0) return;
        foreach (var (key, value) in stored) PlayerPrefs.SetInt(key, value);
        Begin();
    }

    /// <summary>Starts the program again on the same stored values.</summary>
    public void Begin()
    {
        AdmobPlugin.isInited = false;
        AdmobPlugin.instance = null;
        Host.Begin();
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public string Run(params string[] commands)
    {
        output = new StringWriter();
        Console.SetOut(output);
        foreach (string command in commands) Host.Run(command);
        return output.ToString();
    }

    /// <summary>Calls into the game directly and returns what it printed.</summary>
    public string Capture(Action action)
    {
        output = new StringWriter();
        Console.SetOut(output);
        action();
        return output.ToString();
    }

    /// <summary>Selects level n from the menu and waits until the Game scene runs.</summary>
    public string StartLevel(int level = 1) => Run("SelectLevel " + level, "wait 1");

    public int Pref(string key) => PlayerPrefs.GetInt(key);

    public static GameObject Find(string path)
    {
        string[] names = path.Split('/');
        Transform t = Engine.Roots.Select(r => r.transform).FirstOrDefault(r => r.name == names[0]);
        foreach (string name in names.Skip(1)) t = t?.FindChild(name);
        Assert.True(t != null, "no object " + path);
        return t.gameObject;
    }

    public static bool Shown(string path) => Find(path).activeInHierarchy;
    public static string Text(string path) => Find(path).GetComponent<Text>().text;
    public static Image Image(string path) => Find(path).GetComponent<Image>();
    public static string Sprite(string path) => Image(path).sprite?.name;

    public static GameManager Manager => GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
    public static GameObject Car => Manager.car;
    public static EVP.VehicleController Vehicle => Car.GetComponent<EVP.VehicleController>();

    /// <summary>The material names in each slot of a renderer.</summary>
    public static string[] Materials(GameObject root, string part) =>
        root.transform.FindChild("Body").FindChild("BodyMesh").FindChild(part).GetComponent<Renderer>().materials.Select(m => m.name).ToArray();

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefsFile);
    }
}
