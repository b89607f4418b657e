// Stand-in for the Unity engine's core (UnityEngine): objects, components, behaviours and a host,
// Engine, that runs simulated time in fixed frames. It is not Unity. Scenes are not written, so
// GameObject.Find of a name the scene doesn't hold yet adds a blank object of that name, and
// GetComponent adds the component that an object lacks. Positions nest by translation only.
// It prints one line, with the simulated time, per thing a player would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // Only destroyed components are removed at the frame's end in this stub; a GameObject
            // given here stays in the scene, whereas Unity destroys it with all its components.
            if (obj != null) Engine.destroyed.Add(obj);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.name == name) ?? new GameObject(name);

        public T GetComponent<T>() where T : Component =>
            components.OfType<T>().FirstOrDefault() ?? (T)AddComponent(typeof(T));

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(need.type.IsInstanceOfType)) AddComponent(need.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method, of any access, on each behaviour; an IEnumerator runs as a coroutine.</summary>
        public void SendMessage(string methodName)
        {
            if (!Deliver(methodName, null)) Engine.Log($"SendMessage {methodName} has no receiver!");
        }

        internal bool Deliver(string methodName, object value)
        {
            bool received = false;
            if (!Engine.objects.Contains(this)) return false;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                var method = Engine.Method(behaviour, methodName, value == null ? 0 : 1);
                if (method == null) continue;
                received = true;
                if (method.Invoke(behaviour, value == null ? null : new[] { value }) is IEnumerator routine)
                    Engine.StartCoroutine(behaviour, routine, methodName);
            }
            return received;
        }
    }

    public class Component : Object
    {
        readonly Dictionary<string, object> shown = new Dictionary<string, object>();
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        /// <summary>Prints the text when the value is first set or changes.</summary>
        protected void Show(string what, object value, string text)
        {
            if (shown.TryGetValue(what, out var old) && Equals(old, value)) return;
            shown[what] = value;
            Engine.Log($"{name}: {text}");
        }
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled
        {
            get => on;
            set { on = value; Show("enabled", value, Describe(value)); }
        }

        protected virtual string Describe(bool on) => GetType().Name + (on ? " enabled" : " disabled");
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);

        public void StartCoroutine(string methodName) =>
            Engine.StartCoroutine(this, (IEnumerator)Engine.Method(this, methodName, 0).Invoke(this, null), methodName);

        /// <summary>Stops only the coroutines that were started by this name.</summary>
        public void StopCoroutine(string methodName)
        {
            foreach (var routine in Engine.coroutines)
                if (routine.owner == this && routine.name == methodName) routine.stopped = true;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 eulerAngles { get; set; }

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Keeps the world position, as Unity does.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var keep = position;
                parentTransform = value;
                position = keep;
                Engine.Log($"{name}: parent {value?.name ?? "none"}");
            }
        }
    }

    /// <summary>The host: runs frames, takes a player's input and fills newly loaded scenes.</summary>
    public static class Engine
    {
        internal class Coroutine
        {
            internal MonoBehaviour owner;
            internal string name;
            internal IEnumerator routine;
            internal int resumeFrame;
            internal bool stopped;
        }

        public const float FrameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static int frame;
        static string sceneToLoad;

        public static float Time => frame * FrameTime;
        /// <summary>Every printed line of the run.</summary>
        public static readonly List<string> Lines = new List<string>();
        /// <summary>The scenes loaded so far: a name, or a build index as text.</summary>
        public static readonly List<string> LoadedScenes = new List<string>();
        /// <summary>Called with the scene's name or index after a load, so that the host can fill it.</summary>
        public static Action<string> SceneLoaded;
        public static TextWriter Output = Console.Out;

        public static void Reset()
        {
            ClearScene();
            Lines.Clear();
            LoadedScenes.Clear();
            keysDown.Clear();
            frame = 0;
            sceneToLoad = null;
            SceneLoaded = null;
        }

        public static void Log(string text)
        {
            var line = FormattableString.Invariant($"{Time,7:0.00}  {text}");
            Lines.Add(line);
            Output?.WriteLine(line);
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameTime); n > 0; n--) Frame();
        }

        public static void PressKey(KeyCode key) => keysDown.Add(key);

        /// <summary>Sends other's collider into obj's OnTriggerEnter.</summary>
        public static void Trigger(GameObject obj, GameObject other) =>
            obj.Deliver("OnTriggerEnter", other.GetComponent<Collider>());

        /// <summary>Presses the pointer on the object, where it stands.</summary>
        public static void MouseDown(GameObject obj)
        {
            Input.mousePosition = obj.transform.position;
            Mouse(obj, "OnMouseDown");
        }

        public static void MouseDrag(GameObject obj, Vector3 pointer)
        {
            Input.mousePosition = pointer;
            // OnMouseDrag is sent once per call here, with the pointer already at its end; Unity
            // sends it every frame while the button stays down.
            Mouse(obj, "OnMouseDrag");
        }

        public static void MouseUp(GameObject obj) => Mouse(obj, "OnMouseUp");

        static void Mouse(GameObject obj, string message)
        {
            // Needs only an enabled collider here; Unity also needs the pointer to hit that
            // collider through the camera.
            if (obj.components.OfType<Collider>().Any(c => c.enabled)) obj.Deliver(message, null);
        }

        internal static MethodInfo Method(MonoBehaviour behaviour, string name, int parameters) =>
            behaviour.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine, name = name };
            coroutines.Add(coroutine);
            Advance(coroutine);
        }

        static void Advance(Coroutine coroutine)
        {
            if (coroutine.stopped || !coroutine.routine.MoveNext())
            {
                coroutine.stopped = true;
                return;
            }
            var wait = coroutine.routine.Current as WaitForSeconds;
            // A WaitForSeconds waits whole frames rounded up, so 1 s gives 50 frames of 0.02 s,
            // and any other yielded value waits one frame; Unity instead waits for a yielded
            // coroutine or IEnumerator to finish.
            coroutine.resumeFrame = frame + Math.Max(1, wait == null ? 1 : (int)Math.Ceiling(wait.seconds / FrameTime - 1e-4));
        }

        internal static void LoadScene(string scene) => sceneToLoad = scene;

        static void ClearScene()
        {
            objects.Clear();
            coroutines.Clear();
            destroyed.Clear();
            iTween.Clear();
        }

        static void Frame()
        {
            frame++;
            iTween.Step(FrameTime);
            var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            // Start runs here for disabled behaviours too; Unity calls Start only once a script is
            // enabled.
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                if (Method(behaviour, "Start", 0)?.Invoke(behaviour, null) is IEnumerator routine)
                    StartCoroutine(behaviour, routine, "Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.enabled))
                Method(behaviour, "Update", 0)?.Invoke(behaviour, null);
            foreach (var coroutine in coroutines.ToList())
                if (!coroutine.stopped && coroutine.resumeFrame <= frame) Advance(coroutine);
            coroutines.RemoveAll(c => c.stopped);

            foreach (var component in destroyed.OfType<Component>())
            {
                component.gameObject.components.Remove(component);
                coroutines.RemoveAll(c => c.owner == component);
            }
            destroyed.Clear();
            keysDown.Clear();
            if (sceneToLoad == null) return;
            var scene = sceneToLoad;
            sceneToLoad = null;
            ClearScene();
            LoadedScenes.Add(scene);
            Log($"scene {scene} loaded");
            SceneLoaded?.Invoke(scene);
        }
    }
}
