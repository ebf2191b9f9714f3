// Stand-in for the maker's utility library (QSoft): the multi-page TIFF writer of QPrintFacility
// (libgdiplus has no Image.SaveAdd). Each page is one strip of 24-bit RGB rows, PackBits-compressed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace QPrintFacility
{
    internal class TiffMultiPagina : IDisposable
    {
        private readonly BinaryWriter w;
        private long offset_prossimo_ifd;
        private int pagina;
        private readonly int pagine;

        public TiffMultiPagina(string file, int pagine)
        {
            this.pagine = pagine;
            w = new BinaryWriter(new FileStream(file, FileMode.Create, FileAccess.Write));
            w.Write((byte)'I');
            w.Write((byte)'I');
            w.Write((ushort)42);
            offset_prossimo_ifd = w.BaseStream.Position;
            w.Write(0u);
        }

        public void AggiungiPagina(Bitmap bmp, int dpi)
        {
            long inizio_dati = w.BaseStream.Position;
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            byte[] riga = new byte[bd.Stride];
            byte[] rgb = new byte[bmp.Width * 3];
            for (int y = 0; y < bmp.Height; y++)
            {
                Marshal.Copy(new IntPtr(bd.Scan0.ToInt64() + (long)y * bd.Stride), riga, 0, bd.Stride);
                for (int x = 0; x < bmp.Width; x++)
                {
                    rgb[x * 3] = riga[x * 3 + 2];
                    rgb[x * 3 + 1] = riga[x * 3 + 1];
                    rgb[x * 3 + 2] = riga[x * 3];
                }
                PackBits(rgb);
            }
            bmp.UnlockBits(bd);
            uint byte_dati = (uint)(w.BaseStream.Position - inizio_dati);

            // Out-of-line values: BitsPerSample and the two resolutions.
            if ((w.BaseStream.Position & 1) != 0)
                w.Write((byte)0);
            long bps = w.BaseStream.Position;
            w.Write((ushort)8);
            w.Write((ushort)8);
            w.Write((ushort)8);
            long ris = w.BaseStream.Position;
            w.Write((uint)dpi);
            w.Write(1u);

            long ifd = w.BaseStream.Position;
            w.BaseStream.Position = offset_prossimo_ifd;
            w.Write((uint)ifd);
            w.BaseStream.Position = ifd;

            List<uint[]> voci = new List<uint[]>
            {
                // tag, type (3 short, 4 long, 5 rational), count, value or offset
                new uint[] { 254, 4, 1, 2 },
                new uint[] { 256, 4, 1, (uint)bmp.Width },
                new uint[] { 257, 4, 1, (uint)bmp.Height },
                new uint[] { 258, 3, 3, (uint)bps },
                new uint[] { 259, 3, 1, 32773 },
                new uint[] { 262, 3, 1, 2 },
                new uint[] { 273, 4, 1, (uint)inizio_dati },
                new uint[] { 277, 3, 1, 3 },
                new uint[] { 278, 4, 1, (uint)bmp.Height },
                new uint[] { 279, 4, 1, byte_dati },
                new uint[] { 282, 5, 1, (uint)ris },
                new uint[] { 283, 5, 1, (uint)ris },
                new uint[] { 284, 3, 1, 1 },
                new uint[] { 296, 3, 1, 2 },
                new uint[] { 297, 3, 2, (uint)(pagina | (pagine << 16)) }
            };
            w.Write((ushort)voci.Count);
            foreach (uint[] v in voci)
            {
                w.Write((ushort)v[0]);
                w.Write((ushort)v[1]);
                w.Write(v[2]);
                if (v[1] == 3 && v[2] == 1)
                {
                    w.Write((ushort)v[3]);
                    w.Write((ushort)0);
                }
                else
                {
                    w.Write(v[3]);
                }
            }
            offset_prossimo_ifd = w.BaseStream.Position;
            w.Write(0u);
            pagina++;
        }

        private void PackBits(byte[] r)
        {
            int i = 0;
            while (i < r.Length)
            {
                int run = 1;
                while (i + run < r.Length && run < 128 && r[i + run] == r[i])
                    run++;
                if (run > 1)
                {
                    w.Write((sbyte)(1 - run));
                    w.Write(r[i]);
                    i += run;
                    continue;
                }
                int lit = 1;
                while (i + lit < r.Length && lit < 128 && !(i + lit + 1 < r.Length && r[i + lit] == r[i + lit + 1]))
                    lit++;
                w.Write((byte)(lit - 1));
                w.Write(r, i, lit);
                i += lit;
            }
        }

        public void Dispose()
        {
            w.Close();
        }
    }
}
