// Stand-in for the mod loader (BepInEx): the plugin attribute, the plugin base class with its
// file location and log, and log sources, registered until disposed, that write one line each
// to the console.
using System;
using System.Collections.Generic;
using System.Reflection;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// This stub keeps only the name and drops the GUID and version, unlike BepInEx, whose
        /// attribute also exposes both.
        /// </summary>
        public BepInPlugin(string guid, string name, string version) => Name = name;

        public string Name { get; }
    }

    public class PluginInfo
    {
        public string Location { get; internal set; }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            Info = new PluginInfo { Location = GetType().Assembly.Location };
            Logger = BepInEx.Logging.Logger.CreateLogSource(GetType().GetCustomAttribute<BepInPlugin>().Name);
        }

        public PluginInfo Info { get; }

        protected ManualLogSource Logger { get; }
    }
}

namespace BepInEx.Logging
{
    public static class Logger
    {
        public static readonly List<ManualLogSource> Sources = new();

        public static ManualLogSource CreateLogSource(string sourceName)
        {
            var source = new ManualLogSource(sourceName);
            Sources.Add(source);
            return source;
        }
    }

    public class ManualLogSource : IDisposable
    {
        private readonly string sourceName;

        public ManualLogSource(string sourceName) => this.sourceName = sourceName;

        public void LogInfo(object data) => Log("Info", data);

        public void LogError(object data) => Log("Error", data);

        public void Dispose() => Logger.Sources.Remove(this);

        /// <summary>
        /// This stub writes straight to the console, whereas BepInEx hands log events to its
        /// registered listeners.
        /// </summary>
        private void Log(string level, object data) => Console.WriteLine($"[{level}: {sourceName}] {data}");
    }
}
