// Stand-in for PDFsharp: PdfSharp.Pdf.PdfPage, an A4 page holding the images drawn on it.
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Drawing;

namespace PdfSharp.Pdf
{
    public class PdfPage
    {
        private const double A4_LARGHEZZA = 595.2756, A4_ALTEZZA = 841.8898;

        internal class ImmaginePagina
        {
            public readonly XImage immagine;
            public readonly Rectangle rettangolo;

            public ImmaginePagina(XImage immagine, Rectangle rettangolo)
            {
                this.immagine = immagine;
                this.rettangolo = rettangolo;
            }
        }

        internal readonly List<ImmaginePagina> Immagini = new List<ImmaginePagina>();

        internal PdfPage()
        {
        }

        public PageOrientation Orientation { get; set; }

        /// <summary>
        /// The page is always A4, with the sides swapped in landscape. In PDFsharp, Width and
        /// Height can also be set, and the page has a Size property.
        /// </summary>
        public XUnit Width
        {
            get { return new XUnit(Orientation == PageOrientation.Landscape ? A4_ALTEZZA : A4_LARGHEZZA); }
        }

        public XUnit Height
        {
            get { return new XUnit(Orientation == PageOrientation.Landscape ? A4_LARGHEZZA : A4_ALTEZZA); }
        }
    }
}
