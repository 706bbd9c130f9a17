/*
 * Reads property values through getters compiled once into delegates instead of calling
 * PropertyInfo.GetValue each time. GetAll builds one accessor per readable public instance
 * property of T that is not an indexer, so the compilation cost is paid once and the instances can
 * be reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Linq.Expressions;

namespace Jaldazo.Utils.Reflection
{
    public sealed class QuickPropertyAccess<T>
    {
        private readonly Func<T, object> _getter;

        public QuickPropertyAccess(PropertyInfo propInfo)
        {
            Name = propInfo.Name;
            PropertyType = propInfo.PropertyType;
            _getter = CompileGetter(propInfo);
        }

        public static List<QuickPropertyAccess<T>> GetAll()
        {
            // Indexers are excluded because the compiled getter takes no arguments, and write-only
            // properties because there is no getter to call.
            var props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0 && p.GetGetMethod() != null);
            var result = props.Select(prop => new QuickPropertyAccess<T>(prop));
            return result.ToList();
        }

        public String Name { get; }

        public Type PropertyType { get; }

        public Object GetValue(T pseArticle)
        {
            return _getter(pseArticle);
        }

        /// <summary>
        /// Builds item =&gt; (object)item.Property, where the Convert node boxes value-type results
        /// so every property fits the same Func&lt;T, object&gt; shape.
        /// </summary>
        private static Func<T, object> CompileGetter(PropertyInfo propInfo)
        {
            var method = propInfo.GetGetMethod();
            var item = Expression.Parameter(typeof(T), "item");
            var call = Expression.Call(item, method);
            var convert = Expression.Convert(call, typeof(object));
            var lambda = Expression.Lambda(convert, item);
            return (Func<T, object>)lambda.Compile();
        }
    }
}
