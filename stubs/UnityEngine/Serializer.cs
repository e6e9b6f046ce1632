// Stand-in for the Unity engine's serializer (UnityEngine), reduced to what a new component gets:
// serialized fields left null are filled as Unity fills them, and Instantiate copies them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Serializer
    {
        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (Type t = type; t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsNotSerialized && !f.IsInitOnly)
                        yield return f;
        }

        // Empty arrays and lists, "" for strings, a new instance of a [Serializable] class of the game's.
        internal static void Fill(object target, int depth)
        {
            if (depth > 7) return;
            foreach (var f in Fields(target.GetType()).Where(f => f.GetValue(target) == null))
            {
                Type t = f.FieldType;
                object value = null;
                if (t == typeof(string)) value = "";
                else if (t.IsArray) value = System.Array.CreateInstance(t.GetElementType(), 0);
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(t);
                else if (t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false)
                         && t.Assembly != typeof(object).Assembly && !typeof(Object).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                {
                    value = Activator.CreateInstance(t);
                    Fill(value, depth + 1);
                }
                if (value != null) f.SetValue(target, value);
            }
        }

        internal static object Convert(object value, Type type)
        {
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            return value is IConvertible && type.IsPrimitive ? System.Convert.ChangeType(value, type) : value;
        }
    }
}
