// Plain stand-in for java.io.ByteArrayInputStream: reads a byte array front to back.
using System;

namespace java.io
{
    public class ByteArrayInputStream
    {
        private readonly sbyte[] buf_;
        private int pos_;

        /// <summary>Throws ArgumentNullException for null, as Java fails on a null array.</summary>
        public ByteArrayInputStream(sbyte[] buf)
        {
            if (buf == null)
            {
                throw new ArgumentNullException(nameof(buf));
            }
            buf_ = buf;
        }

        /// <summary>The next byte as 0..255, or -1 at the end.</summary>
        public int Read()
        {
            if (pos_ >= buf_.Length)
            {
                return -1;
            }
            return (byte)buf_[pos_++];
        }


        /// <summary>As in Java, closing has no effect.</summary>
        public void Close()
        {
        }
    }
}
