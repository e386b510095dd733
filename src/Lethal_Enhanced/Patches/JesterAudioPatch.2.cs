using HarmonyLib;
using UnityEngine;

namespace Lethal_Enhanced.Patches;

[HarmonyPatch(typeof(JesterAI))]
internal class JesterAudioPatch
{
    [HarmonyPatch("Start")]
    [HarmonyPostfix]
    static void OverrideAudio(ref JesterAI __instance)
    {
        // Needs at least one loaded clip; an empty list throws here.
        __instance.popUpSFX = Lethal_Enhance.TutorialModBase.SoundFX[0];
    }
}
