using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// Each test starts from a first launch: no saved settings, and the game's statics as a new process has them.
public abstract class Play
{
    protected readonly StringWriter output = new StringWriter();

    protected Play()
    {
        PlayerPrefs.DeleteAll();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Relaunch();
        Console.SetOut(output);
    }

    /// The game's statics as a new process has them, read before any test runs.
    static readonly (FieldInfo field, object value)[] first_values = typeof(Score_Manager).Assembly.GetTypes()
        .Where(t => t.IsSubclassOf(typeof(MonoBehaviour)))
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

    /// A new launch, with the saved settings kept.
    protected static void Relaunch()
    {
        foreach (var (field, value) in first_values) field.SetValue(null, value);
        typeof(Store).GetField("held", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new HashSet<string>());
        Game.Launch();
    }

    protected static T Find<T>() where T : Component => Object.FindObjectOfType<T>();

    protected static string Do(string command) => Game.Command(command);

    protected static void Wait(float seconds) => Engine.Run(seconds);

    /// Whether the screen line lists the panel or button as shown, its icon left out.
    protected static bool Shown(string name) => Game.Screen().Split(" | ")[4].Split(' ').Any(shown => Regex.Replace(shown, ":[^(]*", "") == name);

    /// Runs frames until done, tapping whenever tap says so.
    protected static void Until(Func<bool> done, Func<bool> tap = null, float seconds = 60f)
    {
        for (float t = 0; t < seconds && !done(); t += Engine.Step)
        {
            Input.anyKeyDown = tap != null && tap();
            Engine.Frame();
        }
        Assert.True(done());
    }

    /// Whether the player of the next light's colour runs in its lane; null with none ahead or one lit beside the players.
    static bool? Lined_up()
    {
        var runner = Find<Player_0position>();
        var next = Object.FindObjectsOfType<Light_Void>()
            .Where(l => l.transform.position.y > runner.transform.position.y - 1f)
            .OrderBy(l => l.transform.position.y).FirstOrDefault();
        if (next == null || next.gameObject.layer == 13) return null;
        return (next.transform.position.x < 0 == runner.Player_B.position.x < 0) == (next.TAG == "Player_BLUE");
    }

    protected static bool Steer() => Lined_up() == false;

    protected static bool Misstep() => Lined_up() == true;

    /// Accepts the terms and takes the tutorial: a tap in the touch area, then past its red light.
    protected static void Start()
    {
        Do("click Accept");
        Until(() => Find<Touch_Anim_ON>().Touch_mode.activeSelf);
        Do("tap");
        var first = Find<Light_Void_Tutorial>().transform;
        Until(() => first.position.y < Find<Player_0position>().transform.position.y - 1f);
    }

    protected static void Die()
    {
        var blue = Find<Player_0position>().Player_B.gameObject;
        Until(() => !blue.activeSelf, Misstep);
    }
}
