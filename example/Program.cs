// Does the mod loader's part (puts the plugin on a GameObject) and the game's part (makes the
// patched objects and calls their methods), and prints which clip the patches put where.
using System;
using System.Linq;
using System.Reflection;
using GameNetcodeStuff;
using Lethal_Enhance;
using UnityEngine;

new GameObject("Plugin").AddComponent<TutorialModBase>();

var jester = new JesterAI { popUpSFX = Clip("game pop-up") };
jester.Start();
Console.WriteLine($"JesterAI.Start: popUpSFX = {jester.popUpSFX.name}");

var bracken = new FlowermanAI { creatureAngerVoice = new AudioSource { clip = Clip("game anger voice"), pitch = 0.7f } };
for (int frame = 1; frame <= 3; frame++)
{
    bracken.Update();
    Console.WriteLine($"FlowermanAI.Update {frame}: creatureAngerVoice = {bracken.creatureAngerVoice.clip.name} at pitch {bracken.creatureAngerVoice.pitch}");
}

var round = new StartOfRound
{
    shipIntroSpeechSFX = Clip("game ship intro"),
    footstepSurfaces = new[]
    {
        new FootstepSurface { clips = new[] { Clip("concrete 1"), Clip("concrete 2"), Clip("concrete 3") } },
        new FootstepSurface { clips = new[] { Clip("grass 1"), Clip("grass 2") } },
    },
};
round.Start();
Console.WriteLine($"StartOfRound.Start: shipIntroSpeechSFX = {round.shipIntroSpeechSFX.name}");
for (int i = 0; i < round.footstepSurfaces.Length; i++)
    Console.WriteLine($"  footstep surface {i}: {string.Join(", ", round.footstepSurfaces[i].clips.Select(c => c.name))}");

var quickMenu = new QuickMenuManager();
quickMenu.OpenQuickMenu();
Frame("OpenQuickMenu");
quickMenu.CloseQuickMenu();
Frame("CloseQuickMenu");
quickMenu.OpenQuickMenu();
quickMenu.LeaveGameConfirm();
Frame("OpenQuickMenu and LeaveGameConfirm");

static AudioClip Clip(string name) => new() { name = name };

// As the engine does each frame, calls OnGUI on every live component.
static void Frame(string after)
{
    Console.WriteLine($"Frame after {after}: menu visible = {TutorialModBase.Instance.Menu.Visible}");
    foreach (MonoBehaviour component in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
        component.GetType().GetMethod("OnGUI", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
}
