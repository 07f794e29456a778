// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's object model in managed code. Scene objects register with PlayerLoop, which
    /// delivers their messages, and Instantiate copies a hierarchy through Cloner by reflection.
    /// The comments below mark only the places where it behaves differently from Unity.
    /// </summary>
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum Space { World, Self }

    public class Object
    {
        string objectName = "";
        internal bool destroyed;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0); }
        public static void Destroy(Object obj, float t) { PlayerLoop.Destroy(obj, t); }
        public static void DontDestroyOnLoad(Object obj) { GameObject go = PlayerLoop.GameObjectOf(obj); if (go != null) go.keepOnLoad = true; }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, position, rotation); }
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in PlayerLoop.SceneObjects())
                if (go.activeInHierarchy) { Component c = go.GetComponent(type); if (c != null) return c; }
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, inScene, keepOnLoad;
        /// <summary>
        /// Any string is accepted as a tag here. Unity throws when the tag is not defined in its
        /// tag manager.
        /// </summary>
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            transform = new Transform();
            Attach(transform);
            if (inScene) PlayerLoop.Register(this);
        }
        /// <summary>An object outside the scene, as a prefab or asset is: it gets no messages until it is instantiated.</summary>
        public static GameObject Asset(string name) { return new GameObject(name, false); }

        internal void Attach(Component c) { c.gameObject = this; components.Add(c); }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (c is MonoBehaviour) PlayerLoop.Awaken(new[] { (MonoBehaviour)c });
            return c;
        }
        public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public T[] GetComponents<T>() { return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            Collect(this, includeInactive, found);
            return found.ToArray();
        }
        static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            found.AddRange(go.GetComponents<T>());
            foreach (Transform child in go.transform.children) Collect(child.gameObject, includeInactive, found);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            PlayerLoop.ActiveChanged(this, was);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToArray())
                received |= PlayerLoop.Call(mb, methodName, value, value != null);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// The argument is compared with each name as plain text. Unity's Find reads a name with
        /// slashes as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            return PlayerLoop.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        /// <summary>
        /// A tag that is not defined gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return PlayerLoop.SceneObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb != null && mb.awoken && gameObject.activeInHierarchy) PlayerLoop.Call(mb, value ? "OnEnable" : "OnDisable", null, false);
            }
        }
        public bool isActiveAndEnabled { get { return isEnabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public Coroutine StartCoroutine(IEnumerator routine) { return PlayerLoop.StartCoroutine(this, routine); }
        public void Invoke(string methodName, float time) { PlayerLoop.Invoke(this, methodName, time, 0); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { PlayerLoop.Invoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { PlayerLoop.CancelInvoke(this, null); }
        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition = Vector3.zero;
        Quaternion localRot = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Quaternion localRotation { get { return localRot; } set { localRot = Quaternion.Normalize(value); } }
        public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position; Quaternion rot = rotation;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays) { position = pos; rotation = rot; }
        }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * Quaternion.Normalize(value); }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } }
        public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale, d = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

        public void Translate(Vector3 translation, Space relativeTo) { position += relativeTo == Space.World ? translation : TransformDirection(translation); }
        public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) localRotation = localRot * q;
            else rotation = q * rotation;
        }
        public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            if (relativeTo == Space.Self) localRotation = localRot * Quaternion.AngleAxis(angle, axis);
            else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
        }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
        public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
        public void LookAt(Vector3 worldPosition, Vector3 worldUp) { if (worldPosition != position) rotation = Quaternion.LookRotation(worldPosition - position, worldUp); }
    }

    /// <summary>Instantiate: clones a hierarchy with its components and field values; references inside the clone point into the clone.</summary>
    static class Cloner
    {
        public static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = PlayerLoop.GameObjectOf(original);
            // When GameObjectOf gives null, the same object is handed back rather than a copy.
            // Unity's Instantiate clones any object.
            if (source == null) return original;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<MonoBehaviour> created = new List<MonoBehaviour>();
            GameObject copy = CopyTree(source, null, map, created);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            PlayerLoop.Awaken(created);
            return map[original];
        }
        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<MonoBehaviour> created)
        {
            GameObject copy = new GameObject(source.name, true);
            map[source] = copy; map[source.transform] = copy.transform;
            copy.tag = source.tag; copy.layer = source.layer; copy.active = source.active;
            if (parent != null) copy.transform.SetParent(parent, false);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(n);
                map[c] = n;
                if (n is MonoBehaviour) created.Add((MonoBehaviour)n);
            }
            foreach (Transform child in source.transform.children) CopyTree(child.gameObject, copy.transform, map, created);
            return copy;
        }
        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            // Every instance field is copied here, including private fields that are not
            // serialized, whereas Unity's clone copies only serialized fields. Remap swaps only
            // Objects and arrays of Objects. As a result, Objects held in a List still point at
            // the originals, and other class instances are shared between original and clone.
            // Unity remaps such Lists and copies serialized class instances.
            for (Type t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.DeclaringType != typeof(MonoBehaviour)) f.SetValue(to, Remap(f.GetValue(from), map));
            if (from is Behaviour) ((Behaviour)to).enabled = ((Behaviour)from).enabled;
        }
        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object; Object mapped;
            if (o != null && map.TryGetValue(o, out mapped)) return mapped;
            Array a = value as Array;
            if (a != null && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
            {
                Array n = (Array)a.Clone();
                for (int i = 0; i < n.Length; i++) n.SetValue(Remap(n.GetValue(i), map), i);
                return n;
            }
            return value;
        }
    }
}
