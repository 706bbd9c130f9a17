/*
 * Reflection helpers for reading property values. GetProperties snapshots simple-typed properties
 * of an instance into a name-to-string map, GetPropertyValue follows a dotted path through nested
 * objects, and the generic PropertyHelper turns a property lambda into its PropertyInfo.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Reflection;

namespace Jaldazo.Utils.Reflection
{
    public class PropertyHelper
    {
        public static Dictionary<string, string> GetProperties<T>(T instance)
        {
            // Get only the properties you need
            PropertyInfo[] properties = instance.GetType().GetProperties();
            
            // Create a List with the properties names only
            Dictionary<string, string> properyList = new Dictionary<string, string>();

            // Properties come from the runtime type of the instance, not from T.
            foreach (var property in properties)
            {
                // Check if the property is public
                if (property.PropertyType.IsPublic)
                {
                    // Skip classes and structs
                    if (property.PropertyType.IsPrimitive || property.PropertyType == typeof(string))
                    {
                        // IsPrimitive is false for decimal and DateTime, so only built-in
                        // primitives and strings are kept; a null value is stored as a null
                        // string.
                        properyList.Add(property.Name, property.GetValue(instance, null)?.ToString());
                    }
                    
                }
            }

            return properyList;
        }

        /// <summary>
        /// Walks a dotted path one segment at a time, so "Address.City" reads Address and then City
        /// on that result; every segment must exist and every intermediate value must be non-null.
        /// </summary>
        public static object GetPropertyValue(object obj, string propertyName)
        {
            foreach (string part in propertyName.Split('.'))
            {
                obj = obj.GetType().GetProperty(part).GetValue(obj, null);
                
            }
            return obj;
        }
    }

    public static class PropertyHelper<T>
    {
        /// <summary>
        /// The selector must be a direct property access such as x =&gt; x.Name; any other body
        /// shape throws InvalidOperationException.
        /// </summary>
        public static PropertyInfo GetProperty<TValue>(Expression<Func<T, TValue>> selector)
        {
            Expression body = selector;
            if (body is LambdaExpression)
            {
                body = ((LambdaExpression)body).Body;
            }
            switch (body.NodeType)
            {
                case ExpressionType.MemberAccess:
                    return (PropertyInfo)((MemberExpression)body).Member;
                default:
                    throw new InvalidOperationException();
            }
        }
    }
}
