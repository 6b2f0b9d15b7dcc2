// Stand-in for the BepInEx plugin loader's BepInEx.dll: only what Easy Sweeper uses.
using System;
using BepInEx.Logging;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected ManualLogSource Logger { get; } = new ManualLogSource();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogError(object data)
        {
            Console.Error.WriteLine(data);
        }
    }
}
