/*
 * Counts how many bytes a writer would produce without storing any of them. Each Write only
 * advances Position, and Length keeps the furthest position reached, so code can serialize into it
 * just to learn the output size.
 */
using System;
using System.IO;

namespace Jaldazo.Utils.Serialization
{
    internal sealed class MeasuringStream : Stream
    {
        private long _length;

        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            switch (origin)
            {
                case SeekOrigin.Begin:
                    Position = offset;
                    break;
                case SeekOrigin.End:
                    Position = Length + offset;
                    break;
                case SeekOrigin.Current:
                    Position += offset;
                    break;
            }

            return Position;
        }

        public override void SetLength(long value)
        {
            _length = value;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotImplementedException("Read is not supported!");
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // The bytes are dropped. Writing 10 bytes, seeking to 4 and writing 3 more leaves
            // Position at 7 and Length at 10, because Length only grows to the furthest Position.
            Position = Position + count;
            _length = Math.Max(Length, Position);
        }

        public override bool CanRead => false;

        public override bool CanSeek => true;

        public override bool CanWrite => true;

        public override long Length => _length;

        public override long Position { get; set; }
    }
}
