// Small working replacement for UnityScript.Lang (UnityScript's runtime library), written from the
// game's calls: the growable JavaScript-style Array.
using System.Collections;
using System.Collections.Generic;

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
}
