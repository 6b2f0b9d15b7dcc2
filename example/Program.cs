/*
 * Runs the plugin outside the game: it invokes Plugin's private Awake by reflection, then steps a
 * sold broom through 60 frames and prints each frame where OnAltHeld set activated.
 */
using System;
using System.Reflection;
using UnityEngine;

namespace EasySweeper.Example
{
    // Plays the host: the loader starts the plugin, the game calls OnAltHeld each frame.
    internal static class Program
    {
        private static void Main()
        {
            typeof(Plugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new Plugin(), null);
            var cleaner = new Cleaner();
            var broom = new ShipItemBroom(cleaner) { sold = true };
            for (int frame = 0; frame < 60; frame++)
            {
                Time.time = frame / 60f;
                broom.OnAltHeld();
                if (cleaner.activated)
                {
                    Console.WriteLine("Stroke at {0:0.00} s", Time.time);
                    // Cleared so that the next frame's stroke shows on its own.
                    cleaner.activated = false;
                }
            }
        }
    }
}
