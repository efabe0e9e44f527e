// Plain stand-ins for hosts that no registry here serves: Unity, BepInEx, the game's settings object
// and its save library. Only the members that the plugin calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject { get; internal set; }
    }

    public class GameObject
    {
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        /// <summary>
        /// A name no component defines is skipped silently, unlike Unity, which by default logs an
        /// error when a message has no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value) =>
            components.ForEach(component => Call(component, methodName, value));

        private static void Call(MonoBehaviour component, string methodName, params object[] args) =>
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, args);
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected LogSource Logger { get; } = new LogSource();
    }

    public class LogSource
    {
        /// <summary>
        /// Prints the bare message, without the level and source prefix BepInEx puts on log lines.
        /// </summary>
        public void LogInfo(object data) => Console.WriteLine(data);
    }
}

public class IngamePlayerSettings : UnityEngine.MonoBehaviour
{
    public static IngamePlayerSettings Instance;

    private void Awake() => Instance = this;
}

public static class ES3
{
    // The save is a file of key=value lines.
    public static T Load<T>(string key, string filePath, T defaultValue)
    {
        var line = File.Exists(filePath) ? Array.Find(File.ReadAllLines(filePath), l => l.StartsWith(key + "=")) : null;
        return line == null ? defaultValue : (T)Convert.ChangeType(line.Substring(key.Length + 1), typeof(T), CultureInfo.InvariantCulture);
    }
}
