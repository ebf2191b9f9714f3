using System;

namespace CoreLib.EEProm
{
    /// <summary>
    /// A field of the EEPROM image, any number of bits wide. Bit n is bit n of the value; the bytes
    /// go to and from arrays most significant first, as the panel's protocol sends multi-byte values.
    /// Address is the offset in the image (-1 until the image assigns it).
    /// </summary>
    public class BITMAP_N : IByteArray
    {
        private readonly int bits;
        // bytes[0] is the most significant byte
        private readonly byte[] bytes;

        public string Nome = "";
        public string Descrizione = "";
        public int Address = -1;

        public BITMAP_N(int bits)
            : this(bits, "", "")
        {
        }

        public BITMAP_N(int bits, string nome, string descrizione)
        {
            this.bits = bits;
            this.bytes = new byte[(bits + 7) / 8];
            this.Nome = nome ?? "";
            this.Descrizione = descrizione ?? "";
        }

        public int BitCount { get { return bits; } }

        public int ByteCount { get { return bytes.Length; } }

        /// <summary>The low 32 bits of the value; setting keeps only what fits in the width.</summary>
        public int IntValue
        {
            get { return ToInt(); }
            set { SetLong((long) value); }
        }

        public int ToInt()
        {
            return (int) ToLong();
        }

        public long ToLong()
        {
            long v = 0;
            int n = Math.Min(bytes.Length, 8);
            for (int i = bytes.Length - n; i < bytes.Length; i++)
                v = (v << 8) | bytes[i];
            return v;
        }

        private void SetLong(long v)
        {
            for (int i = bytes.Length - 1; i >= 0; i--)
            {
                bytes[i] = (byte) (v & 0xFF);
                v >>= 8;
            }
            Trim();
        }

        // clears the bits above the width
        private void Trim()
        {
            int extra = bytes.Length * 8 - bits;
            if (extra > 0)
                bytes[0] &= (byte) (0xFF >> extra);
        }

        public bool GetAt(int n)
        {
            if (n < 0 || n >= bits)
                return false;
            return (bytes[bytes.Length - 1 - n / 8] & (1 << (n % 8))) != 0;
        }

        public void SetAt(int n, bool value)
        {
            if (n < 0 || n >= bits)
                return;
            int i = bytes.Length - 1 - n / 8;
            if (value)
                bytes[i] |= (byte) (1 << (n % 8));
            else
                bytes[i] &= (byte) ~(1 << (n % 8));
        }

        /// <summary>Sets the byte at position index of ToByteArray().</summary>
        public void SetByteAt(byte value, int index)
        {
            if (index >= 0 && index < bytes.Length)
            {
                bytes[index] = value;
                Trim();
            }
        }

        public byte GetByteAt(int index)
        {
            return bytes[index];
        }

        public void SetZERO()
        {
            Array.Clear(bytes, 0, bytes.Length);
        }

        protected BITMAP_N NewOfSameType()
        {
            BITMAP_N b;
            if (GetType() == typeof(BITMAP_N))
                b = new BITMAP_N(bits);
            else
                b = (BITMAP_N) Activator.CreateInstance(GetType());
            return b;
        }

        public BITMAP_N GetAND(BITMAP_N other)
        {
            BITMAP_N r = NewOfSameType();
            for (int n = 0; n < bits; n++)
                r.SetAt(n, GetAt(n) && other != null && other.GetAt(n));
            return r;
        }

        public BITMAP_N GetAND(int mask)
        {
            BITMAP_N m = new BITMAP_N(32);
            m.IntValue = mask;
            return GetAND(m);
        }

        public BITMAP_N GetOR(BITMAP_N other)
        {
            BITMAP_N r = NewOfSameType();
            for (int n = 0; n < bits; n++)
                r.SetAt(n, GetAt(n) || (other != null && other.GetAt(n)));
            return r;
        }

        public BITMAP_N GetNOT()
        {
            BITMAP_N r = NewOfSameType();
            for (int n = 0; n < bits; n++)
                r.SetAt(n, !GetAt(n));
            return r;
        }

        /// <summary>Copies the value of other, bit by bit, truncated or zero-filled to this width.</summary>
        public void CopyFrom(BITMAP_N other)
        {
            for (int n = 0; n < bits; n++)
                SetAt(n, other != null && other.GetAt(n));
        }

        /// <summary>The lowest bit that is set, or -1 when none is.</summary>
        public int GetLSBLocation()
        {
            for (int n = 0; n < bits; n++)
                if (GetAt(n))
                    return n;
            return -1;
        }

        /// <summary>The highest bit that is set, or -1 when none is.</summary>
        public int GetMSBLocation()
        {
            for (int n = bits - 1; n >= 0; n--)
                if (GetAt(n))
                    return n;
            return -1;
        }

        internal void SetValue(long v)
        {
            SetLong(v);
        }

        internal void SetFlags(int[] bit_index)
        {
            SetZERO();
            if (bit_index != null)
                foreach (int n in bit_index)
                    SetAt(n, true);
        }

        public byte[] ToByteArray()
        {
            return (byte[]) bytes.Clone();
        }

        public int FromByteArray(byte[] array, int start_pos)
        {
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = (start_pos + i) < array.Length ? array[start_pos + i] : (byte) 0;
            Trim();
            return start_pos + bytes.Length;
        }

        public BITMAP_N[] ToBitMapArray()
        {
            return new BITMAP_N[] { this };
        }

        public static bool operator ==(BITMAP_N a, BITMAP_N b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;
            int max = Math.Max(a.bits, b.bits);
            for (int n = 0; n < max; n++)
                if (a.GetAt(n) != b.GetAt(n))
                    return false;
            return true;
        }

        public static bool operator !=(BITMAP_N a, BITMAP_N b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj);
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            return Descrizione != "" ? Descrizione : Nome;
        }
    }

    /// <summary>
    /// FromInt and SetFlagBIT return the receiver with its own type, so that both
    /// "BITMAP16 b = x.FromInt(1)" and "(BITMAP16) x.SetFlagBIT(...)" work.
    /// </summary>
    public static class BITMAP_NExtensions
    {
        public static T FromInt<T>(this T b, int value) where T : BITMAP_N
        {
            b.IntValue = value;
            return b;
        }

        public static T FromLong<T>(this T b, long value) where T : BITMAP_N
        {
            b.SetValue(value);
            return b;
        }

        public static T SetFlagBIT<T>(this T b, int[] bit_index) where T : BITMAP_N
        {
            b.SetFlags(bit_index);
            return b;
        }
    }
}
