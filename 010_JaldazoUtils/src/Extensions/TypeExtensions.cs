using System;
using System.Reflection;

namespace Jaldazo.Utils.Extensions
{
    public static class TypeExtensions
    {
        /// <summary>
        /// Returns true if object has a public constructor for the given parameter types.
        ///
        /// Example:
        ///
        /// if (type.HasPublicConstructor(typeof(int), typeof(string)))
        ///
        /// </summary>
        public static bool HasPublicConstructor(this Type value, params Type[] types)
        {
            // Type.GetConstructor(Type[]) finds only public instance constructors. An empty types
            // array checks for a public parameterless constructor.
            return value.GetConstructor(types) != null;
        }

        /// <summary>
        /// Returns true, if the type has a constructor for the given specified parameter types;
        ///  otherwise, false.
        /// 
        /// Example:
        /// 
        /// if (type.HasConstructor(BindingFlags.Public | BindingFlags.Instance, typeof(int), typeof(string)))
        ///
        /// </summary>
        /// <param name="value"></param>
        /// <param name="bindingAttr">A bitmask comprised of one or more System.Reflection.BindingFlags</param>
        /// <param name="types">A list of types</param>
        /// <returns>True, if the type has a constructor for the given specified parameter types; otherwise, false.</returns>
        public static bool HasConstructor(this Type value, BindingFlags bindingAttr, params Type[] types)
        {
            return value.GetConstructor(bindingAttr, null, types, null) != null;
        }
    }
}
