// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform), just enough of it for the game's scripts to run outside Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int count;
        internal readonly int id = ++count;
        internal bool destroyed;
        string objectName;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aGone = a is null || a.destroyed, bGone = b is null || b.destroyed;
            return aGone || bGone ? aGone == bGone : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return id; }

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            // Unity adds "(Clone)" to the name of the copied root; here every copy, root included,
            // keeps its source's name.
            GameObject copy = Clone(source, null, map);
            foreach (var pair in map)
            {
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            }
            if (copy.activeInHierarchy)
            {
                foreach (var c in map.Values.OfType<MonoBehaviour>()) Engine.Send(c, "Awake");
            }
            return (T)map[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            if (parent != null) go.transform.SetParent(parent);
            foreach (var c in source.components.Where(c => !(c is Transform))) map[c] = go.Add(c.GetType(), false);
            foreach (var child in source.transform.children) Clone(child.gameObject, go.transform, map);
            return go;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            foreach (var f in from.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                object value = f.GetValue(from);
                if (value is Object o && map.TryGetValue(o, out Object mapped)) value = mapped;
                // Unity also copies private [SerializeField] fields and lists or arrays; this stub
                // copies only public, non-readonly fields holding value types, strings or engine
                // objects, so other fields keep what the new component's constructor set.
                if (!f.IsInitOnly && (f.FieldType.IsValueType || value is string || value is Object)) f.SetValue(to, value);
            }
        }

        public static void Destroy(Object o, float delay = 0f)
        {
            if (delay > 0f)
            {
                Engine.Later(null, delay, () => Destroy(o));
                return;
            }
            // Unity defers a zero-delay Destroy to the end of the frame and calls OnDestroy; this
            // stub destroys at once and sends nothing.
            if (o is null || o.destroyed) return;
            if (o is GameObject go)
            {
                go.transform.SetParent(null);
                Engine.roots.Remove(go);
                foreach (var g in go.GetComponentsInChildren())
                {
                    g.destroyed = true;
                    foreach (var c in g.components) c.destroyed = true;
                }
            }
            else if (o is Component c)
            {
                c.gameObject.components.Remove(c);
            }
            o.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = (Transform)Add(typeof(Transform), false);
            Engine.roots.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        /// <summary>
        /// Unity's SetActive also sends OnEnable or OnDisable to the components; here only the flag
        /// changes.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component { return (T)Add(typeof(T), true); }

        internal Component Add(Type type, bool awake)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (awake && activeInHierarchy && c is MonoBehaviour) Engine.Send(c, "Awake");
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        public T GetComponentInChildren<T>()
        {
            foreach (var o in GetComponentsInChildren())
            {
                T c = o.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        internal IEnumerable<GameObject> GetComponentsInChildren()
        {
            yield return this;
            foreach (var child in transform.children.ToList())
                foreach (var o in child.gameObject.GetComponentsInChildren()) yield return o;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // Unity's FindGameObjectWithTag returns only active objects; this stub may return an
            // inactive one.
            return Engine.All().FirstOrDefault(g => g.tag == tag);
        }

        /// <summary>Finds an active object by a path such as "Panel/List/Button".</summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.Split(new[] { '/' }, 2);
            foreach (var g in Engine.All().Where(g => g.name == parts[0]))
            {
                Transform t = parts.Length == 1 ? g.transform : g.transform.Find(parts[1]);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public bool CompareTag(string tag) { return gameObject.tag == tag; }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        internal virtual void Tick(float deltaTime) { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) { Engine.StartRoutine(this, null, routine); }
        public void StartCoroutine(string methodName) { Engine.StartRoutine(this, methodName, (IEnumerator)Engine.Send(this, methodName)); }
        public void StopCoroutine(string methodName) { Engine.StopRoutines(this, methodName); }
        public void Invoke(string methodName, float time) { Engine.Later(this, time, () => Engine.Send(this, methodName)); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Quaternion localRotation;

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        public void SetParent(Transform newParent)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Engine.roots.Remove(gameObject);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            else if (!gameObject.destroyed) Engine.roots.Add(gameObject);
        }

        public Vector3 position
        {
            // Unity applies the parents' rotation and scale; here the world position is just the
            // sum of local positions up the chain.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>
        /// rotation and forward read only this transform's own rotation, and forward uses only the
        /// y angle, unlike Unity, which composes parent rotations and all three axes.
        /// </summary>
        public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }
        public Vector3 eulerAngles { get { return localRotation.eulerAngles; } }

        public Vector3 forward
        {
            get
            {
                double yaw = localRotation.eulerAngles.y * Math.PI / 180;
                return new Vector3((float)Math.Sin(yaw), 0, (float)Math.Cos(yaw));
            }
            set { localRotation = Quaternion.Euler(0, (float)(Math.Atan2(value.x, value.z) * 180 / Math.PI), 0); }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public Transform FindChild(string path) { return Find(path); }
    }
}
