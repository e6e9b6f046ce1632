// Stand-in for the Unity engine's object model (UnityEngine): Object, GameObject, Component,
// Behaviour, MonoBehaviour and Transform, with Unity's null rules and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideAndDontSave = 13 }
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// Holds one required type only; Unity's attribute also has constructors and fields for a
        /// second and a third.
        /// </summary>
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public class Object
    {
        private string objectName = "";
        internal bool destroyed;
        public HideFlags hideFlags;

        public virtual string name { get => objectName; set => objectName = value; }

        private static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        public static void Destroy(Object obj) => Engine.DestroyLater(obj);
        public static void DestroyObject(Object obj) => Engine.DestroyLater(obj);
        public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);
        public static void DontDestroyOnLoad(Object target) => Engine.KeepOnLoad(target);

        public static Object[] FindObjectsOfType(Type type)
        {
            var found = Engine.LiveObjects().Where(go => go.active)
                .SelectMany(go => go.components).Where(type.IsInstanceOfType).ToList();
            var result = System.Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
            return (Object[])result;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = Engine.Copy(source, position, rotation);
            if (original is GameObject) return copy;
            return copy.components[source.components.IndexOf((Component)original)];
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool activeSelf = true;
        /// <summary>
        /// Any string is taken as a tag here; Unity throws a UnityException when a tag is set that
        /// is not defined in its tag list.
        /// </summary>
        public string tag = "Untagged";

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            Engine.Register(this);
            foreach (var t in components) AddComponent(t);
        }

        public Transform transform { get; }

        public bool active
        {
            get => activeSelf;
            set
            {
                bool wake = value && !activeSelf;
                activeSelf = value;
                if (wake) Engine.WakeUp(this);
            }
        }

        public void SetActiveRecursively(bool state)
        {
            active = state;
            foreach (Transform child in transform.Children.ToList()) child.gameObject.SetActiveRecursively(state);
        }

        public Component AddComponent(Type type) => Engine.AddComponent(this, type);
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponent(string type) => components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().Where(c => !c.destroyed).ToArray();

        public AudioSource audio => GetComponent<AudioSource>();
        public Camera camera => GetComponent<Camera>();
        public GUIText guiText => GetComponent<GUIText>();

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!Engine.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError($"SendMessage {methodName} has no receiver!");
        }

        /// <summary>
        /// A tag that is not defined gives null here, and an empty array from
        /// FindGameObjectsWithTag, unlike Unity, which throws a UnityException for both.
        /// </summary>
        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.LiveObjects().Where(go => go.active && go.tag == tag).ToArray();
    }

    public class Component : Object
    {
        private GameObject owner;

        public GameObject gameObject { get => owner; internal set => owner = value; }
        public Transform transform => owner.transform;
        public string tag { get => owner.tag; set => owner.tag = value; }
        public override string name { get => owner.name; set => owner.name = value; }

        public AudioSource audio => owner.audio;
        public Camera camera => owner.camera;
        public GUIText guiText => owner.guiText;
        public Animation animation => owner.GetComponent<Animation>();
        public ParticleEmitter particleEmitter => owner.GetComponent<ParticleEmitter>();

        public T GetComponent<T>() where T : Component => owner.GetComponent<T>();

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            owner.SendMessage(methodName, value, options);

        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            for (Transform t = transform; t != null; t = t.parent)
                received |= Engine.Send(t.gameObject, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError($"SendMessage {methodName} has no receiver!");
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal int guiDepth;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class Transform : Component, IEnumerable
    {
        private Transform parentTransform;
        internal readonly List<Transform> Children = new List<Transform>();
        public Vector3 localPosition;
        private Quaternion localRot = Quaternion.identity;

        public Quaternion localRotation { get => localRot; set => localRot = value.Normalized(); }

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.rotation * localPosition + parentTransform.position;
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRot : parentTransform.rotation * localRot;
            set => localRot = parentTransform == null ? value.Normalized() : Quaternion.Inverse(parentTransform.rotation) * value.Normalized();
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }

        // Setting the parent keeps the world position and rotation, as Unity does.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 pos = position;
                Quaternion rot = rotation;
                parentTransform?.Children.Remove(this);
                parentTransform = value;
                value?.Children.Add(this);
                position = pos;
                rotation = rot;
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => localRot = (localRot * Quaternion.Euler(xAngle, yAngle, zAngle)).Normalized();
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
        public IEnumerator GetEnumerator() => Children.ToList().GetEnumerator();
    }
}
