// Stand-in for PDFsharp: PdfSharp.Drawing.XGraphics on a PDF page. DrawImage places an image on the
// page (top-left origin, points); Graphics is a GDI+ measuring context, as in the GDI+ build.
using System.Drawing;
using PdfSharp.Pdf;

namespace PdfSharp.Drawing
{
    public class XGraphics
    {
        private readonly PdfPage page;
        private Bitmap contesto;
        private Graphics graphics;

        private XGraphics(PdfPage page)
        {
            this.page = page;
        }

        public static XGraphics FromPdfPage(PdfPage page)
        {
            return new XGraphics(page);
        }

        public XSmoothingMode SmoothingMode { get; set; }

        public Graphics Graphics
        {
            get
            {
                if (graphics == null)
                {
                    contesto = new Bitmap(1, 1);
                    graphics = Graphics.FromImage(contesto);
                }
                return graphics;
            }
        }

        public void DrawImage(XImage image, Rectangle rect)
        {
            page.Immagini.Add(new PdfPage.ImmaginePagina(image, rect));
        }
    }
}
