// Plain stand-in for the framework's save table: five typed slot arrays, filled from default
// tables, turned into bytes for a record store and read back from them.
// Bytes: for each group in order (P, ints, lngs, strs, bins) the slot count, then the slots,
// in StreamUtil's format; a bin is its length (-1 for null) followed by its bytes.
using System;
using java.io;
using kairo.unity.io;

namespace kairo.unity.util
{
    public class Property
    {
        // The "P" group: kept and stored with the rest, read by nothing in this game.
        private int[] prms;
        public int[] ints;
        public long[] lngs;
        public string[] strs;
        public sbyte[][] bins;

        /// <summary>
        /// Starts from copies of the default tables (a null table gives no slots), so play never
        /// changes the defaults. The "P" group (ints) has no slot in this game's tables.
        /// </summary>
        public Property(int[] defP, int[] defI, long[] defL, string[] defS, sbyte[][] defB)
        {
            prms = defP != null ? (int[])defP.Clone() : new int[0];
            ints = defI != null ? (int[])defI.Clone() : new int[0];
            lngs = defL != null ? (long[])defL.Clone() : new long[0];
            strs = defS != null ? (string[])defS.Clone() : new string[0];
            bins = new sbyte[defB != null ? defB.Length : 0][];
            for (int i = 0; i < bins.Length; i++)
            {
                bins[i] = defB[i] != null ? (sbyte[])defB[i].Clone() : null;
            }
        }

        public byte[] ToByteArray()
        {
            ByteArrayOutputStream os = new ByteArrayOutputStream();
            StreamUtil.WriteInt(os, prms.Length);
            foreach (int v in prms)
            {
                StreamUtil.WriteInt(os, v);
            }
            StreamUtil.WriteInt(os, ints.Length);
            foreach (int v in ints)
            {
                StreamUtil.WriteInt(os, v);
            }
            StreamUtil.WriteInt(os, lngs.Length);
            foreach (long v in lngs)
            {
                StreamUtil.WriteLong(os, v);
            }
            StreamUtil.WriteInt(os, strs.Length);
            foreach (string v in strs)
            {
                StreamUtil.WriteString(os, v);
            }
            StreamUtil.WriteInt(os, bins.Length);
            foreach (sbyte[] v in bins)
            {
                if (v == null)
                {
                    StreamUtil.WriteInt(os, -1);
                    continue;
                }
                StreamUtil.WriteInt(os, v.Length);
                foreach (sbyte b in v)
                {
                    StreamUtil.WriteByte(os, b);
                }
            }
            sbyte[] s = os.ToByteArray();
            byte[] bytes = new byte[s.Length];
            Buffer.BlockCopy(s, 0, bytes, 0, s.Length);
            return bytes;
        }

        /// <summary>
        /// Puts the stored slots over the current ones. Slots the bytes do not hold keep their
        /// value; a group stored longer than the table grows to hold it. null bytes change
        /// nothing. Broken bytes throw EndOfStreamException.
        /// </summary>
        public void Load(byte[] data)
        {
            if (data == null)
            {
                return;
            }
            sbyte[] s = new sbyte[data.Length];
            Buffer.BlockCopy(data, 0, s, 0, data.Length);
            ByteArrayInputStream ins = new ByteArrayInputStream(s);

            int n = StreamUtil.ReadInt(ins);
            prms = Fit(prms, n, data.Length);
            for (int i = 0; i < n; i++)
            {
                prms[i] = StreamUtil.ReadInt(ins);
            }
            n = StreamUtil.ReadInt(ins);
            ints = Fit(ints, n, data.Length);
            for (int i = 0; i < n; i++)
            {
                ints[i] = StreamUtil.ReadInt(ins);
            }
            n = StreamUtil.ReadInt(ins);
            lngs = Fit(lngs, n, data.Length);
            for (int i = 0; i < n; i++)
            {
                lngs[i] = StreamUtil.ReadLong(ins);
            }
            n = StreamUtil.ReadInt(ins);
            strs = Fit(strs, n, data.Length);
            for (int i = 0; i < n; i++)
            {
                strs[i] = StreamUtil.ReadString(ins);
            }
            n = StreamUtil.ReadInt(ins);
            bins = Fit(bins, n, data.Length);
            for (int i = 0; i < n; i++)
            {
                int length = StreamUtil.ReadInt(ins);
                if (length < 0)
                {
                    bins[i] = null;
                    continue;
                }
                sbyte[] bin = new sbyte[Math.Min(length, data.Length)];
                if (bin.Length != length)
                {
                    throw new System.IO.EndOfStreamException();
                }
                for (int j = 0; j < length; j++)
                {
                    bin[j] = StreamUtil.ReadByte(ins);
                }
                bins[i] = bin;
            }
        }

        // Every slot takes at least one byte, so a count above the byte total is broken data.
        private static T[] Fit<T>(T[] table, int count, int byteTotal)
        {
            if (count < 0 || count > byteTotal)
            {
                throw new System.IO.InvalidDataException("slot count " + count);
            }
            if (count > table.Length)
            {
                Array.Resize(ref table, count);
            }
            return table;
        }
    }
}
