using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Jaldazo.Utils.Serialization {
    /// <summary>
    /// Used to read or write strings in the stream.
    /// </summary>
    public sealed class StringReaderWriter {
        /// <summary>
        /// Writer and reader are created on first use and then reused. Neither is disposed, so this
        /// class never closes the wrapped stream.
        /// </summary>
        private readonly Stream _stream;
        private StreamWriter _sw;
        private StreamReader _sr;
        private MaxLengthStream _maxLengthStream;

        /// <summary>
        /// Initializes a new instance of the <see cref="StringReaderWriter"/> class.
        /// </summary>
        /// <param name="stream">Stream associated with this instance of <see cref="StringReaderWriter"/>.</param>
        public StringReaderWriter(Stream stream) {
            _stream = stream;
        }

        #region Class MaxLengthStream.

        /// <summary>
        /// Caps reads at the byte count of the current string, so the reused StreamReader's
        /// ReadToEnd stops at the string's end instead of consuming the fields that follow.
        /// </summary>
        private class MaxLengthStream : Stream {
            private readonly Stream _wrappedStream;
            private int _maxCount;
            private long _position;

            public MaxLengthStream(Stream wrappedStream) {
                _wrappedStream = wrappedStream;
            }

            public void Reset(int maxCount) {
                _maxCount = maxCount;
                _position = 0;
            }

            public override void Flush() {
                throw new InvalidOperationException("Not allowed for this implementation.");
            }

            public override long Seek(long offset, SeekOrigin origin) {
                throw new InvalidOperationException("Not allowed for this implementation.");
            }

            public override void SetLength(long value) {
                throw new InvalidOperationException("Not allowed for this implementation.");
            }

            public override int Read(byte[] buffer, int offset, int count) {
                // Once Position reaches _maxCount the request becomes 0 bytes, which reads nothing
                // and ends ReadToEnd.
                var readCount = Math.Min(count, _maxCount - (int) Position);
                var actualReadCount = _wrappedStream.Read(buffer, offset, readCount);
                if (actualReadCount > 0) {
                    _position += actualReadCount;
                }
                return actualReadCount;
            }

            public override void Write(byte[] buffer, int offset, int count) {
                throw new InvalidOperationException("Not allowed for this implementation.");
            }

            public override bool CanRead {
                get { return true; }
            }

            public override bool CanSeek {
                get { return false; }
            }

            public override bool CanWrite {
                get { return false; }
            }

            public override long Length {
                // This is the cap, not the length of the wrapped stream.
                get { return _maxCount; }
            }

            public override long Position {
                get { return _position; }
                set { throw new InvalidOperationException("Not allowed for this implementation."); }
            }

            public override string ToString() {
                return _wrappedStream.ToString();
            }
        }

        #endregion

        #region Writing strings.

        /// <summary>
        /// Writes the supplied string in the stream. Stores both the length of the string and the string itself.
        /// </summary>
        /// <param name="encoding">Encoding used by the string.</param>
        /// <param name="value">String to write.</param>
        public void WriteString(Encoding encoding, string value) {
            if (value == null) {
                _stream.WriteInt32(-1);
                return;
            }

            // The prefix is the encoded byte count, not the character count: "héllo" in UTF-8 is 6
            // bytes for 5 characters. Null writes -1; empty writes 0 and no text bytes.
            var byteCount = encoding.GetByteCount(value);

            _stream.WriteInt32(byteCount);
            WriteStringWithoutLength(encoding, value);
        }

        internal void WriteStringWithoutLength(Encoding encoding, string value) {
            if (string.IsNullOrEmpty(value)) {
                return;
            }
            // The writer is replaced when the encoding changes. Every write flushes, so the
            // dropped writer holds no pending bytes.
            if (_sw == null || !Equals(_sw.Encoding, encoding)) {
                _sw = new StreamWriter(_stream, encoding, 1024);
            }
            _sw.Write(value);
            // The flush makes the text reach the stream before later length prefixes, which are
            // written straight to the stream. Without it the bytes would land out of order.
            _sw.Flush();
        }

        /// <summary>
        /// Writes a collection of strings into the stream.
        /// </summary>
        /// <param name="encoding">Encoding to use to write strings.</param>
        /// <param name="items">Collection of items.</param>
        public void WriteStringCollection(Encoding encoding, IEnumerable<string> items) {
            StreamHelper.WriteCollection(_stream, items, (s, item) => WriteString(encoding, item));
        }

        #endregion

        #region Reading strings.

        /// <summary>
        /// Reads the length and then the string from the stream.
        /// </summary>
        /// <param name="encoding">Encoding used by the stream.</param>
        public string ReadString(Encoding encoding) {
            var byteCount = _stream.ReadInt32();
            if (byteCount == -1) {
                return null;
            }
            // -1 gives null, and 0 gives an empty string.
            return ReadStringWithoutLength(encoding, byteCount);
        }

        internal string ReadStringWithoutLength(Encoding encoding, int byteCount) {
            _maxLengthStream = _maxLengthStream ?? new MaxLengthStream(_stream);

            // Reset must run before every read so the cap and position match this string.
            _maxLengthStream.Reset(byteCount);
            // A new reader is made only when the encoding differs; otherwise the same reader is
            // reused across strings.
            if (_sr == null || !Equals(_sr.CurrentEncoding, encoding)) {
                _sr = new StreamReader(_maxLengthStream, encoding);
            }
            return _sr.ReadToEnd();
        }

        /// <summary>
        /// Reads collection of strings from the stream.
        /// </summary>
        /// <param name="encoding">Encoding to use to read the strings.</param>
        /// <returns>Collection of strings that was read from the stream.</returns>
        public IEnumerable<string> ReadStringCollection(Encoding encoding) {
            return _stream.ReadCollection(s => ReadString(encoding));
        }
        #endregion

    }
}
