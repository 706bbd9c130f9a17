using System;
using System.Globalization;
using Jaldazo.Utils.Reflection;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Jaldazo.Utils.Extensions
{
    [DebuggerNonUserCode]
    public static class ConvertEx
    {
        #region IsNull
        /// <summary>
        /// Determines if a value is either null or System.DBNull.Value
        /// </summary>
        /// <param name="value">The value to check</param>
        /// <returns>True if the parameter value would be treated as NULL when making a SQL query</returns>
        public static bool IsNull(object value)
        {
            // Treats both null and DBNull.Value as SQL NULL. All ToXxx(object) overloads go
            // through this check.
            return (value == null || value == DBNull.Value);
        }
        #endregion
        #region Conversion

        #region ChangeType
        /// <summary>
        /// Converts an odbject to a particular Type
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <typeparam name="T">The type to convert the object to</typeparam>
        /// <returns>The value converted to the new type</returns>
        public static T ChangeTypeTo<T>(object value)
        {
            // change the type of 'value' to the type of parametre:'T'.
            // return default(T) if value is null or DBNull
            return (T)ChangeType(value, typeof(T), default(T));
        }

        /// <summary>
        /// Converts an odbject to a particular Type
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <param name="destinationType">The type to change the object to</param>
        /// <returns>The value converted to the new type or null if it is possible to convert null to the destination type</returns>
        public static object ChangeType(object value, Type destinationType)
        {
            // Determine de default value by creating an instance of the destination object
            // ForExample: in case of a DateTime object that is assigned null, we need an actual object as a return value.
            // Using the .NET TypeDescriptor.GetConverter(value.GetType()).ConvertTo(value, typeof(?)) strategy, conversion 
            // of null results in a null object. That is why we need a fallback conversion that returns a new object instead of null

            // Also, the activator can determine the default value i.e. value types like int are treated different then reference tupes (Nullable is only for valuetypes)

            return ChangeType(value, destinationType, TypeHelper.DefaultValue(destinationType));
        }

        /// <summary>
        /// Converts an odbject to a particular Type
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <param name="destinationType">The type to change the object to</param>
        /// <param name="nullReplacement">The value to use instead of null</param>
        /// <returns>The value converted to the new type</returns>
        public static object ChangeType(object value, Type destinationType, object nullReplacement)
        {
            // handle dbnull or null object:
            if (value == null || value == DBNull.Value)
                return nullReplacement;

            // handle nullable types:
            if (TypeHelper.IsNullableType(destinationType))
            {
                // Convert.ChangeType cannot target Nullable<T>, so it converts to the underlying
                // type. The boxed result can still be cast to T?.
                return Convert.ChangeType(value, TypeHelper.UnwrapNullableType(destinationType));
            }
            else
            {
                // Throws InvalidCastException, FormatException or OverflowException when Convert
                // cannot handle the value.
                return Convert.ChangeType(value, destinationType);
            }
        }
        #endregion


        #region Int32
        /// <summary>
        /// Converts a value of any type to an integer if possible
        /// </summary>
        /// <param name="value">The value to be converted. If this value is DBNull or null, 0 is returned.</param>
        /// <returns>An integer representing the parameter value</returns>
        public static int ToInt32(object value)
        {
            // Null and DBNull become 0, so a real zero and a missing value look the same to the
            // caller.
            return ToInt32(value, 0);
        }

        /// <summary>
        /// Converts a value of any type to an integer if possible
        /// </summary>
        /// <param name="value">The value to be converted. If this value is DBNull or null, nullReplacement is returned.</param>
        /// <param name="nullReplacement">The value to use if the parameter value is DBNull or null.</param>
        /// <returns>An integer representing the parameter value</returns>
        public static int ToInt32(object value, int nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Strings are parsed with the current culture, and out-of-range values throw
            // OverflowException, for example 3000000000L.
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Converts an integer to an object such that it may be compared to DBNull.Value even if it's zero
        /// </summary>
        /// <param name="value">The value to be returned as an object.</param>
        /// <returns>The value as an object.</returns>
        public static object ToObject(Int32 value)
        {
            return value;
        }

        /// <summary>
        /// Converts an integer to an object such that it may be compared to null even if it's zero
        /// </summary>
        /// <param name="value">The value to be returned as an object.</param>
        /// <param name="nullValue">The value that, if found, means we should return null.</param>
        /// <returns>The value as an object.</returns>
        public static object ToObject(int value, int nullValue)
        {
            if (value == nullValue)
            {
                // The ToObject(x, nullValue) overloads map the sentinel to plain null, while the
                // ToDataObject overloads map it to DBNull.Value. Choose by what the consumer
                // expects.
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts an integer to an object such that it may be written to a database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        public static object ToDataObject(int value)
        {
            // The overloads without nullValue never produce DBNull, so zero is written as zero.
            return value;
        }

        /// <summary>
        /// Converts an integer to an object such that it may be written to a database directly
        /// </summary>
        public static object ToDataObject(int value, int nullValue)
        {
            if (value == nullValue)
            {
                // A sentinel such as -1 can stand for "no value" and is written as a database
                // NULL.
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region Int64
        /// <summary>
        /// Converts a value of any type to an integer if possible
        /// </summary>
        public static long ToInt64(object value)
        {
            // Null and DBNull become 0L.
            return ToInt64(value, 0L);
        }

        /// <summary>
        /// Converts a value of any type to an Int64 if possible
        /// </summary>
        public static long ToInt64(object value, long nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Out-of-range input, such as a ulong above long.MaxValue, throws OverflowException.
            return Convert.ToInt64(value);
        }

        /// <summary>
        /// Converts an Int64 to an object such that it may be compared to DBNull.Value even if it's zero
        /// </summary>
        public static object ToObject(Int64 value)
        {
            return value;
        }

        /// <summary>
        /// Converts an integer to an object such that it may be compared to null even if it's zero
        /// </summary>
        public static object ToObject(Int64 value, Int64 nullValue)
        {
            if (value == nullValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts an Int64 to an object such that it may be written to a database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        public static object ToDataObject(long value)
        {
            return value;
        }

        /// <summary>
        /// Converts an integer to an object such that it may be written to a database directly
        /// </summary>
        public static object ToDataObject(long value, long nullValue)
        {
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region Int16
        /// <summary>
        /// Converts a value of any type to an 16-bit integer if possible
        /// </summary>
        public static Int16 ToInt16(object value)
        {
            // Null and DBNull become 0.
            return ToInt16(value, 0);
        }

        /// <summary>
        /// Converts a value of any type to an 16-bit integer if possible
        /// </summary>
        public static Int16 ToInt16(object value, Int16 nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Values outside −32768..32767 throw OverflowException.
            return Convert.ToInt16(value);
        }

        /// <summary>
        /// Converts an 16-bit integer to an object such that it may be compared to DBNull.Value even if it's zero
        /// </summary>
        public static object ToObject(Int16 value)
        {
            return value;
        }

        /// <summary>
        /// Converts an 16-bit integer to an object such that it may be compared to null even if it's zero
        /// </summary>
        public static object ToObject(Int16 value, Int16 nullValue)
        {
            if (value == nullValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts an 16-bit integer to an object such that it may be written to a database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        public static object ToDataObject(Int16 value)
        {
            return value;
        }

        /// <summary>
        /// Converts an integer to an object such that it may be written to a database directly
        /// </summary>
        public static object ToDataObject(Int16 value, Int16 nullValue)
        {
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region Byte
        /// <summary>
        /// Converts a value of any type to an byte if possible
        /// </summary>
        public static byte ToByte(object value)
        {
            // Null and DBNull become 0.
            return ToByte(value, 0);
        }

        /// <summary>
        /// Converts a value of any type to an byte if possible
        /// </summary>
        public static byte ToByte(object value, byte nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Values outside 0..255 throw. For example 256 or -1 raise OverflowException.
            return Convert.ToByte(value);
        }

        /// <summary>
        /// Converts an byte to an object such that it may be compared to DBNull.Value even if it's zero
        /// </summary>
        public static object ToObject(byte value)
        {
            return value;
        }

        /// <summary>
        /// Converts an byte to an object such that it may be compared to null even if it's zero
        /// </summary>
        public static object ToObject(byte value, byte nullValue)
        {
            if (value == nullValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts an byte to an object such that it may be written to a database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        public static object ToDataObject(byte value)
        {
            return value;
        }

        /// <summary>
        /// Converts an integer to an object such that it may be written to a database directly
        /// </summary>
        public static object ToDataObject(byte value, byte nullValue)
        {
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region SByte
        /// <summary>
        /// Converts a value of any type to an sbyte if possible
        /// </summary>
        public static sbyte ToSByte(object value)
        {
            // Null and DBNull become 0.
            return ToSByte(value, 0);
        }

        /// <summary>
        /// Converts a value of any type to an sbyte if possible
        /// </summary>
        public static sbyte ToSByte(object value, sbyte nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Values outside −128..127 throw OverflowException.
            return Convert.ToSByte(value);
        }

        /// <summary>
        /// Converts an sbyte to an object such that it may be compared to DBNull.Value even if it's zero
        /// </summary>
        public static object ToObject(sbyte value)
        {
            return value;
        }

        /// <summary>
        /// Converts an sbyte to an object such that it may be compared to null even if it's zero
        /// </summary>
        public static object ToObject(sbyte value, sbyte nullValue)
        {
            if (value == nullValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts an sbyte to an object such that it may be written to a database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        public static object ToDataObject(sbyte value)
        {
            return value;
        }

        /// <summary>
        /// Converts an integer to an object such that it may be written to a database directly
        /// </summary>
        public static object ToDataObject(sbyte value, sbyte nullValue)
        {
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region UInt16
        /// <summary>
        /// Converts a value of any type to an 16-bit unsigned integer if possible
        /// </summary>
        public static ushort ToUInt16(object value)
        {
            // Null and DBNull become 0.
            return ToUInt16(value, 0);
        }

        /// <summary>
        /// Converts a value of any type to an 16-bit unsigned integer if possible
        /// </summary>
        public static ushort ToUInt16(object value, ushort nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Negative values or values above 65535 throw OverflowException.
            return Convert.ToUInt16(value);
        }

        /// <summary>
        /// Converts an 16-bit unsigned integer to an object such that it may be compared to DBNull.Value even if it's zero
        /// </summary>
        public static object ToObject(ushort value)
        {
            return value;
        }

        /// <summary>
        /// Converts an 16-bit unsigned integer to an object such that it may be compared to null even if it's zero
        /// </summary>
        public static object ToObject(ushort value, ushort nullValue)
        {
            if (value == nullValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts an 16-bit unsigned integer to an object such that it may be written to a database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        public static object ToDataObject(ushort value)
        {
            return value;
        }

        /// <summary>
        /// Converts an integer to an object such that it may be written to a database directly
        /// </summary>
        public static object ToDataObject(ushort value, ushort nullValue)
        {
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region UInt32
        /// <summary>
        /// Converts a value of any type to an 32-bit unsigned integer if possible
        /// </summary>
        public static uint ToUInt32(object value)
        {
            // Null and DBNull become 0.
            return ToUInt32(value, 0);
        }

        /// <summary>
        /// Converts a value of any type to an 32-bit unsigned integer if possible
        /// </summary>
        public static uint ToUInt32(object value, uint nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Negative values throw OverflowException, even −1.
            return Convert.ToUInt32(value);
        }

        /// <summary>
        /// Converts an 32-bit unsigned integer to an object such that it may be compared to DBNull.Value even if it's zero
        /// </summary>
        public static object ToObject(uint value)
        {
            return value;
        }

        /// <summary>
        /// Converts an 32-bit unsigned integer to an object such that it may be compared to null even if it's zero
        /// </summary>
        public static object ToObject(uint value, uint nullValue)
        {
            if (value == nullValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts an 32-bit unsigned integer to an object such that it may be written to a database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        public static object ToDataObject(uint value)
        {
            return value;
        }

        /// <summary>
        /// Converts an integer to an object such that it may be written to a database directly
        /// </summary>
        public static object ToDataObject(uint value, uint nullValue)
        {
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region UInt64
        /// <summary>
        /// Converts a value of any type to an 64-bit unsigned integer if possible
        /// </summary>
        public static ulong ToUInt64(object value)
        {
            // Null and DBNull become 0.
            return ToUInt64(value, 0);
        }

        /// <summary>
        /// Converts a value of any type to an 64-bit unsigned integer if possible
        /// </summary>
        public static ulong ToUInt64(object value, ulong nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Negative values throw OverflowException.
            return Convert.ToUInt64(value);
        }

        /// <summary>
        /// Converts an 64-bit unsigned integer to an object such that it may be compared to DBNull.Value even if it's zero
        /// </summary>
        public static object ToObject(ulong value)
        {
            return value;
        }

        /// <summary>
        /// Converts an 64-bit unsigned integer to an object such that it may be compared to null even if it's zero
        /// </summary>
        public static object ToObject(ulong value, ulong nullValue)
        {
            if (value == nullValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts an 64-bit unsigned integer to an object such that it may be written to a database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        public static object ToDataObject(ulong value)
        {
            return value;
        }

        /// <summary>
        /// Converts an integer to an object such that it may be written to a database directly
        /// </summary>
        public static object ToDataObject(ulong value, ulong nullValue)
        {
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region Boolean
        /// <summary>
        /// Converts a value of any type to a boolean value if possible
        /// </summary>
        public static bool ToBoolean(object value)
        {
            // Null and DBNull become false, so they cannot be told apart from a stored false.
            return ToBoolean(value, false);
        }

        /// <summary>
        /// Converts a value of any type to a boolean value if possible
        /// </summary>
        public static bool ToBoolean(object value, bool nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Strings must be "True" or "False", in any case. "1" or "yes" throw FormatException,
            // while numbers are nonzero → true.
            return Convert.ToBoolean(value);
        }

        /// <summary>
        /// Converts a boolean value to an object such that it may be compared to DBNull.Value even if it's zero
        /// </summary>
        public static object ToObject(Boolean value)
        {
            return value;
        }

        /// <summary>
        /// Converts a boolean value to an object such that it may be compared to null even if it's zero
        /// </summary>
        public static object ToObject(bool value, bool nullValue)
        {
            // With nullValue false, every false becomes null and only true survives as a value.
            if (value == nullValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts a boolean value to an object such that it may be written to a Database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        public static object ToDataObject(bool value)
        {
            return value;
        }

        /// <summary>
        /// Converts a boolean value to an object such that it may be written to a Database directly
        /// </summary>
        public static object ToDataObject(bool value, bool nullValue)
        {
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region Char
        /// <summary>
        /// Converts a value of any type to a character if possible
        /// </summary>
        public static char ToChar(object value)
        {
            // Null and DBNull become '\0', the same value that ToObject(char) and
            // ToDataObject(char) turn back into null or DBNull.
            return ToChar(value, '\0');
        }

        /// <summary>
        /// Converts a value of any type to a character if possible
        /// </summary>
        public static char ToChar(object value, char nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Strings must be exactly one character long. Other lengths throw FormatException.
            return Convert.ToChar(value);
        }

        /// <summary>
        /// Converts a character to an object such that it may be compared to DBNull.Value even if it's the null character.
        /// </summary>
        public static object ToObject(char value)
        {
            // Unlike the numeric overloads, '\0' is treated as the sentinel here and returns null.
            return ToObject(value, '\0');
        }

        /// <summary>
        /// Converts a character to an object such that it may be compared to null even if it's zero
        /// </summary>
        public static object ToObject(char value, char nullValue)
        {
            if (value == nullValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts a character to an object such that it may be written to a Database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        /// <remarks>If the value is the null character, it will be returned as DBNull.Value.</remarks>
        public static object ToDataObject(char value)
        {
            // '\0' becomes DBNull.Value, mirroring the null replacement used by ToChar.
            return ToDataObject(value, '\0');
        }

        /// <summary>
        /// Converts a character to an object such that it may be written to a Database directly
        /// </summary>
        public static object ToDataObject(char value, char nullValue)
        {
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region DateTime
        /// <summary>
        /// Converts a value of any type to a DateTime value if possible
        /// </summary>
        public static System.DateTime ToDateTime(object value)
        {
            // Null and DBNull become DateTime.MinValue, which ToObject and ToDataObject for
            // DateTime then map back to null or DBNull.
            return ToDateTime(value, DateTime.MinValue);
        }

        /// <summary>
        /// Converts a value of any type to a DateTime value if possible
        /// </summary>
        public static DateTime ToDateTime(object value, DateTime nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Strings are parsed with the current culture, so the same text can give different
            // dates on different machines.
            return Convert.ToDateTime(value);
        }

        /// <summary>
        /// Converts a DateTime value to an object such that it may be compared to DBNull.Value even if it's equal to 
        /// DateTime.MinValue
        /// </summary>
        public static object ToObject(DateTime value)
        {
            // DateTime.MinValue is the default sentinel, so a stored MinValue returns null.
            return ToObject(value, DateTime.MinValue);
        }

        /// <summary>
        /// Converts a DateTime value to an object such that it may be compared to null even if it's equal to 
        /// DateTime.MinValue
        /// </summary>
        public static object ToObject(DateTime value, DateTime nullValue)
        {
            // DateTime equality compares ticks only, so two values that differ only in Kind are
            // treated as equal here.
            if (value == nullValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts a DateTime value to an object such that it may be written to a database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        /// <remarks>If the value is equal to DateTime.MinValue, it will be returned as DBNull.Value.</remarks>
        public static object ToDataObject(DateTime value)
        {
            // A DateTime.MinValue round-tripped through ToDateTime is written as NULL.
            return ToDataObject(value, DateTime.MinValue);
        }

        /// <summary>
        /// Converts a DateTime value to an object such that it may be written to a database directly
        /// </summary>
        public static object ToDataObject(DateTime value, DateTime nullValue)
        {
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region Decimal
        /// <summary>
        /// Converts a value of any type to a decimal number if possible
        /// </summary>
        public static decimal ToDecimal(object value)
        {
            // Null and DBNull become 0.
            return ToDecimal(value, decimal.Zero);
        }

        /// <summary>
        /// Converts a value of any type to a decimal number if possible
        /// </summary>
        public static decimal ToDecimal(object value, decimal nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Strings are parsed with the current culture's separators.
            return Convert.ToDecimal(value);
        }

        /// <summary>
        /// Converts a string to a decimal number, guessing the culture from the decimal separator
        /// </summary>
        public static decimal? ToDecimalGuessCulture(string value)
        {
            decimal? retval = null;

            // Null or empty input gives null instead of throwing.
            if (string.IsNullOrEmpty(value))
                return null;
            //: 1110.23
            if (Regex.IsMatch(value, @"\.\d{1,2}$"))
                retval = Convert.ToDecimal(value, CultureInfo.GetCultureInfo("en-US"));
            //: 1110,23
            else if (Regex.IsMatch(value, @"\,\d{1,2}$"))
                retval = Convert.ToDecimal(value, CultureInfo.GetCultureInfo("de-DE"));
            else
                retval = Convert.ToDecimal(value);
            return retval;
        }

        /// <summary>
        /// Converts a decimal value to an object such that it may be compared to DBNull.Value even if it's zero
        /// </summary>
        public static object ToObject(decimal value)
        {
            return value;
        }

        /// <summary>
        /// Converts a decimal value to an object such that it may be compared to null even if it's zero
        /// </summary>
        public static object ToObject(decimal value, decimal nullValue)
        {
            // Decimal equality ignores scale, so 1.0m and 1.00m both match the sentinel.
            if (value == nullValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts a decimal value to an object such that it may be written to a database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        public static object ToDataObject(decimal value)
        {
            return value;
        }

        /// <summary>
        /// Converts a decimal value to an object such that it may be written to a database directly
        /// </summary>
        public static object ToDataObject(decimal value, decimal nullValue)
        {
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region Double
        /// <summary>
        /// Converts a value of any type to a double value if possible
        /// </summary>
        public static double ToDouble(object value)
        {
            // Null and DBNull become 0.
            return ToDouble(value, 0);
        }

        /// <summary>
        /// Converts a value of any type to a double value if possible
        /// </summary>
        public static double ToDouble(object value, double nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Strings are parsed with the current culture's separators.
            return Convert.ToDouble(value);
        }

        /// <summary>
        /// Converts a double value to an object such that it may be compared to DBNull.Value even if it's zero
        /// </summary>
        public static object ToObject(double value)
        {
            return value;
        }

        /// <summary>
        /// Converts a double value to an object such that it may be compared to null even if it's zero
        /// </summary>
        public static object ToObject(double value, double nullValue)
        {
            // The comparison is exact. NaN never equals itself, so NaN cannot be used as the
            // sentinel.
            if (value == nullValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts a double value to an object such that it may be written to a database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        public static object ToDataObject(double value)
        {
            return value;
        }

        /// <summary>
        /// Converts a double value to an object such that it may be written to a database directly
        /// </summary>
        public static object ToDataObject(double value, double nullValue)
        {
            // The comparison is exact. NaN as nullValue never matches, so it never produces
            // DBNull.
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region Single
        /// <summary>
        /// Converts a value of any type to a single value if possible
        /// </summary>
        public static float ToSingle(object value)
        {
            // Null and DBNull become 0.
            return ToSingle(value, 0);
        }

        /// <summary>
        /// Converts a value of any type to a single value if possible
        /// </summary>
        public static float ToSingle(object value, float nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Doubles outside float range become infinity rather than throwing.
            return Convert.ToSingle(value);
        }

        /// <summary>
        /// Converts a single value to an object such that it may be compared to DBNull.Value even if it's zero
        /// </summary>
        public static object ToObject(float value)
        {
            return value;
        }

        /// <summary>
        /// Converts a single value to an object such that it may be compared to null even if it's zero
        /// </summary>
        public static object ToObject(float value, float nullValue)
        {
            // The comparison is exact. NaN as nullValue never matches.
            if (value == nullValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts a single value to an object such that it may be written to a database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        public static object ToDataObject(float value)
        {
            return value;
        }

        /// <summary>
        /// Converts a single value to an object such that it may be written to a database directly
        /// </summary>
        public static object ToDataObject(float value, float nullValue)
        {
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region String
        /// <summary>
        /// Converts a value of any type to string
        /// </summary>
        public static string ToString(object value)
        {
            // Null and DBNull become "", so they cannot be told apart from an empty string.
            return ToString(value, String.Empty);
        }

        /// <summary>
        /// Converts a value of any type to string
        /// </summary>
        public static string ToString(object value, string nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            return Convert.ToString(value);
        }

        /// <summary>
        /// Converts a string to an object such that it may be compared to DBNull.Value
        /// </summary>
        public static object ToObject(string value)
        {
            // Unlike the other one-argument ToObject overloads, this returns DBNull.Value, not
            // null, and it also treats "" as missing.
            if (value == null || value.Length == 0)
            {
                return DBNull.Value;
            }
            return value;
        }

        /// <summary>
        /// Converts a string to an object such that it may be compared to nullValue
        /// </summary>
        public static object ToObject(string value, string nullValue)
        {
            // Uses ordinal string equality. With nullValue null, only a null string returns null.
            if (value == nullValue)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts a string to an object such that it may be written to a database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        /// <remarks>If the value is null or has a length of zero, it will be returned as DBNull.Value.</remarks>
        public static object ToDataObject(string value)
        {
            // Empty strings are stored as NULL, so "" does not survive a database round trip.
            if (value == null || value.Length == 0)
            {
                return DBNull.Value;
            }
            return value;
        }

        /// <summary>
        /// Converts a string to an object such that it may be written to a database directly
        /// </summary>
        public static object ToDataObject(string value, string nullValue)
        {
            // Uses ordinal, case-sensitive comparison. With nullValue null, "" is still written as
            // "".
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            return value;
        }
        #endregion

        #region Guid
        /// <summary>
        /// Converts a value of any type to Guid
        /// </summary>
        public static Guid ToGuid(object value)
        {
            // Null and DBNull become Guid.Empty.
            return ToGuid(value, Guid.Empty);
        }

        /// <summary>
        /// Converts a value of any type to Guid
        /// </summary>
        public static Guid ToGuid(object value, Guid nullReplacement)
        {
            if (IsNull(value))
            {
                return nullReplacement;
            }
            // Goes through the string form, so Guid values and any text Guid accepts both work.
            // Invalid text throws FormatException.
            string s = ToString(value);
            return new Guid(s);
        }

        /// <summary>
        /// Converts a Guid value to an object such that it may be compared to DBNull.Value
        /// </summary>
        public static object ToObject(Guid value)
        {
            // Guid.Empty is the sentinel and returns null.
            return ToObject(value, Guid.Empty);
        }

        /// <summary>
        /// Converts a Guid value to an object such that it may be compared to nullValue
        /// </summary>
        public static object ToObject(Guid value, Guid nullValue)
        {
            if (value == nullValue)
            {
                return null;
            }
            // Returns the "D" string form, not a boxed Guid, so callers comparing against Guid get
            // a string.
            return value.ToString();
        }

        /// <summary>
        /// Converts a Guid value to an object such that it may be written to a database directly
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The value as an object.</returns>
        /// <remarks>If the value is Guid.Empty, it will be returned as DBNull.Value.</remarks>
        public static object ToDataObject(Guid value)
        {
            return ToDataObject(value, Guid.Empty);
        }

        /// <summary>
        /// Converts a Guid value to an object such that it may be written to a database directly
        /// </summary>
        public static object ToDataObject(Guid value, Guid nullValue)
        {
            if (value == nullValue)
            {
                return DBNull.Value;
            }
            // Written as a string, for example "00000000-0000-0000-0000-000000000001", not as a
            // Guid parameter.
            return value.ToString();
        }
        #endregion

        #endregion


    }
}
