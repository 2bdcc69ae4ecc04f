// Stand-in for the BepInEx loader: the plug-in base class and a printing log source.
using System;
using System.Reflection;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute
    {
        public string Name = name;
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        /// <summary>
        /// Builds a new log source on every access and drops the guid and version, unlike BepInEx,
        /// which makes one source when the plug-in is constructed.
        /// </summary>
        protected Logging.ManualLogSource Logger =>
            new Logging.ManualLogSource(GetType().GetCustomAttribute<BepInPlugin>().Name);
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource(string sourceName)
    {
        public void LogDebug(object data) => Log("Debug", data);
        public void LogError(object data) => Log("Error", data);
        public void LogFatal(object data) => Log("Fatal", data);
        public void LogInfo(object data) => Log("Info", data);
        public void LogMessage(object data) => Log("Message", data);
        public void LogWarning(object data) => Log("Warning", data);

        private void Log(string level, object data) => Console.WriteLine($"[{level}:{sourceName}] {data}");
    }
}
