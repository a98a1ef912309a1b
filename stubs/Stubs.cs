// Plain stand-ins for the Unity engine, the BepInEx mod loader and the game, which can't be had here.
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;

namespace UnityEngine
{
    public enum KeyCode { None = 0, M = 109 }

    public static class Input
    {
        public static KeyCode Pressed;
        public static bool GetKeyDown(KeyCode key) => key == Pressed;
    }

    public class MonoBehaviour
    {
        public List<MonoBehaviour> Components = new();
        public T GetComponent<T>() => Components.OfType<T>().FirstOrDefault();
        public void SendMessage(string methodName) => AccessTools.Method(GetType(), methodName).Invoke(this, null);
    }

    public class Rigidbody : MonoBehaviour
    {
        public bool isKinematic, useGravity = true;
    }
}

namespace BepInEx
{
    public class BepInPlugin : System.Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        public Configuration.ConfigFile Config = new();
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        /// <summary>
        /// Always gives the default value in this stub, unlike BepInEx, which reads any saved value
        /// from the config file and writes the entry to it.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) => new() { Value = defaultValue };
    }

    public class ConfigEntry<T>
    {
        public T Value;
    }
}

public class PhysGrabObject : UnityEngine.MonoBehaviour { }

public class PhysGrabber : UnityEngine.MonoBehaviour
{
    public static PhysGrabber instance;
    public PhysGrabObject grabbedPhysGrabObject;
    public void ReleaseObject(int id, float time) => grabbedPhysGrabObject = null;
}
