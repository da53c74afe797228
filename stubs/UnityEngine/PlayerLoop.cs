// Part of the stand-in for the Unity engine: the frame loop and the host's API (the player program and tests drive it).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object, float)> destroys = new List<(Object, float)>();
        static int tick = -1;
        static string dataFolder;
        static string prefsFile;

        // Where persistentDataPath, streamingAssetsPath and the PlayerPrefs file live.
        public static string DataFolder
        {
            get { return dataFolder ?? Path.Combine(AppContext.BaseDirectory, "Data"); }
            set { dataFolder = value; }
        }

        public static string PrefsFile
        {
            get { return prefsFile ?? Path.Combine(DataFolder, "PlayerPrefs.json"); }
            set { prefsFile = value; PlayerPrefs.Reload(); }
        }

        // The root objects of the scene, in the order they were made.
        public static GameObject[] Roots
        {
            get { return objects.FindAll(go => !go.destroyed && go.transform.parent == null).ToArray(); }
        }

        public static void Frame()
        {
            tick = 2 * Time.frameCount;
            SceneManagement.SceneManager.LoadPending();
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.destroyed && b.awoken && !b.started && b.isActiveAndEnabled)
                {
                    b.started = true;
                    if (Messages.Send(b, "Start", null) is IEnumerator routine) StartCoroutine(b, routine);
                }
            // Besides Start, the loop sends only Update and LateUpdate each frame. Unity's loop
            // also sends FixedUpdate and other messages.
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.destroyed && b.started && b.isActiveAndEnabled) Messages.Send(b, "Update", null);
            StepCoroutines(false);
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.destroyed && b.started && b.isActiveAndEnabled) Messages.Send(b, "LateUpdate", null);
            tick++;
            StepCoroutines(true);
            foreach ((Object, float) d in destroys.ToArray())
                if (d.Item2 <= Time.time + 1e-4f)
                {
                    destroys.Remove(d);
                    DestroyNow(d.Item1);
                }
            Time.time += Time.deltaTime;
            Time.frameCount++;
            tick = 2 * Time.frameCount - 1;
        }

        public static void Run(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Ceiling(seconds / Time.FrameTime - 1e-3));
            for (int i = 0; i < frames; i++) Frame();
        }

        // Destroys the scene (what DontDestroyOnLoad marks stays, as the game's static state does) and resets time, for tests.
        public static void Reset()
        {
            foreach (GameObject go in Roots) if (!go.dontDestroyOnLoad) DestroyNow(go);
            coroutines.RemoveAll(c => c.owner.destroyed);
            destroys.Clear();
            Resources.Clear();
            SceneManagement.SceneManager.Reset();
            Time.Reset();
            tick = -1;
        }

        // Objects and messages.

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static void ComponentAdded(Component c)
        {
            if (!(c is MonoBehaviour b) || !c.gameObject.inScene) return;
            behaviours.Add(b);
            if (c.gameObject.Live) Wake(b);
        }

        static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Messages.Send(b, "Awake", null);
            }
            if (b.enabled && !b.destroyed && b.gameObject.Live) Messages.Send(b, "OnEnable", null);
        }

        internal static void ActivationChanged(GameObject go, bool live)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour b) || b.destroyed) continue;
                if (live) Wake(b);
                else if (b.awoken)
                {
                    if (b.enabled) Messages.Send(b, "OnDisable", null);
                    StopCoroutines(b, r => true);
                }
            }
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (obj != null) destroys.Add((obj, Time.time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                List<Transform> tree = new List<Transform>(go.transform.Walk());
                foreach (Transform t in tree)
                    foreach (Component c in t.gameObject.components.ToArray())
                        if (c is MonoBehaviour b && b.awoken && b.isActiveAndEnabled) Messages.Send(b, "OnDisable", null);
                foreach (Transform t in tree)
                    foreach (Component c in t.gameObject.components.ToArray())
                        if (c is MonoBehaviour b && b.awoken && !b.destroyed) Messages.Send(b, "OnDestroy", null);
                go.transform.Detach();
                foreach (Transform t in tree)
                {
                    t.gameObject.destroyed = true;
                    foreach (Component c in t.gameObject.components) c.destroyed = true;
                }
                objects.RemoveAll(o => o.destroyed);
                behaviours.RemoveAll(b => b.destroyed);
            }
            else if (obj is Component c)
            {
                // Destroying a Transform is ignored here without a word. Unity also refuses, but
                // it logs an error.
                if (c is Transform) return;
                if (c is MonoBehaviour b && b.awoken)
                {
                    if (b.isActiveAndEnabled) Messages.Send(b, "OnDisable", null);
                    Messages.Send(b, "OnDestroy", null);
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
                if (c is MonoBehaviour m) behaviours.Remove(m);
            }
            else obj.destroyed = true;
        }

        // Coroutines.

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (owner.gameObject == null || !owner.gameObject.Live)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.steppedTick = tick;
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more || c.done)
            {
                c.done = true;
                coroutines.Remove(c);
                return;
            }
            object y = c.routine.Current;
            c.wait = y;
            if (y is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
            else if (y is IEnumerator nested && !(y is CustomYieldInstruction)) c.wait = StartCoroutine(c.owner, nested);
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            if (c.steppedTick >= tick) return false;
            object w = c.wait;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (w is WaitForSeconds) return Time.time + 1e-4f >= c.resumeAt;
            if (w is Coroutine k) return k.done;
            if (w is CustomYieldInstruction y) return !y.keepWaiting;
            return true;
        }

        static void StepCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed)
                {
                    c.done = true;
                    coroutines.Remove(c);
                }
                else if (Ready(c, endOfFrame)) Step(c);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (ReferenceEquals(c.owner, owner) && match(c))
                {
                    c.done = true;
                    coroutines.Remove(c);
                }
        }
    }
}
