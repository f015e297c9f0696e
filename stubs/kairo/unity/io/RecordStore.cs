// Plain stand-in for the phone's record store, kept on disk so a saved game survives a restart.
// Each store is one file, store<N>.dat, in the data folder: the GAME_DATA_DIR environment
// variable, or save/ under the working directory when it is unset. A file holds numbered
// records (byte arrays). Every write goes straight to the file (written whole to a temporary
// file, then moved over the old one), so nothing is lost if the store is never closed.
using System;
using System.Collections.Generic;
using System.IO;

namespace kairo.unity.io
{
    public class RecordStore
    {
        private readonly string path_;
        private bool open_ = true;

        private RecordStore(string path)
        {
            path_ = path;
        }

        /// <summary>The data folder, read from GAME_DATA_DIR on every call.</summary>
        private static string GetDataDir()
        {
            string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
            if (string.IsNullOrEmpty(dir))
            {
                dir = Path.Combine(Directory.GetCurrentDirectory(), "save");
            }
            return dir;
        }

        private static string PathOf(int storeId)
        {
            return Path.Combine(GetDataDir(), "store" + storeId + ".dat");
        }

        /// <summary>Opens store storeId, creating the data folder if needed.</summary>
        public static RecordStore OpenRecordStore(int storeId)
        {
            Directory.CreateDirectory(GetDataDir());
            return new RecordStore(PathOf(storeId));
        }

        /// <summary>The bytes of record recordId of store storeId, or null when there are none.</summary>
        public static byte[] ReadRecord(int storeId, int recordId)
        {
            byte[] data;
            return Load(PathOf(storeId)).TryGetValue(recordId, out data) ? data : null;
        }

        /// <summary>Stores data (a copy) as record recordId, replacing what it held.</summary>
        public void WriteRecord(int recordId, byte[] data)
        {
            CheckOpen();
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            SortedDictionary<int, byte[]> records;
            try
            {
                records = Load(path_);
            }
            catch (EndOfStreamException)
            {
                // A cut-short file can't be read back (the title reports it): the store starts anew.
                records = new SortedDictionary<int, byte[]>();
            }
            records[recordId] = (byte[])data.Clone();
            Store(path_, records);
        }

        /// <summary>Deletes every record of this store.</summary>
        public void RemoveAllRecord()
        {
            CheckOpen();
            if (File.Exists(path_))
            {
                File.Delete(path_);
            }
        }

        public void CloseRecordStore()
        {
            open_ = false;
        }

        private void CheckOpen()
        {
            if (!open_)
            {
                throw new InvalidOperationException("record store is closed");
            }
        }

        // File layout: record count, then per record its id, its length and its bytes.
        private static SortedDictionary<int, byte[]> Load(string path)
        {
            SortedDictionary<int, byte[]> records = new SortedDictionary<int, byte[]>();
            if (!File.Exists(path))
            {
                return records;
            }
            using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
            {
                int count = r.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    int id = r.ReadInt32();
                    int length = r.ReadInt32();
                    byte[] data = r.ReadBytes(length);
                    if (data.Length != length)
                    {
                        throw new EndOfStreamException(path + " is cut short");
                    }
                    records[id] = data;
                }
            }
            return records;
        }

        private static void Store(string path, SortedDictionary<int, byte[]> records)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string tmp = path + ".tmp";
            using (BinaryWriter w = new BinaryWriter(File.Create(tmp)))
            {
                w.Write(records.Count);
                foreach (KeyValuePair<int, byte[]> rec in records)
                {
                    w.Write(rec.Key);
                    w.Write(rec.Value.Length);
                    w.Write(rec.Value);
                }
            }
            File.Move(tmp, path, true);
        }
    }
}
