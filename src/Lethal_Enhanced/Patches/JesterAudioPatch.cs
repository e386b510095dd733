/*
 * After a Jester starts, replaces its pop-up sound with SoundFX entry 0 from the loaded bundle.
 */
using GameNetcodeStuff;
using HarmonyLib;
using Lethal_Enhance;
using UnityEngine;

namespace Lethal_Enhanced.Patches;

[HarmonyPatch(typeof(JesterAI))]
internal class JesterAudioPatch
{


    [HarmonyPatch("Start")]
    [HarmonyPostfix]
    static void OverrideAudio(JesterAI __instance)
    {
        __instance.popUpSFX = TutorialModBase.SoundFX[0];

    }

}
