// Stand-in for Unity's player loop: object registry, activation messages, Start/Update/LateUpdate/FixedUpdate/OnGUI,
// coroutines, Invoke, deferred Destroy, scene loads, trigger messages (OnTriggerEnter/Stay/Exit when collider bounds start,
// keep or stop overlapping, checked each fixed step). The host-facing part is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.StandIn
{
    public static partial class Engine
    {
        sealed class Invocation
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Next, Rate;
        }

        sealed class SceneLoad
        {
            public string Name;
            public AsyncOperation Op;
            public bool Additive, Async;
        }

        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<Component> s_Components = new List<Component>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<Invocation> s_Invokes = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
        static readonly List<SceneLoad> s_Loads = new List<SceneLoad>();
        static HashSet<(Collider, Collider)> s_Touching = new HashSet<(Collider, Collider)>();
        static float s_FixedAccum;
        static bool s_QuitSent;
        internal static string s_ActiveScene = "";

        // ---- registry -------------------------------------------------------------------------

        internal static IEnumerable<GameObject> SceneObjects() => s_Objects.Where(g => !g.m_Destroyed).ToArray();
        internal static IEnumerable<GameObject> Roots() => s_Objects.Where(g => !g.m_Destroyed && g.m_Transform.m_Parent == null).ToArray();

        internal static IEnumerable<Object> FindAll(Type type)
        {
            foreach (GameObject go in SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) yield return go;
                foreach (Component c in go.m_Components.ToArray())
                    if (type.IsInstanceOfType(c) && !c.m_Destroyed) yield return c;
            }
        }

        /// <summary>A placeholder asks for an abstract type: the first concrete type below it in its assembly.</summary>
        internal static Type ConcreteType(Type type)
        {
            if (!type.IsAbstract) return type;
            return type.Assembly.GetTypes().FirstOrDefault(t => !t.IsAbstract && type.IsAssignableFrom(t));
        }

        /// <summary>Puts an object tree built outside the scene (view, clone, new object) into the scene and wakes it.</summary>
        internal static void EnterScene(GameObject root)
        {
            Register(root);
            if (root.activeInHierarchy) ActivationChanged(root, true);
        }

        static void Register(GameObject go)
        {
            if (go.m_InScene) return;
            go.m_InScene = true;
            s_Objects.Add(go);
            s_Components.AddRange(go.m_Components);
            foreach (Transform child in go.m_Transform.m_Children.ToArray()) Register(child.m_GameObject);
        }

        internal static void ComponentAdded(Component c)
        {
            s_Components.Add(c);
            if (c.m_GameObject.activeInHierarchy) Wake(c);
        }

        /// <summary>The object (and what under it is active by itself) became active or inactive in the hierarchy.</summary>
        internal static void ActivationChanged(GameObject go, bool active)
        {
            if (!go.m_InScene || go.m_Destroyed) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c.m_Destroyed) continue;
                if (active) Wake(c);
                else Sleep(c, true);
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
                if (child.m_GameObject.m_ActiveSelf) ActivationChanged(child.m_GameObject, active);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            GameObject go = b.m_GameObject;
            if (go == null || !go.m_InScene || b.m_Destroyed || !go.activeInHierarchy) return;
            if (b.enabled) Wake(b);
            else Sleep(b, false);
        }

        static void Wake(Component c)
        {
            if (!c.m_Awoken)
            {
                c.m_Awoken = true;
                Messages.Call(c, "Awake");
            }
            if (!c.m_Destroyed && c.MessagesEnabled && !c.m_OnEnableSent && c.m_GameObject.activeInHierarchy)
            {
                c.m_OnEnableSent = true;
                Messages.Call(c, "OnEnable");
            }
        }

        static void Sleep(Component c, bool deactivated)
        {
            if (c.m_OnEnableSent)
            {
                c.m_OnEnableSent = false;
                Messages.Call(c, "OnDisable");
            }
            if (deactivated && c is MonoBehaviour mb) StopCoroutines(mb, x => true);
        }

        internal static GameObject Materialise(string name, Transform parent)
        {
            GameObject go = new GameObject(name, false) { m_Placeholder = true };
            if (parent != null)
            {
                go.m_Transform.m_Parent = parent;
                parent.m_Children.Add(go.m_Transform);
            }
            if (parent == null || parent.m_GameObject.m_InScene) EnterScene(go);
            return go;
        }

        /// <summary>GameObject.Find: an active object by name or path; the scenes are placeholders, so a name no
        /// object has (active or not) is materialised as a placeholder root.</summary>
        internal static GameObject FindForScript(string name)
        {
            GameObject found = Find(name);
            if (found != null) return found;
            string[] parts = name.Trim('/').Split('/');
            GameObject first = SceneObjects().FirstOrDefault(g => g.name == parts[0]);
            if (first == null) first = Materialise(parts[0], null);
            if (!first.activeInHierarchy) return null;
            Transform t = parts.Length == 1 ? first.m_Transform : first.m_Transform.Find(string.Join("/", parts.Skip(1)));
            return t != null && t.m_GameObject.activeInHierarchy ? t.m_GameObject : null;
        }

        // ---- destroy --------------------------------------------------------------------------

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (obj == null) return;
            s_Destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                if (go.m_InScene && go.activeInHierarchy) ActivationChanged(go, false);
                SendDestroy(go);
                go.m_Transform.m_Parent?.m_Children.Remove(go.m_Transform);
                MarkDestroyed(go);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + obj.name + "'.");
            }
            else if (obj is Component c)
            {
                if (c.m_GameObject.m_InScene) Sleep(c, false);
                if (c.m_Awoken) Messages.Call(c, "OnDestroy");
                c.m_GameObject.m_Components.Remove(c);
                c.m_Destroyed = true;
                Forget(c);
            }
            else obj.m_Destroyed = true;
        }

        static void SendDestroy(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
                if (c.m_Awoken && !c.m_Destroyed) Messages.Call(c, "OnDestroy");
            foreach (Transform child in go.m_Transform.m_Children.ToArray()) SendDestroy(child.m_GameObject);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.m_Destroyed = true;
            s_Objects.Remove(go);
            foreach (Component c in go.m_Components)
            {
                c.m_Destroyed = true;
                Forget(c);
            }
            foreach (Transform child in go.m_Transform.m_Children) MarkDestroyed(child.m_GameObject);
        }

        static void Forget(Component c)
        {
            s_Components.Remove(c);
            if (c is MonoBehaviour mb)
            {
                StopCoroutines(mb, x => true);
                s_Invokes.RemoveAll(i => i.Owner == mb);
            }
        }

        // ---- coroutines and invokes -----------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { m_Owner = owner };
            c.m_Stack.Push(routine);
            s_Coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.m_LastFrame = Time.frameCount;
            while (!c.m_Done)
            {
                IEnumerator top = c.m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    ReportException(e);
                    more = false;
                    c.m_Stack.Clear();
                    c.m_Stack.Push(top);
                }
                if (c.m_Done) break;
                if (!more)
                {
                    c.m_Stack.Pop();
                    if (c.m_Stack.Count == 0) c.m_Done = true;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    c.m_Stack.Push(nested);
                    continue;
                }
                c.m_Wait = y;
                if (y is WaitForSeconds w) c.m_WaitUntil = Time.time + w.m_Seconds;
                break;
            }
            if (c.m_Done) s_Coroutines.Remove(c);
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Done) continue;
                if (c.m_Owner.m_Destroyed) { c.m_Done = true; s_Coroutines.Remove(c); continue; }
                bool eof = c.m_Wait is WaitForEndOfFrame;
                if (eof != endOfFrame || !eof && c.m_LastFrame == Time.frameCount) continue;
                bool ready;
                switch (c.m_Wait)
                {
                    case WaitForSeconds _: ready = Time.time >= c.m_WaitUntil; break;
                    case Coroutine other: ready = other.m_Done; break;
                    case AsyncOperation op: ready = op.isDone; break;
                    default: ready = true; break;
                }
                if (ready) Step(c);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
                if (c.m_Owner == (object)owner && which(c))
                {
                    c.m_Done = true;
                    s_Coroutines.Remove(c);
                }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
        {
            if (Messages.Find(owner.GetType(), method, 0) == null)
                Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + method + " couldn't be called.");
            else s_Invokes.Add(new Invocation { Owner = owner, Method = method, Next = Time.time + time, Rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            s_Invokes.RemoveAll(i => i.Owner == (object)owner && (method == null || i.Method == method));

        static void RunInvokes()
        {
            foreach (Invocation i in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(i) || Time.time < i.Next) continue;
                if (i.Rate <= 0f) s_Invokes.Remove(i);
                else i.Next += i.Rate;
                if (!i.Owner.m_Destroyed) Messages.Call(i.Owner, i.Method);
            }
        }

        // ---- scenes ---------------------------------------------------------------------------

        internal static AsyncOperation RequestSceneLoad(string name, bool additive, bool async)
        {
            AsyncOperation op = new AsyncOperation();
            s_Loads.Add(new SceneLoad { Name = name, Op = op, Additive = additive, Async = async });
            return op;
        }

        static void RunSceneLoads()
        {
            foreach (SceneLoad load in s_Loads.ToArray())
            {
                if (load.Async && load.Op.progress < 0.9f)
                {
                    // Async loads fake their progress: it rises by a fixed 0.3 each frame up to
                    // 0.9 (0, 0.3, 0.6, 0.9), and the scene activates on a later frame once
                    // allowSceneActivation is set. In Unity, progress follows the real loading
                    // work.
                    load.Op.progress = Math.Min(0.9f, load.Op.progress + 0.3f);
                    continue;
                }
                if (load.Async && !load.Op.allowSceneActivation) continue;
                s_Loads.Remove(load);
                ActivateScene(load.Name, load.Additive);
                load.Op.Finish();
            }
        }

        static void ActivateScene(string name, bool additive)
        {
            if (!additive)
            {
                foreach (GameObject root in Roots())
                    if (!root.m_DontDestroy) DestroyNow(root);
                s_ActiveScene = name;
            }
            if (s_Scenes.TryGetValue(name, out Action build))
            {
                try { build(); }
                catch (Exception e) { ReportException(e); }
            }
            else Debug.Log("Scene '" + name + "' has no registered roots: loaded as an empty placeholder.");
        }

        // ---- one frame ------------------------------------------------------------------------

        static void RunFrame(float dt)
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = dt;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.unscaledTime += dt;
            // realtimeSinceStartup grows by the frame time passed in, not by the wall clock as in
            // Unity. It only matches real time when frames run at real speed.
            Time.realtimeSinceStartup += dt;
            RunSceneLoads();
            s_FixedAccum += Time.deltaTime;
            while (s_FixedAccum >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f)
            {
                s_FixedAccum -= Time.fixedDeltaTime;
                Broadcast("FixedUpdate", true);
                RunTriggers();
            }
            RunStarts();
            s_FrameInput?.Invoke();
            s_FrameInput = null;
            Broadcast("Update", true);
            RunInvokes();
            RunCoroutines(false);
            RunStarts();
            Broadcast("LateUpdate", true);
            // OnGUI is sent once a frame, with no arguments, after LateUpdate. Unity calls it at
            // least twice a frame (a layout and a repaint pass) and once more for each input
            // event.
            Broadcast("OnGUI", true);
            RunCoroutines(true);
            foreach (KeyValuePair<Object, float> d in s_Destroys.ToArray())
                if (d.Value <= Time.time)
                {
                    s_Destroys.Remove(d);
                    DestroyNow(d.Key);
                }
            if (Application.s_QuitRequested && !s_QuitSent)
            {
                s_QuitSent = true;
                Broadcast("OnApplicationQuit", false);
                PlayerPrefs.Save();
            }
            Input.EndFrame();
        }

        static void RunStarts()
        {
            foreach (Component c in s_Components.ToArray())
            {
                if (c.m_Started || !c.m_Awoken || c.m_Destroyed || !c.MessagesEnabled || !c.m_GameObject.activeInHierarchy) continue;
                c.m_Started = true;
                if (Messages.Call(c, "Start") is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
            }
        }

        /// <summary>Trigger physics, Unity's rule: of two active, enabled colliders one is a trigger and they belong to
        /// different bodies, at least one a Rigidbody; bounds starting to overlap send OnTriggerEnter(other), still
        /// overlapping on a later step OnTriggerStay(other), ceasing to (or a side gone) OnTriggerExit(other) to the scripts of
        /// each side's body (or collider) object.</summary>
        static void RunTriggers()
        {
            Collider[] live = s_Components.OfType<Collider>().Where(c => !c.m_Destroyed && c.enabled && c.m_GameObject.activeInHierarchy).ToArray();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            // Overlap is tested only on the colliders' axis-aligned bounds. Rotated or non-box
            // colliders therefore trigger wherever their boxes meet. Unity tests the actual
            // collider shapes.
            for (int i = 0; i < live.Length; i++)
                for (int j = i + 1; j < live.Length; j++)
                    if ((live[i].isTrigger || live[j].isTrigger) && live[i].bounds.Intersects(live[j].bounds)
                        && live[i].attachedRigidbody != live[j].attachedRigidbody) now.Add((live[i], live[j]));
            foreach ((Collider a, Collider b) in now.Except(s_Touching).ToArray()) SendTrigger("OnTriggerEnter", a, b);
            foreach ((Collider a, Collider b) in now.Intersect(s_Touching).ToArray()) SendTrigger("OnTriggerStay", a, b);
            foreach ((Collider a, Collider b) in s_Touching.Except(now).ToArray()) SendTrigger("OnTriggerExit", a, b);
            s_Touching = now;
        }

        static void SendTrigger(string message, Collider a, Collider b)
        {
            foreach ((Collider self, Collider other) in new[] { (a, b), (b, a) })
            {
                GameObject receiver = self.attachedRigidbody != null ? self.attachedRigidbody.m_GameObject : self.m_GameObject;
                foreach (Component c in receiver.m_Components.ToArray())
                    if (!c.m_Destroyed && receiver.activeInHierarchy && Messages.Find(c.GetType(), message, 1) != null) Messages.Call(c, message, other);
            }
        }

        static void Broadcast(string message, bool startedOnly, params object[] args)
        {
            foreach (Component c in s_Components.ToArray())
            {
                if (c.m_Destroyed || startedOnly && !c.m_Started || !c.MessagesEnabled || !c.m_GameObject.activeInHierarchy) continue;
                if (Messages.Find(c.GetType(), message, args.Length) != null) Messages.Call(c, message, args);
            }
        }
    }
}
