/*
 * Adds a postfix to GoPointerButton.OnAltHeld so that, while the alt action is held on a sold
 * broom, its cleaner's activated flag is set again whenever StrokeTimer allows. Awake checks the
 * method and the bool fields first, so a mismatch is logged once and nothing is patched.
 */
using System;
using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace EasySweeper
{
    [BepInPlugin(Guid, PluginName, Version)]
    public class Plugin : BaseUnityPlugin
    {
        public const string Guid = "com.mellavex.sailwind.easysweeper";
        public const string PluginName = "Easy Sweeper";
        public const string Version = "0.1.0";
        private static AccessTools.FieldRef<ShipItemBroom, Cleaner> cleanerRef;
        /// <summary>
        /// Deadline for the next stroke request, shared by every broom because it is static.
        /// </summary>
        private static float nextStroke;

        private void Awake()
        {
            try
            {
                var onAltHeld = AccessTools.Method(typeof(GoPointerButton), "OnAltHeld", Type.EmptyTypes)
                    ?? throw new MissingMethodException("GoPointerButton.OnAltHeld() was not found.");
                // Postfix reads and writes these fields directly, so both must exist as bool
                // fields before patching.
                RequireField(typeof(Cleaner), "activated");
                RequireField(typeof(ShipItem), "sold");
                cleanerRef = AccessTools.FieldRefAccess<ShipItemBroom, Cleaner>("cleaner");
                new Harmony(Guid).Patch(onAltHeld, postfix: new HarmonyMethod(typeof(Plugin), nameof(Postfix)));
            }
            catch (Exception ex)
            {
                Logger.LogError("Easy Sweeper could not patch the game and is inactive: " + ex.Message);
            }
        }

        private static void RequireField(Type type, string name)
        {
            if (AccessTools.Field(type, name)?.FieldType != typeof(bool))
                throw new MissingFieldException(type.Name, name);
        }

        private static void Postfix(GoPointerButton __instance)
        {
            // Any other GoPointerButton, and brooms that are not sold, are left untouched.
            if (!(__instance is ShipItemBroom broom) || !broom.sold)
                return;
            Cleaner cleaner = cleanerRef(broom);
            if (StrokeTimer.ShouldRequest(cleaner.activated, Time.time, ref nextStroke)) cleaner.activated = true;
        }
    }
}
