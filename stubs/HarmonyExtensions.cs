// Lib.Harmony has no Harmony.PatchAll(Type), the form the plugin calls once per patch class; this
// extension hands on to Harmony's own class processor, which applies that class's patch methods.
using System;

namespace HarmonyLib;

public static class HarmonyExtensions
{
    public static void PatchAll(this Harmony harmony, Type type) => harmony.CreateClassProcessor(type).Patch();
}
