// Stand-in for the game engine's player loop: the host (the example or a test) advances frames
// with Engine.Step. Each frame runs queued host actions, Start, FixedUpdate at the fixed step,
// Update, coroutines and LateUpdate for active objects and enabled behaviours, then a pending level
// load. An exception thrown in a script is logged and the frame goes on, as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Action> nextFrame = new List<Action>();
        static readonly List<Action> endOfFrame = new List<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static List<MonoBehaviour> deferred;
        static bool inFrame;
        static int building;
        static float fixedTime;
        static int frame;
        static int? pendingLevel;

        /// <summary>Exceptions the scripts threw, in order; each was logged and the frame went on.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        /// <summary>The host's scene loader: builds scene i when Application.LoadLevel(i) asks.</summary>
        public static Action<int> SceneLoader;
        public static string[] BuildList = new string[0];

        /// <summary>Destroys every object and puts time, input and scene state back to the start.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToArray()) if (!go.destroyed) go.DestroyObject();
            objects.Clear(); kept.Clear(); coroutines.Clear(); nextFrame.Clear(); endOfFrame.Clear(); Exceptions.Clear();
            deferred = null; inFrame = false; building = 0; fixedTime = 0; frame = 0; pendingLevel = null;
            SceneLoader = null; BuildList = new string[0];
            Time.Reset(); Input.Reset(); Application.Reset(); SceneManager.Reset();
            AudioListener.volume = 1; AudioListener.pause = false; QualitySettings.level = 0;
        }

        /// <summary>Runs the action at the start of the next frame, as a device plugin's callback arrives.</summary>
        public static void NextFrame(Action action) { nextFrame.Add(action); }

        /// <summary>
        /// Builds a scene: while build runs, Awake and OnEnable wait, as while the engine
        /// deserializes a scene; then they run for every active behaviour in creation order.
        /// </summary>
        public static void BuildScene(Action build)
        {
            var outer = deferred;
            deferred = new List<MonoBehaviour>();
            building++;
            try { build(); }
            finally
            {
                var pending = deferred;
                deferred = outer;
                foreach (var mb in pending) Awaken(mb);
                building--;
                if (!inFrame && building == 0) EndOfFrame();
            }
        }

        /// <summary>Runs the action when the frame ends, or at once between frames.</summary>
        internal static void Later(Action action)
        {
            if (inFrame || building > 0) endOfFrame.Add(action);
            else action();
        }

        static void EndOfFrame()
        {
            var actions = endOfFrame.ToArray();
            endOfFrame.Clear();
            foreach (var action in actions) Guard(action);
        }

        /// <summary>Runs one frame of the given length in seconds.</summary>
        public static void Step(float seconds = 1f / 60f)
        {
            inFrame = true;
            frame++;
            Time.Advance(seconds);
            var actions = nextFrame.ToArray();
            nextFrame.Clear();
            foreach (var action in actions) Guard(action);

            foreach (var mb in Live())
                if (!mb.started) { mb.started = true; Send(mb, "Start"); }

            if (Time.timeScale > 0)
            {
                fixedTime += Time.deltaTime;
                var frameDelta = Time.deltaTime;
                while (fixedTime >= Time.fixedDeltaTime)
                {
                    fixedTime -= Time.fixedDeltaTime;
                    Time.deltaTime = Time.fixedDeltaTime;
                    foreach (var mb in Live()) if (mb.started) Send(mb, "FixedUpdate");
                }
                Time.deltaTime = frameDelta;
            }
            foreach (var mb in Live()) if (mb.started) Send(mb, "Update");
            RunCoroutines();
            foreach (var mb in Live()) if (mb.started) Send(mb, "LateUpdate");
            Input.EndFrame();
            EndOfFrame();
            inFrame = false;
            if (pendingLevel.HasValue)
            {
                var level = pendingLevel.Value;
                pendingLevel = null;
                Load(level);
            }
        }

        /// <summary>Runs frames of the given step until the seconds have passed.</summary>
        public static void Run(float seconds, float step = 1f / 60f)
        {
            for (float t = 0; t < seconds - 1e-5f; t += step) Step(step);
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (var go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (var mb in go.components.OfType<MonoBehaviour>().ToArray())
                        if (mb.isActiveAndEnabled && mb.awoken) yield return mb;
        }

        internal static void Awaken(MonoBehaviour mb)
        {
            if (deferred != null) { if (!deferred.Contains(mb)) deferred.Add(mb); return; }
            if (!mb.gameObject.activeInHierarchy || mb.destroyed) return;
            if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
            if (mb.isActiveAndEnabled) Send(mb, "OnEnable");
        }

        /// <summary>Calls the named message on the behaviour, whatever its access modifier.</summary>
        internal static void Send(MonoBehaviour mb, string name, object arg = null)
        {
            var method = Find(mb.GetType(), name);
            if (method == null) return;
            var args = method.GetParameters().Length == 0 ? null : new[] { arg };
            object result = null;
            try { result = method.Invoke(mb, args); }
            catch (TargetInvocationException e) { Log(e.InnerException); }
            if (result is IEnumerator routine) StartCoroutine(mb, routine);
        }

        static MethodInfo Find(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return messages[(type, name)] = found;
        }

        internal static void Guard(Action action)
        {
            try { action(); } catch (Exception e) { Log(e); }
        }

        static void Log(Exception e)
        {
            Exceptions.Add(e);
            Console.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            Resume(co);
            if (!co.done) coroutines.Add(co);
            return co;
        }

        static void Resume(Coroutine co)
        {
            co.frame = frame;
            try
            {
                if (co.routine.MoveNext())
                {
                    co.waitFor = co.routine.Current;
                    if (co.waitFor is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
                    return;
                }
            }
            catch (Exception e) { Log(e); }
            co.done = true;
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; }
                else if (co.frame == frame) continue;
                else if (co.waitFor is WaitForSeconds) { if (Time.time >= co.resumeAt) Resume(co); }
                else if (co.waitFor is WWW www) { if (www.isDone) Resume(co); }
                else if (co.waitFor is Coroutine inner) { if (inner.done) Resume(co); }
                else Resume(co);
                if (co.done) coroutines.Remove(co);
            }
        }

        /// <summary>Inside a frame the load happens when the frame ends; outside one, at once.</summary>
        internal static void RequestLoad(int level)
        {
            if (inFrame) pendingLevel = level;
            else Load(level);
        }

        static void Load(int level)
        {
            foreach (var go in objects.ToArray())
                if (!kept.Contains(go.transform.root.gameObject)) go.DestroyObject();
            kept.RemoveWhere(go => go.destroyed);
            SceneManager.SetActive(level, level >= 0 && level < BuildList.Length ? BuildList[level] : level.ToString());
            if (SceneLoader != null) BuildScene(() => SceneLoader(level));
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waitFor;
        internal float resumeAt;
        internal int frame;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
