// Stand-in for the Unity engine (UnityEngine): the built-in components a scene is made of
// (renderers, text, camera, audio, 2D colliders and their point raycast), assets, attributes and
// the Android bridge, which prints the activities it is asked to start.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Sprite : Object
    {
        public Bounds bounds;

        /// <summary>Host: a blank placeholder for missing art, size units square.</summary>
        public static Sprite Blank(string name, float size = 1.28f)
        {
            return new Sprite { name = name, bounds = new Bounds(Vector3.zero, new Vector3(size, size, 0)) };
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class ScriptableObject : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;

        public override Bounds bounds
        {
            get
            {
                // The box is centred on the transform and scaled by lossyScale, ignoring rotation
                // and the sprite's own bounds centre, unlike Unity, whose renderer bounds enclose
                // the sprite as placed and rotated in world space.
                Vector3 size = sprite == null ? Vector3.zero : Vector3.Scale(sprite.bounds.size, transform.lossyScale);
                return new Bounds(transform.position, new Vector3(Math.Abs(size.x), Math.Abs(size.y), 0));
            }
        }
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color = Color.white;
    }

    public class GUIText : Behaviour
    {
        public string text;
        public int fontSize;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public Color backgroundColor = Color.black;

        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
                return go == null ? null : go.GetComponent<Camera>();
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2 * orthographicSize / Screen.height;
            Vector3 origin = transform.position;
            return new Vector3(origin.x + (position.x - Screen.width / 2f) * unitsPerPixel,
                origin.y + (position.y - Screen.height / 2f) * unitsPerPixel, origin.z + position.z);
        }

        /// <summary>Host: the screen point of a world position (z is the distance from the camera).</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float pixelsPerUnit = Screen.height / (2 * orthographicSize);
            Vector3 origin = transform.position;
            return new Vector3(Screen.width / 2f + (position.x - origin.x) * pixelsPerUnit,
                Screen.height / 2f + (position.y - origin.y) * pixelsPerUnit, position.z - origin.z);
        }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public AudioClip clip;
        public bool loop;
        /// <summary>
        /// Play sets this and only Stop clears it, so a clip that is not looped still counts as
        /// playing after it would have ended, unlike Unity, where isPlaying turns false when the
        /// clip finishes.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            SceneManager.Print("AudioSource " + name + " plays " + (clip == null ? "nothing" : clip.name) + (loop ? " looped" : "") + " at volume " + volume);
        }

        public void Stop() { isPlaying = false; }

        public void PlayOneShot(AudioClip shot)
        {
            SceneManager.Print("AudioSource " + name + " plays " + (shot == null ? "nothing" : shot.name) + " once at volume " + volume);
        }
    }

    public class Collider2D : Behaviour
    {
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        public Vector2 offset;

        public override Bounds bounds
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                Vector3 center = transform.position + Vector3.Scale((Vector3)offset, scale);
                return new Bounds(center, new Vector3(Math.Abs(size.x * scale.x), Math.Abs(size.y * scale.y), 0));
            }
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics2D
    {
        /// <summary>With a zero direction: the active collider whose bounds hold the point, nearest the camera.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            // The direction is ignored, so every call tests only the origin point, unlike Unity,
            // which casts a ray along a nonzero direction.
            return new RaycastHit2D { collider = Engine.Raycast(origin) };
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    /// <summary>
    /// A Java object seen from the Android bridge: setX and putExtra calls record values, static
    /// ACTION_ and EXTRA_ fields follow Android's naming, and startActivity prints what it starts.
    /// </summary>
    public class AndroidJavaObject
    {
        protected readonly string className;
        readonly List<string> values = new List<string>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            values.AddRange(args.Select(a => Convert.ToString(a)));
        }

        /// <summary>
        /// No Java method runs: the result is this object cast to T, so a T that this object is not
        /// throws InvalidCastException, unlike Unity, which returns what the Java method gave.
        /// </summary>
        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)this;
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName == "startActivity")
                SceneManager.Print("startActivity: " + args[0]);
            else
                values.Add(methodName + "(" + string.Join(", ", args.Select(a => Convert.ToString(a))) + ")");
        }

        public T GetStatic<T>(string fieldName)
        {
            string[] parts = fieldName.Split(new[] { '_' }, 2);
            string simpleName = className.Substring(className.LastIndexOf('.') + 1).ToLowerInvariant();
            if (typeof(T) == typeof(string))
                return (T)(object)("android." + simpleName + "." + parts[0].ToLowerInvariant() + "." + parts[1]);
            return (T)(object)new AndroidJavaObject(fieldName);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)(object)new AndroidJavaObject(className + "." + methodName, args);
        }

        public override string ToString() { return className + " [" + string.Join(", ", values) + "]"; }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
