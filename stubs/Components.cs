// Stand-in for the Unity engine's components, input, values and scene loading (UnityEngine,
// UnityEngine.UI, UnityEngine.SceneManagement): only the members that the game calls. Nothing is
// drawn or played; each change a player would see or hear is printed by the Engine stand-in.
// The screen is measured in world units, so the camera maps a screen point to the same world point.
using System;
using System.Globalization;

namespace UnityEngine
{
    public class SpriteRenderer : Behaviour
    {
        int order;
        Color tint = Color.white;
        Sprite image;
        bool flippedX, flippedY;

        protected override string Describe(bool on) => on ? "shown" : "hidden";

        public int sortingOrder
        {
            get => order;
            set { order = value; Show("order", value, "order " + value); }
        }

        public Color color
        {
            get => tint;
            set { tint = value; Show("color", value, "colour " + value); }
        }

        public Sprite sprite
        {
            get => image;
            set { image = value; Show("sprite", value, "sprite " + value?.name); }
        }

        public bool flipX
        {
            get => flippedX;
            set { flippedX = value; Show("flipX", value, value ? "flipped in x" : "not flipped in x"); }
        }

        public bool flipY
        {
            get => flippedY;
            set { flippedY = value; Show("flipY", value, value ? "flipped in y" : "not flipped in y"); }
        }
    }

    public class AudioSource : Component
    {
        public void Play() => Engine.Log(name + ": sound plays");
        public void Stop() => Engine.Log(name + ": sound stops");
    }

    public class ParticleSystem : Component
    {
        public void Play() => Engine.Log(name + ": particles play");
        public void Stop() => Engine.Log(name + ": particles stop");
    }

    public class Animator : Behaviour { }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider { }

    public class Rigidbody : Component
    {
        bool gravity;
        public bool useGravity
        {
            get => gravity;
            set { gravity = value; Show("gravity", value, value ? "gravity on" : "gravity off"); }
        }
    }

    public class Camera : Behaviour
    {
        static Camera camera;
        /// <summary>
        /// Creates a camera object on first use in this stub; Unity returns the first enabled
        /// camera tagged MainCamera, or null if there is none.
        /// </summary>
        public static Camera main => camera ??= new GameObject("Main Camera").AddComponent<Camera>();
        public float aspect { get; set; }
        /// <summary>
        /// Returns the point unchanged in this stub; Unity projects a pixel position through the
        /// camera into the world.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
    }

    public static class Application
    {
        public static void LoadLevel(int index) => Engine.LoadScene(index.ToString());
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log("Debug.Log: " + message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public class Sprite : Object { }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y) : this(x, y, 0) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static float Distance(Vector3 a, Vector3 b)
        {
            var d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color white => new Color(1, 1, 1, 1);
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a);
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        float fill = 1;
        public float fillAmount
        {
            get => fill;
            // Any value is kept here; Unity UI clamps fillAmount to the range 0 to 1.
            set { fill = value; Show("fill", value, "fill " + value.ToString(CultureInfo.InvariantCulture)); }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => Engine.LoadScene(sceneName);
        public static void LoadScene(int sceneBuildIndex) => Engine.LoadScene(sceneBuildIndex.ToString());
    }
}
