// Stand-in for the Unity engine (UnityEngine): game objects, components, behaviours and their life
// cycle, cloning by Instantiate, and the inspector attributes. Not Unity's code; written from what
// the project's scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Object defines no == operator here, so a destroyed object still compares unequal to null,
    /// unlike Unity, whose == reports destroyed objects as null.
    /// </summary>
    public class Object
    {
        string objectName = "";
        internal bool destroyed;
        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>Clones the original's whole hierarchy with its components. The clone is named
        /// "name(Clone)" and wakes at once.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject clone = GameObject.CloneTree(source, map);
            foreach (Object copy in map.Values)
                if (copy is Component c && !(c is Transform)) Remap(c, map);
            clone.name = source.name + "(Clone)";
            clone.inScene = true;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.AddRoot(clone);
            Engine.Refresh(clone);
            return (T)map[original];
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (System.Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out Object m)) f.SetValue(c, m);
                    else if (v is Object[] a)
                    {
                        var copy = (Object[])a.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy[i] != null && map.TryGetValue(copy[i], out Object e)) copy[i] = e;
                        f.SetValue(c, copy);
                    }
                }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.transform.root.gameObject.keep = true;
        }

        public static Object FindObjectOfType(System.Type type) => Engine.Active<Component>().FirstOrDefault(type.IsInstanceOfType);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene, keep;
        bool active = true;
        /// <summary>
        /// Any string is accepted as a tag in this stub, while Unity throws when a tag that is not
        /// defined in the project is assigned.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name) : this(name, null) { }

        /// <summary>Passing typeof(RectTransform) gives the object a RectTransform, as UI objects have.</summary>
        public GameObject(string name, params System.Type[] components)
        {
            this.name = name;
            // Of the listed component types only RectTransform is used and the rest are ignored,
            // unlike Unity, which adds every listed component to the new object.
            Attach(components != null && System.Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform());
            inScene = !Engine.buildingPrefab;
            if (inScene) Engine.AddRoot(this);
        }

        GameObject() { }

        void Attach(Component c)
        {
            c.gameObject = this;
            if (c is Transform t) transform = t;
            components.Add(c);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed &&
            (transform.parent == null ? inScene : transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Engine.Refresh(this);
        }

        public T AddComponent<T>() where T : Component
        {
            T c = (T)System.Activator.CreateInstance(typeof(T), true);
            Attach(c);
            if (c is Behaviour b) Engine.Refresh(b);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default(T);
        }

        internal IEnumerable<T> GetComponentsInChildren<T>()
        {
            foreach (Component c in components)
                if (c is T t) yield return t;
            foreach (Transform child in transform.children)
                foreach (T t in child.gameObject.GetComponentsInChildren<T>()) yield return t;
        }

        /// <summary>
        /// The name is matched whole, so a path with slashes finds nothing here, while Unity's Find
        /// also accepts such paths through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.Objects())
                if (go.activeInHierarchy && go.name == name) return go;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.Objects())
                if (go.activeInHierarchy && go.tag == tag) return go;
            return null;
        }

        internal static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var clone = new GameObject { name = source.name, tag = source.tag, active = source.active };
            map[source] = clone;
            foreach (Component c in source.components)
            {
                Component copy = c.Copy();
                clone.Attach(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, map).transform.SetParent(clone.transform, false);
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>The first T on this object or an active child below it.</summary>
        public T GetComponentInChildren<T>()
        {
            foreach (T t in gameObject.GetComponentsInChildren<T>())
                if (((Component)(object)t).gameObject.activeInHierarchy) return t;
            return default(T);
        }

        /// <summary>
        /// MemberwiseClone copies every field, private and non-serialized ones included, and leaves
        /// lists and other reference fields shared with the original; Unity's Instantiate copies
        /// only serialized fields and gives the clone its own copies of serialized lists.
        /// </summary>
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, started, live;
        public bool enabled { get => isEnabled; set { isEnabled = value; Engine.Refresh(this); } }
        internal override Component Copy()
        {
            var b = (Behaviour)base.Copy();
            b.awoken = b.started = b.live = false;
            return b;
        }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal float resumeAt;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Calls the named method of this behaviour after the delay, in scaled time.</summary>
        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, Time.time + time);

        /// <summary>Drops this behaviour's pending Invokes of the named method.</summary>
        public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);

        /// <summary>Runs the routine up to its first yield now, and the rest in later frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { routine = routine, owner = this };
            if (Engine.Step(c)) Engine.AddCoroutine(c);
            return c;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        internal override Component Copy()
        {
            var t = (Transform)base.Copy();
            t.parentTransform = null;
            t.children = new List<Transform>();
            return t;
        }

        public Transform parent { get => parentTransform; set => SetParent(value); }
        public Transform root => parentTransform == null ? this : parentTransform.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 forward => rotation * Vector3.forward;

        /// <summary>
        /// Scaling by lossyScale before rotating matches Unity's result only while no rotated
        /// transform sits under a non-uniformly scaled parent; Unity applies each parent's full
        /// transform in turn.
        /// </summary>
        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(l.x / s.x, l.y / s.y, l.z / s.z);
        }

        public void SetParent(Transform newParent) => SetParent(newParent, true);

        /// <summary>Moves this transform under newParent, keeping its world place when asked.</summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 p = position;
            Quaternion r = rotation;
            bool live = root.gameObject.inScene;
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Engine.RemoveRoot(gameObject);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            else
            {
                gameObject.inScene = live;
                if (live) Engine.AddRoot(gameObject);
            }
            if (worldPositionStays) { position = p; rotation = r; }
            Engine.Refresh(gameObject);
        }

        /// <summary>The direct child with that name, active or not.</summary>
        public Transform FindChild(string name)
        {
            foreach (Transform child in children)
                if (child.name == name) return child;
            return null;
        }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            if (d.magnitude > 1e-5f) rotation = Quaternion.LookRotation(d);
        }
    }

    public class RectTransform : Transform { }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HideInInspector : System.Attribute { }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class RangeAttribute : System.Attribute
    {
        /// <summary>
        /// min and max are discarded here, whereas Unity's RangeAttribute keeps them in public
        /// fields.
        /// </summary>
        public RangeAttribute(float min, float max) { }
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class RequireComponent : System.Attribute
    {
        /// <summary>
        /// The type is discarded, so adding a component with this attribute adds nothing more here,
        /// while Unity's AddComponent also adds the required component.
        /// </summary>
        public RequireComponent(System.Type type) { }
    }
}
