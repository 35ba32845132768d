// Stand-in for the Unity engine (UnityEngine): the player loop, scene loading, the little physics the
// scripts need, and the host's side (screen, taps, quit). The start program drives it with
// Application.LoadLevel, Engine.Frame and Engine.Tap; the scripts never call Engine themselves.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static int frameCount;
        public static bool quit;

        // A prefab template: not live, so Find does not see it and it gets no messages.
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            scene.Remove(prefab);
            return prefab;
        }

        // Mouse button 0 goes down in the next frame.
        public static void Tap() => Input.mouseDown = true;

        internal static void Load(int level)
        {
            scene.Clear();
            destroyed.Clear();
            coroutines.Clear();
            started.Clear();
            SceneManagement.SceneManager.scenes[level]();
            foreach (var behaviour in Behaviours()) Send(behaviour, "Awake");
            foreach (var behaviour in Behaviours()) Send(behaviour, "OnLevelWasLoaded", level);
        }

        public static void Frame()
        {
            frameCount++;
            Time.time = frameCount * Time.deltaTime;
            foreach (var behaviour in Behaviours())
                if (started.Add(behaviour)) Send(behaviour, "Start");
            Broadcast("Update");
            foreach (var coroutine in coroutines.ToList())
                if (frameCount > coroutine.frame && Time.time >= coroutine.resumeAt)
                {
                    coroutines.Remove(coroutine);
                    Step(coroutine);
                }
            Physics();
            Broadcast("OnGUI");
            scene.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            coroutines.RemoveAll(c => !scene.Contains(c.owner.gameObject));
            Input.mouseDown = false;
        }

        internal static void Step(Coroutine coroutine)
        {
            try
            {
                if (!coroutine.routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return;
            }
            coroutine.frame = frameCount;
            coroutine.resumeAt = coroutine.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
            coroutines.Add(coroutine);
        }

        // A message is found by name, private too, and may be declared without its parameter.
        internal static void Send(MonoBehaviour behaviour, string message, object argument = null)
        {
            var key = (behaviour.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = behaviour.GetType().GetMethod(message, Flags);
            if (method == null) return;
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        static List<MonoBehaviour> Behaviours() => Object.FindObjectsOfType<MonoBehaviour>().ToList();

        static void Broadcast(string message)
        {
            foreach (var behaviour in Behaviours())
                if (started.Contains(behaviour)) Send(behaviour, message);
        }

        /// <summary>
        /// Bodies move only by their velocity, with no gravity or collision response, and triggers
        /// send only OnTriggerExit2D. Unity's Rigidbody2D falls under gravity by default, and Unity
        /// also sends OnTriggerEnter2D and OnTriggerStay2D.
        /// </summary>
        static void Physics()
        {
            foreach (var body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                var position = body.transform.position;
                body.transform.position = new Vector3(position.x + body.velocity.x * Time.deltaTime,
                    position.y + body.velocity.y * Time.deltaTime, position.z);
            }
            var colliders = Object.FindObjectsOfType<BoxCollider2D>();
            foreach (var trigger in colliders.Where(c => c.isTrigger))
            {
                var touching = colliders.Where(c => c != trigger && c.Overlaps(trigger)).ToList();
                foreach (var other in trigger.touching.Except(touching))
                    foreach (var behaviour in trigger.gameObject.components.OfType<MonoBehaviour>().ToList())
                        Send(behaviour, "OnTriggerExit2D", other);
                trigger.touching = touching;
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// A fixed 0.02 s per frame; in Unity deltaTime is the measured duration of the last frame.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float time;
    }

    public static class Screen
    {
        /// <summary>
        /// These are settable here; Unity's Screen.width and Screen.height are read-only and report
        /// the real display.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }

    public static class Input
    {
        internal static bool mouseDown;

        /// <summary>
        /// Only button 0 can be down here; Unity also reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
    }

    public static class Application
    {
        public static int loadedLevel;

        // Ends every live object and coroutine and builds the scene at once, before the next frame.
        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Engine.Load(index);
        }

        public static void Quit() => Engine.quit = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scenes in build order; the start program registers a builder for each.
        public static List<Action> scenes = new List<Action>();
    }
}
