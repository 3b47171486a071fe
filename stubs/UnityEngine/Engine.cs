// Stands in for Unity's player loop: the frames, the scripts' messages found by name, Invoke,
// coroutines, Destroy at the end of the frame and scene loading. The host calls Step once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Timer
        {
            internal MonoBehaviour owner;
            internal string method;
            internal IEnumerator routine;
            internal float due;
        }

        internal static readonly List<Component> all = new List<Component>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Timer> invokes = new List<Timer>();
        static readonly List<Timer> coroutines = new List<Timer>();
        internal static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        internal static int activeScene, pendingScene = -1;
        static bool building;
        static int nextId;


        // One frame: Start, physics, Update, Invoke, coroutines, LateUpdate, then Destroy and scene loads
        public static void Step()
        {
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in all.OfType<MonoBehaviour>().ToList())
                if (b.isLive && !b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            Physics2D.Simulate();
            Each("Update");
            foreach (Timer timer in Due(invokes))
                if (!timer.owner.destroyed)
                    Call(timer.owner, timer.method);
            // A coroutine that comes due while its behaviour is disabled or its object is inactive
            // is dropped for good here. Unity keeps running a disabled behaviour's coroutines and
            // stops them only when the object is deactivated or destroyed.
            foreach (Timer timer in Due(coroutines))
                if (timer.owner.isLive)
                    Advance(timer);
            Each("LateUpdate");
            Input.mouseDown = false;
            EndFrame();
        }

        static void Each(string method)
        {
            foreach (MonoBehaviour b in all.OfType<MonoBehaviour>().ToList())
                if (b.isLive && b.started)
                    Call(b, method);
        }

        static List<Timer> Due(List<Timer> timers)
        {
            List<Timer> due = timers.FindAll(timer => timer.due <= Time.time + 0.0001f);
            timers.RemoveAll(due.Contains);
            return due;
        }

        // Runs a coroutine to its next yield
        internal static void Advance(Timer timer)
        {
            if (!timer.routine.MoveNext())
                return;
            WaitForSeconds wait = timer.routine.Current as WaitForSeconds;
            timer.due = Time.time + (wait != null ? wait.seconds : Time.deltaTime / 2);
            coroutines.Add(timer);
        }

        internal static void Call(MonoBehaviour b, string method, params object[] args)
        {
            MethodInfo info = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null)
                return;
            try
            {
                info.Invoke(b, info.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void Send(IEnumerable<MonoBehaviour> behaviours, string method, params object[] args)
        {
            foreach (MonoBehaviour b in behaviours)
                Call(b, method, args);
        }


        // Objects

        internal static void Attach(GameObject gameObject, Component component)
        {
            component.gameObject = gameObject;
            component.id = nextId++;
            gameObject.components.Add(component);
            all.Add(component);
        }

        internal static IEnumerable<GameObject> Tree(GameObject root)
        {
            yield return root;
            foreach (Transform child in root.transform.children.ToList())
                foreach (GameObject gameObject in Tree(child.gameObject))
                    yield return gameObject;
        }

        internal static List<MonoBehaviour> Behaviours(GameObject root, bool live)
        {
            return Tree(root).SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>())
                             .Where(b => !live || b.isLive).ToList();
        }

        internal static void Wake(GameObject root)
        {
            foreach (MonoBehaviour b in Behaviours(root, true))
                Wake(b);
        }

        // Awake when a component first becomes active, OnEnable each time; both wait while a scene is built
        internal static void Wake(Component component)
        {
            MonoBehaviour b = component as MonoBehaviour;
            // A disabled behaviour on an active object gets no Awake here. Unity runs Awake on it
            // anyway and holds back only OnEnable.
            if (building || b == null || !b.isLive)
                return;
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            Call(b, "OnEnable");
        }

        internal static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            foreach (Component component in original.components.Skip(1))
            {
                // MemberwiseClone copies every field, private ones too, and shares lists and
                // references with the original. Unity's Instantiate copies only serialized fields,
                // copies their lists, and points references within the copied hierarchy to the new
                // objects.
                Component clone = component.Copy();
                if (clone is MonoBehaviour b)
                    b.awoken = b.started = false;
                Attach(copy, clone);
            }
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, copy.transform);
            return copy;
        }

        static void EndFrame()
        {
            foreach (Object obj in destroyQueue.ToList())
            {
                GameObject gameObject = obj as GameObject;
                List<Component> components = gameObject != null ? Tree(gameObject).SelectMany(each => each.components).ToList() : new List<Component> { (Component)obj };
                if (gameObject != null)
                    gameObject.transform.parent = null;
                // No OnDisable or OnDestroy is sent to what is removed here or in Load. Unity
                // sends both.
                foreach (Component component in components)
                {
                    component.destroyed = true;
                    if (gameObject != null)
                        component.gameObject.destroyed = true;
                    else
                        component.gameObject.components.Remove(component);
                    all.Remove(component);
                }
            }
            destroyQueue.Clear();
            if (pendingScene >= 0)
            {
                int buildIndex = pendingScene;
                pendingScene = -1;
                Load(buildIndex);
            }
        }


        // Scenes

        // Removes the scene's objects, builds the scene the host registered, then wakes it in creation order
        public static void Load(int buildIndex)
        {
            foreach (Component component in all)
                component.destroyed = component.gameObject.destroyed = true;
            all.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            activeScene = buildIndex;
            building = true;
            try
            {
                scenes[buildIndex]();
            }
            finally
            {
                building = false;
            }
            foreach (Component component in all.ToList())
                Wake(component);
        }
    }
}
