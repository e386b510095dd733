using HarmonyLib;
using UnityEngine;

namespace Lethal_Enhanced.Patches
{
    [HarmonyPatch(typeof(StartOfRound))]
    internal class StartOfRoundPatch
    {
        [HarmonyPatch("Start")]
        [HarmonyPostfix]
        static void OverrideAudio(ref StartOfRound __instance)
        {
            // Needs at least two loaded clips; an empty or one-clip list throws here.
            __instance.shipIntroSpeechSFX = Lethal_Enhance.TutorialModBase.SoundFX[1];
        }
    }
    
    
}
