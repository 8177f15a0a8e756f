// Stand-in for the Unity engine (UnityEngine): the player's frame loop, on a simulated clock.
// This class is the stand-in's own entry for the start and the tests: register scenes, load one,
// run frames at a fixed step, press a key, send the app to the background.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Length of one frame in seconds of real (unscaled) time.</summary>
        public const float Step = 0.05f;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(MonoBehaviour mb, string name, float due, float repeat)> invokes = new List<(MonoBehaviour, string, float, float)>();
        static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
        static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        static bool building;
        static string pendingLoad;
        static int order;

        /// <summary>Every line the game and the stand-ins printed, for the tests.</summary>
        public static readonly List<string> Log = new List<string>();
        /// <summary>Runs after every reset, so the other stand-ins clear their state too.</summary>
        internal static event Action Resetting;
        public static string SceneName { get; private set; }

        public static void Print(string line)
        {
            Log.Add(line);
            Console.WriteLine(line);
        }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        /// <summary>A new start of the app: the scene is gone, the clock starts again; prefs are kept unless asked.</summary>
        public static void Reset(bool keepPrefs = false)
        {
            ClearScene();
            objects.Clear();
            keysUp.Clear();
            pendingLoad = null;
            Log.Clear();
            Time.Reset();
            // Random is seeded with 1 on every reset, so runs repeat exactly, unlike the Unity
            // player, which starts from a different seed each launch.
            Random.InitState(1);
            if (!keepPrefs) PlayerPrefs.DeleteAll();
            Resetting?.Invoke();
        }

        /// <summary>Replaces the scene at once with the one the named builder creates.</summary>
        public static void LoadScene(string name)
        {
            if (!scenes.TryGetValue(name, out var build)) throw new ArgumentException("no scene named " + name);
            ClearScene();
            SceneName = name;
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (var go in objects.ToArray()) Sync(go);
        }

        /// <summary>Destroys every object of the scene with what was waiting on them.</summary>
        static void ClearScene()
        {
            foreach (var go in objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
            invokes.Clear();
            destroys.Clear();
        }

        internal static void RequestLoad(string name) { pendingLoad = name; }

        public static void PressKey(KeyCode key)
        {
            keysUp.Add(key);
            Frame();
        }

        internal static bool KeyUp(KeyCode key) { return keysUp.Contains(key); }

        /// <summary>The app goes to the background and comes back.</summary>
        public static void Background()
        {
            foreach (var b in Behaviours()) if (b is MonoBehaviour mb && b.gameObject.activeInHierarchy) Messages.Call(mb, "OnApplicationPause", true);
            foreach (var b in Behaviours()) if (b is MonoBehaviour mb && b.gameObject.activeInHierarchy) Messages.Call(mb, "OnApplicationPause", false);
            Frame();
        }

        /// <summary>Runs one callback of the game; an exception is printed and the game goes on, as in Unity.</summary>
        public static void Guard(Action call)
        {
            try { call(); }
            catch (Exception e) { Print("Exception: " + e.GetType().Name + ": " + e.Message + " " + (e.StackTrace ?? "").Split('\n')[0].Trim()); }
        }

        public static void RunFor(float seconds)
        {
            // Frames advance by the fixed Step whatever real time passes. For example, RunFor(1)
            // gives 1 / 0.05 - 0.0001 = 19.9999, which rounds up to 20 frames.
            int frames = (int)Math.Ceiling(seconds / Step - 1e-4);
            for (int i = 0; i < frames; i++) Frame();
        }

        public static IEnumerable<GameObject> Objects()
        {
            foreach (var go in objects.ToArray()) if (!go.destroyed) yield return go;
        }

        static List<Behaviour> Behaviours()
        {
            var list = new List<Behaviour>();
            foreach (var go in objects.ToArray())
                if (!go.destroyed)
                    foreach (var c in go.components.ToArray())
                        if (c is Behaviour b && !b.destroyed) list.Add(b);
            return list;
        }

        /// <summary>
        /// A frame sends only Start, Update, coroutine steps, due Invoke calls and due destroys, in
        /// that order. FixedUpdate, LateUpdate and OnGUI are never sent, unlike Unity.
        /// </summary>
        public static void Frame()
        {
            Time.Advance(Step);
            foreach (var b in Behaviours())
            {
                if (b.destroyed || b.started || !b.awoken || !b.enabled || !b.gameObject.activeInHierarchy) continue;
                b.started = true;
                if (b is MonoBehaviour) Guard(() => Messages.Call(b, "Start"));
            }
            foreach (var b in Behaviours())
            {
                if (!b.destroyed && b.started && b.enabled && b.gameObject.activeInHierarchy && b is MonoBehaviour)
                    Guard(() => Messages.Call(b, "Update"));
            }
            foreach (var b in Behaviours())
            {
                if (!(b is MonoBehaviour mb) || b.destroyed) continue;
                foreach (var co in mb.routines.ToArray())
                {
                    if (co.done) { mb.routines.Remove(co); continue; }
                    if (co.Ready()) Guard(co.Step);
                }
            }
            for (int i = 0; i < invokes.Count; i++)
            {
                var inv = invokes[i];
                if (inv.mb.destroyed) { invokes.RemoveAt(i--); continue; }
                if (Time.time + 1e-4f < inv.due) continue;
                if (inv.repeat > 0) invokes[i] = (inv.mb, inv.name, inv.due + inv.repeat, inv.repeat);
                else invokes.RemoveAt(i--);
                Guard(() => Messages.Call(inv.mb, inv.name));
            }
            foreach (var d in destroys.ToArray())
            {
                if (Time.time + 1e-4f < d.due) continue;
                destroys.Remove(d);
                DestroyNow(d.obj);
            }
            keysUp.Clear();
            if (pendingLoad != null)
            {
                var name = pendingLoad;
                pendingLoad = null;
                LoadScene(name);
            }
        }

        internal static void AddInvoke(MonoBehaviour mb, string name, float delay, float repeat)
        {
            invokes.Add((mb, name, Time.time + delay, repeat));
        }

        internal static void CancelInvoke(MonoBehaviour mb, string name)
        {
            invokes.RemoveAll(i => i.mb == (object)mb && i.name == name);
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            destroys.Add((obj, Time.time + delay));
        }

        internal static void Register(GameObject go)
        {
            go.order = order++;
            objects.Add(go);
        }

        internal static void ComponentAdded(Component c)
        {
            if (!building) Sync(c.gameObject);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!building && !b.destroyed) Sync(b.gameObject);
        }

        /// <summary>Brings the scripts of an object and of everything below it in line with their activation.</summary>
        internal static void Refresh(GameObject go)
        {
            if (building || go.destroyed) return;
            Sync(go);
            foreach (var child in go.transform.Children()) Refresh(child.gameObject);
        }

        static void Sync(GameObject go)
        {
            bool active = go.activeInHierarchy;
            foreach (var c in go.components.ToArray())
            {
                if (!(c is Behaviour b) || b.destroyed) continue;
                if (active)
                {
                    if (!b.awoken)
                    {
                        b.awoken = true;
                        if (b is MonoBehaviour) Guard(() => Messages.Call(b, "Awake"));
                    }
                    if (b.enabled && !b.onEnabledCalled && go.activeInHierarchy)
                    {
                        b.onEnabledCalled = true;
                        if (b is MonoBehaviour) Guard(() => Messages.Call(b, "OnEnable"));
                    }
                }
                if ((!go.activeInHierarchy || !b.enabled) && b.onEnabledCalled)
                {
                    b.onEnabledCalled = false;
                    if (b is MonoBehaviour) Guard(() => Messages.Call(b, "OnDisable"));
                }
                if (!go.activeInHierarchy && b is MonoBehaviour mb) mb.StopAllCoroutines();
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.Children()) DestroyNow(child.gameObject);
                foreach (var c in go.components.ToArray()) DestroyNow(c);
                go.destroyed = true;
                go.transform.Detach();
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is Behaviour b && b.onEnabledCalled)
                {
                    b.onEnabledCalled = false;
                    // Destroying a script sends OnDisable but never OnDestroy, which Unity sends
                    // to each destroyed MonoBehaviour.
                    if (b is MonoBehaviour) Messages.Call(b, "OnDisable");
                }
                if (c is MonoBehaviour mb) mb.StopAllCoroutines();
                c.destroyed = true;
                if (!(c is Transform)) c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }
    }
}
