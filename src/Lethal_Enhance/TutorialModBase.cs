/*
 * Plugin entry point. On load it registers the Harmony patch classes and loads an asset bundle
 * named audio from the plugin's folder into the shared SoundFX list, which the patches read by
 * index. It then creates a persistent, hidden object that hosts the overlay menu, which the
 * quick-menu patch shows and hides.
 */
using BepInEx;
using BepInEx.Logging;
using GameNetcodeStuff;
using HarmonyLib;
using Lethal_Enhanced;
using Lethal_Enhanced.Patches;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Lethal_Enhance;

    [BepInPlugin(modGUID, modName, modVersion)]
public class TutorialModBase : BaseUnityPlugin
{
    private const string modGUID = "Fenvovia.Lethal_Enhance";
    private const string modName = "Lethal Enhanced";
    private const string modVersion = "1.2.2";

    internal static TutorialModBase Instance;
    internal static ManualLogSource mls;
    private readonly Harmony harmony = new(modGUID);

    internal ModMenu Menu;

    internal static List<AudioClip> SoundFX;
    internal static AssetBundle Bundle;

    private void Awake()
    {
        // Keeps the first instance; the patches reach the menu through this static.
        if (Instance == null)
            Instance = this;

        mls = BepInEx.Logging.Logger.CreateLogSource(modGUID);


        harmony.PatchAll(typeof(TutorialModBase));
        harmony.PatchAll(typeof(JesterAudioPatch));
        harmony.PatchAll(typeof(BrackenAudioPatch));
        harmony.PatchAll(typeof(StartOfRoundPatch));
        harmony.PatchAll(typeof(PlayerAudioPatch));
        harmony.PatchAll(typeof(QuickMenuManagerPatch));

        // The log source created above serves only during patching; afterwards logging goes
        // through the plugin's own Logger.
        mls.Dispose();
        mls = Logger;
        // Starts as an empty list so SoundFX is non-null even when the bundle fails to load.
        SoundFX = new List<AudioClip>();
        // Info.Location is the full path of the plugin's DLL, and the bundle file is expected
        // beside it.
        string path = Instance.Info.Location;
        path = path.TrimEnd("Lethal Enhanced.dll".ToCharArray());
        Bundle = AssetBundle.LoadFromFile(path + ("audio"));

        if (Bundle != null)
        {
            mls.LogInfo("All Sound Effects Have Been Loaded.");
            SoundFX = Bundle.LoadAllAssets<AudioClip>().ToList();
        }
        else
        {
            mls.LogError("Oh noes the sound no work.");
        }

        GameObject menuObject = new GameObject("ModMenu");
        // The object survives scene loads, and HideAndDontSave keeps it out of the hierarchy and
        // unsaved.
        DontDestroyOnLoad(menuObject);
        menuObject.hideFlags = HideFlags.HideAndDontSave;
        menuObject.AddComponent<ModMenu>();
        Menu = (ModMenu)menuObject.GetComponent("ModMenu");

    }

}
