/*
 * Acts as the BepInEx entry point and declares a dependency on the Inscryption API. On Awake it
 * stores the logger, registers the cards and then applies every Harmony patch in this assembly.
 */
using System.Collections.Generic;
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using Pixelplacement;
using UnityEngine;

namespace BrariLia
{
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    [BepInDependency("cyantist.inscryption.api")]
    public class Plugin : BaseUnityPlugin
    {
        internal const string PluginGuid = "calnerio.inscryption.brarilia";
        internal const string PluginName = "Bitty Brarilia";
        internal const string CardPrefix = "bittyBrariLia";
        internal const string PluginVersion = "1.0.0";

        public static AssetBundle assetBundle;
        public static List<AudioClip> addedSfx = new List<AudioClip>();

        internal static ManualLogSource Log;

        private void Awake()
        {
            // Log is set first so that static code elsewhere can already log during the steps
            // below.
            Log = base.Logger;
            var harmony = new HarmonyLib.Harmony(PluginGuid);
            Abilities.AddCards();
            harmony.PatchAll();
            base.Logger.LogInfo("Plugin BrariLia is loaded!");
        }
    }
}
