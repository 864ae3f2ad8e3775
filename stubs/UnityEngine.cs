// Stand-in for the Unity engine, which can't run here: only the members that the scripts in src/
// and the example host call. No transform hierarchy, no scene files, no rendering.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public string name { get; }
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var component in components)
                if (component is T found)
                    return found;
            return default;
        }

        // Without children, an object searches only itself.
        public T GetComponentInChildren<T>() => GetComponent<T>();
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        // The upper bound is excluded.
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
