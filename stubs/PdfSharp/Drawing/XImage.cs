// Stand-in for PDFsharp: PdfSharp.Drawing.XImage. The GDI+ image is read at once into RGB samples
// compressed with zlib (the PDF FlateDecode filter), so the caller may dispose the image afterwards.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace PdfSharp.Drawing
{
    public class XImage
    {
        /// <summary>
        /// PixelWidth and PixelHeight are internal in this stub, while PDFsharp's XImage makes them
        /// public. PDFsharp's XImage is also IDisposable, and this class has no Dispose.
        /// </summary>
        internal int PixelWidth { get; private set; }
        internal int PixelHeight { get; private set; }
        internal byte[] DatiFlate { get; private set; }

        private XImage()
        {
        }

        public static XImage FromGdiPlusImage(Image image)
        {
            XImage xi = new XImage();
            xi.PixelWidth = image.Width;
            xi.PixelHeight = image.Height;
            using (Bitmap bmp = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // The image is flattened onto white, so any transparency is lost. PDFsharp
                    // would keep it as a soft mask.
                    g.Clear(Color.White);
                    g.DrawImage(image, 0, 0, image.Width, image.Height);
                }
                BitmapData bd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                byte[] riga = new byte[bd.Stride];
                byte[] rgb = new byte[bmp.Width * 3];
                MemoryStream ms = new MemoryStream();
                ms.WriteByte(0x78);
                ms.WriteByte(0x9C);
                uint a = 1, b = 0;
                using (DeflateStream ds = new DeflateStream(ms, CompressionMode.Compress, true))
                {
                    for (int y = 0; y < bmp.Height; y++)
                    {
                        Marshal.Copy(new IntPtr(bd.Scan0.ToInt64() + (long)y * bd.Stride), riga, 0, bd.Stride);
                        for (int x = 0; x < bmp.Width; x++)
                        {
                            rgb[x * 3] = riga[x * 3 + 2];
                            rgb[x * 3 + 1] = riga[x * 3 + 1];
                            rgb[x * 3 + 2] = riga[x * 3];
                        }
                        foreach (byte c in rgb)
                        {
                            a = (a + c) % 65521;
                            b = (b + a) % 65521;
                        }
                        ds.Write(rgb, 0, rgb.Length);
                    }
                }
                bmp.UnlockBits(bd);
                uint adler = (b << 16) | a;
                ms.WriteByte((byte)(adler >> 24));
                ms.WriteByte((byte)(adler >> 16));
                ms.WriteByte((byte)(adler >> 8));
                ms.WriteByte((byte)adler);
                xi.DatiFlate = ms.ToArray();
            }
            return xi;
        }
    }
}
