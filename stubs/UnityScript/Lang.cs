// Small working replacement for UnityScript.Lang (UnityScript's runtime library), written from the
// game's calls: the growable JavaScript-style Array and the late-bound property and method access.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityScript.Lang
{
    public class Array : IEnumerable
    {
        private readonly List<object> items;

        public Array() { items = new List<object>(); }
        public Array(params object[] items) { this.items = new List<object>(items); }

        public int length => items.Count;

        // Writing past the end grows the array, as in JavaScript.
        public object this[int index]
        {
            get => items[index];
            set
            {
                while (items.Count <= index) items.Add(null);
                items[index] = value;
            }
        }

        public void Add(object value) => items.Add(value);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public static class UnityRuntimeServices
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static object GetProperty(object target, string name)
        {
            if (target == null) throw new NullReferenceException($"Cannot read {name} of null");
            var type = target.GetType();
            var property = type.GetProperty(name, Members);
            if (property != null) return property.GetValue(target);
            var field = type.GetField(name, Members);
            if (field != null) return field.GetValue(target);
            throw new MissingMemberException(type.Name, name);
        }

        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            if (target == null) throw new NullReferenceException($"Cannot call {name} on null");
            var method = target.GetType().GetMethods(Members)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
            if (method == null) throw new MissingMethodException(target.GetType().Name, name);
            var parameters = method.GetParameters();
            var converted = args.Select((a, i) => UnityEngine.Serializer.Convert(a, parameters[i].ParameterType)).ToArray();
            return method.Invoke(target, converted);
        }
    }
}
