// Stand-in for PDFsharp: PdfSharp.Pdf.PdfDocument. Save writes a PDF 1.4 file: one page object per
// page, each image an XObject (8-bit RGB, FlateDecode) placed by the page's content stream.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using PdfSharp.Drawing;

namespace PdfSharp.Pdf
{
    public class PdfDocument
    {
        private readonly List<PdfPage> pagine = new List<PdfPage>();

        public PdfPage AddPage()
        {
            PdfPage p = new PdfPage();
            pagine.Add(p);
            return p;
        }

        /// <summary>
        /// This stub saves a document with no pages, writing an empty page tree. PDFsharp throws
        /// InvalidOperationException when a document has no pages.
        /// </summary>
        public void Save(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                Save(fs);
            }
        }

        private static string N(double v)
        {
            return v.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This overload is private in this stub. In PDFsharp, Save(Stream) is public.
        /// </summary>
        private void Save(Stream s)
        {
            List<long> offset = new List<long>();
            Scrivi(s, "%PDF-1.4\n%\xE2\xE3\xCF\xD3\n");

            // Object numbers: 1 catalog, 2 page tree, then for each page its page and content
            // objects followed by one object per image.
            List<int> numeri_pagina = new List<int>();
            int numero = 3;
            foreach (PdfPage p in pagine)
            {
                numeri_pagina.Add(numero);
                numero += 2 + p.Immagini.Count;
            }

            Oggetto(s, offset, "<< /Type /Catalog /Pages 2 0 R >>");
            StringBuilder kids = new StringBuilder();
            foreach (int n in numeri_pagina)
                kids.Append(n).Append(" 0 R ");
            Oggetto(s, offset, "<< /Type /Pages /Kids [" + kids + "] /Count " + pagine.Count + " >>");

            for (int i = 0; i < pagine.Count; i++)
            {
                PdfPage p = pagine[i];
                int n = numeri_pagina[i];
                double w = p.Width.Point, h = p.Height.Point;
                StringBuilder risorse = new StringBuilder();
                StringBuilder contenuto = new StringBuilder();
                for (int k = 0; k < p.Immagini.Count; k++)
                {
                    PdfPage.ImmaginePagina im = p.Immagini[k];
                    risorse.Append("/I").Append(k).Append(' ').Append(n + 2 + k).Append(" 0 R ");
                    contenuto.Append("q ").Append(N(im.rettangolo.Width)).Append(" 0 0 ").Append(N(im.rettangolo.Height)).Append(' ')
                             .Append(N(im.rettangolo.X)).Append(' ').Append(N(h - im.rettangolo.Bottom)).Append(" cm /I").Append(k).Append(" Do Q\n");
                }
                Oggetto(s, offset, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + N(w) + " " + N(h) + "] /Resources << /XObject << " + risorse + ">> >> /Contents " + (n + 1) + " 0 R >>");
                byte[] c = Encoding.ASCII.GetBytes(contenuto.ToString());
                OggettoStream(s, offset, "<< /Length " + c.Length + " >>", c);
                foreach (PdfPage.ImmaginePagina im in p.Immagini)
                {
                    XImage x = im.immagine;
                    OggettoStream(s, offset, "<< /Type /XObject /Subtype /Image /Width " + x.PixelWidth + " /Height " + x.PixelHeight +
                                  " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /FlateDecode /Length " + x.DatiFlate.Length + " >>", x.DatiFlate);
                }
            }

            long xref = s.Position;
            StringBuilder sb = new StringBuilder();
            sb.Append("xref\n0 ").Append(offset.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (long o in offset)
                sb.Append(o.ToString("D10")).Append(" 00000 n \n");
            // The trailer has no /ID and points to no /Info dictionary, and PDFsharp writes both.
            sb.Append("trailer\n<< /Size ").Append(offset.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            Scrivi(s, sb.ToString());
        }

        private static void Scrivi(Stream s, string testo)
        {
            byte[] b = Encoding.GetEncoding("ISO-8859-1").GetBytes(testo);
            s.Write(b, 0, b.Length);
        }

        private static void Oggetto(Stream s, List<long> offset, string dizionario)
        {
            offset.Add(s.Position);
            Scrivi(s, offset.Count + " 0 obj\n" + dizionario + "\nendobj\n");
        }

        private static void OggettoStream(Stream s, List<long> offset, string dizionario, byte[] dati)
        {
            offset.Add(s.Position);
            Scrivi(s, offset.Count + " 0 obj\n" + dizionario + "\nstream\n");
            s.Write(dati, 0, dati.Length);
            Scrivi(s, "\nendstream\nendobj\n");
        }
    }
}
