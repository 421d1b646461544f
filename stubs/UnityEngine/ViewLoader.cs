// Stand-in for Unity's prefab assets: builds a view (prefab) from a small JSON file under <repo>/Resources/.
//
// VIEW FORMAT. Resources.Load("UGUI/Form/System/Lobby/ExitUIForm") reads Resources/UGUI/Form/System/Lobby/ExitUIForm.json
// (a path given with an extension such as ".prefab" is also tried without it). The file holds one object, the view's
// root; a view must have "components" or "children" at its root (that is what tells a view from a JSON config).
// An object:
//   "name"        string; the root's defaults to the file name
//   "active"      bool, default true (activeSelf)
//   "tag", "layer"   default "Untagged", 0
//   "rect"        true: the object has a RectTransform (implied by any UI component: Graphic, Selectable, Canvas ...)
//   "pos", "rot", "scale"   local position, euler rotation (degrees), scale: [x,y,z] (for UI, pos is in screen pixels
//                 under an overlay canvas: Tap and RectTransformUtility use it as the screen point)
//   "placeholder" true: stands for art the view doesn't describe: Find under it materialises children and
//                 GetComponent<T> adds a missing T (objects of a real view otherwise behave as in Unity: null)
//   "components"  list of {"type": T, member: value, ...}. T: an engine type by simple name ("Image", "Text",
//                 "Button", "Toggle", "InputField", "Canvas", "Camera", "BoxCollider", "RectTransform" ...), a project
//                 type by full name ("UIFormScript", "C_Framework.C_BaseUI", "Outer+Nested"); a simple name is also
//                 looked up over all loaded assemblies. Every other key sets the field (any access level, base classes
//                 included) or else the settable property of that name. Values:
//                   number, string, bool            numbers, enums (number or name), strings, bools
//                   [x,y] [x,y,z] [r,g,b,a]         Vector2, Vector3, Quaternion (3 = euler, 4 = x,y,z,w), Color, Rect
//                   [v, v, ...]                     arrays and List<T> of any of these
//                   {"ref": "Panel/Button"}         an object of this view by path from the root ("" = the root):
//                                                   the GameObject, or the component of the field's type on it
//                   {"asset": "UGUI/Atlas/x"}       Resources.Load(path, field type) (missing file: placeholder)
//                   {"field": value, ...}           a [Serializable] class, its fields set the same way
//                   [{"target": "Panel/Button", "component": "LobbyView", "method": "GoHome", "arg": 1}]
//                                                   for a UnityEvent field (Button's "onClick", Toggle's "onValueChanged",
//                                                   InputField's "onEndEdit" ...): calls bound as in the inspector.
//                                                   "target" is a path like "ref"; no "component": the method is the
//                                                   GameObject's (e.g. "SetActive" with "arg": false); "arg" is the
//                                                   fixed argument, without it a one-parameter method gets the event's
//                                                   own value (the Toggle's bool ...). Any access level.
//   "children"    list of objects, in sibling order
// Example (Resources/UGUI/Form/Common/Form_Tip.json):
//   { "rect": true, "components": [ {"type": "Canvas", "sortingOrder": 10}, {"type": "GraphicRaycaster"} ],
//     "children": [
//       { "name": "Panel", "pos": [640, 360, 0], "components": [ {"type": "Image"} ], "children": [
//           { "name": "Text", "components": [ {"type": "Text", "text": "Hello"} ] },
//           { "name": "Button_Close", "components": [ {"type": "Image"},
//               {"type": "Button", "onClick": [{"target": "", "component": "TipForm", "method": "Close"}]} ] },
//           { "name": "Toggle_Sound", "components": [ {"type": "Toggle", "isOn": true} ] } ] },
//       { "name": "Effect", "active": false, "placeholder": true } ] }
// and a project script on the root could be added as {"type": "TipForm", "title": {"ref": "Panel/Text"}}.
// A view loaded this way is an asset (no Awake/Start) until Instantiate copies it into the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine.Events;
using UnityEngine.StandIn;

namespace UnityEngine
{
    internal static class ViewLoader
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Dictionary<(string, Type), Object> s_Cache = new Dictionary<(string, Type), Object>();
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();
        static readonly string[] s_Extensions = { ".json", ".txt", ".bytes" };

        internal static void ClearCache() => s_Cache.Clear();

        /// <summary>Resources.Load: a view, a text asset, or a blank placeholder of the asked type.</summary>
        internal static Object Load(string path, Type type)
        {
            path = path.Replace('\\', '/').Trim('/');
            Type kind = typeof(Component).IsAssignableFrom(type) ? typeof(GameObject) : type;
            if (!s_Cache.TryGetValue((path, kind), out Object asset) || asset == null)
                s_Cache[(path, kind)] = asset = Create(path, kind);
            if (typeof(Component).IsAssignableFrom(type)) return (asset as GameObject)?.GetComponent(type);
            return type.IsInstanceOfType(asset) ? asset : null;
        }

        static Object Create(string path, Type kind)
        {
            string file = FindFile(path);
            string name = Path.GetFileNameWithoutExtension(path);
            if (file != null && (kind == typeof(GameObject) || kind == typeof(Object)))
            {
                JsonElement root = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }).RootElement;
                if (root.ValueKind == JsonValueKind.Object && (root.TryGetProperty("components", out _) || root.TryGetProperty("children", out _)))
                    return Build(root, name, file);
            }
            if (file != null && (kind == typeof(TextAsset) || kind == typeof(Object)))
                return new TextAsset(File.ReadAllBytes(file)) { name = name };
            if (kind == typeof(GameObject)) Debug.Log("[engine] placeholder: " + path);
            if (kind == typeof(Object) || kind == typeof(GameObject)) return new GameObject(name, false) { m_Placeholder = true };
            if (kind == typeof(TextAsset)) return new TextAsset("") { name = name };
            if (kind.IsAbstract || !typeof(Object).IsAssignableFrom(kind)) return null;
            Object blank = (Object)Activator.CreateInstance(kind, true);
            blank.name = name;
            return blank;
        }

        static string FindFile(string path)
        {
            string dir = Path.Combine(Engine.RepoRoot, "Resources");
            string ext = Path.GetExtension(path);
            foreach (string p in ext.Length > 0 ? new[] { path, path.Substring(0, path.Length - ext.Length) } : new[] { path })
                foreach (string e in s_Extensions)
                    if (File.Exists(Path.Combine(dir, p + e))) return Path.Combine(dir, p + e);
            return null;
        }

        // ---- building a view ------------------------------------------------------------------

        sealed class Pending
        {
            public Component Component;
            public JsonElement Spec;
        }

        static GameObject Build(JsonElement spec, string name, string file)
        {
            List<Pending> pending = new List<Pending>();
            GameObject root = BuildObject(spec, name, pending);
            foreach (Pending p in pending)
                foreach (JsonProperty member in p.Spec.EnumerateObject())
                {
                    if (member.Name == "type") continue;
                    try { SetMember(p.Component, member.Name, member.Value, root); }
                    catch (Exception e) { Debug.LogError("View " + file + ": " + p.Component.GetType().Name + "." + member.Name + ": " + e.Message); }
                }
            return root;
        }

        static GameObject BuildObject(JsonElement spec, string name, List<Pending> pending)
        {
            GameObject go = new GameObject(spec.TryGetProperty("name", out JsonElement n) ? n.GetString() : name, false);
            if (spec.TryGetProperty("active", out JsonElement a)) go.m_ActiveSelf = a.GetBoolean();
            if (spec.TryGetProperty("tag", out JsonElement tag)) go.tag = tag.GetString();
            if (spec.TryGetProperty("layer", out JsonElement layer)) go.layer = layer.GetInt32();
            if (spec.TryGetProperty("placeholder", out JsonElement ph)) go.m_Placeholder = ph.GetBoolean();
            if (spec.TryGetProperty("rect", out JsonElement rect) && rect.GetBoolean()) go.AddComponent(typeof(RectTransform));
            if (spec.TryGetProperty("components", out JsonElement comps))
                foreach (JsonElement c in comps.EnumerateArray())
                {
                    string typeName = c.GetProperty("type").GetString();
                    Type type = ResolveType(typeName);
                    if (type == null || !typeof(Component).IsAssignableFrom(type))
                    {
                        Debug.LogError("View " + name + ": unknown component type " + typeName);
                        continue;
                    }
                    Component comp = go.AddComponent(type);
                    pending.Add(new Pending { Component = comp, Spec = c });
                }
            Transform t = go.transform;
            if (spec.TryGetProperty("pos", out JsonElement pos)) t.localPosition = (Vector3)Convert(pos, typeof(Vector3), null);
            if (spec.TryGetProperty("rot", out JsonElement rot)) t.localEulerAngles = (Vector3)Convert(rot, typeof(Vector3), null);
            if (spec.TryGetProperty("scale", out JsonElement scale)) t.localScale = (Vector3)Convert(scale, typeof(Vector3), null);
            if (spec.TryGetProperty("children", out JsonElement children))
                foreach (JsonElement c in children.EnumerateArray())
                {
                    Transform child = BuildObject(c, "GameObject", pending).transform;
                    child.m_Parent = go.transform;
                    go.transform.m_Children.Add(child);
                }
            return go;
        }

        internal static Type ResolveType(string name)
        {
            if (s_Types.TryGetValue(name, out Type found)) return found;
            Assembly engine = typeof(Object).Assembly;
            found = engine.GetType("UnityEngine." + name) ?? engine.GetType("UnityEngine.UI." + name) ?? engine.GetType("UnityEngine.EventSystems." + name);
            Assembly[] all = AppDomain.CurrentDomain.GetAssemblies();
            found = found ?? all.Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
            found = found ?? all.Where(a => !a.IsDynamic).SelectMany(SafeTypes).FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
            return s_Types[name] = found;
        }

        static IEnumerable<Type> SafeTypes(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        static void SetMember(object target, string name, JsonElement value, GameObject root)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Flags | BindingFlags.DeclaredOnly);
                if (f != null)
                {
                    if (typeof(UnityEventBase).IsAssignableFrom(f.FieldType)) Bind(f.GetValue(target) as UnityEventBase ?? Fresh(f.FieldType, e => f.SetValue(target, e)), value, root);
                    else f.SetValue(target, Convert(value, f.FieldType, root));
                    return;
                }
                PropertyInfo p = t.GetProperty(name, Flags | BindingFlags.DeclaredOnly);
                if (p != null)
                {
                    if (typeof(UnityEventBase).IsAssignableFrom(p.PropertyType)) Bind(p.GetValue(target) as UnityEventBase ?? Fresh(p.PropertyType, e => p.SetValue(target, e)), value, root);
                    else p.SetValue(target, Convert(value, p.PropertyType, root));
                    return;
                }
            }
            throw new MissingMemberException("no field or property " + name);
        }

        static UnityEventBase Fresh(Type type, Action<UnityEventBase> set)
        {
            UnityEventBase e = (UnityEventBase)Activator.CreateInstance(type, true);
            set(e);
            return e;
        }

        static void Bind(UnityEventBase evt, JsonElement calls, GameObject root)
        {
            foreach (JsonElement call in calls.EnumerateArray())
            {
                GameObject go = Ref(call.TryGetProperty("target", out JsonElement t) ? t.GetString() : "", root);
                Object target = go;
                if (call.TryGetProperty("component", out JsonElement c)) target = go.GetComponent(ResolveType(c.GetString()) ?? throw new ArgumentException("unknown type " + c.GetString()));
                if (target == null) throw new ArgumentException("no component " + c.GetString() + " on " + go.name);
                string method = call.GetProperty("method").GetString();
                bool hasArg = call.TryGetProperty("arg", out JsonElement arg);
                MethodInfo m = target.GetType().GetMethods(Flags).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (hasArg ? 1 : 0))
                    ?? target.GetType().GetMethods(Flags).FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1)
                    ?? throw new MissingMethodException(target.GetType().Name, method);
                object value = hasArg && m.GetParameters().Length == 1 ? Convert(arg, m.GetParameters()[0].ParameterType, root) : null;
                evt.AddPersistent(target, m, hasArg, value);
            }
        }

        static GameObject Ref(string path, GameObject root)
        {
            if (string.IsNullOrEmpty(path) || path == ".") return root;
            return root.transform.Find(path)?.gameObject ?? throw new ArgumentException("no object at path " + path);
        }

        static object Convert(JsonElement v, Type type, GameObject root)
        {
            if (v.ValueKind == JsonValueKind.Null) return null;
            if (type == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (type.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString()) : Enum.ToObject(type, v.GetInt64());
            if (type == typeof(bool)) return v.GetBoolean();
            if (type.IsPrimitive || type == typeof(decimal)) return System.Convert.ChangeType(v.GetDouble(), type);
            if (v.ValueKind == JsonValueKind.Object && v.TryGetProperty("ref", out JsonElement r))
            {
                GameObject go = Ref(r.GetString(), root);
                return type == typeof(GameObject) || type == typeof(Object) ? go : go.GetComponent(type) ?? throw new ArgumentException("no " + type.Name + " on " + go.name);
            }
            if (v.ValueKind == JsonValueKind.Object && v.TryGetProperty("asset", out JsonElement a)) return Load(a.GetString(), type);
            if (v.ValueKind == JsonValueKind.Array)
            {
                float[] f = v.EnumerateArray().All(e => e.ValueKind == JsonValueKind.Number) ? v.EnumerateArray().Select(e => e.GetSingle()).ToArray() : null;
                float F(int i) => i < f.Length ? f[i] : 0f;
                if (type == typeof(Vector2)) return new Vector2(F(0), F(1));
                if (type == typeof(Vector3)) return new Vector3(F(0), F(1), F(2));
                if (type == typeof(Quaternion)) return f.Length == 4 ? new Quaternion(F(0), F(1), F(2), F(3)) : Quaternion.Euler(F(0), F(1), F(2));
                if (type == typeof(Color)) return new Color(F(0), F(1), F(2), f.Length > 3 ? F(3) : 1f);
                if (type == typeof(Rect)) return new Rect(F(0), F(1), F(2), F(3));
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments().FirstOrDefault() ?? typeof(object);
                List<object> items = v.EnumerateArray().Select(e => Convert(e, element, root)).ToList();
                if (type.IsArray)
                {
                    Array arr = Array.CreateInstance(element, items.Count);
                    for (int i = 0; i < items.Count; i++) arr.SetValue(items[i], i);
                    return arr;
                }
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in items) list.Add(item);
                return list;
            }
            if (v.ValueKind == JsonValueKind.Object)
            {
                object obj = Activator.CreateInstance(type, true);
                foreach (JsonProperty p in v.EnumerateObject()) SetMember(obj, p.Name, p.Value, root);
                return obj;
            }
            throw new ArgumentException("can't read " + v.GetRawText() + " as " + type.Name);
        }
    }
}
