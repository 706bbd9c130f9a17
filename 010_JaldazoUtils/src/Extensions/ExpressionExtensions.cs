/*
 * Extracts the member name from a lambda whose body is a plain member access, so () => x.Name
 * gives "Name".
 */
using System;
using System.Linq.Expressions;

namespace Jaldazo.Utils.Extensions
{
	public static class ExpressionExtensions
	{
		public static string GetPropertyName<T>(this Expression<Func<T>> propertyExpression)
		{
			// A body that is not a MemberExpression, such as a method call or a conversion around
			// a value-type property, makes the cast null, and reading Member then throws
			// NullReferenceException.
			return (propertyExpression.Body as MemberExpression).Member.Name;
		}

		public static string GetPropertyName<T, U>(this Expression<Func<T, U>> propertyExpression)
		{
			return (propertyExpression.Body as MemberExpression).Member.Name;
		}

		public static string GetPropertyName<T, U, V, W>(this Expression<Func<T, U, V>> propertyExpression)
		{
			return (propertyExpression.Body as MemberExpression).Member.Name;
		}

		public static string GetPropertyName<T, U, V, W>(this Expression<Func<T, U, V, W>> propertyExpression)
		{
			return (propertyExpression.Body as MemberExpression).Member.Name;
		}
	}
}
