/*
 * Checks the print panel's report end to end: a customer row and an in-memory EEPROM image feed
 * the panel, its layout goes into a QPrint, and the result is rendered to a multi-page TIFF, split
 * into page bitmaps and examined in millimetre bands of pixels, walked as a tree of laid-out
 * texts, or turned into a PDF measured by pdfinfo. The constructor makes a unique temporary folder
 * current, writes line.png there and re-inserts the two database rows; Dispose returns to the
 * previous folder and deletes it. The helpers chain as Pannello, then Tiff, then Fogli, then
 * Fascia or Inchiostro. The current directory belongs to the whole process, so the collection is
 * not run in parallel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using CoreLib.EEProm;
using QPrintFacility;
using QSoft.QDB3;
using Xtream6.EEprom;
using Xtream6.Windows.Panels;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The print panel (ctrlPrint) on a customer's programmed image: its layout into pages (the
    /// multi-page TIFF it prints to), its PDF through TiffToPdf (read back with poppler's pdfinfo)
    /// and the "Crea PDF" button. The panel reads line.png and writes .\Pdf in the current folder:
    /// the collection runs alone, in a folder of its own.
    /// </summary>
    [Collection("stampa")]
    public class PrintTests : IDisposable
    {
        /// <summary>
        /// CLIENTE and VERSIONE key the rows the constructor deletes and re-inserts; panel code 114
        /// is used the same way in those rows and in Libreria.Parametri.
        /// </summary>
        private const int CLIENTE = 4242, VERSIONE = 9256;
        /// <summary>
        /// Pixel rows per millimetre when the page image is taken as 150 dpi: 150 / 25.4 ≈ 5.906,
        /// so 270.5 mm becomes row (int)1597.4 = 1597.
        /// </summary>
        private const float DPI_MM = 150 / 25.4f;
        /// <summary>
        /// A new GUID per test instance, so no two tests share a folder or its files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "print-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read at field initialisation, before the constructor changes folder; Dispose goes back
        /// here, and the voice-word test copies its language file from here.
        /// </summary>
        private readonly string prima = Directory.GetCurrentDirectory();

        public PrintTests(DbFixture db)
        {
            Directory.CreateDirectory(dir);
            // The panel resolves line.png and .\Pdf against the current folder, so that folder
            // must be the temporary one before any panel is built.
            Directory.SetCurrentDirectory(dir);
            // The panel only needs a line.png it can load; its pixels are never examined.
            using (Bitmap linea = new Bitmap(200, 2))
                linea.Save("line.png", ImageFormat.Png);
            // QDB connects through this global, so it must be set before the QDB below is created.
            GlobalQDB.ConnectionString = db.ConnectionString;
            using (QDB q = new QDB())
            {
                // IF NOT EXISTS lets the same statements run whether or not an earlier test
                // already made the tables.
                q.ExecuteQuery("CREATE TABLE IF NOT EXISTS clienti (codice INT, Nome VARCHAR(255), Citta VARCHAR(255), indirizzo VARCHAR(255), telefono VARCHAR(255), codice_centrale INT, versione INT, codice_centrale2 INT, versione2 INT, codice_centrale3 INT, versione3 INT, clienti_exported_ INT)");
                q.ExecuteQuery("CREATE TABLE IF NOT EXISTS centrali (codice INT, versione INT, descrizione VARCHAR(255), EEPromDefault LONGTEXT)");
                // Deleting first keeps exactly one row per key when the constructor runs once per
                // test.
                q.ExecuteQuery("DELETE FROM clienti WHERE codice=" + CLIENTE);
                q.ExecuteQuery("DELETE FROM centrali WHERE versione=" + VERSIONE);
                // The customer's first panel slot is code 114 at VERSIONE; the second and third
                // slots and the export flag are zero.
                q.ExecuteQuery("INSERT INTO clienti VALUES (" + CLIENTE + ", 'Rossi Mario', 'Verona', 'Via Roma 12', '045123456', 114, " + VERSIONE + ", 0, 0, 0, 0, 0)");
                q.ExecuteQuery("INSERT INTO centrali VALUES (114, " + VERSIONE + ", 'Xtream6', '')");
            }
        }

        public void Dispose()
        {
            // Leaving the folder before deleting it means the folder being removed is never the
            // process's current directory.
            Directory.SetCurrentDirectory(prima);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The panel as the print button makes it: sections listed, only those named checked, on an
        /// image with ten named zones and two user codes.
        /// </summary>
        private static ctrlPrint Pannello(params string[] stampate)
        {
            // Given the same customer code and panel code as the rows inserted by the constructor,
            // before the panel is created.
            Libreria.Parametri(CLIENTE, 114);
            Xtream6EEprom ee = new Xtream6EEprom();
            ee.__DESCRIZIONE = "Impianto di prova";
            BITMAP8.SetAsciiString(ee.stringhe_person.centrale, "CASA ROSSI");
            for (int i = 0; i < 10; i++)
            {
                // Zone types cycle 1, 2, 3, 1, and so on (i = 4 gives 1 + 4 % 3 = 2); names start
                // at "ZONA 1", so zone index 1 is "ZONA 2", which the voice-word test looks for.
                ee.dati_zona[i].tipo.FromInt(1 + i % 3);
                BITMAP8.SetAsciiString(ee.stringhe_person.zona[i], "ZONA " + (i + 1));
            }
            BITMAP8.SetAsciiString(ee.stringhe_person.utente[0], "MARIO");
            BITMAP8.SetAsciiString(ee.stringhe_person.utente[1], "ANNA");

            ctrlPrint c = new ctrlPrint(ee);
            // No form shows the control, so its Load handler is invoked through reflection; the
            // section list is read only after this call.
            Chiama(c, "ctrlPrint_Load", null, EventArgs.Empty);
            var sezioni = (System.Windows.Forms.CheckedListBox)c.GetType().GetField("chkSezioni", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c);
            for (int i = 0; i < sezioni.Items.Count; i++)
            {
                string s = sezioni.Items[i].ToString();
                // A section is checked only when its text is one of the given names; a name that
                // matches no item is ignored, and with no names every section ends unchecked.
                sezioni.SetItemChecked(i, stampate.Contains(s));
            }
            return c;
        }

        private static object Chiama(object o, string metodo, params object[] args)
        {
            // The method is looked up by name alone, over public and non-public instance members,
            // so an overloaded name would make the lookup throw.
            return o.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>The report laid out as "Crea PDF" does (A4 portrait, no margins) into a TIFF.</summary>
        private static string Tiff(ctrlPrint c, bool orizzontale)
        {
            QPrint qp = new QPrint(false);
            qp.PaginOrrizzontale = orizzontale;
            // With zero margins a millimetre position in the report is the same position on the
            // page image, which the band checks rely on.
            qp.SetMargini(0, 0, 0, 0);
            Chiama(c, "StartPrint", qp);
            // A GUID in the name keeps the portrait and landscape TIFFs of one test apart; the
            // full path puts them in the temporary current folder.
            string tiff = Path.GetFullPath("foglio" + Guid.NewGuid().ToString("N") + ".tiff");
            qp.PrintToMultiPageTiff(tiff);
            return tiff;
        }

        /// <summary>
        /// Each page frame is copied into a new Bitmap before the file image is disposed, so the
        /// list outlives the image and the TIFF can be deleted right after.
        /// </summary>
        private static List<Bitmap> Fogli(string tiff)
        {
            List<Bitmap> fogli = new List<Bitmap>();
            using (Image img = Image.FromFile(tiff))
            {
                for (int i = 0; i < img.GetFrameCount(FrameDimension.Page); i++)
                {
                    img.SelectActiveFrame(FrameDimension.Page, i);
                    fogli.Add(new Bitmap(img));
                }
            }
            return fogli;
        }

        /// <summary>The RGB bytes of the band between da and a millimetres from the top.</summary>
        private static byte[] Fascia(Bitmap b, float da, float a)
        {
            // Millimetres are truncated to pixel rows; for example 274.5 to 281 mm gives rows 1621
            // to 1659, a band 38 rows high.
            int y0 = (int)(da * DPI_MM), y1 = (int)(a * DPI_MM);
            // Locking as 24-bit RGB converts whatever format the page has into three bytes per
            // pixel, and the buffer holds Stride × rows bytes, so equal bands from same-width
            // pages compare byte for byte.
            BitmapData bd = b.LockBits(new Rectangle(0, y0, b.Width, y1 - y0), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            byte[] dati = new byte[bd.Stride * (y1 - y0)];
            Marshal.Copy(bd.Scan0, dati, 0, dati.Length);
            b.UnlockBits(bd);
            return dati;
        }

        private static bool Inchiostro(Bitmap b, float da, float a)
        {
            // A band counts as inked when any single colour byte is below 128; a band of pure
            // white, 255 in every byte, gives false.
            return Fascia(b, da, a).Any(x => x < 128);
        }

        /// <summary>pdfinfo's page count and the size of each page in points.</summary>
        private static List<SizeF> PaginePdf(string pdf)
        {
            // -f 1 -l 1000 makes pdfinfo print a "Page n size" line for each page up to 1000;
            // UseShellExecute must be false for the output to be redirected.
            ProcessStartInfo psi = new ProcessStartInfo("pdfinfo", "-f 1 -l 1000 \"" + pdf + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                // The output is read to its end before waiting for exit, so pdfinfo can never
                // stall on a full pipe.
                string testo = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                // Sizes are parsed with the invariant culture, so "595.276" reads the same under
                // any locale.
                List<SizeF> pagine = Regex.Matches(testo, @"Page +\d+ size: +([\d.]+) x ([\d.]+)").Cast<Match>()
                    .Select(m => new SizeF(float.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture), float.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture))).ToList();
                // The per-page lines must number exactly the "Pages:" total, so a page with no
                // size line fails here.
                Assert.Equal(int.Parse(Regex.Match(testo, @"Pages: +(\d+)").Groups[1].Value), pagine.Count);
                return pagine;
            }
        }

        [Fact]
        public void RowsThatDoNotFitGoOnTheNextPageNumberedInItsFooter()
        {
            // These three sections produce enough rows to need at least three pages.
            ctrlPrint c = Pannello("Installazione", "Zone", "Codici");
            string tiff = Tiff(c, false);
            List<Bitmap> fogli = Fogli(tiff);
            File.Delete(tiff);
            Assert.True(fogli.Count >= 3, fogli.Count + " pages");

            for (int n = 0; n < fogli.Count; n++)
            {
                // Nothing below the tables' limit (MaxY, 270 mm) but the footer at 275 mm.
                Assert.False(Inchiostro(fogli[n], 270.5f, 274.5f), "page " + (n + 1) + " below the limit");
                // Only the pages after the first are checked for the repeated header and the blank
                // gap above the rows.
                if (n > 0)
                {
                    // The rows go on at StartY (25 mm), below the header repeated on every page.
                    Assert.True(Inchiostro(fogli[n], 0, 18), "header of page " + (n + 1));
                    Assert.False(Inchiostro(fogli[n], 18, 24.5f), "page " + (n + 1) + " above StartY");
                    Assert.True(Inchiostro(fogli[n], 25, 30), "page " + (n + 1) + " at StartY");
                }

                // The footer reads "Pagina N. n" ($PAGE$): compared with that text laid out alone.
                QPrint qp = new QPrint(false);
                qp.SetMargini(0, 0, 0, 0);
                QTable piede = qp.InsertPage().InsertStaicTable(0, 275, 190);
                piede.InsertRow(5, false);
                piede.InsertCell(1);
                piede.AddRightText("Pagina N. " + (n + 1), new Font("Verdana", 8, FontStyle.Bold));
                string atteso = Path.GetFullPath("piede.tiff");
                qp.PrintToMultiPageTiff(atteso);
                Bitmap b = Fogli(atteso)[0];
                File.Delete(atteso);
                // The band from 274.5 to 281 mm must match the reference pixel for pixel, so a
                // wrong page number, font or position fails the page.
                Assert.True(Fascia(b, 274.5f, 281).SequenceEqual(Fascia(fogli[n], 274.5f, 281)), "footer of page " + (n + 1));
            }
        }

        /// <summary>Every text the report lays out, in order, separated by '|'.</summary>
        private static string Testi(QPrint qp)
        {
            // Walks pages, tables, rows, cells and contents through their fields and collects each
            // content's testo field in layout order.
            List<string> testi = new List<string>();
            foreach (object pagina in Lista(qp, "pagine"))
                foreach (object tabella in Lista(pagina, "tabelle"))
                    foreach (object riga in Lista(tabella, "righe"))
                        foreach (object cella in Lista(riga, "celle"))
                            foreach (object contenuto in Lista(cella, "contenuti"))
                                testi.Add((string)contenuto.GetType().GetField("testo").GetValue(contenuto));
            // With '|' between texts, a pattern written with bars at both ends matches whole
            // neighbouring texts and never part of one.
            return string.Join("|", testi);
        }

        private static System.Collections.IEnumerable Lista(object o, string campo)
        {
            // Reads a public or non-public instance field and treats it as a plain IEnumerable,
            // whatever the element type.
            return (System.Collections.IEnumerable)o.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        [Fact]
        public void TheVoiceWordsOfANamedZoneOfA114ArePrintedFromTheListThePanelPagesRead()
        {
            ctrlPrint c = Pannello("Telefonico");
            // The language is set and the word list copied into Languages under the current
            // temporary folder, where the panel looks for it.
            Xtream6.Xtream6Class.mainP.GestoreLingua.language_id = "it";
            Directory.CreateDirectory("Languages");
            File.Copy(Path.Combine(prima, "Languages", "it.117.wordlist.lng"), Path.Combine("Languages", "it.117.wordlist.lng"));
            // The panel's own EEPROM instance is changed, so the edits reach what StartPrint
            // reads.
            Xtream6EEprom ee = (Xtream6EEprom)c.GetType().GetField("eeprom", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c);
            ee.voc_def[1].voc_parole[0].IntValue = 15;
            // Zone index 1 gets two words: 15 in the first slot, and 376 - 256 = 120 in the second
            // with bit 1 of voc_parole_aux set.
            ee.voc_def[1].voc_parole[1].IntValue = 376 - 256;
            ee.voc_def[1].voc_parole_aux.SetAt(1, true);

            // Margins and orientation don't matter here: only the laid-out texts are read, nothing
            // is rendered.
            QPrint qp = new QPrint(false);
            Chiama(c, "StartPrint", qp);
            string testi = Testi(qp);
            Assert.Contains("|Zona N. 2|Stringa|ZONA 2|", testi);
            Assert.Contains("|Fonia 1|CUCINA|Fonia 2|FONIA01|", testi);
        }

        [Fact]
        public void TiffToPdfGivesOnePagePerSheetTurnedAsTheSheet()
        {
            ctrlPrint c = Pannello("Installazione", "Zone", "Codici");
            // The same panel is laid out twice, once in each orientation.
            foreach (bool orizzontale in new[] { false, true })
            {
                string tiff = Tiff(c, orizzontale);
                int fogli = Fogli(tiff).Count;
                string pdf = Path.ChangeExtension(tiff, ".pdf");
                Assert.True(c.TiffToPdf(tiff, pdf));
                File.Delete(tiff);
                List<SizeF> pagine = PaginePdf(pdf);
                File.Delete(pdf);
                Assert.Equal(fogli, pagine.Count);
                foreach (SizeF p in pagine)
                    Assert.Equal(orizzontale ? new SizeF(841.89f, 595.276f) : new SizeF(595.276f, 841.89f), p);
            }
            // A missing source TIFF makes TiffToPdf return false instead of throwing.
            Assert.False(c.TiffToPdf(Path.GetFullPath("nessuno.tiff"), Path.GetFullPath("nessuno.pdf")));
        }

        [Fact]
        public void CreaPdfLeavesThePdfInPdfFolderAndNoTiff()
        {
            ctrlPrint c = Pannello("Installazione", "Zone", "Codici");
            // The .tiff files in the system temporary folder before the click, compared with those
            // after it.
            string[] tiff = Directory.GetFiles(Path.GetTempPath(), "*.tiff");

            // Opening the PDF finds no desktop opener here: the PDF stays the result.
            Chiama(c, "btnPrintPDF_Click", null, EventArgs.Empty);

            // The PDF is written under .\Pdf in the current folder, which is the test's own
            // folder.
            string[] pdf = Directory.GetFiles(Path.Combine(dir, "Pdf"), "*.pdf");
            Assert.Single(pdf);
            Assert.True(PaginePdf(pdf[0]).Count >= 3);
            // The same list after the click means any intermediate TIFF made in the temporary
            // folder was removed again.
            Assert.Equal(tiff, Directory.GetFiles(Path.GetTempPath(), "*.tiff"));
        }
    }

    /// <summary>
    /// DisableParallelization keeps this collection from running alongside others, since the tests
    /// change the process's current directory; ICollectionFixture gives every class in it one
    /// shared DbFixture, injected into its constructor.
    /// </summary>
    [CollectionDefinition("stampa", DisableParallelization = true)]
    public class StampaCollection : ICollectionFixture<DbFixture>
    {
    }
}
