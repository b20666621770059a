/*
 * Makes hoarder bugs use held items by patching HoarderBugAI through Harmony, applied in Awake.
 * Before each Update, a bug holding an item rolls for use about once per two seconds, and after
 * each GrabItem it rolls once. Both paths attach a HoarderBugInfoObject to the bug's network
 * object on first need, and it carries the timer across frames.
 */
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using GameNetcodeStuff;
using Unity.Netcode;
using UnityEngine;

namespace ZaldeLin;

[BepInPlugin(PluginInfo.PLUGIN_GUID, PluginInfo.PLUGIN_NAME, PluginInfo.PLUGIN_VERSION)]
public class Plugin : BaseUnityPlugin
{
    private void Awake()
    {
        new Harmony(PluginInfo.PLUGIN_GUID).PatchAll(typeof(Patches));
    }

    public class Patches
    {
        [HarmonyPatch(typeof(HoarderBugAI), "Update")]
        [HarmonyPrefix]
        public static void UpdatePatch(ref HoarderBugAI __instance)
        {

            var heldItem = __instance.heldItem;
            if (heldItem == null) return;

            var hoarderInfo = __instance.NetworkObject.gameObject.GetComponent<HoarderBugInfoObject>();
            if (hoarderInfo == null) hoarderInfo = __instance.NetworkObject.gameObject.AddComponent<HoarderBugInfoObject>();

            float timeSinceLastUsage = hoarderInfo.timeSinceLastUsage;
            // A zero timer marks a newly added component, so the first roll comes at once.
            if (timeSinceLastUsage >= 2f || timeSinceLastUsage == 0f)
            {
                hoarderInfo.timeSinceLastUsage = 0f;
                int roll = Random.Range(0,100);
                // Random.Range(0,100) yields 0 to 99, so this passes for 26 of 100 values.
                if(roll <= 25) {heldItem.itemGrabbableObject.UseItemOnClient(true); }
            }
            hoarderInfo.timeSinceLastUsage += Time.deltaTime;
        }

        [HarmonyPatch(typeof(HoarderBugAI), "GrabItem")]
        [HarmonyPostfix]
        public static void GrabItemPatch(ref HoarderBugAI __instance, NetworkObject item)
        {
            var hoarderBug = __instance;

            int roll = Random.Range(0, 100);

            var hoarderInfo = hoarderBug.NetworkObject.gameObject.GetComponent<HoarderBugInfoObject>();
            if (hoarderInfo == null) hoarderInfo = hoarderBug.NetworkObject.gameObject.AddComponent<HoarderBugInfoObject>();

            // Passes for 31 of the 100 possible rolls.
            if(roll <= 30) { hoarderBug.heldItem.itemGrabbableObject.UseItemOnClient(true); }
        }
    }
}
