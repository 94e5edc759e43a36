// Stand-in for the Unity engine (UnityEngine): the player loop. Frames of 1/60 s run Start, mouse
// messages, Update, Invoke calls and coroutines, then deferred Destroy and a pending scene load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        /// <summary>
        /// Now, which times Invoke calls and coroutine waits, moves by exactly this much per Step,
        /// unlike Unity, where frame time follows the real clock.
        /// </summary>
        internal const double FrameTime = 1.0 / 60.0;
        internal static long nextId;
        internal static long frame;
        internal static int assetMode;
        internal static int deferAwake;
        internal static bool inCoroutines;
        internal static string pendingScene;
        internal static GameObject pressedObject;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Component> components = new List<Component>();
        internal static List<Behaviour> pendingAwake = new List<Behaviour>();
        internal static List<Object> pendingDestroy = new List<Object>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<InvokeCall> invokes = new List<InvokeCall>();
        internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal class InvokeCall
        {
            internal MonoBehaviour owner;
            internal MethodInfo method;
            internal double due;
            internal float repeatRate;
            internal long order;
        }

        internal static double Now { get { return frame * FrameTime; } }

        internal static bool Live(Component c)
        {
            return !c.destroyed && !c.gameObject.isAsset && c.gameObject.activeInHierarchy;
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            return objects.Where(g => !g.destroyed && !g.isAsset && g.activeInHierarchy).ToList();
        }

        internal static IEnumerable<Component> FindComponents(Type type)
        {
            return components.Where(c => type.IsInstanceOfType(c) && Live(c)).ToList();
        }

        internal static Vector3 Unscale(Vector3 v, Vector3 s)
        {
            return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
        }

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                    null, Type.EmptyTypes, null);
            methods[(type, name)] = found;
            return found;
        }

        // As in Unity, an exception in a script is logged and the frame goes on.
        internal static void Log(Exception e)
        {
            SceneManagement.SceneManager.Print("Exception: " + e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
        }

        internal static void Call(MonoBehaviour target, MethodInfo method)
        {
            object result;
            try
            {
                result = method.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
                return;
            }
            if (result is IEnumerator routine) target.StartCoroutine(routine);
        }

        internal static void Send(Component c, string message)
        {
            MethodInfo method = c is MonoBehaviour ? Method(c.GetType(), message) : null;
            if (method != null) Call((MonoBehaviour)c, method);
        }

        internal static void AddInvoke(MonoBehaviour owner, string methodName, float time, float repeatRate)
        {
            MethodInfo method = Method(owner.GetType(), methodName);
            if (method == null) return;
            invokes.Add(new InvokeCall { owner = owner, method = method, due = Now + time, repeatRate = repeatRate, order = nextId++ });
        }

        internal static void Wake(Component component)
        {
            if (!(component is Behaviour b) || b.awoken || b.destroyed || component.gameObject.isAsset) return;
            if (deferAwake > 0)
            {
                pendingAwake.Add(b);
                return;
            }
            if (!component.gameObject.activeInHierarchy) return;
            b.awoken = true;
            Send(b, "Awake");
        }

        internal static void WakeHierarchy(GameObject go)
        {
            foreach (Component c in go.components.ToList()) Wake(c);
            foreach (Transform child in go.transform.children.ToList()) WakeHierarchy(child.gameObject);
        }

        internal static void Build(Action build)
        {
            deferAwake++;
            try
            {
                build();
            }
            finally
            {
                deferAwake--;
            }
            if (deferAwake > 0) return;
            List<Behaviour> waking = pendingAwake;
            pendingAwake = new List<Behaviour>();
            foreach (Behaviour b in waking) Wake(b);
        }

        static bool Serialized(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && Serialized(t.GetElementType());
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
                || (t.IsValueType && t.Namespace == "UnityEngine");
        }

        /// <summary>
        /// Only public fields of primitive, enum, string, Object, UnityEngine value types or
        /// one-dimensional arrays of these count, so Instantiate leaves private [SerializeField]
        /// fields, lists and [Serializable] class fields at the new component's defaults, unlike
        /// Unity, which copies them too.
        /// </summary>
        static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized && Serialized(f.FieldType)) yield return f;
        }

        internal static void SetSerializedDefaults(Component component)
        {
            foreach (FieldInfo f in SerializedFields(component.GetType()))
            {
                if (f.GetValue(component) != null) continue;
                if (f.FieldType.IsArray) f.SetValue(component, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                else if (f.FieldType == typeof(string)) f.SetValue(component, string.Empty);
            }
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out Object mapped)) return mapped;
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            return value;
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject clone = new GameObject(source.name);
            clone.tag = source.tag;
            clone.SetActiveFlag(source.activeSelf);
            clone.transform.localPos = source.transform.localPos;
            clone.transform.localRot = source.transform.localRot;
            clone.transform.scale = source.transform.scale;
            if (parent != null)
            {
                clone.transform.parentTransform = parent;
                parent.children.Add(clone.transform);
            }
            map[source] = clone;
            map[source.transform] = clone.transform;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                Component copy = (Component)Activator.CreateInstance(c.GetType());
                clone.Attach(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children.Where(c => !c.destroyed))
                CloneTree(child.gameObject, clone.transform, map);
            return clone;
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToList())
                foreach (GameObject g in Tree(child.gameObject)) yield return g;
        }

        internal static GameObject Clone(GameObject source, Vector3 position, Quaternion rotation)
        {
            GameObject clone = null;
            Build(() =>
            {
                int savedAssetMode = assetMode;
                assetMode = 0;
                Dictionary<Object, Object> map = new Dictionary<Object, Object>();
                clone = CloneTree(source, null, map);
                assetMode = savedAssetMode;
                foreach (KeyValuePair<Object, Object> pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
                    foreach (FieldInfo f in SerializedFields(pair.Key.GetType()))
                        f.SetValue(pair.Value, CopyValue(f.GetValue(pair.Key), map));
                clone.name = source.name + "(Clone)";
                clone.transform.position = position;
                clone.transform.rotation = rotation;
                foreach (GameObject g in Tree(clone))
                    foreach (Component c in g.components) Wake(c);
            });
            return clone;
        }

        internal static Collider2D Raycast(Vector2 point)
        {
            return components.OfType<Collider2D>()
                .Where(c => c.enabled && Live(c) && c.bounds.size.x > 0 && c.bounds.size.y > 0
                    && c.bounds.Contains(new Vector3(point.x, point.y, c.bounds.center.z)))
                .OrderBy(c => c.transform.position.z).ThenByDescending(c => c.id).FirstOrDefault();
        }

        /// <summary>
        /// Destroyed components get no OnDisable or OnDestroy call here, unlike Unity, which sends
        /// them these messages as they are destroyed.
        /// </summary>
        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                foreach (Component c in go.components) c.destroyed = true;
                components.RemoveAll(c => c.gameObject == null || ReferenceEquals(c.gameObject, go));
                objects.Remove(go);
                go.destroyed = true;
            }
            else if (obj is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                components.Remove(c);
            }
        }

        internal static void Load(string sceneName)
        {
            foreach (GameObject go in objects.Where(g => !g.isAsset && g.transform.parent == null && !g.persistent).ToList())
                DestroyNow(go);
            Application.loadedLevelName = sceneName;
            // An unregistered name throws here, after the old scene objects are already destroyed,
            // unlike Unity, which logs an error and leaves the current scene in place.
            if (!scenes.TryGetValue(sceneName, out Action build))
                throw new InvalidOperationException("Scene '" + sceneName + "' is not registered");
            Build(build);
        }

        internal static void Step()
        {
            while (true)
            {
                List<Behaviour> starting = components.OfType<Behaviour>()
                    .Where(b => !b.started && b.awoken && b.enabled && Live(b)).ToList();
                if (starting.Count == 0) break;
                foreach (Behaviour b in starting)
                {
                    if (b.started || !b.enabled || !Live(b)) continue;
                    b.started = true;
                    Send(b, "Start");
                }
            }

            if (Input.GetMouseButtonDown(0))
            {
                Collider2D hit = Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition));
                pressedObject = hit == null ? null : hit.gameObject;
                if (pressedObject != null)
                    foreach (Component c in pressedObject.components.ToList()) Send(c, "OnMouseDown");
            }
            if (Input.GetMouseButtonUp(0) && pressedObject != null)
            {
                foreach (Component c in pressedObject.components.ToList()) Send(c, "OnMouseUp");
                pressedObject = null;
            }

            foreach (Behaviour b in components.OfType<Behaviour>().Where(b => b.started).ToList())
                if (b.enabled && Live(b)) Send(b, "Update");

            foreach (InvokeCall call in invokes.Where(i => i.due <= Now + 1e-6).OrderBy(i => i.due).ThenBy(i => i.order).ToList())
            {
                if (call.owner.destroyed || !Live(call.owner))
                {
                    invokes.Remove(call);
                    continue;
                }
                if (call.repeatRate > 0) call.due += call.repeatRate;
                else invokes.Remove(call);
                Call(call.owner, call.method);
            }

            inCoroutines = true;
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!c.done && (c.owner.destroyed || !Live(c.owner))) c.done = true;
                if (c.done)
                {
                    coroutines.Remove(c);
                    continue;
                }
                if (c.waitingFor != null)
                {
                    if (!c.waitingFor.done) continue;
                    c.waitingFor = null;
                    c.Step();
                }
                else if (frame >= c.resumeFrame && Now + 1e-6 >= c.resumeTime)
                {
                    c.Step();
                }
            }
            inCoroutines = false;

            while (pendingDestroy.Count > 0)
            {
                List<Object> destroying = pendingDestroy;
                pendingDestroy = new List<Object>();
                foreach (Object o in destroying) DestroyNow(o);
            }

            if (pendingScene != null)
            {
                string sceneName = pendingScene;
                pendingScene = null;
                Load(sceneName);
            }

            Input.EndFrame();
            frame++;
        }

        internal static void Reset()
        {
            foreach (GameObject go in objects.Where(g => !g.isAsset).ToList()) go.destroyed = true;
            objects.RemoveAll(g => !g.isAsset);
            components.RemoveAll(c => !c.gameObject.isAsset);
            pendingAwake.Clear();
            pendingDestroy.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingScene = null;
            pressedObject = null;
            frame = 0;
            deferAwake = 0;
            inCoroutines = false;
            Input.Clear();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// The host's side of the engine: scene builders, frames, and the printed output.
    /// </summary>
    public static class SceneManager
    {
        public static readonly List<string> output = new List<string>();
        public static bool echo = true;

        public static void Print(string line)
        {
            output.Add(line);
            if (echo) Console.WriteLine(line);
        }

        public static void Register(string sceneName, Action build) { Engine.scenes[sceneName] = build; }

        /// <summary>
        /// Loads at once, destroying the current scene objects before this call returns, unlike
        /// Unity, where LoadScene completes in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName) { Engine.Load(sceneName); }

        /// <summary>Builds objects as assets: kept out of the scene, never found, updated or destroyed.</summary>
        public static T Asset<T>(Func<T> build)
        {
            Engine.assetMode++;
            try
            {
                return build();
            }
            finally
            {
                Engine.assetMode--;
            }
        }

        public static void Step() { Engine.Step(); }

        public static void Run(float seconds)
        {
            for (int i = Mathf.RoundToInt(seconds * 60); i > 0; i--) Engine.Step();
        }

        /// <summary>Scene objects in the order they were made; inactive ones too when asked.</summary>
        public static IEnumerable<GameObject> SceneObjects(bool includeInactive = false)
        {
            return includeInactive ? Engine.objects.Where(g => !g.destroyed && !g.isAsset).ToList() : Engine.SceneObjects();
        }

        /// <summary>Destroys every scene object and forgets frames, calls and input.</summary>
        public static void Reset() { Engine.Reset(); }
    }
}
