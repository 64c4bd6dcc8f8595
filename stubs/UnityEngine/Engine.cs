// The stand-in engine's frame, written for this project: the host builds a scene's objects and
// calls Tick once a frame. A frame runs, in the engine's order: Start for scripts not yet started,
// physics (rigidbodies and trigger messages; skipped while timeScale is 0, as the engine's fixed
// step is), Update, coroutine steps, videos and the answers of the stand-in services, LateUpdate,
// the pending destroys, then a scene load asked for during the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Component> pendingAwake = new List<Component>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Action> nextFrame = new List<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static bool inFrame;
        internal static bool loading;

        /// <summary>
        /// Runs one frame.
        /// </summary>
        public static void Tick()
        {
            Tick(null);
        }

        /// <summary>
        /// Runs one frame; input, when given, runs just before Update, where the engine's event
        /// system delivers a UI button's click.
        /// </summary>
        public static void Tick(Action input)
        {
            inFrame = true;
            try
            {
                Time.Advance();
                Input.BeginFrame();
                // Answers asked for before this frame; one asked for during it waits for the next.
                List<Action> answers = new List<Action>(nextFrame);
                nextFrame.Clear();
                foreach (MonoBehaviour mb in Live<MonoBehaviour>())
                {
                    if (mb.awoken && !mb.started && mb.enabled)
                    {
                        mb.started = true;
                        Call(mb, "Start", null);
                    }
                }
                if (Time.deltaTime > 0f) Physics.Step(Time.deltaTime);
                if (input != null) Guard(input);
                Message("Update");
                StepCoroutines();
                foreach (VideoPlayer vp in Live<VideoPlayer>()) vp.Advance(Time.unscaledDeltaTime);
                foreach (Action answer in answers) Guard(answer);
                Message("LateUpdate");
                foreach (Object obj in pendingDestroy.ToArray()) DestroyNow(obj);
                pendingDestroy.Clear();
            }
            finally
            {
                inFrame = false;
            }
            SceneManager.LoadPending();
        }

        /// <summary>
        /// Clears every object, the clock, the input and the stand-in services' state.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in objects) go.destroyed = true;
            objects.Clear();
            pendingAwake.Clear();
            pendingDestroy.Clear();
            coroutines.Clear();
            nextFrame.Clear();
            Physics.Reset();
            Time.Reset();
            Input.Reset();
            UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.Reset();
            SceneManager.Reset();
            Advertisements.Advertisement.Reset();
            EventSystems.EventSystem.current = new EventSystems.EventSystem();
        }

        internal static IEnumerable<GameObject> Objects()
        {
            return objects.ToArray();
        }

        /// <summary>
        /// Every live GameObject or component of type T, in creation order.
        /// </summary>
        internal static List<T> Live<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in objects.ToArray())
            {
                if (go is T self) found.Add(self);
                foreach (Component c in go.components.ToArray())
                    if (!c.destroyed && c is T t) found.Add(t);
            }
            return found;
        }

        /// <summary>
        /// Runs an answer of a stand-in service (an ad's result, say) in the next frame.
        /// </summary>
        internal static void Later(Action answer)
        {
            nextFrame.Add(answer);
        }

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static void Added(Component c)
        {
            if (loading) { pendingAwake.Add(c); return; }
            Awake(c);
        }

        internal static void EndLoad()
        {
            loading = false;
            AwakePending();
        }

        /// <summary>
        /// Awake for the components made during a load.
        /// </summary>
        static void AwakePending()
        {
            foreach (Component c in pendingAwake.ToArray())
            {
                pendingAwake.Remove(c);
                if (!c.destroyed) Awake(c);
            }
        }

        static void Awake(Component c)
        {
            c.awoken = true;
            if (c is MonoBehaviour mb) Call(mb, "Awake", null);
        }

        /// <summary>
        /// Unloads the scene: every object not kept by DontDestroyOnLoad goes.
        /// </summary>
        internal static void Unload()
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.keptOnLoad && !KeptParent(go)) DestroyNow(go);
            pendingDestroy.Clear();
            Physics.Reset();
        }

        static bool KeptParent(GameObject go)
        {
            for (Transform t = go.transform.parent; t != null; t = t.parent)
                if (t.gameObject.keptOnLoad) return true;
            return false;
        }

        internal static void Destroy(Object obj)
        {
            if (inFrame) { if (!pendingDestroy.Contains(obj)) pendingDestroy.Add(obj); }
            else DestroyNow(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.components) c.destroyed = true;
                go.transform.SetParent(null);
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
            }
        }

        /// <summary>
        /// Sends a message without arguments to every enabled live script.
        /// </summary>
        static void Message(string name)
        {
            foreach (MonoBehaviour mb in Live<MonoBehaviour>())
                if (mb.started && mb.enabled && !mb.destroyed) Call(mb, name, null);
        }

        /// <summary>
        /// Calls a script's own method of that name (private ones too), with the argument when the
        /// method takes one. An exception is logged and the frame goes on, as in the engine.
        /// </summary>
        internal static bool Call(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo method = FindMessage(mb.GetType(), name);
            if (method == null) return false;
            object[] args = method.GetParameters().Length == 0 ? null : new[] { arg };
            try
            {
                object result = method.Invoke(mb, args);
                if (result is IEnumerator routine) StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            return true;
        }

        static MethodInfo FindMessage(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
                }
                if (found != null) break;
            }
            messages[(type, name)] = found;
            return found;
        }

        static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
        }

        static void StepCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (!co.owner) { co.done = true; continue; }
                if (co.lastStepFrame == Time.frameCount) continue;
                if (co.waitingOn is WaitForSeconds && Time.time < co.resumeAt) continue;
                Step(co);
            }
            coroutines.RemoveAll(co => co.done);
        }

        /// <summary>
        /// Runs the coroutine to its next yield. A nested IEnumerator (a WaitForSecondsRealtime
        /// too) runs inside it, one step a frame.
        /// </summary>
        static void Step(Coroutine co)
        {
            co.lastStepFrame = Time.frameCount;
            co.waitingOn = null;
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    co.done = true;
                    return;
                }
                if (!more)
                {
                    co.stack.Pop();
                    continue;
                }
                if (top is WaitForSecondsRealtime) return;
                object yielded = top.Current;
                if (yielded is WaitForSecondsRealtime realtime)
                {
                    if (realtime.keepWaiting) co.stack.Push(realtime);
                    return;
                }
                if (yielded is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                if (yielded is WaitForSeconds wait) co.resumeAt = Time.time + wait.seconds;
                co.waitingOn = yielded;
                return;
            }
            co.done = true;
        }
    }
}
