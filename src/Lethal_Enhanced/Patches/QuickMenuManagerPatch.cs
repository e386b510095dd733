using GameNetcodeStuff;
using HarmonyLib;
using Lethal_Enhance;
using UnityEngine;

namespace Lethal_Enhanced.Patches;

[HarmonyPatch(typeof(QuickMenuManager))]
internal class QuickMenuManagerPatch
{
    /// <summary>
    /// Prefixes run before the game's own method and need the plugin's Awake to have set
    /// Instance.Menu.
    /// </summary>
    [HarmonyPatch("OpenQuickMenu")]
    [HarmonyPrefix]  //Basically sees if function is called then does something
    public static void OpenMenu()
    {

        TutorialModBase.Instance.Menu.Visible = true;
    }
    [HarmonyPatch("CloseQuickMenu")]
    [HarmonyPrefix]  //Basically sees if function is called then does something
    public static void CloseMenu()
    {

        TutorialModBase.Instance.Menu.Visible = false;
    }

    /// <summary>
    /// Leaving the game also hides the menu.
    /// </summary>
    [HarmonyPatch("LeaveGameConfirm")]
    [HarmonyPrefix]  //Basically sees if function is called then does something
    public static void CloseMenuOnLeaveGame()
    {

        TutorialModBase.Instance.Menu.Visible = false;
    }

}
