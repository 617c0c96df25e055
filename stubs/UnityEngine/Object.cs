// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform, RectTransform, Space). Unity cannot run here; this keeps
// only what the game scripts call, doing the plain thing, and the frame loop in Engine.cs runs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>As in Unity, a destroyed object compares equal to null.</summary>
        public static bool operator ==(Object x, Object y)
        {
            bool xNull = ReferenceEquals(x, null) || x.destroyed;
            bool yNull = ReferenceEquals(y, null) || y.destroyed;
            if (xNull || yNull) return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        public static void Destroy(Object obj)
        {
            // Unity only marks the object and destroys it at the end of the current frame. Here it
            // is destroyed at once, so it already compares equal to null on the next line.
            if (!ReferenceEquals(obj, null)) obj.DestroyNow();
        }

        internal virtual void DestroyNow() { destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Unity's DontDestroyOnLoad works only on root objects and warns otherwise. Here a
            // child or a component marks its whole root as kept.
            if (go != null) go.transform.root.gameObject.kept = true;
        }

        /// <summary>Clones a GameObject with its components and children into the scene.</summary>
        public static Object Instantiate(Object original)
        {
            GameObject go = original as GameObject;
            // Unity can also instantiate a component, cloning its GameObject; here anything but a
            // GameObject throws.
            if (go == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject clone = go.Clone(null);
            clone.name = go.name + "(Clone)";
            return clone;
        }

        internal Object CloneObject() { return (Object)MemberwiseClone(); }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        bool active = true;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; private set; }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            foreach (Type t in components) AddComponent(t);
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Unlike Unity, no OnEnable or OnDisable is sent when the active state changes.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                // A RectTransform takes the place of the plain Transform, as in Unity.
                Transform old = transform;
                Transform replacement = (Transform)Activator.CreateInstance(type, true);
                replacement.CopyFrom(old);
                replacement.gameObject = this;
                replacement.SetParentLocal(old.parent);
                old.SetParentLocal(null);
                foreach (Transform child in old.children.ToArray()) child.SetParentLocal(replacement);
                components[components.IndexOf(old)] = replacement;
                transform = replacement;
                return replacement;
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            return c;
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            Engine.Register(c);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (!c.destroyed && c is T t) return t;
            return default(T);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null here (and an empty array below), unlike Unity,
            // which throws.
            return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyNow();
            // Unlike Unity, no OnDestroy is sent to the scripts being destroyed.
            foreach (Component c in components) c.DestroyNow();
            if (transform.parent != null) transform.parent.children.Remove(transform);
            base.DestroyNow();
            Engine.objects.Remove(this);
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject clone = new GameObject(name);
            clone.tag = tag;
            clone.active = active;
            clone.transform.CopyFrom(transform);
            if (parent != null) clone.transform.SetParentLocal(parent);
            foreach (Component c in components)
            {
                if (c is Transform) continue;
                Component copy = (Component)c.CloneObject();
                copy.ResetForClone();
                clone.Attach(copy);
            }
            foreach (Transform child in transform.children) child.gameObject.Clone(clone.transform);
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        internal virtual void ResetForClone() { destroyed = false; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }

        public static void print(object message) { Debug.Log(message); }

        internal override void ResetForClone()
        {
            base.ResetForClone();
            awoken = false;
            started = false;
        }
    }

    public enum Space { Self }

    /// <summary>
    /// Position is the parent's position plus localPosition (no rotation or scale is applied);
    /// Euler angles are kept per axis in 0..360.
    /// </summary>
    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 local;
        Vector3 euler;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                SetParentLocal(value);
                position = world;
            }
        }

        internal void SetParentLocal(Transform value)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = value;
            if (value != null) value.children.Add(this);
        }

        internal Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

        public Vector3 localPosition { get { return local; } set { local = value; } }

        public Vector3 position
        {
            get { return parentTransform == null ? local : parentTransform.position + local; }
            set { local = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Vector3 localEulerAngles
        {
            get { return euler; }
            set { euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        public Quaternion localRotation
        {
            get { return Quaternion.Euler(euler.x, euler.y, euler.z); }
            set { localEulerAngles = value.eulerAngles; }
        }

        public void Rotate(Vector3 eulers) { localEulerAngles = euler + eulers; }

        public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }

        /// <summary>
        /// relativeTo is ignored, and the normalized axis times angle is added to the Euler angles
        /// instead of composing a rotation about that axis as Unity does.
        /// </summary>
        public void Rotate(Vector3 axis, float angle, Space relativeTo) { Rotate(axis.normalized * angle); }

        public void Translate(Vector3 translation) { position = position + translation; }

        internal virtual void CopyFrom(Transform other)
        {
            local = other.local;
            euler = other.euler;
            localScale = other.localScale;
        }

        static float Wrap(float angle)
        {
            angle %= 360f;
            return angle < 0 ? angle + 360f : angle;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        internal override void CopyFrom(Transform other)
        {
            base.CopyFrom(other);
            if (other is RectTransform rect) sizeDelta = rect.sizeDelta;
        }
    }
}
