using System.Collections.Generic;

namespace CoreLib.EEProm
{
    /// <summary>
    /// A block of the EEPROM image: the bitmaps and sub-blocks given to Add, in that order. Only
    /// what is added belongs to the image.
    /// </summary>
    public class GenericStruct : IByteArray
    {
        private readonly List<IByteArray> items = new List<IByteArray>();

        public void Add(IByteArray item)
        {
            items.Add(item);
        }

        public void Add(IByteArray[] array)
        {
            foreach (IByteArray item in array)
                items.Add(item);
        }

        public void Add(IByteArray[][] matrix)
        {
            foreach (IByteArray[] row in matrix)
                Add(row);
        }

        /// <summary>Replaces "[n]" with "[i]" in the names of every bitmap of the block.</summary>
        public void SetArrayIndexInName(int i)
        {
            foreach (BITMAP_N b in ToBitMapArray())
                b.Nome = b.Nome.Replace("[n]", "[" + i + "]");
        }

        /// <summary>Puts p + "." before the name of every bitmap of the block.</summary>
        public void SetPrefix(string p)
        {
            foreach (BITMAP_N b in ToBitMapArray())
                b.Nome = p + "." + b.Nome;
        }

        public int ByteCount
        {
            get
            {
                int n = 0;
                foreach (IByteArray item in items)
                    n += item.ByteCount;
                return n;
            }
        }

        public byte[] ToByteArray()
        {
            List<byte> l = new List<byte>(ByteCount);
            foreach (IByteArray item in items)
                l.AddRange(item.ToByteArray());
            return l.ToArray();
        }

        public int FromByteArray(byte[] array, int start_pos)
        {
            int pos = start_pos;
            foreach (IByteArray item in items)
                pos = item.FromByteArray(array, pos);
            return pos;
        }

        public BITMAP_N[] ToBitMapArray()
        {
            List<BITMAP_N> l = new List<BITMAP_N>();
            foreach (IByteArray item in items)
                l.AddRange(item.ToBitMapArray());
            return l.ToArray();
        }
    }
}
