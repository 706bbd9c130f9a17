/*
 * Computes a reflected, table-driven 32-bit CRC over a byte range, taking 16 bytes per step with
 * sixteen 256-entry lookup tables built once in the static constructor. Append continues from an
 * earlier result, so data can be checksummed in chunks by passing each returned value back in.
 */
using System;

namespace Jaldazo.Utils.CRC
{
	internal class SafeProxy
	{
		private const UInt32 Poly = 0x82F63B78u;
		private static readonly UInt32[] _table;

		static SafeProxy()
		{
			// Table t holds the CRC of byte i followed by t zero bytes, so the first of 16 input
			// bytes uses table 15 and the last uses table 0, and one step XORs 16 lookups.
			_table = new UInt32[16 * 256];
			Instance = new SafeProxy();
			unchecked
			{
				UInt32[] table = SafeProxy._table;
				for (UInt32 i = 0; i < 256; i++)
				{
					UInt32 res = i;
					for (Int32 t = 0; t < 16; t++)
					{
						for (Int32 k = 0; k < 8; k++) res = (res & 1) == 1 ? Poly ^ (res >> 1) : (res >> 1);
						table[(t * 256) + i] = res;
					}
				}
			}
		}

		public static SafeProxy Instance
		{
			get;
		}

		public UInt32 Append(UInt32 crc, Byte[] input, Int32 offset, Int32 length)
		{
			// Undoes the final inversion of the previous result, so Append(0, ...) starts from all
			// ones and chained calls give the same value as one call over the joined bytes.
			UInt32 crc2 = UInt32.MaxValue ^ crc;
			unchecked
			{
				UInt32[] table1 = _table;
				while (length >= 16)
				{
					crc2 = table1[(15 * 256) + ((Int32)(((crc2) ^ input[offset++]) & 0xff))] ^
					table1[(14 * 256) + ((Int32)(((crc2 >> 8) ^ input[offset++]) & 0xff))] ^
					table1[(13 * 256) + ((Int32)(((crc2 >> 16) ^ input[offset++]) & 0xff))] ^
					table1[(12 * 256) + ((Int32)(((crc2 >> 24) ^ input[offset++]) & 0xff))] ^
					table1[(11 * 256) + input[offset++]] ^ table1[(10 * 256) + input[offset++]] ^
					table1[(9 * 256) + input[offset++]] ^ table1[(8 * 256) + input[offset++]] ^
					table1[(7 * 256) + input[offset++]] ^ table1[(6 * 256) + input[offset++]] ^
					table1[(5 * 256) + input[offset++]] ^ table1[(4 * 256) + input[offset++]] ^
					table1[(3 * 256) + input[offset++]] ^ table1[(2 * 256) + input[offset++]] ^
					table1[(1 * 256) + input[offset++]] ^ table1[(0 * 256) + input[offset++]];
					length -= 16;
				}
				// The last 0 to 15 bytes go one at a time through table 0, the plain single-byte
				// table.
				while (--length >= 0)
					crc2 = table1[(Int32)(crc2 ^ input[offset++]) & 0xff] ^ (crc2 >> 8);
			}

			crc2 ^= UInt32.MaxValue;
			return crc2;
		}
	}
}
