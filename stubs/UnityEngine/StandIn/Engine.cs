// Stand-in for Unity's engine host (what the Unity player does around the game): the API the host example and the
// tests drive the stand-in engine with.
//
//   Engine.Reset()                                  clean state for a new run in the same process: destroys every
//                                                   object, clears scenes, coroutines, invokes, Time, input, loaded
//                                                   views and PlayerPrefs-in-memory (reloaded from its file on use)
//   Engine.RegisterScene(name, Action createRoots)  what a scene holds: the Action creates its root objects/scripts
//   Engine.LoadFirstScene(name)                     loads that scene now (an unregistered scene is empty)
//   Engine.Tick()                                   one frame of FrameTime seconds of game time (default 1/30)
//   Engine.RunFor(float seconds)                    frames at FrameTime until that much game time has passed
//   Engine.Find(string nameOrPath)                  an active object by name or path "a/b/c" (topmost match first:
//                                                   last-created root, last sibling), or null
//   Engine.Tap(target)                              press (one frame) and release (one frame) on that object: pointer
//                                                   down/up/click handlers (Button.onClick, Toggle), Input mouse and
//                                                   touch state at its screen point, Physics.Raycast hits it
//   Engine.Drag(name, targetName, steps = 5)        press, begin drag, drag frames moving the pointer to the target's
//                                                   screen point, end drag, drop on the target; moves nothing itself
//   Engine.Drag(name, targets, steps = 5)           the same over each target in turn, dropped on the last; each
//                                                   target reached gets pointer-enter, and pointer-exit when left
//   Engine.Key(KeyCode key)                         the key is down for one frame
//   Engine.SetInputText(name, text)                 sets InputField.text (onValueChanged) and ends the edit (onEndEdit)
//   Engine.Screen()                                 the active objects of all scene roots (scene objects and open
//                                                   screens) as an indented tree, with texts, input fields and toggles,
//                                                   the clips an Animation plays, the clip an AudioSource plays, the
//                                                   fill of a part-filled image (a progress bar) and scrollbar values
//   Engine.QuitRequested                            Application.Quit was called
//   Engine.RepoRoot / Engine.DataFolder             where Resources/ is read from (env UNITY_STANDIN_REPO, default: the
//                                                   folder holding Game.slnx above the program) and where
//                                                   persistentDataPath etc. live (env UNITY_STANDIN_DATA, default a
//                                                   temp folder)
//   Engine.Exceptions                               exceptions thrown by scripts (logged and swallowed, as Unity does)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine.StandIn
{
    public static partial class Engine
    {
        public static float FrameTime = 1f / 30f;
        public static readonly List<Exception> Exceptions = new List<Exception>();
        static Action s_FrameInput;
        static string s_RepoRoot, s_DataFolder;

        /// <summary>Objects a pointer ray hits this frame (Physics.Raycast, GraphicRaycaster, IsPointerOverGameObject).</summary>
        internal static readonly List<GameObject> PointerHits = new List<GameObject>();

        public static string RepoRoot
        {
            get
            {
                if (s_RepoRoot != null) return s_RepoRoot;
                string env = Environment.GetEnvironmentVariable("UNITY_STANDIN_REPO");
                if (!string.IsNullOrEmpty(env)) return s_RepoRoot = env;
                for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
                    if (File.Exists(Path.Combine(d.FullName, "Game.slnx"))) return s_RepoRoot = d.FullName;
                return s_RepoRoot = Directory.GetCurrentDirectory();
            }
            set => s_RepoRoot = value;
        }

        public static string DataFolder
        {
            get
            {
                if (s_DataFolder != null) return s_DataFolder;
                string env = Environment.GetEnvironmentVariable("UNITY_STANDIN_DATA");
                return s_DataFolder = !string.IsNullOrEmpty(env) ? env : Path.Combine(Path.GetTempPath(), "unity-standin");
            }
            set => s_DataFolder = value;
        }

        public static bool QuitRequested => Application.s_QuitRequested;

        public static void Reset()
        {
            foreach (GameObject root in Roots()) DestroyNow(root);
            foreach (GameObject go in s_Objects.ToArray()) DestroyNow(go);
            s_Objects.Clear();
            s_Components.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_Destroys.Clear();
            s_Scenes.Clear();
            s_Loads.Clear();
            s_ActiveScene = "";
            s_FrameInput = null;
            s_FixedAccum = 0f;
            s_Touching.Clear();
            s_QuitSent = false;
            PointerHits.Clear();
            Time.deltaTime = Time.unscaledDeltaTime = Time.time = Time.unscaledTime = Time.realtimeSinceStartup = 0f;
            Time.frameCount = 0;
            Time.timeScale = 1f;
            Input.Clear();
            Application.s_QuitRequested = false;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            PlayerPrefs.Unload();
            ViewLoader.ClearCache();
            Exceptions.Clear();
        }

        public static void RegisterScene(string name, Action createRoots) => s_Scenes[name] = createRoots;
        public static void LoadFirstScene(string name) => ActivateScene(name, false);
        public static void Tick() => RunFrame(FrameTime);

        /// <summary>Real milliseconds each frame of RunFor takes, as a player's frame does, so that work on other
        /// threads (web requests) moves on between frames.</summary>
        public static int FrameSleepMs = 2;

        public static void RunFor(float seconds)
        {
            float end = Time.unscaledTime + seconds - FrameTime * 0.5f;
            do { Tick(); System.Threading.Thread.Sleep(FrameSleepMs); } while (Time.unscaledTime < end);
        }

        internal static void ReportException(Exception e)
        {
            Exceptions.Add(e);
            Console.WriteLine("Exception: " + e);
        }

        // ---- finding --------------------------------------------------------------------------

        public static GameObject Find(string nameOrPath)
        {
            string[] parts = nameOrPath.Trim('/').Split('/');
            foreach (GameObject root in Roots().Reverse())
            {
                GameObject found = FindUnder(root, parts);
                if (found != null) return found;
            }
            return null;
        }

        static GameObject FindUnder(GameObject go, string[] parts)
        {
            if (!go.m_ActiveSelf) return null;
            if (go.name == parts[0])
            {
                GameObject t = go;
                for (int i = 1; i < parts.Length && t != null; i++)
                    t = t.m_Transform.m_Children.Select(c => c.m_GameObject).LastOrDefault(c => c.name == parts[i] && c.m_ActiveSelf);
                if (t != null) return t;
            }
            for (int i = go.m_Transform.m_Children.Count - 1; i >= 0; i--)
            {
                GameObject found = FindUnder(go.m_Transform.m_Children[i].m_GameObject, parts);
                if (found != null) return found;
            }
            return null;
        }

        static GameObject FindOrThrow(string nameOrPath) =>
            Find(nameOrPath) ?? throw new ArgumentException("No active object '" + nameOrPath + "'.");

        /// <summary>Where an object is on the screen: UI by its canvas (overlay: its position is in pixels), else by Camera.main.</summary>
        public static Vector2 ScreenPointOf(GameObject go)
        {
            Vector3 pos = go.transform.position;
            Camera cam = Camera.main;
            if (go.transform is RectTransform)
            {
                Canvas canvas = go.GetComponentInParent<Canvas>();
                cam = canvas != null && canvas.renderMode != RenderMode.ScreenSpaceOverlay ? canvas.worldCamera : null;
            }
            return cam != null ? (Vector2)cam.WorldToScreenPoint(pos) : (Vector2)pos;
        }

        // ---- input ----------------------------------------------------------------------------

        public static void Tap(string target)
        {
            GameObject go = FindOrThrow(target);
            Vector2 p = ScreenPointOf(go);
            PointerEventData data = Press(go, p);
            Input.SetPointer(p, TouchPhase.Ended);
            s_FrameInput = () => Release(data, go, true);
            Tick();
            PointerHits.Clear();
        }

        public static void Drag(string name, string targetName, int steps = 5) => Drag(name, new[] { targetName }, steps);

        /// <summary>A drag from name over each of the targets in turn, dropped on the last: the object the pointer
        /// reaches gets pointer-enter (and the ray hits it), the one it leaves pointer-exit.</summary>
        public static void Drag(string name, string[] targets, int steps = 5)
        {
            GameObject go = FindOrThrow(name), dest = null;
            Vector2 from = ScreenPointOf(go);
            PointerEventData data = Press(go, from);
            bool begun = false;
            foreach (string targetName in targets)
            {
                GameObject over = dest;
                dest = FindOrThrow(targetName);
                Vector2 start = data.position, to = ScreenPointOf(dest);
                for (int i = 1; i <= steps; i++)
                {
                    Vector2 p = start + (to - start) * ((float)i / steps);
                    bool arrive = i == steps, first = !begun, leave = i == 1 && over != null;
                    begun = true;
                    GameObject reached = dest;
                    Input.SetPointer(p, TouchPhase.Moved);
                    if (leave) PointerHits.Remove(over);
                    if (arrive) PointerHits.Add(dest);
                    s_FrameInput = () =>
                    {
                        data.delta = p - data.position;
                        data.position = p;
                        if (first)
                        {
                            data.pointerDrag = HandlerObject<IDragHandler>(go);
                            data.dragging = true;
                            data.eligibleForClick = false;
                            Execute<IBeginDragHandler>(data.pointerDrag, h => h.OnBeginDrag(data));
                        }
                        if (leave)
                        {
                            Dispatch<IPointerExitHandler>(over, h => h.OnPointerExit(data));
                        }
                        Execute<IDragHandler>(data.pointerDrag, h => h.OnDrag(data));
                        if (arrive)
                        {
                            data.pointerCurrentRaycast = Hit(reached);
                            Dispatch<IPointerEnterHandler>(reached, h => h.OnPointerEnter(data));
                        }
                    };
                    Tick();
                }
            }
            Input.SetPointer(data.position, TouchPhase.Ended);
            s_FrameInput = () =>
            {
                data.pointerCurrentRaycast = Hit(dest);
                Execute<IEndDragHandler>(data.pointerDrag, h => h.OnEndDrag(data));
                Dispatch<IDropHandler>(dest, h => h.OnDrop(data));
                Release(data, dest, false);
            };
            Tick();
            PointerHits.Clear();
        }

        static PointerEventData Press(GameObject go, Vector2 p)
        {
            PointerHits.Clear();
            PointerHits.Add(go);
            Input.SetPointer(p, TouchPhase.Began);
            PointerEventData data = new PointerEventData(EventSystem.current)
            {
                position = p,
                pressPosition = p,
                pointerCurrentRaycast = Hit(go),
                eligibleForClick = true,
            };
            s_FrameInput = () =>
            {
                data.pointerPress = Dispatch<IPointerDownHandler>(go, h => h.OnPointerDown(data)) ?? HandlerObject<IPointerClickHandler>(go);
            };
            Tick();
            return data;
        }

        /// <summary>A raycast result on go, from its canvas's raycaster (enterEventCamera: the canvas camera), if any.</summary>
        static RaycastResult Hit(GameObject go) => new RaycastResult { gameObject = go, module = go?.GetComponentInParent<GraphicRaycaster>() };

        static void Release(PointerEventData data, GameObject over, bool click)
        {
            Execute<IPointerUpHandler>(data.pointerPress, h => h.OnPointerUp(data));
            if (click && data.eligibleForClick && data.pointerPress != null && HandlerObject<IPointerClickHandler>(over) == data.pointerPress)
            {
                Execute<IPointerClickHandler>(data.pointerPress, h => h.OnPointerClick(data));
            }
            data.pointerPress = null;
            data.dragging = false;
        }

        /// <summary>The nearest object from go upwards with an active handler of T (Unity's ExecuteEvents.GetEventHandler).</summary>
        internal static GameObject HandlerObject<T>(GameObject go) where T : class
        {
            for (Transform t = go?.transform; t != null; t = t.m_Parent)
                if (t.m_GameObject.m_Components.Any(c => c is T && IsLive(c))) return t.m_GameObject;
            return null;
        }

        static bool IsLive(Component c) => !c.m_Destroyed && (!(c is Behaviour b) || b.isActiveAndEnabled);

        static GameObject Dispatch<T>(GameObject go, Action<T> call) where T : class
        {
            GameObject handler = HandlerObject<T>(go);
            Execute(handler, call);
            return handler;
        }

        static void Execute<T>(GameObject go, Action<T> call) where T : class
        {
            if (go == null) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!(c is T h) || !IsLive(c)) continue;
                try { call(h); }
                catch (Exception e) { ReportException(e); }
            }
        }

        public static void Key(KeyCode key)
        {
            Input.PressKey(key);
            Tick();
        }

        public static void SetInputText(string name, string text)
        {
            InputField field = FindOrThrow(name).GetComponent<InputField>() ?? throw new ArgumentException("'" + name + "' has no InputField.");
            try
            {
                field.text = text;
                field.onEndEdit.Invoke(text);
            }
            catch (Exception e) { ReportException(e); }
        }

        // ---- screen ---------------------------------------------------------------------------

        public static string Screen()
        {
            StringBuilder sb = new StringBuilder();
            foreach (GameObject root in Roots())
                if (root.m_ActiveSelf) Dump(root, 0, sb);
            return sb.ToString();
        }

        static void Dump(GameObject go, int depth, StringBuilder sb)
        {
            sb.Append(' ', depth * 2).Append(go.name);
            foreach (Component c in go.m_Components)
            {
                if (c.m_Destroyed || c is Behaviour b && !b.enabled) continue;
                if (c is Text t && !string.IsNullOrEmpty(t.text)) sb.Append(" \"").Append(t.text.Replace("\n", "\\n")).Append('"');
                if (c is InputField f) sb.Append(" [input \"").Append(f.text).Append("\"]");
                if (c is Toggle tg) sb.Append(tg.isOn ? " [on]" : " [off]");
                if (c is Image img && img.fillAmount < 1f) sb.Append(" [fill ").Append(img.fillAmount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).Append(']');
                if (c is Animation an) foreach (AnimationState st in an) if (st.playing) sb.Append(" [anim ").Append(st.name).Append(']');
                if (c is AudioSource au && au.isPlaying) sb.Append(" [sound ").Append(au.clip.name).Append(']');
                if (c is Scrollbar sc) sb.Append(" [scroll ").Append(sc.value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)).Append(']');
            }
            sb.Append('\n');
            foreach (Transform child in go.m_Transform.m_Children)
                if (child.m_GameObject.m_ActiveSelf) Dump(child.m_GameObject, depth + 1, sb);
        }
    }
}
