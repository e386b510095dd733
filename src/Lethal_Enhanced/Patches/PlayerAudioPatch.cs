/*
 * After the round starts, replaces every footstep clip on every surface with loaded sounds and
 * logs once per clip.
 */
using GameNetcodeStuff;
using HarmonyLib;
using Lethal_Enhance;
using UnityEngine;

namespace Lethal_Enhanced.Patches;

[HarmonyPatch(typeof(StartOfRound))]
internal class PlayerAudioPatch
{
    [HarmonyPatch("Start")]
    [HarmonyPostfix]
    static void OverrideAudio(StartOfRound __instance)
    {
        

        for(int i = 0; i < __instance.footstepSurfaces.Length; i++) 
        {
            // x alternates 0 and 1 and restarts for each surface, so a surface with three clips
            // gets SoundFX entries 3, 4, 3.
            int x = 0;
            for(int k = 0;  k < __instance.footstepSurfaces[i].clips.Length; k++)
            {
                __instance.footstepSurfaces[i].clips[k] = TutorialModBase.SoundFX[3+x];
                TutorialModBase.mls.LogInfo("Sounds Replaced.");
                x++;
                if (x > 1)
                {
                    x = 0;
                }
            }
        }

       

    }

}
