// A stand-in for the Unity engine: only what src/JumpDistance.cs uses, so that it runs without Unity.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponentInParent<T>() => (T)(object)gameObject.components.Find(c => c is T);
    }

    public class MonoBehaviour : Component { }
    public class Renderer : Component { }

    public class Transform : Component
    {
        public Quaternion rotation;
    }

    public class GameObject
    {
        internal List<Component> components = new();
        public bool activeSelf { get; private set; } = true;
        public readonly Transform transform = new Transform();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Only flips the flag here; Unity also runs OnDisable or OnEnable on the object's
        /// components.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// A message that no component handles is skipped silently here, while Unity by default
        /// logs an error.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }

    public record struct Quaternion(float x, float y, float z, float w)
    {
        public static Quaternion identity => new(0, 0, 0, 1);

        // Turns about z, then x, then y, in degrees.
        public static Quaternion Euler(float x, float y, float z)
        {
            double h = Math.PI / 360, sx = Math.Sin(x * h), cx = Math.Cos(x * h), sy = Math.Sin(y * h), cy = Math.Cos(y * h), sz = Math.Sin(z * h), cz = Math.Cos(z * h);
            return new((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz), (float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
        }
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color Lerp(Color a, Color b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Time
    {
        /// <summary>
        /// Starts at 0 here rather than at Unity's default of 0.02.
        /// </summary>
        public static float fixedDeltaTime;
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color;
        public float fillAmount = 1;
    }
}
