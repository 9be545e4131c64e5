// A plain stand-in for the Unity engine: only what playGame, stubs/iTween.cs and the example call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public static Vector3 zero;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public float sqrMagnitude => x * x + y * y + z * z;
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    /// <summary>
    /// Unlike Unity's Lerp, this one does not clamp t to the range 0 to 1.
    /// </summary>
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
}

public class Component { public GameObject gameObject; }
public class MonoBehaviour : Component { }
public class Transform { public Vector3 position, eulerAngles; }

public class GameObject
{
    List<Component> components = new();
    public Transform transform = new();
    public bool activeSelf = true;
    /// <summary>
    /// This only sets the flag; in Unity an inactive object gets no Update or SendMessage, but this
    /// stub's SendMessage still reaches it.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public void SendMessage(string methodName)
    {
        foreach (var component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}

public class Sprite { public string name; }
public class SpriteRenderer : Component { public Sprite sprite; }
public class AudioSource : Component
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}
public class Camera { public static Camera main = new(); public float aspect; }
public static class QualitySettings { public static int vSyncCount = 1; }
public static class Application { public static int targetFrameRate = -1; }
public static class Time { public static float deltaTime; }
public static class Input { public static Vector3 acceleration; }

public static class Random
{
    static System.Random source = new();
    public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    public static int Range(int min, int max) => source.Next(min, max);
}
