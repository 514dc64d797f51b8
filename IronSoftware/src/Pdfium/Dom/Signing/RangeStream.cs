/*
 * Presents the byte-range parts of a byte array as one forward-only, read-only stream, so a hash
 * can be computed over exactly the signed bytes. Read walks the pairs in order and tracks the
 * current pair and the offset inside it; Position only counts the bytes returned. E.g. with 100
 * bytes and byteRange {0, 10, 20, 5}, reads return bytes 0 to 9 and then 20 to 24, 15 bytes in
 * all.
 */
using System;
using System.IO;

namespace IronSoftware.Pdfium.Dom.Signing
{
    /// <summary>
    /// Reads the parts of a byte array that a signature covers, one after another. byteRange
    /// holds (start, length) pairs, as a PDF /ByteRange does.
    /// </summary>
    internal class RangeStream : Stream
    {
        private readonly byte[] _data;
        private readonly int[] _byteRange;
        private int _range;
        private int _offset;
        private long _position;

        public RangeStream(byte[] data, int[] byteRange)
        {
            _data = data ?? throw new ArgumentNullException(nameof(data));
            _byteRange = byteRange ?? throw new ArgumentNullException(nameof(byteRange));
        }

        public override bool CanRead => true;
        public override bool CanSeek => false;
        public override bool CanWrite => false;

        public override long Length
        {
            get
            {
                long length = 0;
                // Sums the requested lengths without clipping them to the data, so the result can
                // exceed what Read delivers.
                for (int i = 1; i < _byteRange.Length; i += 2)
                {
                    length += _byteRange[i];
                }
                return length;
            }
        }

        public override long Position
        {
            get => _position;
            set => throw new NotSupportedException();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            var read = 0;
            // A trailing start with no length after it is ignored.
            while (read < count && _range + 1 < _byteRange.Length)
            {
                var start = _byteRange[_range];
                var length = _byteRange[_range + 1];
                // Ranges are clipped to the data: start 90 with length 20 over 100 bytes yields 10
                // bytes, and a start past the end gives a negative value.
                var left = Math.Min(length, _data.Length - start) - _offset;
                // Pairs that are exhausted, empty or out of range move on to the next pair with
                // offset 0.
                if (left <= 0)
                {
                    _range += 2;
                    _offset = 0;
                    continue;
                }

                // Copies as much of the current pair as fits in the rest of the request.
                var n = Math.Min(left, count - read);
                Array.Copy(_data, start + _offset, buffer, offset + read, n);
                _offset += n;
                read += n;
            }
            _position += read;
            return read;
        }

        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
    }
}
