// Stand-in for the maker's utility library (QSoft): QPrintFacility.QPrint, a print job of QPages
// laid out in millimetres, printed through System.Drawing.Printing or rendered to a multi-page
// TIFF. The page setup is kept in init.xml under Stampa.*.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using QSoft;

namespace QPrintFacility
{
    public class QPrint
    {
        private class Impostazioni
        {
            public string stampante = "";
            public string carta = "A4";
            public float larghezza = 210, altezza = 297;
            public float sinistro = 10, destro = 10, superiore = 10, inferiore = 10;
            public bool orizzontale;

            public Impostazioni Copia()
            {
                return (Impostazioni)MemberwiseClone();
            }
        }

        private const float MM_CENTESIMI = 0.254f;
        private const int DPI_TIFF = 150;

        private static Impostazioni salvate = new Impostazioni();

        private readonly Impostazioni imp;
        private readonly List<QPage> pagine = new List<QPage>();

        /// <summary>
        /// Uses the page setup last read by LoadXMLSettings.
        /// </summary>
        public QPrint() : this(true)
        {
        }

        /// <summary>
        /// usa_impostazioni false: A4 portrait with 10 mm margins, whatever was saved.
        /// </summary>
        public QPrint(bool usa_impostazioni)
        {
            imp = usa_impostazioni ? salvate.Copia() : new Impostazioni();
        }

        public bool PaginOrrizzontale
        {
            get { return imp.orizzontale; }
            set { imp.orizzontale = value; }
        }

        /// <summary>
        /// Margins in millimetres, in the order of System.Drawing.Printing.Margins.
        /// </summary>
        public void SetMargini(int sinistro, int destro, int superiore, int inferiore)
        {
            imp.sinistro = sinistro;
            imp.destro = destro;
            imp.superiore = superiore;
            imp.inferiore = inferiore;
        }

        public QPage InsertPage()
        {
            QPage p = new QPage();
            pagine.Add(p);
            return p;
        }

        public static void LoadXMLSettings(string file)
        {
            QXml xml = new QXml(file);
            Impostazioni i = new Impostazioni();
            i.stampante = xml.GetXmlValue("Stampa.Stampante");
            if (xml.GetXmlValue("Stampa.Carta") != "")
                i.carta = xml.GetXmlValue("Stampa.Carta");
            i.larghezza = Leggi(xml, "Stampa.Larghezza", i.larghezza);
            i.altezza = Leggi(xml, "Stampa.Altezza", i.altezza);
            i.sinistro = Leggi(xml, "Stampa.MargineSinistro", i.sinistro);
            i.destro = Leggi(xml, "Stampa.MargineDestro", i.destro);
            i.superiore = Leggi(xml, "Stampa.MargineSuperiore", i.superiore);
            i.inferiore = Leggi(xml, "Stampa.MargineInferiore", i.inferiore);
            i.orizzontale = xml.GetXmlValue("Stampa.Orizzontale") == "1";
            salvate = i;
        }

        private static float Leggi(QXml xml, string chiave, float predefinito)
        {
            float v;
            return float.TryParse(xml.GetXmlValue(chiave), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : predefinito;
        }

        public void SaveXMLSettings(string file)
        {
            QXml xml = new QXml(file);
            xml.SetXmlValue("Stampa.Stampante", imp.stampante, false);
            xml.SetXmlValue("Stampa.Carta", imp.carta, false);
            xml.SetXmlValue("Stampa.Larghezza", imp.larghezza.ToString(CultureInfo.InvariantCulture), false);
            xml.SetXmlValue("Stampa.Altezza", imp.altezza.ToString(CultureInfo.InvariantCulture), false);
            xml.SetXmlValue("Stampa.MargineSinistro", imp.sinistro.ToString(CultureInfo.InvariantCulture), false);
            xml.SetXmlValue("Stampa.MargineDestro", imp.destro.ToString(CultureInfo.InvariantCulture), false);
            xml.SetXmlValue("Stampa.MargineSuperiore", imp.superiore.ToString(CultureInfo.InvariantCulture), false);
            xml.SetXmlValue("Stampa.MargineInferiore", imp.inferiore.ToString(CultureInfo.InvariantCulture), false);
            xml.SetXmlValue("Stampa.Orizzontale", imp.orizzontale ? "1" : "0", true);
        }

        private PageSettings CreaPageSettings(PrinterSettings ps)
        {
            if (imp.stampante != "")
                ps.PrinterName = imp.stampante;
            PageSettings pg = new PageSettings(ps);
            pg.PaperSize = new PaperSize(imp.carta, (int)Math.Round(imp.larghezza / MM_CENTESIMI), (int)Math.Round(imp.altezza / MM_CENTESIMI));
            pg.Landscape = imp.orizzontale;
            pg.Margins = new Margins((int)Math.Round(imp.sinistro / MM_CENTESIMI), (int)Math.Round(imp.destro / MM_CENTESIMI),
                                     (int)Math.Round(imp.superiore / MM_CENTESIMI), (int)Math.Round(imp.inferiore / MM_CENTESIMI));
            return pg;
        }

        /// <summary>
        /// Edits this job's page setup; true when the user confirms.
        /// </summary>
        public bool ShowPageSetup()
        {
            PrinterSettings ps = new PrinterSettings();
            using (PageSetupDialog dlg = new PageSetupDialog())
            {
                dlg.PageSettings = CreaPageSettings(ps);
                dlg.PrinterSettings = ps;
                dlg.EnableMetric = true;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return false;
                PageSettings pg = dlg.PageSettings;
                imp.stampante = dlg.PrinterSettings.PrinterName ?? "";
                // The dialog works in hundredths of an inch: back to the tenth of a millimetre
                // for the paper, to the whole millimetre (as the dialog shows them) for the margins.
                imp.carta = pg.PaperSize.PaperName;
                imp.larghezza = InMm(pg.PaperSize.Width, 1);
                imp.altezza = InMm(pg.PaperSize.Height, 1);
                imp.orizzontale = pg.Landscape;
                imp.sinistro = InMm(pg.Margins.Left, 0);
                imp.destro = InMm(pg.Margins.Right, 0);
                imp.superiore = InMm(pg.Margins.Top, 0);
                imp.inferiore = InMm(pg.Margins.Bottom, 0);
                return true;
            }
        }

        private static float InMm(int centesimi, int decimali)
        {
            return (float)Math.Round(centesimi * MM_CENTESIMI, decimali);
        }

        private SizeF DimensioneFoglio()
        {
            return imp.orizzontale ? new SizeF(imp.altezza, imp.larghezza) : new SizeF(imp.larghezza, imp.altezza);
        }

        /// <summary>
        /// Lays out every page; returns one (page, sheet of that page) pair per printed sheet.
        /// </summary>
        private List<KeyValuePair<QPage, int>> Impagina()
        {
            float altezza_utile = DimensioneFoglio().Height - imp.superiore - imp.inferiore;
            List<KeyValuePair<QPage, int>> fogli = new List<KeyValuePair<QPage, int>>();
            foreach (QPage p in pagine)
            {
                int n = p.Impagina(altezza_utile);
                for (int i = 0; i < n; i++)
                    fogli.Add(new KeyValuePair<QPage, int>(p, i));
            }
            return fogli;
        }

        public void Print()
        {
            Print(false);
        }

        /// <summary>
        /// Prints to the saved (or default) printer; anteprima shows a print preview instead.
        /// </summary>
        public void Print(bool anteprima)
        {
            List<KeyValuePair<QPage, int>> fogli = Impagina();
            using (PrintDocument doc = new PrintDocument())
            {
                doc.DefaultPageSettings = CreaPageSettings(doc.PrinterSettings);
                int corrente = 0;
                doc.BeginPrint += delegate { corrente = 0; };
                doc.PrintPage += delegate (object sender, PrintPageEventArgs e)
                {
                    // Drawn from the printable corner in hundredths of an inch, as the bounds are;
                    // on a printer in points, as libgdiplus places a printer's text in points
                    // whatever the page unit.
                    KeyValuePair<QPage, int> f = fogli[corrente];
                    float unita = 1;
                    if (!doc.PrintController.IsPreview)
                    {
                        e.Graphics.PageUnit = GraphicsUnit.Point;
                        unita = 0.72f;
                    }
                    f.Key.Disegna(e.Graphics, unita / MM_CENTESIMI, (e.MarginBounds.Left - e.PageSettings.HardMarginX) * unita,
                                  (e.MarginBounds.Top - e.PageSettings.HardMarginY) * unita, f.Value, corrente + 1);
                    corrente++;
                    e.HasMorePages = corrente < fogli.Count;
                };
                try
                {
                    if (anteprima)
                    {
                        using (PrintPreviewDialog dlg = new PrintPreviewDialog())
                        {
                            dlg.Document = doc;
                            dlg.WindowState = FormWindowState.Maximized;
                            StampaDaAnteprima(dlg, doc);
                            dlg.ShowDialog();
                        }
                    }
                    else
                    {
                        doc.Print();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Stampa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Mono's preview dialog has a toolbar whose print button (the first) does nothing: here
        /// it prints the document. The .NET dialog has a ToolStrip and prints by itself.
        /// </summary>
        private static void StampaDaAnteprima(PrintPreviewDialog dlg, PrintDocument doc)
        {
            foreach (Control c in dlg.Controls)
            {
                ToolBar tb = c as ToolBar;
                if (tb == null)
                    continue;
                tb.ButtonClick += delegate (object sender, ToolBarButtonClickEventArgs e)
                {
                    if (tb.Buttons.IndexOf(e.Button) != 0)
                        return;
                    try
                    {
                        // The preview left its own controller on the document.
                        doc.PrintController = new StandardPrintController();
                        doc.Print();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Stampa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                };
            }
        }

        /// <summary>
        /// Renders every sheet, white, at 150 dpi into one multi-page TIFF file.
        /// </summary>
        public void PrintToMultiPageTiff(string file)
        {
            List<KeyValuePair<QPage, int>> fogli = Impagina();
            using (TiffMultiPagina tiff = new TiffMultiPagina(file, fogli.Count))
            {
                for (int i = 0; i < fogli.Count; i++)
                {
                    using (Bitmap b = DisegnaFoglio(fogli, i))
                        tiff.AggiungiPagina(b, DPI_TIFF);
                }
            }
        }

        private Bitmap DisegnaFoglio(List<KeyValuePair<QPage, int>> fogli, int i)
        {
            SizeF mm = DimensioneFoglio();
            Bitmap bmp = new Bitmap((int)Math.Round(mm.Width / 25.4f * DPI_TIFF), (int)Math.Round(mm.Height / 25.4f * DPI_TIFF), PixelFormat.Format24bppRgb);
            bmp.SetResolution(DPI_TIFF, DPI_TIFF);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.PageUnit = GraphicsUnit.Pixel;
                float scala = DPI_TIFF / 25.4f;
                fogli[i].Key.Disegna(g, scala, imp.sinistro * scala, imp.superiore * scala, fogli[i].Value, i + 1);
            }
            return bmp;
        }
    }
}
