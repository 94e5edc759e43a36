// Stand-in for the Unity engine (UnityEngine): the object model. GameObjects with components, a
// transform hierarchy, Unity's null rules for destroyed objects, and Instantiate's deep clone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        internal long id = Engine.nextId++;
        string objectName = string.Empty;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

        public override int GetHashCode() { return id.GetHashCode(); }

        public override string ToString() { return name; }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject clone = Engine.Clone(source, position, rotation);
            return original is GameObject ? (T)(Object)clone : (T)(Object)clone.GetComponent(original.GetType());
        }

        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.pendingDestroy.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.transform.root.gameObject.persistent = true;
        }

        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }

        public static Object FindObjectOfType(Type type) { return Engine.FindComponents(type).FirstOrDefault(); }

        public static T[] FindObjectsOfType<T>() where T : Object { return Engine.FindComponents(typeof(T)).Cast<T>().ToArray(); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        internal bool persistent;
        bool active = true;

        /// <summary>
        /// Any string is accepted as a tag here; Unity throws when a tag is set that is not defined
        /// in the project.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            isAsset = Engine.assetMode > 0;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
            foreach (Type type in components) AddComponent(type);
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            Engine.components.Add(component);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            if (!activeInHierarchy) return found.ToArray();
            found.AddRange(components.OfType<T>());
            foreach (Transform child in transform.children) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return found.ToArray();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.m_Type0) == null) AddComponent(required.m_Type0);
            Component component = (Component)Activator.CreateInstance(type);
            Engine.SetSerializedDefaults(component);
            Attach(component);
            if (component is BoxCollider2D box && GetComponent<SpriteRenderer>() is SpriteRenderer sr && sr.sprite != null)
                box.size = sr.sprite.bounds.size;
            Engine.Wake(component);
            return component;
        }

        internal void SetActiveFlag(bool value) { active = value; }

        public void SetActive(bool value)
        {
            active = value;
            if (value) Engine.WakeHierarchy(this);
        }

        public static GameObject Find(string name) { return Engine.SceneObjects().FirstOrDefault(g => g.name == name); }

        /// <summary>
        /// A tag that is not defined gives null here, and an empty array from
        /// FindGameObjectsWithTag, unlike Unity, where both throw.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) { return Engine.SceneObjects().FirstOrDefault(g => g.tag == tag); }

        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.SceneObjects().Where(g => g.tag == tag).ToArray(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: setting it runs no code, unlike Unity, whose enabled property calls
        /// OnEnable or OnDisable when it changes.
        /// </summary>
        public bool enabled = true;
        internal bool awoken, started;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { routine = routine, owner = this };
            Engine.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal Coroutine waitingFor;
        internal bool done;
        internal long resumeFrame;
        internal double resumeTime;

        // Runs the routine up to its next yield and records what it waits for.
        internal void Step()
        {
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                Engine.Log(e);
                more = false;
            }
            if (!more)
            {
                done = true;
                return;
            }
            object current = routine.Current;
            resumeFrame = Engine.frame + 1;
            resumeTime = 0;
            if (current is WaitForEndOfFrame && !Engine.inCoroutines) resumeFrame = Engine.frame;
            else if (current is WaitForSeconds wait) resumeTime = Engine.Now + wait.seconds;
            else if (current is Coroutine nested) waitingFor = nested;
            else if (current is IEnumerator inner) waitingFor = owner.StartCoroutine(inner);
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPos;
        internal Quaternion localRot = Quaternion.identity;
        internal Vector3 scale = Vector3.one;

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Vector3 localScale { get { return scale; } set { scale = value; } }
        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public int childCount { get { return children.Count; } }

        public Vector3 lossyScale
        {
            get { return parentTransform == null ? scale : Vector3.Scale(parentTransform.lossyScale, scale); }
        }

        // Rotations compose about z, as in a 2D game: a child's offset turns with its parents' z angle.
        public Vector3 position
        {
            get
            {
                if (parentTransform == null) return localPos;
                return parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPos);
            }
            set
            {
                if (parentTransform == null) { localPos = value; return; }
                Vector3 offset = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
                localPos = Engine.Unscale(offset, parentTransform.lossyScale);
            }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
            set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        public void SetParent(Transform newParent)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = lossyScale;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            position = worldPosition;
            rotation = worldRotation;
            scale = newParent == null ? worldScale : Engine.Unscale(worldScale, newParent.lossyScale);
        }

        /// <summary>
        /// Matches direct children by exact name only; Unity also accepts slash-separated paths
        /// that descend through grandchildren.
        /// </summary>
        public Transform Find(string childName) { return children.FirstOrDefault(c => !c.destroyed && c.name == childName); }

        public Transform GetChild(int index) { return children[index]; }

        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// A settable field here; in Unity rect is read-only and computed from the layout.
        /// </summary>
        public Rect rect;
    }
}
