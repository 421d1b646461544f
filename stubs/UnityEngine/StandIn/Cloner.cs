// Stand-in for Unity's Instantiate: deep-copies a GameObject tree with its components and their serialized
// fields, re-pointing references inside the copied tree to the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine.StandIn
{
    internal static class Cloner
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static Object Clone(Object original, Transform parent, bool worldPositionStays)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                Object copy = original.ShallowClone();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyTree(source, map);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map);
            root.name = source.name + "(Clone)";
            if (parent == null) Engine.EnterScene(root);
            else root.transform.SetParent(parent, worldPositionStays);
            return map[original];
        }

        static GameObject CopyTree(GameObject g, Dictionary<Object, Object> map)
        {
            GameObject c = new GameObject(g.name, false);
            c.m_ActiveSelf = g.m_ActiveSelf;
            c.tag = g.tag;
            c.layer = g.layer;
            c.m_Placeholder = g.m_Placeholder;
            map[g] = c;
            foreach (Component comp in g.m_Components)
            {
                if (comp.m_Destroyed) continue;
                if (comp is Transform)
                {
                    if (comp is RectTransform) c.m_Transform.ReplaceWith(new RectTransform());
                    map[comp] = c.m_Transform;
                    continue;
                }
                Component copy = (Component)Activator.CreateInstance(comp.GetType(), true);
                copy.m_GameObject = c;
                c.m_Components.Add(copy);
                map[comp] = copy;
            }
            foreach (Transform child in g.m_Transform.m_Children)
            {
                Transform t = CopyTree(child.m_GameObject, map).m_Transform;
                t.m_Parent = c.m_Transform;
                c.m_Transform.m_Children.Add(t);
            }
            return c;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(Flags))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.Name == nameof(Transform.m_Parent) && t == typeof(Transform)) continue;
                    if (!engine && !IsSerialized(f)) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map, engine));
                }
            }
        }

        static bool IsSerialized(FieldInfo f)
        {
            if (f.IsNotSerialized || !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) return false;
            return IsSerializableType(f.FieldType);
        }

        static bool IsSerializableType(Type t)
        {
            if (t.IsArray) return IsSerializableType(t.GetElementType());
            // Nested arrays and lists, such as a List of arrays, count as serialized here, though
            // Unity skips them.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(t.GetGenericArguments()[0]);
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
                || typeof(UnityEventBase).IsAssignableFrom(t) || t.Assembly == typeof(Object).Assembly && t.IsValueType
                || !t.IsAbstract && !t.IsInterface && !typeof(Delegate).IsAssignableFrom(t) && t.GetCustomAttribute<SerializableAttribute>() != null;
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, bool engine)
        {
            switch (v)
            {
                // A null stays null in the copy, while Unity's serializer gives a null array, list
                // or [Serializable] class field a new empty one.
                case null: return null;
                case Object o: return map.TryGetValue(o, out Object mapped) ? mapped : o;
                case UnityEventBase e: return e.CloneRemapped(o => o != null && map.TryGetValue(o, out Object m) ? m : o);
                case string _: return v;
                case Array a:
                    Array arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) arr.SetValue(CopyValue(a.GetValue(i), map, engine), i);
                    return arr;
            }
            Type t = v.GetType();
            if (t.IsValueType) return v;
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)v) list.Add(CopyValue(item, map, engine));
                return list;
            }
            if (engine || t.GetCustomAttribute<SerializableAttribute>() == null || typeof(Delegate).IsAssignableFrom(t)) return v;
            // The copy keeps the value's runtime type, while Unity without SerializeReference
            // stores it as the field's declared type.
            object copy = Activator.CreateInstance(t, true);
            CopyFields(v, copy, map);
            return copy;
        }
    }
}
