// Stand-in for the Unity engine: the object model (objects, game objects, components, behaviours),
// their lifecycle and coroutines, and the player loop that the host runs frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSave = 52, HideAndDontSave = 61 }

    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        internal bool destroyed;
        string objectName = string.Empty;

        public virtual string name { get { return objectName; } set { objectName = value; } }
        public HideFlags hideFlags;

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        // Unity's "fake null": a destroyed object compares equal to null and is false.
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn)
                return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && IsNull(this);
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        /// <summary>
        /// The delay t is ignored in this stub; Unity destroys the object only after t seconds.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (IsNull(obj))
                return;
            // As in Unity, the object goes at the end of the running frame.
            if (PlayerLoop.inFrame)
                PlayerLoop.pendingDestroy.Add(obj);
            else
                obj.DestroyNow();
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj))
                obj.DestroyNow();
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        public static Object Instantiate(Object original)
        {
            return original.CloneObject();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)original.CloneObject();
        }

        /// <summary>
        /// For a component this copies only the component, which stays on the same game object.
        /// Unity's Instantiate of a component copies its whole game object and returns the copy's
        /// component.
        /// </summary>
        internal virtual Object CloneObject()
        {
            var copy = (Object)MemberwiseClone();
            copy.name = name + "(Clone)";
            return copy;
        }
    }

    public class ScriptableObject : Object
    {
        // A copy of its serialized fields, not shared lists, as the engine's clone gives.
        internal override Object CloneObject()
        {
            var copy = AssetFiles.Copy(this);
            copy.name = name + "(Clone)";
            return copy;
        }

        /// <summary>
        /// Unlike Unity, no Awake or OnEnable runs on the new instance here.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal static readonly List<GameObject> all = new List<GameObject>();
        bool active = true;
        bool asset;

        /// <summary>
        /// Any string is accepted here; Unity throws when a tag that is not defined in the
        /// project's tag list is assigned.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            components.Add(new Transform { gameObject = this });
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && !asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// Stand-in only (the host's part): a prefab asset, outside the scene, so it never runs and
        /// is never found; Instantiate gives a copy in the scene.
        public static GameObject CreatePrefab(string name)
        {
            var prefab = new GameObject(name) { asset = true };
            all.Remove(prefab);
            return prefab;
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }

        public void SetActive(bool value)
        {
            if (value == active)
                return;
            bool wasActive = activeInHierarchy;
            if (!value && wasActive)
                ForEachInHierarchy(c => c.OnLeftHierarchy());
            active = value;
            if (value && activeInHierarchy)
                ForEachInHierarchy(c => c.OnEnteredHierarchy());
        }

        // Visits this object and, below it, every child that is active itself.
        internal void ForEachInHierarchy(Action<Component> action)
        {
            foreach (var c in components.ToArray())
                action(c);
            foreach (var child in transform.children.ToArray())
                if (child.gameObject.active)
                    child.gameObject.ForEachInHierarchy(action);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(req.m_Type0) == null)
                    AddComponent(req.m_Type0.IsAbstract || req.m_Type0 == typeof(Collider) ? typeof(BoxCollider) : req.m_Type0);
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            if (activeInHierarchy)
                c.OnEnteredHierarchy();
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            return GetComponent(typeof(T)) as T;
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        }

        public T[] GetComponents<T>() where T : class
        {
            return components.Where(c => !c.destroyed).OfType<T>().ToArray();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class
        {
            var found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        void Collect<T>(List<T> found, bool includeInactive) where T : class
        {
            if (!includeInactive && !activeInHierarchy)
                return;
            found.AddRange(GetComponents<T>());
            foreach (var child in transform.children)
                child.gameObject.Collect(found, includeInactive);
        }

        /// <summary>
        /// options is ignored: with RequireReceiver, Unity logs an error when no component has the
        /// method, which this stub never does.
        /// </summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!activeInHierarchy)
                return;
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed)
                    MonoBehaviour.Guard(() => mb.CallMethod(methodName, value));
        }

        /// <summary>
        /// Matches names only; Unity also accepts a path such as parent/child.
        /// </summary>
        public static GameObject Find(string name)
        {
            return all.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        }

        /// <summary>
        /// A tag that is not defined gives an empty array here; Unity throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return all.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>().mesh.name = type.ToString();
            go.AddComponent<MeshRenderer>();
            // Every primitive gets a box collider here. In Unity a sphere, capsule or cylinder
            // gets a sphere or capsule collider, and a plane or quad gets a mesh collider.
            go.AddComponent<BoxCollider>();
            return go;
        }

        internal override void DestroyNow()
        {
            if (destroyed)
                return;
            bool wasActive = activeInHierarchy;
            if (transform.parent != null)
                transform.parent.children.Remove(transform);
            DestroyTree(wasActive);
        }

        void DestroyTree(bool wasActive)
        {
            foreach (var child in transform.children.ToArray())
                child.gameObject.DestroyTree(wasActive && child.gameObject.active);
            foreach (var c in components.ToArray())
                c.Teardown(wasActive);
            destroyed = true;
            all.Remove(this);
        }

        internal override Object CloneObject()
        {
            var map = new Dictionary<Object, Object>();
            var copy = CloneTree(null, map);
            copy.name = name + "(Clone)";
            // References into the original hierarchy point at the copies, as Unity's clone does.
            foreach (var pair in map)
                if (pair.Value is Component c && !(c is Transform))
                    for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                        foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped))
                                f.SetValue(c, mapped);
            if (copy.activeInHierarchy)
                copy.ForEachInHierarchy(comp => comp.OnEnteredHierarchy());
            return copy;
        }

        GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name) { tag = tag, layer = layer, active = false };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.CopyPose(transform, parent);
            foreach (var c in components.Skip(1))
            {
                var cc = c.CloneComponent(copy);
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (var child in transform.children)
                child.gameObject.CloneTree(copy.transform, map);
            copy.active = active;
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public Renderer renderer { get { return gameObject.renderer; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public Animation animation { get { return gameObject.animation; } }

        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() where T : class { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class { return gameObject.GetComponentsInChildren<T>(includeInactive); }

        internal virtual void OnEnteredHierarchy() { }
        internal virtual void OnLeftHierarchy() { }

        internal Component CloneComponent(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            c.ResetClone();
            return c;
        }

        internal virtual void ResetClone() { }

        internal override void DestroyNow()
        {
            // A transform goes only with its object.
            if (this is Transform)
                return;
            Teardown(gameObject.activeInHierarchy);
            gameObject.components.Remove(this);
        }

        internal void Teardown(bool wasActive)
        {
            if (destroyed)
                return;
            if (wasActive)
                OnLeftHierarchy();
            OnDestroyed();
            destroyed = true;
        }

        internal virtual void OnDestroyed() { }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken;

        public virtual bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (value == isEnabled)
                    return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy)
                    Call(value ? "OnEnable" : "OnDisable");
            }
        }

        internal override void OnEnteredHierarchy()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
            if (isEnabled && !destroyed)
                Call("OnEnable");
        }

        internal override void OnLeftHierarchy()
        {
            if (awoken && isEnabled)
                Call("OnDisable");
        }

        internal override void OnDestroyed()
        {
            if (awoken)
                Call("OnDestroy");
        }

        internal override void ResetClone()
        {
            awoken = false;
        }

        internal virtual void Call(string method) { }
    }

    public class Coroutine
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitFor;
        internal bool done;
        internal int frame;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        internal float until = -1f;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public bool useGUILayout = true;

        static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m))
                return m;
            // Private methods of base classes count too, as the engine finds them.
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            methods[(type, name)] = m;
            return m;
        }

        // As in the engine, an exception in a message is logged and the frame goes on.
        internal override void Call(string method)
        {
            Guard(() => CallMethod(method, null));
        }

        internal static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        }

        internal object CallMethod(string method, object value)
        {
            var m = Find(GetType(), method);
            if (m == null)
                return null;
            try
            {
                return m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine();
            co.stack.Push(routine);
            coroutines.Add(co);
            // Runs at once up to its first yield, as in Unity.
            Step(co);
            return co;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)CallMethod(methodName, null));
        }

        public void StopAllCoroutines()
        {
            foreach (var co in coroutines)
                co.done = true;
            coroutines.Clear();
        }

        internal void RunCoroutines()
        {
            foreach (var co in coroutines.ToArray())
                // A coroutine steps at most once a frame, the frame it started included.
                if (!co.done && co.frame != Time.frameCount && Ready(co.waitFor))
                    Guard(() => Step(co));
            coroutines.RemoveAll(c => c.done);
        }

        static bool Ready(object wait)
        {
            switch (wait)
            {
                case WaitForSeconds w: return Time.time >= w.until;
                case WWW www: return www.isDone;
                case Coroutine c: return c.done;
                default: return true;
            }
        }

        void Step(Coroutine co)
        {
            co.frame = Time.frameCount;
            while (co.stack.Count > 0 && !co.done)
            {
                var top = co.stack.Peek();
                if (!top.MoveNext())
                {
                    co.stack.Pop();
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                if (y is WaitForSeconds w)
                    w.until = Time.time + w.seconds;
                co.waitFor = y;
                return;
            }
            co.done = true;
        }

        internal override void OnLeftHierarchy()
        {
            base.OnLeftHierarchy();
            // Deactivating the object ends its coroutines; disabling the behaviour alone does not.
            StopAllCoroutines();
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    /// Runs the frames that the engine would run; the host (a test or the example) calls it.
    public static class PlayerLoop
    {
        internal static bool inFrame;
        internal static readonly List<Object> pendingDestroy = new List<Object>();

        static IEnumerable<MonoBehaviour> Running()
        {
            return GameObject.all.ToArray().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.ToArray().OfType<MonoBehaviour>());
        }

        static void Each(string method)
        {
            foreach (var mb in Running())
                if (mb.enabled && mb.started && !mb.destroyed && mb.gameObject.activeInHierarchy)
                    mb.Call(method);
        }

        /// One frame of deltaTime seconds: Start, FixedUpdate, Update, coroutines, LateUpdate, OnGUI.
        public static void Step(float deltaTime)
        {
            inFrame = true;
            try
            {
                Time.Advance(deltaTime);
                foreach (var mb in Running())
                    if (mb.enabled && !mb.started && mb.awoken && !mb.destroyed)
                    {
                        mb.started = true;
                        mb.Call("Start");
                    }
                // FixedUpdate runs exactly once per step here, whatever deltaTime is. Unity runs
                // it as many times as fixed time steps fit into the frame, which may be none or
                // several.
                Each("FixedUpdate");
                Each("Update");
                foreach (var mb in Running())
                    if (!mb.destroyed)
                        mb.RunCoroutines();
                Each("LateUpdate");
                GUI.BeginFrame();
                Each("OnGUI");
            }
            finally
            {
                inFrame = false;
                Input.EndFrame();
                foreach (var o in pendingDestroy.ToArray())
                    Object.DestroyImmediate(o);
                pendingDestroy.Clear();
            }
        }

        /// Runs frames of deltaTime until seconds have passed.
        public static void Run(float seconds, float deltaTime = 0.02f)
        {
            for (float t = 0; t < seconds - 1e-6f; t += deltaTime)
                Step(deltaTime);
        }

        /// Drops every object, clears input and resets the clock: a new scene.
        public static void Reset()
        {
            foreach (var g in GameObject.all.ToArray())
                if (g.transform.parent == null)
                    g.DestroyNow();
            GameObject.all.Clear();
            pendingDestroy.Clear();
            Time.Reset();
            Input.Reset();
            PlayerPrefs.DeleteAll();
        }

        internal static void Quit()
        {
            foreach (var mb in Running())
                mb.Call("OnApplicationQuit");
        }
    }
}
