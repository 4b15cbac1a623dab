// Stand-in for the game engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with the engine's life cycle (Awake, OnEnable, OnDisable, Start) and
// messages found by reflection, as the engine does. The frame loop lives in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        // A destroyed object compares equal to null and tests false, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        /// <summary>As in the engine, the object goes when the frame or the scene load ends.</summary>
        public static void Destroy(Object obj) { Engine.Later(() => DestroyNow(obj)); }

        static void DestroyNow(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is GameObject go) go.DestroyObject();
            else if (obj is Component c) c.gameObject.RemoveComponent(c);
            else obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go) Engine.kept.Add(go.transform.root.gameObject);
        }

        /// <summary>The first component of type T on an active object, or null.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var go in Engine.objects.ToArray())
                if (go.activeInHierarchy)
                {
                    var c = go.GetComponent<T>();
                    if (c != null) return c;
                }
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb && activeInHierarchy) Engine.Awaken(mb);
            return c;
        }

        /// <summary>The first component of type T or a subtype of it, or null.</summary>
        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T t && !c.destroyed) return t;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        }

        public void SetActive(bool value)
        {
            if (value == active || destroyed) return;
            var before = Behaviours().Where(b => b.isActiveAndEnabled).ToList();
            var wasActive = activeInHierarchy;
            active = value;
            if (!wasActive && activeInHierarchy)
                foreach (var mb in Behaviours().OfType<MonoBehaviour>()) Engine.Awaken(mb);
            else if (wasActive && !activeInHierarchy)
                foreach (var b in before.OfType<MonoBehaviour>()) Engine.Send(b, "OnDisable");
        }

        /// <summary>The behaviours on this object and on its children, in order.</summary>
        internal IEnumerable<Behaviour> Behaviours()
        {
            foreach (var b in components.OfType<Behaviour>().ToArray()) yield return b;
            foreach (var child in transform.children.ToArray())
                foreach (var b in child.gameObject.Behaviours()) yield return b;
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var mb in components.OfType<MonoBehaviour>().ToArray())
                if (!mb.destroyed) Engine.Send(mb, methodName, value);
        }

        internal void RemoveComponent(Component c)
        {
            if (c is MonoBehaviour mb && mb.isActiveAndEnabled) Engine.Send(mb, "OnDisable");
            c.destroyed = true;
            components.Remove(c);
        }

        internal void DestroyObject()
        {
            foreach (var child in transform.children.ToArray()) child.gameObject.DestroyObject();
            foreach (var mb in components.OfType<MonoBehaviour>().ToArray())
                if (mb.isActiveAndEnabled) Engine.Send(mb, "OnDisable");
            foreach (var c in components) c.destroyed = true;
            destroyed = true;
            transform.SetParent(null);
            Engine.objects.Remove(this);
        }

        /// <summary>The first active object with the tag, or null.</summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            // Any string counts as a tag here, and an unknown one simply finds nothing and gives
            // null. Unity throws for a tag that is not defined in the project.
            return Engine.objects.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                if (this is MonoBehaviour mb && gameObject.activeInHierarchy)
                {
                    if (value) Engine.Awaken(mb);
                    else Engine.Send(mb, "OnDisable");
                }
            }
        }

        public bool isActiveAndEnabled { get { return on && !destroyed && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }
        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

        public void SetParent(Transform newParent)
        {
            // Only the world position and rotation are carried across the change of parent, and
            // localScale is left as it was. Unity also adjusts the scale to keep the object's
            // world scale.
            var pos = position;
            var rot = rotation;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            position = pos;
            rotation = rot;
        }

        public Vector3 position
        {
            // A parent's localScale plays no part here. For example, a child at localPosition
            // (1,0,0) under a parent scaled by 2 sits 1 unit from the parent, where Unity would
            // place it 2 units away.
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition)
        {
            var direction = worldPosition - position;
            if (direction.magnitude > 1e-6f) rotation = Quaternion.LookRotation(direction);
        }

        /// <summary>Turns by Euler angles in degrees about the object's own axes.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }
}
