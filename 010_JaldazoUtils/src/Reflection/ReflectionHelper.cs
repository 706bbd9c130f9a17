/*
 * Extension helpers that resolve members from lambda expressions and get or set public instance
 * properties by name on an object's runtime type.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Jaldazo.Utils.Reflection
{
    public static class ReflectionHelper
    {
        public static MemberInfo GetMemberInfo<TSource>(Expression<Func<TSource, object>> expression)
        {
            // For x => x.Age with an int Age, the body is a Convert node boxing to object, so the
            // member is taken from its operand; a reference-typed member arrives as a bare
            // MemberExpression.
            var member = ((expression.Body as MemberExpression) ??
                          ((UnaryExpression)expression.Body).Operand as MemberExpression).Member;
            return member;
        }

        public static MemberInfo GetMenberInfo<T>(this T value, Expression<Func<T, object>> expression)
        {
            return GetMemberInfo(expression);
        }

        public static PropertyInfo GetPropertyInfo<T>(this T instance, string name)
        {
            // Looks up the runtime type, so properties declared on a subclass are found; a missing
            // name yields null, and the setter and getter below then fail on that null.
            var type = instance.GetType();
            return type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
        }

        public static void SetPropertyValue<T>(this T instance, string name, object value)
        {
            GetPropertyInfo(instance, name).SetValue(instance, value, null);
        }

        public static object GetPropertyValue<T>(this T instance, string propertyName)
        {
            return instance
                   .GetPropertyInfo(propertyName)
                   .GetValue(instance);
        }
    }
}
