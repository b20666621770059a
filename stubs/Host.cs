// Stand-in for the host: Unity, Netcode, BepInEx with its Harmony PatchAll(Type), the game.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Unity.Netcode;
using UnityEngine;

namespace UnityEngine
{
    public class MonoBehaviour { public GameObject gameObject; }

    public class GameObject(string name)
    {
        public string name = name;
        private MonoBehaviour[] components = [];

        public T GetComponent<T>() where T : MonoBehaviour => (T)Array.Find(components, component => component is T);

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            components = [.. components, component];
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public static class Random
    {
        private static System.Random random = new();
        public static void InitState(int seed) => random = new(seed);
        public static int Range(int min, int max) => random.Next(min, max);
    }

    /// <summary>
    /// A writable field here, so callers pick the frame length; Unity's Time.deltaTime is read-only
    /// and set by the engine.
    /// </summary>
    public static class Time { public static float deltaTime; }
}

namespace Unity.Netcode
{
    public class NetworkObject : MonoBehaviour { }

    public class NetworkBehaviour : MonoBehaviour
    {
        public NetworkObject NetworkObject => gameObject.GetComponent<NetworkObject>();
    }
}

namespace BepInEx
{
    public class BepInPlugin(string GUID, string Name, string Version) : Attribute
    {
        public string GUID = GUID, Name = Name, Version = Version;
    }

    public class BaseUnityPlugin : MonoBehaviour { }
}

namespace BepInEx.Logging { public class ManualLogSource { } }

namespace GameNetcodeStuff { public class PlayerControllerB { } }

namespace HarmonyLib
{
    public static class HarmonyExtensions
    {
        public static void PatchAll(this Harmony harmony, Type type) => harmony.CreateClassProcessor(type).Patch();
    }
}

public class GrabbableObject : NetworkBehaviour
{
    public int uses;
    /// <summary>
    /// Only counts calls here, ignoring buttonDown; the game's method runs the item's use
    /// behaviour.
    /// </summary>
    public void UseItemOnClient(bool buttonDown) => uses++;
}

public class HoarderBugItem { public GrabbableObject itemGrabbableObject; }

public class HoarderBugAI : NetworkBehaviour
{
    public HoarderBugItem heldItem;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void GrabItem(NetworkObject item)
    {
        heldItem = new() { itemGrabbableObject = item.gameObject.GetComponent<GrabbableObject>() };
    }
}
