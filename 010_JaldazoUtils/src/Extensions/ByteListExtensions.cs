using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace Jaldazo.Utils.Extensions
{
    /// <summary>
    /// Provides extensions for byte collections
    /// </summary>
    public static class ByteListExtensions
    {
        /// <summary>
        /// Displays a list of bytes as a hex String
        /// </summary>
        public static string ToHex(this IEnumerable<byte> bytes)
        {
            // The capacity is only pre-sized when the count is known, so the sequence is walked
            // once either way.
            var list = bytes as ICollection<byte>;
            StringBuilder sb = null;
            if (list != null)
            {
                //space between bytes + character length per byte (hex -> 0F)
                sb = new StringBuilder(list.Count * 3);
            }
            else
            {
                sb = new StringBuilder();
            }

            var isFirst = true;
            foreach (var eachByte in bytes)
            {
                if (!isFirst)
                    sb.Append(' ');

                // Each byte becomes two upper-case hex digits separated by single spaces. For
                // example {0x0F, 0xA0} gives "0F A0", which is 3n−1 characters.
                sb.Append(eachByte.ToString("X2"));
                isFirst = false;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Converts a list of bytes to their character IEnumerable
        /// </summary>
        public static string ToAscii(this IEnumerable<byte> bytes)
        {
            var list = bytes as ICollection<byte>;
            StringBuilder sb = null;
            if (list != null)
            {
                //space between bytes + character length per byte (A = F )
                sb = new StringBuilder(list.Count * 3);
            }
            else
            {
                sb = new StringBuilder();
            }

            // The first character gets one leading space and each later one two, so the output
            // lines up under ToHex. For example {0x41, 0x0A} gives " A  .".
            var isFirst = true;
            foreach (var eachByte in bytes)
            {
                if (!isFirst)
                    sb.Append("  ");
                else
                    sb.Append(' ');

                // Each byte maps directly to the char with the same code (0–255), with no text
                // decoding.
                var character = (char)eachByte;
                // Control characters are shown as '.' so the output stays on one line and aligned.
                if (char.IsControl(character))
                {
                    sb.Append('.');
                }
                else
                {
                    sb.Append(character);
                }
                isFirst = false;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Converts a hex String In the format FF FF FF FF FF into a byte array
        /// </summary>
        public static byte[] HexStringToByteArray(this string hexBytes)
        {
            if (hexBytes == null)
                throw new System.ArgumentNullException(paramName: nameof(hexBytes));


            // Only spaces separate the tokens, and repeated spaces are ignored. "" gives an empty
            // array.
            string[] bytearray = hexBytes.Split(new string[] { " " }, System.StringSplitOptions.RemoveEmptyEntries);
            var byteList = new List<byte>(bytearray.Length);

            foreach (string hex in bytearray)
            {
                // Each token must be a hex value 00–FF without a "0x" prefix. Other input throws
                // FormatException or OverflowException.
                byte hexByte = byte.Parse(hex, NumberStyles.AllowHexSpecifier);
                byteList.Add(hexByte);
            }

            return byteList.ToArray();
        }
    }
}
