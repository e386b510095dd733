using System.Collections.Generic;
using System.Linq;
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using Lethal_Enhanced.Patches;
using UnityEngine;

namespace Lethal_Enhance
{
    [BepInPlugin(modGUID, modName, modVersion)]
    public class TutorialModBase : BaseUnityPlugin
    {
        private const string modGUID = "Fenvovia.Lethal_Enhance";
        private const string modName = "Lethal Enhance";
        private const string modVersion = "1.0.2";

        private readonly Harmony harmony = new Harmony(modGUID);
        
        private static TutorialModBase Instance;
        
        internal ManualLogSource mls;
        internal static List<AudioClip> SoundFX;
        internal static AssetBundle Bundle;
        
        void Awake()
        {
            // Only the first instance is kept; Instance supplies the plugin's own file location
            // below.
            if(Instance == null)
            {
                Instance = this;
            }
            
            mls = BepInEx.Logging.Logger.CreateLogSource(modGUID);
            
            harmony.PatchAll(typeof(TutorialModBase));
            harmony.PatchAll(typeof(JesterAudioPatch));
            harmony.PatchAll(typeof(StartOfRoundPatch));
            
            // The plugin's built-in Logger replaces the log source created above, so later
            // messages go to Logger.
            mls = Logger;
            // Starts empty so the list is never null, even if the bundle fails to load.
            SoundFX = new List<AudioClip>();
            
            string dir = Instance.Info.Location;
            // TrimEnd treats the name as a set of characters and removes any trailing run of them,
            // not the exact suffix.
            dir = dir.TrimEnd("Lethal Enhanced.dll".ToCharArray());
            Bundle = AssetBundle.LoadFromFile(dir + "audio");
            if (Bundle != null)
            {
                mls.LogInfo("All Sound Effects Have Been Loaded.");
                // Patches pick clips by position, so this load order decides which clip plays
                // where.
                SoundFX = Bundle.LoadAllAssets<AudioClip>().ToList();
            }
            else
            {
                mls.LogError("Oh noes the sound no work.");
            }
        } 
    }  
}
