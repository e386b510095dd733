/*
 * After every Bracken Update, sets its anger voice to SoundFX entry 1 at normal pitch, so it is
 * reapplied each frame.
 */
using HarmonyLib;
using Lethal_Enhance;
using UnityEngine;

namespace Lethal_Enhanced.Patches;

[HarmonyPatch(typeof(FlowermanAI))]
internal class BrackenAudioPatch
{
    [HarmonyPatch("Update")]
    [HarmonyPostfix]
    static void OverrideAudio(FlowermanAI __instance)
    {
        __instance.creatureAngerVoice.clip = TutorialModBase.SoundFX[1];
        __instance.creatureAngerVoice.pitch = 1;

    }

}
