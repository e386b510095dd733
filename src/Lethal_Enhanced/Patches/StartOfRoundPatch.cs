/*
 * When a round starts, replaces the ship's intro speech with SoundFX entry 2.
 */
using HarmonyLib;
using Lethal_Enhance;

namespace Lethal_Enhanced.Patches;

[HarmonyPatch(typeof(StartOfRound))]
internal class StartOfRoundPatch
{
    [HarmonyPatch("Start")]
    [HarmonyPostfix]
    static void OverrideAudio(StartOfRound __instance)
    {
        __instance.shipIntroSpeechSFX = TutorialModBase.SoundFX[2];

    }
}
