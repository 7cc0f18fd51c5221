// Stand-in for UnityScript.Lang, the runtime library of the engine's script language: its
// growable Array and the parseInt builtin. Only the members that src/ calls.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    /// <summary>A list of objects; setting an index past the end grows it with nulls.</summary>
    public class Array
    {
        readonly List<object> items;

        public Array() { items = new List<object>(); }

        public Array(params object[] items) { this.items = new List<object>(items); }

        public int length => items.Count;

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

        /// <summary>Removes and returns the first item.</summary>
        public object Shift()
        {
            object first = items[0];
            items.RemoveAt(0);
            return first;
        }

        /// <summary>A new Array with this one's items followed by other's.</summary>
        public Array Concat(Array other)
        {
            var joined = new Array(items.ToArray());
            joined.items.AddRange(other.items);
            return joined;
        }

        public static implicit operator Array(System.Array array)
        {
            var result = new Array();
            foreach (object item in array) result.items.Add(item);
            return result;
        }
    }

    public static class UnityBuiltins
    {
        /// <summary>Drops the fraction, as the script language's parseInt does for a number.</summary>
        public static int parseInt(float value) => (int)value;
    }
}
