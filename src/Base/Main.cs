/*
 * Adds a configurable hotkey and a Harmony prefix on VisEquipment.SetShoulderEquipped so the local
 * player can toggle their shoulder item on and off. Awake binds the key, with config saving on
 * each change, then applies all patches in the assembly. On each call the prefix decides whether
 * the game's own method runs. A static flag shared across calls tracks whether the item is shown,
 * so a press hides it when shown and reattaches it when hidden.
 */
using BepInEx;
using HarmonyLib;
using System.Reflection;
using BepInEx.Configuration;
using System;
using UnityEngine;
using System.Reflection.Emit;
using UnityEngine.SceneManagement;

namespace CloakBeGone
{
    [BepInPlugin(modGUID, modName, modVersion)]
    public class Plugin : BaseUnityPlugin
    {
        private const string modGUID = "seltetor.CloakBeGone";
        public const string modName = "CloakBeGone";
        public const string modAuthor = "seltetor";
        public const string modVersion = "1.0.1";
        public const string modLink = "https://valheim.thunderstore.io/package/seltetor/CloakBeGone/";
        private static readonly Harmony _harmony = new Harmony(modGUID);
        private static ConfigEntry<KeyCode> _Hotkey;
        /// <summary>
        /// Starts true, so the first press hides the item.
        /// </summary>
        private static bool _capeOn = true;

        public void Awake()
        {
            Config.SaveOnConfigSet = true;
            _Hotkey = Config.Bind("General", "Hotkey", KeyCode.H, "Hotkey to press to hide the cloak.");
            _harmony.PatchAll(Assembly.GetExecutingAssembly());
        }

        [HarmonyPatch(typeof(VisEquipment))]
        [HarmonyPatch("SetShoulderEquipped")]
        public static class Patches
        {
            /// <summary>
            /// Returning false skips the game's method, and true lets it run.
            /// </summary>
            public static bool Prefix(ref VisEquipment __instance, int hash, int variant)
            {
                // A zero hash always goes straight to the game's method.
                if (hash == 0) return true;
                // Outside the scene named main, or with no local player, shoulder updates are
                // suppressed entirely.
                if (SceneManager.GetActiveScene().name != "main" || Player.m_localPlayer == null) return false;
                if (__instance.gameObject != Player.m_localPlayer.gameObject) return true;
                // Exists uses Unity's object truthiness, so destroyed instances don't count.
                // Hiding therefore also runs while the flag is off if the game has since attached
                // a live instance.
                if (Input.GetKeyDown(_Hotkey.Value) && (_capeOn || __instance.m_shoulderItemInstances?.Exists(o => o) == true) && Player.m_localPlayer.TakeInput())
                {
                    if (__instance.m_shoulderItemInstances == null) return false;
                    foreach (GameObject gameObject in __instance.m_shoulderItemInstances)
                    {
                        if (__instance.m_lodGroup)
                        {
                            Utils.RemoveFromLodgroup(__instance.m_lodGroup, gameObject);
                        }
                        UnityEngine.Object.Destroy(gameObject);
                    }
                    _capeOn = false;
                    return false;
                }
                if (Input.GetKeyDown(_Hotkey.Value) && !_capeOn && Player.m_localPlayer.TakeInput())
                {
                    // Reattaches from this call's hash and variant rather than a stored item.
                    __instance.m_shoulderItemInstances = __instance.AttachArmor(hash, variant);
                    _capeOn = true;
                    return false;
                }
                return true;
            }
        }
    }
}
