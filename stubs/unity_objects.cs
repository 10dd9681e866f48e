// Stand-in for the Unity engine's scene objects (namespace UnityEngine): only the members that the
// game's scripts call, under the engine's names. Nothing is rendered and no sound is played.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Casts the original to GameObject, so passing a component throws InvalidCastException
        /// here, whereas Unity clones the component's whole object and returns the copied
        /// component.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            ((GameObject)original).Clone(position, rotation);

        public static void Destroy(Object obj) => Destroy(obj, 0);

        public static void Destroy(Object obj, float t)
        {
            // Only a GameObject is queued for removal and a component passed in is ignored,
            // whereas Unity removes just that component.
            if (obj is GameObject gameObject) Engine.DestroyLater(gameObject, t);
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;

        public GameObject(string name)
        {
            this.name = name;
            Engine.Join(this);
        }

        public static GameObject Find(string name) => Engine.scene.Find(g => g.name == name);

        /// <summary>
        /// Matches any tag string, and an unknown one gives an empty array, unlike Unity, which
        /// throws for a tag not defined in the project.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.FindAll(g => g.tag == tag).ToArray();

        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        public void SendMessage(string methodName) => Send(methodName);

        public void SendMessage(string methodName, object value) => Send(methodName, value);

        void Send(string methodName, params object[] args)
        {
            bool received = false;
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
                received |= Engine.Call(script, methodName, args);
            if (!received) Console.WriteLine("SendMessage " + methodName + " has no receiver!");
        }

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (inScene && component is MonoBehaviour script) Engine.pending.Add(script);
            return component;
        }

        // As the engine does: a new object of each script's type, with the public (serialized) fields
        // of the original.
        internal GameObject Clone(Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(name + "(Clone)") { tag = tag };
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.transform.localScale = transform.localScale;
            foreach (var component in components)
            {
                var copy = (Component)Activator.CreateInstance(component.GetType());
                foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    field.SetValue(copy, field.GetValue(component));
                clone.Add(copy);
            }
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);
        public Vector3 localScale = new Vector3(1, 1, 1);

        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }

    // The art is not in the project: a loaded material is a blank one named after its file.
    public static class Resources
    {
        public static Object Load(string path) => new Material { name = path.Substring(path.LastIndexOf('/') + 1) };
    }

    public class Texture2D : Object
    {
    }

    public class AudioClip : Object
    {
    }

    // No sound device: playing and stopping are printed.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() => Console.WriteLine(gameObject.name + " plays " + (clip == null ? "nothing" : clip.name));
        public void Stop() => Console.WriteLine(gameObject.name + " stops");
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
