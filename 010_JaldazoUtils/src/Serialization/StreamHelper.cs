using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Jaldazo.Utils.Serialization {
    /// <summary>
    /// Stream serialization helper that serializes/deserializes values into/from streams.
    /// </summary>
    public static class StreamHelper {
        /// <summary>
        /// Serializes the given object into a Base64 string.
        /// </summary>
        /// <param name="objectToSerialize">Object to serialize.</param>
        public static string SerializeAsBase64(object objectToSerialize) {
            using (var ms = new MemoryStream()) {
                var bf = new BinaryFormatter();
                // Every object in the graph must be serializable, or Serialize throws.
                bf.Serialize(ms, objectToSerialize);
                var bytes = ms.ToArray();
                return Convert.ToBase64String(bytes);
            }
        }

        /// <summary>
        /// Deserializes the string that was serialized with SerializeAsBase64 and returns the resulting object.
        /// </summary>
        /// <param name="serializationString">String to deserialize.</param>
        public static object DeserializeFromBase64(string serializationString) {
            return DeserializeFromBase64(serializationString, null);
        }

        /// <summary>
        /// Deserializes the string that was serialized with SerializeAsBase64 and returns the resulting object.
        /// </summary>
        /// <param name="serializationString">String to deserialize.</param>
        /// <param name="binder">Binder that will be used to bind specific fields to the classes.</param>
        public static object DeserializeFromBase64(string serializationString, SerializationBinder binder) {
            // A null or non-Base64 string throws here, before a formatter is made. A null binder
            // leaves the formatter's default type resolution in place.
            var bytes = Convert.FromBase64String(serializationString);
            using (var ms = new MemoryStream(bytes)) {
                var bf = new BinaryFormatter() {Binder = binder};
                return bf.Deserialize(ms);
            }
        }

        /// <summary>
        /// Copies stream to another stream.
        /// </summary>
        /// <param name="input">Stream to copy.</param>
        /// <param name="output">Stream where to copy <paramref name="input"/> to.</param>
        public static void CopyTo(this Stream input, Stream output) {
            input.CopyTo(output, 2048);
        }

        /// <summary>
        /// Copies stream to another stream.
        /// </summary>
        /// <param name="input">Stream to copy.</param>
        /// <param name="output">Stream where to copy <paramref name="input"/> to.</param>
        /// <param name="bufferSize">Size of the buffer used for copying.</param>
        public static void CopyTo(this Stream input, Stream output, int bufferSize) {
            // Copies from the current position until Read returns 0. Output is flushed, but
            // neither stream is closed. A bufferSize of 0 reads and copies nothing.
            var buffer = new byte[bufferSize];
            int byteCountRead;
            while ((byteCountRead = input.Read(buffer, 0, bufferSize)) > 0) {
                output.Write(buffer, 0, byteCountRead);
            }
            output.Flush();
        }

        /// <summary>
        /// Copies stream to another stream.
        /// </summary>
        /// <param name="input">Stream to copy.</param>
        /// <param name="output">Stream where to copy <paramref name="input"/> to.</param>
        /// <param name="bufferSize">Size of the buffer used for copying.</param>
        /// <param name="count">How many bytes to copy from (at most) <paramref name="input"/> into <paramref name="output"/>.</param>
        public static void CopyTo(this Stream input, Stream output, int bufferSize, int count) {
            var buffer = new byte[bufferSize];
            int byteCountRead;
            int totalCountRead = 0;
            // Each read asks only for what is still missing: with bufferSize 2048 and count 5000
            // it reads 2048, 2048, then 904. A count of 0 asks for 0 bytes and ends the loop at
            // once. If the input ends first, fewer than count bytes are copied without error.
            while ((byteCountRead = input.Read(buffer, 0, Math.Min(bufferSize, count - totalCountRead))) > 0) {
                // Keeps the total at count even if a read reports more than was asked.
                if (totalCountRead + byteCountRead > count) {
                    byteCountRead = count - totalCountRead;
                }
                output.Write(buffer, 0, byteCountRead);
                totalCountRead += byteCountRead;
                // Stops without another Read once count is reached, so no byte past count is taken
                // from the input.
                if (totalCountRead >= count) {
                    break;
                }
            }
            output.Flush();
        }

        #region Primitive type extension methods.

        #region Bool

        /// <summary>
        /// Reads single <see cref="Boolean"/> value from the current stream and advances the current position within this stream by one byte.
        /// </summary>
        public static bool ReadBool(this Stream stream) {
            // This calls the helper ReadByte, which throws at end of stream, not Stream.ReadByte,
            // which returns -1.
            var value = ReadByte(stream);
            if (value == 1) {
                return true;
            }
            if (value == 0) {
                return false;
            }
            // Only 0 and 1 are valid here. Any other byte means the reader is out of step with the
            // writer.
            throw new SerializationException("Couldn't read bool? from the stream: the value in the stream is not expected.");
        }

        /// <summary>
        /// Writes single <see cref="Boolean"/> value to the current stream and advances the current position within this stream by one byte.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteBool(this Stream stream, bool value) {
            stream.WriteByte(value ? (byte) 1 : (byte) 0);
        }

        /// <summary>
        /// Reads nullable single <see cref="Boolean"/> value from the current stream and advances the current position within this stream by one byte.
        /// </summary>
        public static bool? ReadNullableBool(this Stream stream) {
            // Uses one byte, with 0xff for null. ReadNullable<T> instead writes a flag byte before
            // the value, so a bool? written through WriteNullable takes two bytes and cannot be
            // read back here.
            var value = ReadByte(stream);
            if (value == 0xff) {
                return null;
            }
            if (value == 1) {
                return true;
            }
            if (value == 0) {
                return false;
            }
            throw new SerializationException("Couldn't read bool? from the stream: the value in the stream is not expected.");
        }

        /// <summary>
        /// Writes single nullable <see cref="Boolean"/> value to the current stream and advances the current position within this stream by one byte.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteNullableBool(this Stream stream, bool? value) {
            if (value == null) {
                stream.WriteByte(0xff);
            } else {
                stream.WriteByte(((bool) value) ? (byte) 1 : (byte) 0);
            }
        }

        #endregion

        #region Byte

        /// <summary>
        /// Reads nullable single <see cref="Byte"/> value from the current stream and advances the current position within this stream by one byte.
        /// </summary>
        public static byte? ReadNullableByte(this Stream stream) {
            // A flag byte then the value: two bytes when present, one when null.
            return stream.ReadNullable(ReadByte);
        }

        /// <summary>
        /// Writes single nullable <see cref="Byte"/> value to the current stream and advances the current position within this stream by one byte.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteNullableByte(this Stream stream, byte? value) {
            // The method group is this class's WriteByte(Stream, byte).
            stream.WriteNullable(value, WriteByte);
        }

        /// <summary>
        /// Reads single <see cref="Byte"/> value from the current stream and advances the current position within this stream by one byte.
        /// </summary>
        public static byte ReadByte(this Stream stream) {
            // This is Stream's own instance ReadByte, which returns -1 at end of stream. Instance
            // methods take precedence over this extension, so callers who write stream.ReadByte()
            // also get Stream's version without this check.
            var value = stream.ReadByte();
            if (value < 0) {
                throw new SerializationException("Couldn't read in the byte.");
            }
            return (byte) value;
        }

        /// <summary>
        /// Writes single <see cref="Byte"/> value to the current stream and advances the current position within this stream by one byte.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteByte(this Stream stream, byte value) {
            stream.WriteByte(value);
        }

        /// <summary>
        /// Reads an array of <see cref="Byte"/> values from the current stream and advances the current position within this stream by the number of bytes read.
        /// </summary>
        /// <param name="stream">The stream to read byte array from.</param>
        /// <param name="count">The maximum number of bytes to be read from the current stream.</param>
        public static byte[] ReadByteArray(this Stream stream, int count) {
            // Read may return fewer bytes than asked, so this loops until count bytes arrive or
            // Read returns 0. Exactly count bytes are required, and a short stream throws. A count
            // of 0 returns an empty array; a negative count fails when the array is made.
            var buffer = new byte[count];
            var bytesRead = 0;
            int chunkRead;
            while (bytesRead < count && (chunkRead = stream.Read(buffer, bytesRead, count - bytesRead)) > 0) {
                bytesRead += chunkRead;
            }
            if (bytesRead != buffer.Length) {
                throw new SerializationException("Couldn't read in the byte array.");
            }
            return buffer;
        }

        /// <summary>
        /// Writes an array of <see cref="Byte"/> values to the current stream and advances the current position within this stream by the number of bytes written.
        /// </summary>
        /// <param name="stream">The stream to write byte array into.</param>
        /// <param name="value">The data to write.</param>
        public static void WriteByteArray(this Stream stream, byte[] value) {
            // No length is written, so the reader must already know the size, as with
            // ReadByteArray(count). A null value throws.
            stream.Write(value, 0, value.Length);
        }

        /// <summary>
        /// Reads an array of <see cref="Byte"/> values from the current stream and advances the current position within this stream by the number of bytes read.
        /// </summary>
        /// <param name="stream">The stream to read byte array from.</param>
        public static byte[] ReadByteArrayWithLength(this Stream stream) {
            // -1 marks null and 0 an empty array. Any other negative length fails in
            // ReadByteArray.
            var count = stream.ReadInt32();
            if (count == -1) {
                return null;
            }
            return stream.ReadByteArray(count);
        }

        /// <summary>
        /// Writes an array of <see cref="Byte"/> values to the current stream and advances the current position within this stream by the number of bytes written.
        /// </summary>
        /// <param name="stream">The stream to write byte array into.</param>
        /// <param name="value">The data to write.</param>
        public static void WriteByteArrayWithLength(this Stream stream, byte[] value) {
            if (value == null) {
                stream.WriteInt32(-1);
                return;
            }

            // Example: a 3-byte array takes 7 bytes, a 4-byte length in BitConverter order
            // followed by the 3 data bytes. Null takes 4 bytes.
            stream.WriteInt32(value.Length);
            stream.WriteByteArray(value);
        }

        #endregion

        #region Collections

        /// <summary>
        /// Reads collection of items from the stream.
        /// </summary>
        /// <typeparam name="T">Type of item that is stored in the collection.</typeparam>
        /// <param name="stream">Stream to read data from.</param>
        /// <param name="formatter">Formatter to use to read a single item.</param>
        public static IEnumerable<T> ReadCollection<T>(this Stream stream, IFormatter formatter) {
            // ReadObject<T> casts each item, so a stored item of another type throws
            // InvalidCastException.
            return stream.ReadCollection(s => s.ReadObject<T>(formatter));
        }

        /// <summary>
        /// Reads collection of items from the stream.
        /// </summary>
        /// <typeparam name="T">Type of item that is stored in the collection.</typeparam>
        /// <param name="stream">Stream to read data from.</param>
        /// <param name="readItemCallback">Callback that is used to read single collection item from the stream.</param>
        public static IEnumerable<T> ReadCollection<T>(this Stream stream, Func<Stream, T> readItemCallback) {
            // Items are read eagerly into a list, so the stream is past the whole collection when
            // this returns. A zero or negative count yields an empty list.
            var count = stream.ReadInt32();
            var items = new List<T>();
            for (int i = 0; i < count; i++) {
                items.Add(readItemCallback(stream));
            }
            return items;
        }

        /// <summary>
        /// Writes a collection of items into the stream.
        /// </summary>
        /// <typeparam name="T">Type of item that is stored in the collection.</typeparam>
        /// <param name="stream">Stream to write data in.</param>
        /// <param name="items">Collection of items.</param>
        /// <param name="formatter">Formatter to use to write a single item.</param>
        public static void WriteCollection<T>(this Stream stream, IEnumerable<T> items, IFormatter formatter) {
            stream.WriteCollection(items, (s, item) => s.WriteObject(item, formatter));
        }

        /// <summary>
        /// Writes a collection of items into the stream.
        /// </summary>
        /// <typeparam name="T">Type of item that is stored in the collection.</typeparam>
        /// <param name="stream">Stream to write data in.</param>
        /// <param name="items">Collection of items.</param>
        /// <param name="writeItemCallback">Callback that is used to write single collection item into the stream.</param>
        public static void WriteCollection<T>(this Stream stream, IEnumerable<T> items, Action<Stream, T> writeItemCallback) {
            // A sequence that is not a collection is materialized once. That way the count written
            // matches the items written, and the source is enumerated only once.
            var collection = items as ICollection<T> ?? items.ToArray();
            stream.WriteInt32(collection.Count);
            foreach (var item in collection) {
                writeItemCallback(stream, item);
            }
        }

        #endregion

        #region Nullable

        /// <summary>
        /// Reads a nullable value from the stream: a presence flag followed by the value itself, if present.
        /// </summary>
        /// <typeparam name="T">Type of the value.</typeparam>
        /// <param name="stream">Stream to read value from.</param>
        /// <param name="readFunc">Function that reads the value itself.</param>
        public static T? ReadNullable<T>(this Stream stream, Func<Stream, T> readFunc) where T : struct {
            // Flag 1 means a value follows and 0 means null; any other flag throws from ReadBool.
            // Example: int? 5 is 01 followed by four value bytes, 5 bytes in all, and null is the
            // single byte 00.
            var hasValue = stream.ReadBool();
            if (hasValue) {
                return readFunc(stream);
            }
            return null;
        }

        /// <summary>
        /// Writes a nullable value into the stream: a presence flag followed by the value itself, if present.
        /// </summary>
        /// <typeparam name="T">Type of the value.</typeparam>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        /// <param name="writeFunc">Action that writes the value itself.</param>
        public static void WriteNullable<T>(this Stream stream, T? value, Action<Stream, T> writeFunc) where T : struct {
            // The flag must come before the value, the order ReadNullable expects.
            stream.WriteBool(value.HasValue);
            if (value.HasValue) {
                writeFunc(stream, value.Value);
            }
        }

        #endregion

        #region Int16

        /// <summary>
        /// Reads nullable single <see cref="Int16"/> value from the current stream and advances the current position within this stream by two bytes.
        /// </summary>
        public static short? ReadNullableInt16(this Stream stream) {
            // Three bytes when present, one when null.
            return stream.ReadNullable(s => s.ReadInt16());
        }

        /// <summary>
        /// Writes single nullable <see cref="Int16"/> value to the current stream and advances the current position within this stream by two bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteNullableInt16(this Stream stream, short? value) {
            stream.WriteNullable(value, (s, v) => s.WriteInt16(v));
        }

        /// <summary>
        /// Reads single <see cref="Int16"/> value from the current stream and advances the current position within this stream by two bytes.
        /// </summary>
        public static short ReadInt16(this Stream stream) {
            var buffer = stream.ReadByteArray(2);
            // BitConverter uses the host byte order (BitConverter.IsLittleEndian). Fixed-size
            // values written here read back correctly only on a machine with the same order.
            return BitConverter.ToInt16(buffer, 0);
        }

        /// <summary>
        /// Writes single <see cref="Int16"/> value to the current stream and advances the current position within this stream by two bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteInt16(this Stream stream, short value) {
            stream.WriteByteArray(BitConverter.GetBytes(value));
        }

        #endregion

        #region Int32

        /// <summary>
        /// Reads nullable single <see cref="Int32"/> value from the current stream and advances the current position within this stream by four bytes.
        /// </summary>
        public static int? ReadNullableInt32(this Stream stream) {
            // Five bytes when present, one when null.
            return stream.ReadNullable(s => s.ReadInt32());
        }

        /// <summary>
        /// Writes single nullable <see cref="Int32"/> value to the current stream and advances the current position within this stream by four bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteNullableInt32(this Stream stream, int? value) {
            stream.WriteNullable(value, (s, v) => s.WriteInt32(v));
        }

        /// <summary>
        /// Reads single <see cref="Int32"/> value from the current stream and advances the current position within this stream by four bytes.
        /// </summary>
        public static int ReadInt32(this Stream stream) {
            var buffer = stream.ReadByteArray(4);
            return BitConverter.ToInt32(buffer, 0);
        }

        /// <summary>
        /// Writes single <see cref="Int32"/> value to the current stream and advances the current position within this stream by four bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteInt32(this Stream stream, int value) {
            stream.WriteByteArray(BitConverter.GetBytes(value));
        }

        #endregion

        #region Int64

        /// <summary>
        /// Reads single <see cref="Int64"/> value from the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        public static long ReadInt64(this Stream stream) {
            var buffer = stream.ReadByteArray(8);
            return BitConverter.ToInt64(buffer, 0);
        }

        /// <summary>
        /// Writes single <see cref="Int64"/> value to the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteInt64(this Stream stream, long value) {
            stream.WriteByteArray(BitConverter.GetBytes(value));
        }

        /// <summary>
        /// Reads nullable single <see cref="Int64"/> value from the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        public static long? ReadNullableInt64(this Stream stream) {
            // Nine bytes when present, one when null.
            return stream.ReadNullable(s => s.ReadInt64());
        }

        /// <summary>
        /// Writes single nullable <see cref="Int64"/> value to the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteNullableInt64(this Stream stream, long? value) {
            stream.WriteNullable(value, (s, v) => s.WriteInt64(v));
        }

        #endregion

        #region Float

        /// <summary>
        /// Reads single <see cref="Single"/> value from the current stream and advances the current position within this stream by four bytes.
        /// </summary>
        public static float ReadFloat(this Stream stream) {
            // sizeof(float) is 4.
            var data = stream.ReadByteArray(sizeof(float));
            return BitConverter.ToSingle(data, 0);
        }

        /// <summary>
        /// Writes single <see cref="Single"/> value to the current stream and advances the current position within this stream by four bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteFloat(this Stream stream, float value) {
            var data = BitConverter.GetBytes(value);
            stream.WriteByteArray(data);
        }

        /// <summary>
        /// Reads nullable single <see cref="Single"/> value from the current stream and advances the current position within this stream by four bytes.
        /// </summary>
        public static float? ReadNullableFloat(this Stream stream) {
            // Five bytes when present, one when null.
            return stream.ReadNullable(s => s.ReadFloat());
        }

        /// <summary>
        /// Writes single nullable <see cref="Single"/> value to the current stream and advances the current position within this stream by four bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteNullableFloat(this Stream stream, float? value) {
            stream.WriteNullable(value, (s, v) => s.WriteFloat(v));
        }

        #endregion

        #region Double

        /// <summary>
        /// Reads single <see cref="Double"/> value from the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        public static double ReadDouble(this Stream stream) {
            var data = stream.ReadByteArray(sizeof(double));
            return BitConverter.ToDouble(data, 0);
        }

        /// <summary>
        /// Writes single <see cref="Double"/> value to the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteDouble(this Stream stream, double value) {
            var data = BitConverter.GetBytes(value);
            stream.WriteByteArray(data);
        }

        /// <summary>
        /// Reads nullable single <see cref="Double"/> value from the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        public static double? ReadNullableDouble(this Stream stream) {
            // Nine bytes when present, one when null.
            return stream.ReadNullable(s => s.ReadDouble());
        }

        /// <summary>
        /// Writes single nullable <see cref="Double"/> value to the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteNullableDouble(this Stream stream, double? value) {
            stream.WriteNullable(value, (s, v) => s.WriteDouble(v));
        }

        #endregion

        #region UInt16

        /// <summary>
        /// Reads nullable single <see cref="UInt16"/> value from the current stream and advances the current position within this stream by two bytes.
        /// </summary>
        public static ushort? ReadNullableUInt16(this Stream stream) {
            // Three bytes when present, one when null.
            return stream.ReadNullable(s => s.ReadUInt16());
        }

        /// <summary>
        /// Writes single nullable <see cref="UInt16"/> value to the current stream and advances the current position within this stream by two bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteNullableUInt16(this Stream stream, ushort? value) {
            stream.WriteNullable(value, (s, v) => s.WriteUInt16(v));
        }

        /// <summary>
        /// Reads single <see cref="UInt16"/> value from the current stream and advances the current position within this stream by two bytes.
        /// </summary>
        public static ushort ReadUInt16(this Stream stream) {
            var buffer = stream.ReadByteArray(2);
            return BitConverter.ToUInt16(buffer, 0);
        }

        /// <summary>
        /// Writes single <see cref="UInt16"/> value to the current stream and advances the current position within this stream by two bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteUInt16(this Stream stream, ushort value) {
            stream.WriteByteArray(BitConverter.GetBytes(value));
        }

        #endregion

        #region UInt32

        /// <summary>
        /// Reads nullable single <see cref="UInt32"/> value from the current stream and advances the current position within this stream by four bytes.
        /// </summary>
        public static uint? ReadNullableUInt32(this Stream stream) {
            // Five bytes when present, one when null.
            return stream.ReadNullable(s => s.ReadUInt32());
        }

        /// <summary>
        /// Writes single nullable <see cref="UInt32"/> value to the current stream and advances the current position within this stream by four bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteNullableUInt32(this Stream stream, uint? value) {
            stream.WriteNullable(value, (s, v) => s.WriteUInt32(v));
        }

        /// <summary>
        /// Reads single <see cref="UInt32"/> value from the current stream and advances the current position within this stream by four bytes.
        /// </summary>
        public static uint ReadUInt32(this Stream stream) {
            var buffer = stream.ReadByteArray(4);
            return BitConverter.ToUInt32(buffer, 0);
        }

        /// <summary>
        /// Writes single <see cref="UInt32"/> value to the current stream and advances the current position within this stream by four bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteUInt32(this Stream stream, uint value) {
            stream.WriteByteArray(BitConverter.GetBytes(value));
        }

        #endregion

        #region UInt64

        /// <summary>
        /// Reads single <see cref="UInt64"/> value from the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        public static ulong ReadUInt64(this Stream stream) {
            var buffer = stream.ReadByteArray(8);
            return BitConverter.ToUInt64(buffer, 0);
        }

        /// <summary>
        /// Writes single <see cref="UInt64"/> value to the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteUInt64(this Stream stream, ulong value) {
            stream.WriteByteArray(BitConverter.GetBytes(value));
        }

        /// <summary>
        /// Reads nullable single <see cref="UInt64"/> value from the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        public static ulong? ReadNullableUInt64(this Stream stream) {
            // Nine bytes when present, one when null.
            return stream.ReadNullable(s => s.ReadUInt64());
        }

        /// <summary>
        /// Writes single nullable <see cref="UInt64"/> value to the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteNullableUInt64(this Stream stream, ulong? value) {
            stream.WriteNullable(value, (s, v) => s.WriteUInt64(v));
        }

        #endregion

        #region String

        /// <summary>
        /// Creates <see cref="StringReaderWriter"/> instance.
        /// </summary>
        public static StringReaderWriter StringReaderWriter(this Stream stream) {
            return new StringReaderWriter(stream);
        }

        #endregion

        #region DateTime

        /// <summary>
        /// Reads single <see cref="DateTime"/> value from the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        public static DateTime ReadDateTime(this Stream stream) {
            // Only Ticks are stored, so Kind is lost. Every value reads back as
            // DateTimeKind.Unspecified, and UTC and local values with equal ticks cannot be told
            // apart.
            var ticks = stream.ReadInt64();
            return new DateTime(ticks);
        }

        /// <summary>
        /// Writes single <see cref="DateTime"/> value to the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteDateTime(this Stream stream, DateTime value) {
            stream.WriteInt64(value.Ticks);
        }

        /// <summary>
        /// Reads nullable single <see cref="DateTime"/> value from the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        public static DateTime? ReadNullableDateTime(this Stream stream) {
            // Nine bytes when present, one when null.
            return stream.ReadNullable(s => s.ReadDateTime());
        }

        /// <summary>
        /// Writes single nullable <see cref="DateTime"/> value to the current stream and advances the current position within this stream by eight bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteNullableDateTime(this Stream stream, DateTime? value) {
            stream.WriteNullable(value, (s, v) => s.WriteDateTime(v));
        }

        #endregion

        #region Guid

        /// <summary>
        /// Reads nullable single <see cref="Guid"/> value from the current stream and advances the current position within this stream by 16 bytes.
        /// </summary>
        public static Guid? ReadNullableGuid(this Stream stream) {
            // Seventeen bytes when present, one when null.
            return stream.ReadNullable(s => s.ReadGuid());
        }

        /// <summary>
        /// Writes single nullable <see cref="Guid"/> value to the current stream and advances the current position within this stream by 16 bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteNullableGuid(this Stream stream, Guid? value) {
            stream.WriteNullable(value, (s, v) => s.WriteGuid(v));
        }

        #endregion

        #region Object

        /// <summary>
        /// Reads object from the current stream using specified formatter.
        /// </summary>
        /// <typeparam name="T">Type of the value to read.</typeparam>
        /// <param name="stream">Stream to read value from.</param>
        /// <param name="formatter">Formatter to read value.</param>
        public static T ReadObject<T>(this Stream stream, IFormatter formatter) {
            // The formatter reads from the current position and leaves the stream just after the
            // object, so other fields can follow. The cast throws InvalidCastException if the
            // stored object is not a T.
            var result = formatter.Deserialize(stream);
            return (T) result;
        }

        /// <summary>
        /// Writes object in the current stream using specified formatter.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        /// <param name="formatter">Formatter to write value.</param>
        public static void WriteObject(this Stream stream, object value, IFormatter formatter) {
            formatter.Serialize(stream, value);
        }

        #endregion

        #region Guid

        /// <summary>
        /// Reads single <see cref="Guid"/> value from the current stream and advances the current position within this stream by 16 bytes.
        /// </summary>
        public static Guid ReadGuid(this Stream stream) {
            var buffer = stream.ReadByteArray(16);
            // Uses the same byte layout as ToByteArray, so WriteGuid and ReadGuid round-trip.
            return new Guid(buffer);
        }

        /// <summary>
        /// Writes single <see cref="Guid"/> value to the current stream and advances the current position within this stream by 16 bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Value to write.</param>
        public static void WriteGuid(this Stream stream, Guid value) {
            var buffer = value.ToByteArray();
            stream.WriteByteArray(buffer);
        }

        #endregion

        #region IPAddress

        /// <summary>
        /// Reads IP address (length-prefixed address bytes) from the current stream.
        /// </summary>
        public static IPAddress ReadIPAddress(this Stream stream) {
            // A -1 length prefix gives a null array, which the IPAddress constructor rejects.
            var bytes = stream.ReadByteArrayWithLength();
            return new IPAddress(bytes);
        }

        /// <summary>
        /// Writes IP address to the current stream as length-prefixed address bytes.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="ipAddress">IP Address to write.</param>
        public static void WriteIPAddress(this Stream stream, IPAddress ipAddress) {
            // Only the address bytes are stored: an IPv4 address takes 8 bytes (4-byte length plus
            // 4) and IPv6 takes 20. An IPv6 scope id is not written.
            var bytes = ipAddress.GetAddressBytes();
            stream.WriteByteArrayWithLength(bytes);
        }

        #endregion

        #region PhysicalAddress

        /// <summary>
        /// Reads PhysicalAddress from the stream.
        /// </summary>
        public static PhysicalAddress ReadMacAddress(this Stream stream) {
            var bytes = stream.ReadByteArrayWithLength();
            return new PhysicalAddress(bytes);
        }

        /// <summary>
        /// Writes PhysicalAddress into the stream.
        /// </summary>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="macAddress">PhysicalAddress to write.</param>
        public static void WriteMacAddress(this Stream stream, PhysicalAddress macAddress) {
            // Example: a 6-byte MAC address takes 10 bytes.
            var bytes = macAddress.GetAddressBytes();
            stream.WriteByteArrayWithLength(bytes);
        }

        #endregion

        #region Enums

        /// <summary>
        /// Reads enum value from the stream. Enum value is written as <see cref="Int32"/> value in the stream.
        /// </summary>
        /// <typeparam name="TEnum">Enum type.</typeparam>
        public static TEnum ReadEnumValue<TEnum>(this Stream stream) where TEnum : struct {
            // Enum.ToObject does not check that the value is defined, so unknown numbers come back
            // as undefined enum values.
            var value = ReadInt32(stream);
            return (TEnum) Enum.ToObject(typeof (TEnum), value);
        }

        /// <summary>
        /// Reads enum value from the stream. Enum value is written as <see cref="Int32"/> value in the stream.
        /// </summary>
        /// <param name="stream">Stream to read enum value from.</param>
        /// <param name="enumType">Type of the enum.</param>
        public static object ReadEnumValue(this Stream stream, Type enumType) {
            var value = ReadInt32(stream);
            return Enum.ToObject(enumType, value);
        }

        /// <summary>
        /// Writes enum into the stream as <see cref="Int32"/> value. Enum should have <see cref="Int32"/> as it's underlying type.
        /// </summary>
        /// <typeparam name="TEnum">Enum type.</typeparam>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Enum value to write.</param>
        public static void WriteEnumValue<TEnum>(this Stream stream, TEnum value) where TEnum : struct {
            // Checked before anything is written, so a rejected enum leaves the stream unchanged.
            // The check keeps the 4-byte Int32 format that ReadEnumValue expects.
            if (Enum.GetUnderlyingType(typeof (TEnum)) != typeof (Int32)) {
                throw new ArgumentException("Only enums that have int as an underlying type are supported.");
            }
            var intValue = Convert.ToInt32(value);
            WriteInt32(stream, intValue);
        }

        /// <summary>
        /// Reads nullable enum value from the stream. Enum value is written as <see cref="Int32"/> value in the stream.
        /// </summary>
        /// <typeparam name="TEnum">Enum type.</typeparam>
        public static TEnum? ReadNullableEnumValue<TEnum>(this Stream stream) where TEnum : struct {
            // A flag byte then four bytes: five bytes when present, one when null.
            return stream.ReadNullable(ReadEnumValue<TEnum>);
        }

        /// <summary>
        /// Writes nullable enum into the stream as <see cref="Int32"/> value. Enum should have <see cref="Int32"/> as it's underlying type.
        /// </summary>
        /// <typeparam name="TEnum">Enum type.</typeparam>
        /// <param name="stream">Stream to write value into.</param>
        /// <param name="value">Enum value to write.</param>
        public static void WriteNullableEnumValue<TEnum>(this Stream stream, TEnum? value) where TEnum : struct {
            stream.WriteNullable(value, WriteEnumValue);
        }

        #endregion

        #endregion

        #region Reading assembly's resources.

        /// <summary>
        /// Reads text of the embedded resource from the calling assembly.
        /// </summary>
        /// <param name="resource">Full name of the embedded resource.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReadAssemblyResource(string resource) {
            // NoInlining keeps this method in its own frame, so GetCallingAssembly returns the
            // assembly that called it. If it were inlined, it could report the caller's caller.
            var asm = Assembly.GetCallingAssembly();
            return ReadAssemblyResource(asm, resource);
        }

        /// <summary>
        /// Reads text of the embedded resource from the given assembly.
        /// </summary>
        /// <param name="asm">Assembly to read resource from.</param>
        /// <param name="resource">Full name of the embedded resource.</param>
        public static string ReadAssemblyResource(Assembly asm, string resource) {
            // A missing resource name makes GetManifestResourceStream return null, and the
            // StreamReader constructor then throws ArgumentNullException. Text is decoded as UTF-8
            // unless a byte order mark says otherwise.
            using (var stream = asm.GetManifestResourceStream(resource))
            using (var sr = new StreamReader(stream)) {
                return sr.ReadToEnd();
            }
        }

        #endregion

        /// <summary>
        /// Measures how many bytes a specified action will consume when executed.
        /// </summary>
        /// <param name="writeToStream">Delegate that is used to measure bytes.</param>
        public static long Measure(Action<Stream> writeToStream) {
            // Length is read only after the delegate returns. The stream is disposed afterwards,
            // so the delegate must not keep it.
            using (var ms = new MeasuringStream()) {
                writeToStream(ms);
                return ms.Length;
            }
        }

        /// <summary>
        /// Deserializes data object with the DataContractSerializer.
        /// </summary>
        /// <typeparam name="TData">Type of the data object.</typeparam>
        public static TData DeserializeWithDataContractSerializer<TData>(this byte[] dataBytes) {
            // The cast runs outside the try block, so an InvalidCastException here is not wrapped
            // into SerializationException.
            return (TData) DeserializeWithDataContractSerializer(dataBytes, typeof(TData));
        }

        /// <summary>
        /// Deserializes data object with the DataContractSerializer.
        /// </summary>
        /// <param name="dataBytes">Data bytes.</param>
        /// <param name="dataType">Type of the data.</param>
        public static object DeserializeWithDataContractSerializer(this byte[] dataBytes, Type dataType) {
            try {
                using (var ms = new MemoryStream(dataBytes, false)) {
                    var dcs = new DataContractSerializer(dataType);
                    return dcs.ReadObject(ms);
                }
            } catch (SerializationException) {
                // SerializationException passes through unchanged and every other failure is
                // wrapped, so callers need to catch only SerializationException.
                throw;
            } catch (Exception e) {
                throw new SerializationException("Failed to deserialize data object: " + e.Message, e);
            }
        }

        /// <summary>
        /// Serializes data object with the DataContractSerializer and returns the resulting bytes.
        /// </summary>
        /// <param name="data">Data object to serialize.</param>
        public static byte[] SerializeWithDataContractSerializer(this object data) {
            try {
                using (var ms = new MemoryStream()) {
                    // Uses the runtime type, so the reader must pass that same type, not a base
                    // type. Null data throws NullReferenceException here, which the catch turns
                    // into SerializationException.
                    var dcs = new DataContractSerializer(data.GetType());
                    dcs.WriteObject(ms, data);
                    return ms.ToArray();
                }
            } catch (SerializationException) {
                throw;
            } catch (Exception e) {
                throw new SerializationException("Failed to serialize data object: " + e.Message, e);
            }
        }
    }
}
