// Stand-in for the Unity engine: the members these scripts call, no frame loop.
using System;
using System.Collections.Generic;
using System.Reflection;
namespace UnityEngine;

public class Object {
    /// <summary>
    /// A destroyed object still counts as true here, since only null is false; in Unity a destroyed
    /// object also compares as false.
    /// </summary>
    public static implicit operator bool(Object obj) => obj is not null;
    /// <summary>
    /// Removes a GameObject from the scene list at once and does nothing for a component; Unity
    /// destroys either after the current frame's updates.
    /// </summary>
    public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
        var from = (GameObject)original;
        var copy = new GameObject { tag = from.tag, transform = new() { position = position, rotation = rotation } };
        foreach (var component in from.components) copy.Add((Component)component.MemberwiseClone());
        return copy;
    }
}
public class GameObject : Object {
    internal static readonly List<GameObject> scene = new();
    internal readonly List<Component> components = new();
    public string tag;
    public Transform transform = new();
    public GameObject() => scene.Add(this);
    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    internal Component Add(Component component) {
        component.gameObject = this;
        components.Add(component);
        return component;
    }
    /// <summary>
    /// An undefined tag gives null here; Unity throws.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.tag == tag);
    public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
        var received = false;
        foreach (var component in components) {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, null);
            received |= method != null;
        }
        if (!received && options == SendMessageOptions.RequireReceiver) Console.WriteLine($"SendMessage {methodName} has no receiver!");
    }
}
public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Camera camera => (Camera)gameObject.components.Find(c => c is Camera);
}
public class Transform : Object {
    public Vector3 position;
    public Quaternion rotation;
}
public class MonoBehaviour : Component {
    public bool enabled = true;
    public static void print(object message) => Console.WriteLine(message);
}
// Orthographic, 16 by 10 world units, centred on its transform.
public class Camera : Component {
    public Vector3 WorldToViewportPoint(Vector3 p) {
        var d = p - transform.position;
        return new(d.x / 16 + 0.5f, d.y / 10 + 0.5f, d.z);
    }
    public Vector3 ViewportToWorldPoint(Vector3 v) => transform.position + new Vector3((v.x - 0.5f) * 16, (v.y - 0.5f) * 10, v.z);
}
public struct Vector3 {
    public static readonly Vector3 zero;
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    // Eases over about smoothTime, a frame of 1/60 s a call.
    public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 velocity, float smoothTime) {
        velocity = (target - current) * (1 / smoothTime);
        return current + velocity * (1f / 60);
    }
}
public struct Quaternion { }
public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
public static class PlayerPrefs {
    static readonly Dictionary<string, int> ints = new();
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
}
