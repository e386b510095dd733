using System;
using System.IO;
using System.Linq;
using Lethal_Enhance;
using UnityEngine;
using Xunit;

namespace Tests;

// The plugin keeps its state in statics, so these tests stay in one class and never run side by side.
public class PluginTests
{
    private static readonly string BundlePath = Path.Combine(Path.GetDirectoryName(typeof(TutorialModBase).Assembly.Location), "audio");

    // Loads the plugin as the loader does and returns it with what it logged.
    private static (TutorialModBase plugin, string log) Load()
    {
        TutorialModBase plugin = null;
        string log = Capture(() => plugin = new GameObject("Plugin").AddComponent<TutorialModBase>());
        return (plugin, log);
    }

    private static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void LoadingReadsTheBundleInItsOrderAndCreatesTheMenu()
    {
        var (plugin, log) = Load();

        Assert.Equal(new[] { "Jester pop-up", "Bracken anger voice", "ship intro", "footstep 1", "footstep 2" },
            TutorialModBase.SoundFX.Select(c => c.name));
        Assert.Contains("All Sound Effects Have Been Loaded.", log);
        Assert.NotNull(plugin.Menu);
    }

    [Fact]
    public void LoadingWithoutABundleLogsTheError()
    {
        File.Move(BundlePath, BundlePath + ".away");
        try
        {
            Assert.Contains("Oh noes the sound no work.", Load().log);
        }
        finally
        {
            File.Move(BundlePath + ".away", BundlePath);
        }
    }
}
