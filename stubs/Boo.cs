// Stand-in for Boo.Lang.Runtime, the late-binding helpers that compiled UnityScript calls.
// Only the members that src/ calls, written from those callers.
using System;
using System.Collections;
using System.Reflection;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Boxed numbers compare by value, strings by text, anything else by Equals.</summary>
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs == null || rhs == null) return lhs == rhs;
            if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
            return lhs.Equals(rhs);
        }

        public static int UnboxInt32(object value) => Convert.ToInt32(value);

        /// <summary>Converts value to toType; null stays null.</summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            if (toType == typeof(string)) return value.ToString();
            return Convert.ChangeType(value, toType);
        }

        /// <summary>target[args[0]] for an empty name, else target.name[args[0]] (private members too).</summary>
        public static object GetSlice(object target, string name, object[] args)
        {
            object source = Member(target, name);
            int index = Convert.ToInt32(args[0]);
            return source is UnityScript.Lang.Array array ? array[index] : ((IList)source)[index];
        }

        /// <summary>Sets target[args[0]] (or target.name[args[0]]) to the last argument.</summary>
        public static void SetSlice(object target, string name, object[] args)
        {
            object source = Member(target, name);
            int index = Convert.ToInt32(args[0]);
            object value = args[args.Length - 1];
            if (source is UnityScript.Lang.Array array) array[index] = value;
            else ((IList)source)[index] = value;
        }

        static object Member(object target, string name)
        {
            if (string.IsNullOrEmpty(name)) return target;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field = target.GetType().GetField(name, flags);
            return field != null ? field.GetValue(target) : target.GetType().GetProperty(name, flags).GetValue(target);
        }

        static bool IsNumber(object value) =>
            Type.GetTypeCode(value.GetType()) is >= TypeCode.SByte and <= TypeCode.Decimal;
    }
}
