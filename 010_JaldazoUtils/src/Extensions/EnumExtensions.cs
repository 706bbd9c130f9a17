/*
 * Extension helpers for enums, most of which read from caches built per enum type by reflection.
 * The first lookup for a type through any cached method calls AddEnum, which fills all six caches
 * for that type in one pass: the display text (Description or name), the reverse text lookup, the
 * ReadOnly flags, the DefaultValue text, the JSON text of each value and a JSON map of all names.
 * Every cache read and every AddEnum call happens inside the single _lock. The remaining methods
 * use reflection or Enum parsing directly and never touch the caches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Jaldazo.Utils.Extensions
{
	public static class EnumExtensions
	{
		/// <summary>
		/// Guards all six cache dictionaries below, because plain Dictionary instances are not safe
		/// for concurrent writes; every cached method takes it before reading or building.
		/// </summary>
		private static readonly object _lock = new object();
		/// <summary>
		/// Keyed by enum type; each inner map holds the Description text, or the member name, for
		/// each value.
		/// </summary>
		private static readonly IDictionary<Type, IDictionary<Enum, string>> EnumToStringDictionary = new Dictionary<Type, IDictionary<Enum, string>>();
		/// <summary>
		/// Reverse of EnumToStringDictionary, mapping text to the boxed value; ToEnum and
		/// FindByDescription use it, and matching is case-sensitive.
		/// </summary>
		private static readonly IDictionary<Type, IDictionary<string, object>> StringToEnumDictionary = new Dictionary<Type, IDictionary<string, object>>();
		private static readonly IDictionary<Type, IDictionary<object, bool>> IsReadOnlyDictionary = new Dictionary<Type, IDictionary<object, bool>>();
		private static readonly IDictionary<Type, IDictionary<object, string>> EnumToDefaultStringDictionary = new Dictionary<Type, IDictionary<object, string>>();
		/// <summary>
		/// One JSON string per enum type, holding the map of all member names.
		/// </summary>
		private static readonly IDictionary<Type, string> AllEnumValuesToJsonDictionary = new Dictionary<Type, string>();
		/// <summary>
		/// Holds the JSON text for each value, built with the settings of whichever call created
		/// the type's entry.
		/// </summary>
		private static readonly IDictionary<Type, IDictionary<object, string>> EnumToJsonDictionary = new Dictionary<Type, IDictionary<object, string>>();

		/// <summary>
		/// T has no constraint, so Enum.IsDefined throws ArgumentException when T is not an enum; a
		/// combined flags value such as A|B counts as not defined unless some member has exactly
		/// that value.
		/// </summary>
		public static bool IsDefined<T>(this T enumValue)
		{
			return Enum.IsDefined(typeof (T), enumValue);
		}

		public static bool Contains<T>(this T value, IEnumerable<T> values) where T : Enum
		{
			return values.Contains(value);
		}

		/// <summary>
		/// Builds every cache entry for one enum type. Callers must hold _lock and must have found
		/// the type absent, because the first Add calls throw if it is already registered. The JSON
		/// settings affect only EnumToJsonDictionary.
		/// </summary>
		private static void AddEnum(Type type, DefaultValueHandling jsonDefaultValueHandling = DefaultValueHandling.Include, bool jsonStringEnumConverter_CamelCaseText = true)
		{
			EnumToStringDictionary.Add(type, new Dictionary<Enum, string>());
			StringToEnumDictionary.Add(type, new Dictionary<string, object>());
			IsReadOnlyDictionary.Add(type, new Dictionary<object, bool>());
			EnumToDefaultStringDictionary.Add(type, new Dictionary<object, string>());
			EnumToJsonDictionary.Add(type, new Dictionary<object, string>());

			var enumValues = Enum.GetValues(type);
			foreach (Enum value in enumValues)
			{
				// Enum.GetValues returns one entry per member, so aliases sharing a value (Red =
				// 1, Crimson = 1) repeat; only the first is cached, and the attributes read below
				// come from the member whose name value.ToString() returns.
				if (EnumToStringDictionary[type].ContainsKey(value))
				{
					continue;
				}

				FieldInfo field = type.GetField(value.ToString());
				var descriptionAttribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
				if (descriptionAttribute != null)
				{
					EnumToStringDictionary[type].Add(value, descriptionAttribute.Description);
					// Descriptions must be unique within a type and must not equal another
					// member's name, because Add throws on a duplicate text key.
					StringToEnumDictionary[type].Add(descriptionAttribute.Description, value);
				}
				else
				{
					EnumToStringDictionary[type].Add(value, value.ToString());
					StringToEnumDictionary[type].Add(value.ToString(), value);
				}

				var readonlyAttribute = Attribute.GetCustomAttribute(field, typeof(ReadOnlyAttribute)) as ReadOnlyAttribute;
				// A missing ReadOnly attribute counts as writable; only [ReadOnly(true)] stores
				// true.
				bool isReadOnly = readonlyAttribute != null && readonlyAttribute.IsReadOnly;
				IsReadOnlyDictionary[type].Add(value, isReadOnly);

				var defaultValueAttribute = Attribute.GetCustomAttribute(field, typeof(DefaultValueAttribute)) as DefaultValueAttribute;
				// Falls back to the member name when there is no DefaultValue attribute or when
				// its value is null.
				EnumToDefaultStringDictionary[type].Add(value, defaultValueAttribute?.Value?.ToString() ?? value.ToString());

				// StringEnumConverter writes the member name as a JSON string, camel-cased when
				// the flag is set, so MyValue becomes "myValue"; the Trim below strips the quotes.
				string json = JsonConvert.SerializeObject(value, new JsonSerializerSettings()
					{ DefaultValueHandling = jsonDefaultValueHandling, Converters = new List<JsonConverter>() { new StringEnumConverter() { CamelCaseText = jsonStringEnumConverter_CamelCaseText } } });
				EnumToJsonDictionary[type].Add(value, json.Trim('\"'));
			}

			// Maps names to themselves; an enum with Red and Green gives
			// {"Red":"Red","Green":"Green"}. Names are used here, not descriptions.
			AllEnumValuesToJsonDictionary.Add(type, JsonConvert.SerializeObject(Enum.GetNames(type).ToDictionary(k => k, k => k)));
		}

		/// <summary>
		/// Returns the cached Description text or member name. A value with no member of its own,
		/// such as an undefined cast or a combined flags value, returns an empty string.
		/// </summary>
		public static string GetString(this Enum value)
		{
			Type type = value.GetType();

			lock (_lock)
			{
				if (!EnumToStringDictionary.TryGetValue(type, out IDictionary<Enum, string> dictionary))
				{
					AddEnum(type);
					dictionary = EnumToStringDictionary[type];
				}

				if (dictionary.TryGetValue(value, out string text))
				{
					return text;
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// Returns the DefaultValue text or the member name, and an empty string for values outside
		/// the cache.
		/// </summary>
		public static string GetDefaultString(this Enum value)
		{
			Type type = value.GetType();

			lock (_lock)
			{
				if (!EnumToDefaultStringDictionary.TryGetValue(type, out IDictionary<object, string> dictionary))
				{
					AddEnum(type);
					dictionary = EnumToDefaultStringDictionary[type];
				}

				if (dictionary.TryGetValue(value, out string text))
				{
					return text;
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// Returns the default string of each cached member of T, leaving out those listed in
		/// except. The except values are boxed to object so they can match the dictionary's boxed
		/// enum keys, and an alias appears only once.
		/// </summary>
		public static string[] GetAllDefaultStrings<T>(IEnumerable<T> except = null) where T : struct, IConvertible
		{
			Type type = typeof(T);

			lock (_lock)
			{
				if (!EnumToDefaultStringDictionary.TryGetValue(type, out IDictionary<object, string> dictionary))
				{
					AddEnum(type);
					dictionary = EnumToDefaultStringDictionary[type];
				}

				if (except != null && except.Any())
				{
					dictionary = dictionary.ExceptKeys(except.Cast<object>());
				}

				return dictionary.Select(x => x.Value).ToArray();
			}
		}

		/// <summary>
		/// Maps Description text or member name back to a value, matching case-sensitively; text
		/// that matches neither makes the dictionary indexer throw KeyNotFoundException.
		/// </summary>
		public static T ToEnum<T>(this string value)
		{
			Type type = typeof(T);
			lock (_lock)
			{
				if (!StringToEnumDictionary.TryGetValue(type, out IDictionary<string, object> dictionary))
				{
					AddEnum(type);
					dictionary = StringToEnumDictionary[type];
				}

				return (T)dictionary[value];
			}
		}

		/// <summary>
		/// Returns the cached value-to-text map itself rather than a copy, so callers must treat it
		/// as read-only. Any member of the enum selects the whole type's map.
		/// </summary>
		public static IDictionary<Enum, string> ToDictionary(this Enum enumeration)
		{
			Type type = enumeration.GetType();

			lock (_lock)
			{
				if (!EnumToStringDictionary.TryGetValue(type, out IDictionary<Enum, string> dictionary))
				{
					AddEnum(type);
					dictionary = EnumToStringDictionary[type];
				}

				return dictionary;
			}
		}

		/// <summary>
		/// Uses the Description attribute when present; otherwise uses ToString, which for combined
		/// flags can be a comma-separated list or a number.
		/// </summary>
		public static string DescriptionOrToString(this Enum enumeration)
		{
			return enumeration.GetDescription() ?? enumeration.ToString();
		}

		/// <summary>
		/// Reads the attribute by reflection on every call and skips the cache. Values with no
		/// field of that name (undefined or combined flags) return null, and so do members without
		/// a Description.
		/// </summary>
		public static string GetDescription(this Enum enumeration)
		{
			var fi = enumeration.GetType().GetField(enumeration.ToString());
			if (fi == null)
			{
				return null;
			}

			var descriptionAttribute = Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute)) as DescriptionAttribute;

			return descriptionAttribute?.Description;
		}

		/// <summary>
		/// Same lookup as ToEnum, so member names also match when no Description is set. Unknown
		/// text raises an Exception naming the enum type and the text; it is thrown after the lock
		/// is released.
		/// </summary>
		public static T FindByDescription<T>(string description) where T : struct, IConvertible
		{
			Type type = typeof(T);

			lock (_lock)
			{
				if (!StringToEnumDictionary.TryGetValue(type, out IDictionary<string, object> dictionary))
				{
					AddEnum(type);
					dictionary = StringToEnumDictionary[type];
				}

				if (dictionary.TryGetValue(description, out object o))
				{
					return (T)o;
				}
			}

			throw new Exception("No " + typeof(T).FullName + " enum with description '" + description + "' found");
		}

		/// <summary>
		/// Values missing from the cache, such as undefined or combined flags values, are reported
		/// as read-only.
		/// </summary>
		public static bool IsReadOnly(this Enum value)
		{
			Type type = value.GetType();

			lock (_lock)
			{
				if (!IsReadOnlyDictionary.TryGetValue(type, out IDictionary<object, bool> dictionary))
				{
					AddEnum(type);
					dictionary = IsReadOnlyDictionary[type];
				}

				if (dictionary.TryGetValue(value, out bool isReadOnly))
				{
					return isReadOnly;
				}

				return true;
			}
		}

		/// <summary>
		/// Returns the attributes of type T on any reflection provider; inherit decides whether
		/// inherited attributes are included.
		/// </summary>
		public static IEnumerable<T> GetEnumAttributes<T>(this ICustomAttributeProvider source, bool inherit) where T : Attribute
		{
			var attributes = source.GetCustomAttributes(typeof(T), inherit);
			if (attributes == null)
			{
				return Enumerable.Empty<T>();
			}

			return (T[])attributes;
		}

		/// <summary>
		/// Looks up the member named by ToString and returns its first T attribute, or null. An
		/// undefined value has no such member, so memInfo[0] throws IndexOutOfRangeException.
		/// </summary>
		public static T GetAttributeOfType<T>(this Enum enumVal) where T : Attribute
		{
			Type type = enumVal.GetType();
			MemberInfo[] memInfo = type.GetMember(enumVal.ToString());
			object[] attributes = memInfo[0].GetCustomAttributes(typeof(T), false);
			return (attributes.Length > 0) ? (T)attributes[0] : null;
		}

		/// <summary>
		/// Pairs each value with its GetString text for UI binding, sharing the same cache. Because
		/// GetValues repeats aliases, an alias value appears once for each of its member names.
		/// </summary>
		public static BindingList<KeyValuePair<string, Enum>> ToKeyValueBindingList(Type type)
		{
			List<KeyValuePair<string, Enum>> list = new List<KeyValuePair<string, Enum>>();

			var enumValues = Enum.GetValues(type);
			foreach (Enum value in enumValues)
			{
				list.Add(new KeyValuePair<string, Enum>(GetString(value), value));
			}

			return new BindingList<KeyValuePair<string, Enum>>(list);
		}

		/// <summary>
		/// Lazily yields each member contained in input, except a member equal to input itself.
		/// HasFlag is true for a zero member, so with None = 0, A = 1, B = 2, an input of A|B
		/// yields None, A and B, while an input of A yields only None. The non-enum check runs only
		/// when enumeration starts.
		/// </summary>
		public static IEnumerable<T> GetFlags<T>(this T input) where T : struct, IConvertible
		{
			if (!typeof(T).IsEnum)
			{
				throw new ArgumentException("T must be an enumerated type");
			}

			var inputAsEnum = (Enum)(object)input;
			foreach (Enum value in Enum.GetValues(input.GetType()))
			{
				if (!Equals(value, inputAsEnum) && inputAsEnum.HasFlag(value))
				{
					yield return (T)(object)value;
				}
			}
		}

		/// <summary>
		/// Parses case-insensitively. Enum.Parse also accepts numeric text and comma-separated
		/// names, and throws on unknown text.
		/// </summary>
		public static T Parse<T>(string value)
		{
			return Parse<T>(value, true);
		}

		public static T Parse<T>(string value, bool ignoreCase)
		{
			return (T)Enum.Parse(typeof(T), value, ignoreCase);
		}

		/// <summary>
		/// Enum.TryParse accepts numeric text even when no member has that value, so the exception
		/// comes only for text that is neither a name nor a number.
		/// </summary>
		public static T ParseOrDetailedException<T>(string value, bool ignoreCase) where T : struct
		{
			if (Enum.TryParse(value, ignoreCase, out T result))
			{
				return result;
			}
			else
			{
				throw new Exception("Can't map value '" + value + "' to " + typeof(T).FullName);
			}
		}

		/// <summary>
		/// Returns the name map that AddEnum serialized.
		/// </summary>
		public static string AllValuesToJson<T>()
		{
			Type type = typeof(T);

			lock (_lock)
			{
				if (!AllEnumValuesToJsonDictionary.TryGetValue(type, out string allEnumValuesToJson))
				{
					AddEnum(type);
					allEnumValuesToJson = AllEnumValuesToJsonDictionary[type];
				}

				return allEnumValuesToJson;
			}
		}

		/// <summary>
		/// The two JSON settings apply only when this call is the first to build the type's caches.
		/// Otherwise the text cached earlier is returned, and the other cached methods build with
		/// Include and camel case on.
		/// </summary>
		public static string ToJson(this Enum value, DefaultValueHandling jsonDefaultValueHandling, bool jsonStringEnumConverter_CamelCaseText)
		{
			Type type = value.GetType();

			lock (_lock)
			{
				if (!EnumToJsonDictionary.TryGetValue(type, out IDictionary<object, string> dictionary))
				{
					AddEnum(type, jsonDefaultValueHandling, jsonStringEnumConverter_CamelCaseText);
					dictionary = EnumToJsonDictionary[type];
				}
				
				if (dictionary.TryGetValue(value, out string text))
				{
					return text;
				}
			
				return string.Empty;
			}
		}
	}
}
