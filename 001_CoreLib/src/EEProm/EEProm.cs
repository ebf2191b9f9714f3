using System;
using System.Collections.Generic;
using QSoft.QDB3;

namespace CoreLib.EEProm
{
    /// <summary>
    /// The memory image of a panel: the blocks given to Append, at consecutive addresses in that
    /// order. The bitmap objects stay the same for the life of the image; FromByteArray writes
    /// into them.
    /// </summary>
    public class EEProm : IByteArray
    {
        private readonly List<IByteArray> items = new List<IByteArray>();
        private readonly List<BITMAP_N> bitmaps = new List<BITMAP_N>();
        private int next_address = 0;

        /// <summary>Description of the image (of the saved row it came from, or of the last save).</summary>
        public string __DESCRIZIONE = "";

        public void Append(IByteArray item)
        {
            items.Add(item);
            foreach (BITMAP_N b in item.ToBitMapArray())
            {
                b.Address = next_address;
                next_address += b.ByteCount;
                bitmaps.Add(b);
            }
        }

        public void Append(IByteArray[] array)
        {
            foreach (IByteArray item in array)
                Append(item);
        }

        public void Append(IByteArray[][] matrix)
        {
            foreach (IByteArray[] row in matrix)
                Append(row);
        }

        public int ByteCount
        {
            get { return next_address; }
        }

        public byte[] ToByteArray()
        {
            byte[] data = new byte[next_address];
            foreach (BITMAP_N b in bitmaps)
                Array.Copy(b.ToByteArray(), 0, data, b.Address, b.ByteCount);
            return data;
        }

        public int FromByteArray(byte[] array, int start_pos)
        {
            foreach (BITMAP_N b in bitmaps)
                b.FromByteArray(array, start_pos + b.Address);
            return start_pos + next_address;
        }

        public BITMAP_N[] ToBitMapArray()
        {
            return bitmaps.ToArray();
        }

        public int NumeroSegmenti(int segSize)
        {
            return segSize <= 0 ? 0 : (ByteCount + segSize - 1) / segSize;
        }

        /// <summary>Segment index → CRC of its bytes (the last segment may be shorter).</summary>
        public Dictionary<ushort, ushort> GetSegmentInfo(int segSize)
        {
            Dictionary<ushort, ushort> d = new Dictionary<ushort, ushort>();
            byte[] data = ToByteArray();
            int n = NumeroSegmenti(segSize);
            for (int i = 0; i < n; i++)
            {
                int len = Math.Min(segSize, data.Length - i * segSize);
                d.Add((ushort) i, Connections.PacchettoA4.GetA4CRC(data, i * segSize, len));
            }
            return d;
        }

        /// <summary>CRC of the whole image.</summary>
        public ushort GetGCRC()
        {
            byte[] data = ToByteArray();
            return Connections.PacchettoA4.GetA4CRC(data, 0, data.Length);
        }

        public void SaveToDB(int cliente, int idCentrale, int versioneEE, string descr)
        {
            SaveToDB(cliente, idCentrale, versioneEE, descr, false);
        }

        /// <summary>
        /// Writes the image as a new row of log_eeprom_centrali; sincronizzata marks an image that
        /// was just read from or written to the panel.
        /// </summary>
        public void SaveToDB(int cliente, int idCentrale, int versioneEE, string descr, bool sincronizzata)
        {
            DateTime t = DateTime.Now;
            string now = t.ToString("yyyyMMddHHmmssfff");
            QParam param = new QParam();
            param.Add("codice_cliente", cliente);
            param.Add("TimeStamp", now);
            param.Add("codice_centrale", idCentrale);
            param.Add("versione", versioneEE);
            param.Add("descrizione", descr);
            param.Add("eeprom", Convert.ToBase64String(ToByteArray()));
            param.Add("TimeStampSincronizzazione", sincronizzata ? now : "");
            param.Add("log_eeprom_centrali_exported_", 0);
            // the key holds the millisecond: a second save within it takes the next one
            using (QDB qdb = new QDB())
                while (!qdb.Insert("log_eeprom_centrali", param))
                {
                    t = t.AddMilliseconds(1);
                    now = t.ToString("yyyyMMddHHmmssfff");
                    param.Add("TimeStamp", now);
                    param.Add("TimeStampSincronizzazione", sincronizzata ? now : "");
                }
            __DESCRIZIONE = descr;
        }
    }
}
