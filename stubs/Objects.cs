// Stand-in for the Unity engine's API: game objects, their components and transforms.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Marks a private field as one the Inspector fills.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class GameObject
    {
        public string name;

        public readonly Transform transform;

        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public AudioSource audio => GetComponent<AudioSource>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public AudioSource audio => gameObject.audio;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        public Component GetComponent(Type type) => gameObject.GetComponent(type);
    }

    /// <summary>
    /// A script. The engine calls its Start, Update and FixedUpdate, public or not.
    /// </summary>
    public class MonoBehaviour : Component
    {
    }

    /// <summary>
    /// Local position and rotation; position and rotation follow the parent where there is one.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition;

        public Quaternion localRotation = Quaternion.identity;

        public Transform parent;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        /// <summary>
        /// Turns the forward axis towards the target, keeping the world's up.
        /// </summary>
        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position);
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Material
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public void SetColor(string name, Color color) => colors[name] = color;

        public Color GetColor(string name) => colors.TryGetValue(name, out Color color) ? color : default;
    }
}
