// Plain stand-in for java.io.ByteArrayOutputStream: bytes collect in memory. Bytes are signed
// (sbyte), as in Java, so ToByteArray fits the save's byte slots directly.
using System.Collections.Generic;

namespace java.io
{
    public class ByteArrayOutputStream
    {
        private readonly List<byte> buf_ = new List<byte>();

        /// <summary>Appends the low 8 bits of b.</summary>
        public void Write(int b)
        {
            buf_.Add((byte)b);
        }


        /// <summary>A copy of the bytes written so far.</summary>
        public sbyte[] ToByteArray()
        {
            sbyte[] a = new sbyte[buf_.Count];
            for (int i = 0; i < a.Length; i++)
            {
                a[i] = (sbyte)buf_[i];
            }
            return a;
        }

        /// <summary>As in Java, closing has no effect: the bytes stay readable.</summary>
        public void Close()
        {
        }
    }
}
