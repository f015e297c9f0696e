// Plain stand-in for the framework's stream helpers, the save format's building blocks.
// Big-endian like Java's DataOutputStream: boolean 1 byte (1/0), byte 1, short 2, int 4, long 8;
// a string is an int byte count (-1 for null) followed by its UTF-8 bytes.
// Each Read* takes exactly what the matching Write* wrote; running out of bytes throws
// EndOfStreamException.
using System.Collections.Generic;
using System.IO;
using System.Text;
using java.io;

namespace kairo.unity.io
{
    public static class StreamUtil
    {
        private static void Put(ByteArrayOutputStream os, long value, int bytes)
        {
            for (int shift = (bytes - 1) * 8; shift >= 0; shift -= 8)
            {
                os.Write((int)(value >> shift));
            }
        }

        private static long Take(ByteArrayInputStream ins, int bytes)
        {
            long value = 0;
            for (int i = 0; i < bytes; i++)
            {
                int b = ins.Read();
                if (b < 0)
                {
                    throw new EndOfStreamException();
                }
                value = (value << 8) | (uint)b;
            }
            return value;
        }

        public static void WriteBoolean(ByteArrayOutputStream os, bool value)
        {
            os.Write(value ? 1 : 0);
        }

        public static bool ReadBoolean(ByteArrayInputStream ins)
        {
            return Take(ins, 1) != 0;
        }

        public static void WriteByte(ByteArrayOutputStream os, sbyte value)
        {
            os.Write(value);
        }

        public static sbyte ReadByte(ByteArrayInputStream ins)
        {
            return (sbyte)Take(ins, 1);
        }

        public static void WriteShort(ByteArrayOutputStream os, short value)
        {
            Put(os, value, 2);
        }

        public static short ReadShort(ByteArrayInputStream ins)
        {
            return (short)Take(ins, 2);
        }

        public static void WriteInt(ByteArrayOutputStream os, int value)
        {
            Put(os, value, 4);
        }

        public static int ReadInt(ByteArrayInputStream ins)
        {
            return (int)Take(ins, 4);
        }

        public static void WriteLong(ByteArrayOutputStream os, long value)
        {
            Put(os, value, 8);
        }

        public static long ReadLong(ByteArrayInputStream ins)
        {
            return Take(ins, 8);
        }

        public static void WriteString(ByteArrayOutputStream os, string value)
        {
            if (value == null)
            {
                WriteInt(os, -1);
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            WriteInt(os, bytes.Length);
            foreach (byte b in bytes)
            {
                os.Write(b);
            }
        }

        public static string ReadString(ByteArrayInputStream ins)
        {
            int length = ReadInt(ins);
            if (length < 0)
            {
                return null;
            }
            // Grown as bytes arrive, so a broken count ends in EndOfStreamException, not a huge array.
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < length; i++)
            {
                bytes.Add((byte)Take(ins, 1));
            }
            return Encoding.UTF8.GetString(bytes.ToArray());
        }
    }
}
