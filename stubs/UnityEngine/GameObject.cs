// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour, RectTransform). The engine is a host that is not rebuilt here: this
// keeps a hierarchy of named objects with components so the game's scripts run as they would in
// a scene. Transform.Find and GameObject.Find create what is missing, because no scene file is
// written: every object and component the scripts look up exists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Example")]

namespace UnityEngine
{
    public class Object
    {
        string objectName = string.Empty;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>Takes a GameObject out of the hierarchy at once; its behaviours stop. Other objects hold no engine memory here.</summary>
        public static void Destroy(Object obj)
        {
            (obj as GameObject)?.DestroyNow();
        }

        /// <summary>Deep-copies the GameObject subtree of original and returns the matching copy.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>();
            List<Component> sources = new List<Component>();
            GameObject copy = source.CopyTree(null, map, sources);
            copy.name = source.name + "(Clone)";
            foreach (Component c in sources) ((Component)map[c]).CopyFieldsFrom(c, map);
            return (T)map[original];
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> Roots = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        readonly Transform ownTransform;

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            ownTransform = new Transform();
            ownTransform.Attach(this);
            Roots.Add(this);
        }

        public Transform transform { get { return ownTransform; } }
        public bool activeSelf { get; private set; }

        internal bool activeInHierarchy
        {
            get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) { activeSelf = value; }

        /// <summary>The first segment names a root object, the rest a path below it; both are created when missing.</summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.Split(new[] { '/' }, 2);
            GameObject root = Roots.FirstOrDefault(r => r.name == parts[0]) ?? new GameObject(parts[0]);
            return parts.Length == 1 ? root : root.transform.Find(parts[1]).gameObject;
        }

        /// <summary>Returns this object's T, adding one first when it has none.</summary>
        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault() ?? AddComponent<T>();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.Attach(this);
            return c;
        }

        internal void DestroyNow()
        {
            if (transform.parent != null) transform.parent.children.Remove(transform);
            Roots.Remove(this);
            MarkDestroyed();
        }

        void MarkDestroyed()
        {
            destroyed = true;
            foreach (Transform child in transform.children) child.gameObject.MarkDestroyed();
        }

        internal GameObject CopyTree(Transform parent, Dictionary<object, object> map, List<Component> sources)
        {
            GameObject copy = new GameObject(name);
            copy.activeSelf = activeSelf;
            copy.transform.position = transform.position;
            if (parent != null) copy.transform.SetParent(parent, false);
            map[this] = copy;
            map[transform] = copy.transform;
            foreach (Component c in components.Where(c => c != transform))
            {
                map[c] = copy.AddComponent(c.GetType());
                sources.Add(c);
            }
            foreach (Transform child in transform.children) child.gameObject.CopyTree(copy.transform, map, sources);
            return copy;
        }
    }

    public class Component : Object
    {
        GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }

        public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

        internal virtual void Attach(GameObject go)
        {
            owner = go;
            go.components.Add(this);
        }

        /// <summary>Copies every field the component's own classes declare, pointing references into the copied subtree.</summary>
        internal void CopyFieldsFrom(Component source, Dictionary<object, object> map)
        {
            for (Type t = GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(source);
                    f.SetValue(this, value != null && map.ContainsKey(value) ? map[value] : value);
                }
            }
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public Vector3 position { get; set; }
        public Vector3 localPosition { get { return position; } set { position = value; } }

        /// <summary>Walks '/'-separated child names, creating each missing child, active.</summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = t.children.FirstOrDefault(c => c.name == part);
                if (next == null)
                {
                    next = new GameObject(part).transform;
                    next.SetParent(t, false);
                }
                t = next;
            }
            return t;
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (parent != null) parent.children.Remove(this);
            else GameObject.Roots.Remove(gameObject);
            parent = newParent;
            newParent.children.Add(this);
        }

        /// <summary>Walks a copy of the children, so destroying inside the loop is safe.</summary>
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
    }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta { get; set; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override void Attach(GameObject go)
        {
            base.Attach(go);
            PlayerLoop.behaviours.Add(this);
        }

        internal bool IsLive { get { return !gameObject.destroyed; } }

        /// <summary>Calls the named method, of any access level, after the given seconds of the player's clock.</summary>
        public void Invoke(string methodName, float time)
        {
            PlayerLoop.Schedule(this, Time.time + time, methodName);
        }

        /// <summary>Drops this behaviour's pending Invokes of the named method.</summary>
        public void CancelInvoke(string methodName)
        {
            PlayerLoop.Cancel(this, methodName);
        }

        /// <summary>Steps the routine now and then once a frame; a yielded AsyncOperation waits until done.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.Step(this, routine);
            return new Coroutine();
        }
    }

    public class Coroutine { }
}
