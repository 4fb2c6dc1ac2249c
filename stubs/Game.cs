// Plain stand-ins for the hosts BepInEx, Unity and Valheim.
using System.Collections.Generic;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : System.Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BaseUnityPlugin { public Configuration.ConfigFile Config = new Configuration.ConfigFile(); }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        public bool SaveOnConfigSet;
        /// <summary>
        /// Returns an entry holding the default and ignores section, key and description, unlike
        /// BepInEx, which loads any saved value from the config file.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) => new ConfigEntry<T> { Value = defaultValue };
    }

    public class ConfigEntry<T> { public T Value; }
}

namespace UnityEngine
{
    public enum KeyCode { None, H }
    public class GameObject : Object { }
    public class Component : Object { public GameObject gameObject = new GameObject(); }
    public class LODGroup : Object { }

    public class Object
    {
        private bool _destroyed;
        /// <summary>
        /// Marks the object destroyed at once, unlike Unity, which delays destruction until after
        /// the current frame's update.
        /// </summary>
        public static void Destroy(Object obj) => obj._destroyed = true;
        public static implicit operator bool(Object exists) => exists?._destroyed == false;
    }

    /// <summary>
    /// Stays true for as long as the field holds the key, unlike Unity, which reports a key only in
    /// the frame it was pressed.
    /// </summary>
    public static class Input { public static KeyCode KeyDown; public static bool GetKeyDown(KeyCode key) => key == KeyDown; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }
    public static class SceneManager { public static Scene Active; public static Scene GetActiveScene() => Active; }
}

public class Player : Component
{
    public static Player m_localPlayer;
    public bool m_chatOpen;
    public bool TakeInput() => !m_chatOpen;
}

public class VisEquipment : Component
{
    public List<GameObject> m_shoulderItemInstances;
    public LODGroup m_lodGroup;
    private int m_currentShoulderItemHash;
    public List<GameObject> AttachArmor(int itemHash, int variant) => new List<GameObject> { new GameObject() };
    public void SetShoulderEquipped(int hash, int variant)
    {
        if (m_currentShoulderItemHash == hash) return;
        m_currentShoulderItemHash = hash;
        m_shoulderItemInstances = hash == 0 ? null : AttachArmor(hash, variant);
    }
}

public static class Utils { public static void RemoveFromLodgroup(LODGroup lodGroup, GameObject gameObject) { } }
