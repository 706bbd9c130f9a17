/*
 * Type inspection and display helpers. They classify types as numeric, integer or Nullable<T>,
 * unwrap nullable types, produce a type's default value, and build readable debug strings for
 * values and collections. The type-taking methods reject null with ArgumentNullException, except
 * IsNumericType, which returns false.
 */
using System;
using System.Collections;
using System.Text;

namespace Jaldazo.Utils.Reflection
{
    public static class TypeHelper
    {
        /// <summary>
        /// Returns whether the specified type is one of the numeric types: Byte, SByte,
        /// Int16, UInt16, Int32, UInt32, Int64, UInt64, Double, Single, or Decimal. Can
        /// also be one of these types but defined as nullable.
        /// </summary>
        public static bool IsNumericType(Type type)
        {
            if (type == null)
            {
                return false;
            }

            // GetTypeCode reports an enum by its underlying type's code, so enum types are also
            // counted as numeric here.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Single:
                    return true;
                // Nullable<int> reports TypeCode.Object, so nullable types are unwrapped and their
                // underlying type is checked recursively.
                case TypeCode.Object:
                    return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>)
                           && IsNumericType(Nullable.GetUnderlyingType(type));
            }

            return false;
        }

        /// <summary>
        /// True only for Nullable&lt;T&gt;; reference types, although they accept null, return
        /// false.
        /// </summary>
        public static bool IsNullableType(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            if (type.IsGenericType)
            {
                Type genericTypeDefinition = type.GetGenericTypeDefinition();
                if (genericTypeDefinition == typeof(Nullable<>))
                {
                    return true;
                }
            }

            return false;
        }

        public static Type UnwrapNullableType(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            if (!IsNullableType(type))
            {
                throw new ArgumentException("type");
            }

            // Nullable<T> has exactly one generic argument, so index 0 is the wrapped type, e.g.
            // int for int?.
            return type.GetGenericArguments()[0];
        }

        public static bool IsInteger(object value)
        {
            if (value == null)
            {
                return false;
            }

            // A boxed int? holding a value arrives here as a plain int, so it counts as an
            // integer; a null value returns false.
            return IsInteger(value.GetType());
        }

        /// <summary>
        /// Only the eight built-in integer types match exactly; int?, enums, char and decimal
        /// return false.
        /// </summary>
        public static bool IsInteger(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            if (type == typeof(byte) || type == typeof(ushort) || type == typeof(uint) || type == typeof(ulong))
            {
                return true;
            }

            if (type == typeof(sbyte) || type == typeof(short) || type == typeof(int) || type == typeof(long))
            {
                return true;
            }

            return false;
        }

        public static string SmartToString(object value)
        {
            if (value == null)
            {
                return "(null)";
            }

            // Enums print as the type's full name plus the member name, e.g. Namespace.Color.Red.
            if (value is Enum)
            {
                return value.GetType().FullName + "." + value;
            }

            // Strings must be handled before the IEnumerable branch, since a string is also
            // enumerable and would otherwise print as a list of characters.
            if (value is string)
            {
                return "\"" + value + "\"";
            }

            if (value is IList)
            {
                IList listValue = value as IList;
                StringBuilder buff = new StringBuilder();
                // Arrays print in square brackets, e.g. "[1, 2]", and other lists in braces, e.g.
                // "{ 1, 2 }".
                if (value is Array)
                    buff.Append("[");
                else
                    buff.Append("{ ");
                bool first = true;
                foreach (Object o in listValue)
                {
                    if (!first)
                        buff.Append(", ");
                    // Elements use their own ToString rather than SmartToString, so nested strings
                    // appear without quotes.
                    buff.Append(o);
                    first = false;
                }
                if (value is Array)
                    buff.Append("]");
                else
                    buff.Append(" }");

                return buff.ToString();
            }

            if (value is ICollection)
            {
                // Non-list collections are copied into an ArrayList and printed through the list
                // branch, so they appear in braces.
                return SmartToString(new ArrayList((ICollection)value));
            }

            if (value is IEnumerable)
            {
                // Other sequences are enumerated fully into a list first, so an infinite sequence
                // never returns.
                ArrayList list = new ArrayList();
                foreach (object i in (IEnumerable)value)
                {
                    list.Add(i);
                }
                return SmartToString(list);
            }

            return value.ToString();
        }

        public static object DefaultValue(Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            // Value types get a zeroed instance, e.g. 0 for int, while reference types get null.
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }
}
