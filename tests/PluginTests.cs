/*
 * These tests load the plugin the way the loader would, then check two things: that the five clips
 * from the "audio" bundle next to the assembly reach the game objects in bundle order, and that
 * the menu draws only while the quick menu is open. Load clears earlier patches under the plugin's
 * Harmony id before creating the component. Capture swaps the console writer, so log lines and GUI
 * output printed during an action come back as text.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GameNetcodeStuff;
using HarmonyLib;
using Lethal_Enhance;
using Lethal_Enhanced;
using UnityEngine;
using Xunit;

namespace Tests;

// The plugin keeps its state in statics, so these tests stay in one class and never run side by side.
public class PluginTests
{
    private static readonly string BundlePath = Path.Combine(Path.GetDirectoryName(typeof(TutorialModBase).Assembly.Location), "audio");

    // Loads the plugin as the loader does, once per game start, and returns it with what it logged.
    private static (TutorialModBase plugin, string log) Load()
    {
        // Removes patches left under this id by an earlier test's load, so each test sees only the
        // patches the new load applies.
        new Harmony("Fenvovia.Lethal_Enhance").UnpatchAll("Fenvovia.Lethal_Enhance");
        TutorialModBase plugin = null;
        // The plugin is created inside Capture, so whatever it logs to the console while loading
        // ends up in the returned text.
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
            // The writer is restored in finally so that, if the action throws, later output does
            // not keep going into this StringWriter.
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void LoadingReadsTheBundleInItsOrderAndCreatesTheMenu()
    {
        var (plugin, log) = Load();

        // The order here fixes the indexes the other tests use: 0 jester, 1 bracken, 2 intro, 3
        // and 4 footsteps.
        Assert.Equal(new[] { "Jester pop-up", "Bracken anger voice", "ship intro", "footstep 1", "footstep 2" },
            TutorialModBase.SoundFX.Select(c => c.name));
        Assert.Contains("All Sound Effects Have Been Loaded.", log);
        Assert.NotNull(plugin.Menu);
    }

    [Fact]
    public void LoadingWithoutABundleLogsTheError()
    {
        // File.Move throws if the ".away" file already exists. The finally moves the bundle back
        // so later tests can load the five clips.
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

    [Fact]
    public void JesterPopUpGetsTheFirstClip()
    {
        Load();
        var jester = new JesterAI();

        jester.Start();

        Assert.Same(TutorialModBase.SoundFX[0], jester.popUpSFX);
    }

    [Fact]
    public void BrackenAngerVoiceGetsTheSecondClipAtPitchOne()
    {
        Load();
        // Pitch starts at 0.5, so the assertion of 1 shows that Update reset it.
        var bracken = new FlowermanAI { creatureAngerVoice = new AudioSource { pitch = 0.5f } };

        bracken.Update();

        Assert.Same(TutorialModBase.SoundFX[1], bracken.creatureAngerVoice.clip);
        Assert.Equal(1f, bracken.creatureAngerVoice.pitch);
    }

    [Fact]
    public void ShipIntroGetsTheThirdClip()
    {
        Load();
        // With no footstep surfaces, this Start only exercises the intro clip.
        var round = new StartOfRound { footstepSurfaces = new FootstepSurface[0] };

        round.Start();

        Assert.Same(TutorialModBase.SoundFX[2], round.shipIntroSpeechSFX);
    }

    [Fact]
    public void FootstepsAlternateTheLastTwoClipsFromTheStartOfEachSurface()
    {
        Load();
        var round = new StartOfRound
        {
            footstepSurfaces = new[] { new FootstepSurface { clips = new AudioClip[3] }, new FootstepSurface { clips = new AudioClip[2] } },
        };

        string log = Capture(round.Start);

        // Alternation restarts on each surface. Three slots get clips 3, 4, 3 and two slots get 3,
        // 4.
        AudioClip first = TutorialModBase.SoundFX[3], second = TutorialModBase.SoundFX[4];
        Assert.Equal(new[] { first, second, first }, round.footstepSurfaces[0].clips);
        Assert.Equal(new[] { first, second }, round.footstepSurfaces[1].clips);
        // Splitting on the message and subtracting one counts its occurrences. That is one per
        // replaced slot, 3 + 2 = 5.
        Assert.Equal(5, log.Split("Sounds Replaced.").Length - 1);
    }

    [Fact]
    public void MenuIsDrawnOnlyWhileTheQuickMenuIsOpen()
    {
        Load();
        var quickMenu = new QuickMenuManager();
        // OnGUI is a private instance method. It is fetched by reflection and called directly,
        // since the tests run no GUI loop.
        MethodInfo onGui = typeof(ModMenu).GetMethod("OnGUI", BindingFlags.Instance | BindingFlags.NonPublic);
        string Frame() => Capture(() => onGui.Invoke(TutorialModBase.Instance.Menu, null));

        quickMenu.OpenQuickMenu();
        Assert.Contains("label \"wow\"", Frame());

        quickMenu.CloseQuickMenu();
        Assert.Empty(Frame());

        quickMenu.OpenQuickMenu();
        // Leaving the game without calling CloseQuickMenu must also stop the menu from drawing.
        quickMenu.LeaveGameConfirm();
        Assert.Empty(Frame());
    }
}
