/*
 * Builds a paper or PDF report of an Xtream6EEprom configuration with the QPrint library. The user
 * ticks sections in chkSezioni; btnPrint_Click or btnPrintPDF_Click creates a QPrint and calls
 * StartPrint, which writes a header, a footer and the client block, then runs one PrintDati method
 * per ticked section in list order. Each PrintDati method asks GetNewTable for a dynamic table,
 * which GetNewTable chains below the previous one through ht_last_table. The tables are filled
 * with labels and values decoded from eeprom bitmaps by GetFlagString, GetIntValue and
 * GetParaters. The PDF path prints to a multi-page TIFF, which TiffToPdf converts with PdfSharp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xtream6.EEprom;
using static Xtream6.EEprom.CustomBitmaps;

using QPrintFacility;
using QSoft.QDB3;
using QSoft;
using CoreLib.EEProm;
using static CoreLib.Class.Utils;
using System.Diagnostics;
using Xtream6.MyUserControls;
using Xtream6.Class;


namespace Xtream6.Windows.Panels
{
    public partial class ctrlPrint : UserControl
    {
        /// <summary>
        /// Keys for the report sections. Each list item stores one of these in a CmbItem, and
        /// StartPrint casts it back in its switch. The enum order has no effect on printing, which
        /// follows the order in which ctrlPrint_Load adds the items.
        /// </summary>
        private enum PRINT_SECTION
        {
            INSTALLAZIONE,
            TASTIERA,
            SATELLITI,
            INSERITORI,
            A600PLUS,
            SETTORE,
            PAR_UTENTE,
            A600,
            ZONE,
            ZONE_AND,
            USCITE,
            RELE,
            TEMPORIZZAZIZONI,
            CODICI,
            TELEFONICO,
            PROG_ORARIO,
            ACCESSI
        }

        /// <summary>
        /// Translates a label through the main program's language manager. The text passed in is
        /// the lookup key, so a string built before the call (as in PrintDatiSettori) becomes a
        /// different key. A few labels in this class are not passed through it and always print
        /// exactly as written.
        /// </summary>
        private String _TL(String s) { return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s); }

        /// <summary>
        /// Configuration being printed. Only the constructor that takes it assigns it, and every
        /// PrintDati method and the header in StartPrint read it directly.
        /// </summary>
        private Xtream6EEprom eeprom;

        /// <summary>
        /// Layout numbers shared by every table. StartX and StartY place the first dynamic table of
        /// a page, and StartY is also written to each table's partenza_nuova_tabella_Y. DeltaY is
        /// the default gap between consecutive tables in GetNewTable. MaxY is written to each
        /// table's altezza_massima_tabella and also positions the footer at MaxY + 5.
        /// </summary>
        private int StartX = 0;
        private int StartY = 25;
        private int DeltaY = 20;
        private int MaxY = 270;

        /// <summary>
        /// Last dynamic table added to each page, keyed by page. GetNewTable reads it to place the
        /// next table below and then replaces it, so the sections stack in the order StartPrint
        /// calls them. Every print creates a new QPrint and a new page, so each print starts
        /// without an entry for its page.
        /// </summary>
        Dictionary<QPage, QTable> ht_last_table = new Dictionary<QPage, QTable>();

        /// <summary>
        /// Four 8-point Verdana faces, used throughout: bold for section titles and set-flag marks,
        /// underline for sub-headings, italic for labels, and regular for values.
        /// </summary>
        Font font = new Font("Verdana", 8, FontStyle.Regular);
        Font fontB = new Font("Verdana", 8, FontStyle.Bold);
        Font fontU = new Font("Verdana", 8, FontStyle.Underline);
        Font fontI = new Font("Verdana", 8, FontStyle.Italic);

        /// <summary>
        /// Builds the controls only. eeprom stays null, yet StartPrint reads eeprom for the header.
        /// </summary>
        public ctrlPrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controls and keeps the configuration that every print of this control reads.
        /// </summary>
        public ctrlPrint(Xtream6EEprom eeprom)
        {
            InitializeComponent();
            this.eeprom = eeprom;
        }

		#region Funzioni Eventi

        /// <summary>
        /// Fills the section list with every item ticked by default. The order of these Add calls
        /// is the order the sections print, since StartPrint walks CheckedItems in list order. For
        /// example, INSERITORI and A600PLUS print after PROG_ORARIO even though they come early in
        /// the enum.
        /// </summary>
        private void ctrlPrint_Load(object sender, EventArgs e)
        {
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.INSTALLAZIONE, _TL("Installazione")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.TASTIERA, _TL("Tastiera")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.SATELLITI, _TL("Satelliti")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.PAR_UTENTE, _TL("Parametri utente")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.SETTORE, _TL("Settore")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.A600, _TL("Audio A600")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.ZONE, _TL("Zone")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.ZONE_AND, _TL("Zone AND")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.USCITE, _TL("Uscite")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.TEMPORIZZAZIZONI, _TL("Temporizzazioni")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.RELE, _TL("Relè")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.CODICI, _TL("Codici")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.TELEFONICO, _TL("Telefonico")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.PROG_ORARIO, _TL("Programmazione orario")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.INSERITORI, _TL("Inseritori seriali")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.A600PLUS, _TL("A600 Plus")), true);
            chkSezioni.Items.Add(new CmbItem(PRINT_SECTION.ACCESSI, _TL("Accessi")), true);
        }

        /// <summary>
        /// Prints on paper. The page settings saved by btnImpostaPagina_Click are loaded from
        /// init.xml under CONFIG_PATH before the QPrint is made. The page is then set to portrait,
        /// StartPrint builds the whole report, and Print receives the state of the "Mostra
        /// anteprima" checkbox.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Static call, so it runs before and independently of the instance created next. The
            // path must stay the same as the one btnImpostaPagina_Click saves to.
            QPrint.LoadXMLSettings(Xtream6Class.mainP.CONFIG_PATH + "init.xml");
            QPrint qp = new QPrint();
            // Portrait pages for the paper print.
            qp.PaginOrrizzontale = false;

            StartPrint(qp);
            
            qp.Print(chkAnteprima.Checked);
        }

        /// <summary>
        /// Exports the report to PDF. The report is rendered as a multi-page TIFF in the temp
        /// folder and converted by TiffToPdf. The result is moved into a Pdf folder under the
        /// working directory and opened. This path does not load init.xml and sets its own margins,
        /// so its layout can differ from a paper print.
        /// </summary>
        private void btnPrintPDF_Click(object sender, EventArgs e)
        {
            // Shows a wait cursor and disables the button while the export runs. DoEvents lets the
            // button repaint as disabled before the long work starts; both are restored at the
            // end.
            Cursor.Current = Cursors.WaitCursor;
            btnPrintPDF.Enabled = false;

            Application.DoEvents();

            QPrint qp = new QPrint(false);
            qp.PaginOrrizzontale = false;
            // Zero margins on every side for the TIFF render; the paper path sets no margins here.
            qp.SetMargini(0, 0, 0, 0);

            StartPrint(qp);

            try
            {
                // Each GetTempFileName call returns a distinct path. An extension is appended so
                // that the TIFF and PDF writers get file names with the expected suffix, for
                // example "tmp1234.tmp.pdf".
                String temp_path = System.IO.Path.GetTempFileName() + ".tiff";
                String pdf_temp_path = System.IO.Path.GetTempFileName() + ".pdf";

                qp.PrintToMultiPageTiff(temp_path);

                // The Pdf folder is relative to the current working directory, not to the
                // executable, and is created on the first export.
                if (System.IO.Directory.Exists(@".\Pdf") == false)
                {
                    System.IO.Directory.CreateDirectory(@".\Pdf");

                }

                // TiffToPdf reports failure by returning false rather than by throwing. The TIFF
                // is deleted in both cases, and only a PDF that was created is moved and opened.
                bool pdf_creato = TiffToPdf(temp_path, pdf_temp_path);
                System.IO.File.Delete(temp_path);

                if (pdf_creato)
                {

                    // The PDF keeps its temp file name, so each export gets a new file in .\Pdf
                    // and earlier exports are not overwritten.
                    String pdf_path = @".\Pdf\" + System.IO.Path.GetFileName(pdf_temp_path);
                    System.IO.File.Move(pdf_temp_path, pdf_path);
                    // Opens the PDF through the shell with the program associated with .pdf files.
                    System.Diagnostics.Process.Start(pdf_path);
                }
            }
            catch
            { }

            // Reached after success and after any failure inside the try, which the empty catch
            // swallows; the button and the cursor are restored here.
            btnPrintPDF.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds the whole report on one QPage. It adds a static header table with the logo and a
        /// text block, then a static footer table at MaxY + 5 with the page label, then the client
        /// data. It then makes one PrintDati call per ticked section and advances the progress bar
        /// after each. PrintDatiCliente must run first: it creates the page's first dynamic table,
        /// and every section table is chained below it through GetNewTable.
        /// </summary>
        private void StartPrint(QPrint qp)
        {
            // The single page that every static and dynamic table below is added to.
            QPage page = qp.InsertPage();

            // Static table at the page origin. Unlike dynamic tables, it is not recorded in
            // ht_last_table, so it does not affect where the section tables go.
            QTable qt = page.InsertStaicTable(0, 0, 15, 150);
            qt.InsertRow(18, false);
            qt.InsertCell(1);
            // The logo comes from the current skin, under the key "Logo".
            qt.AddImage(Xtream6Class.mainP.GestoreSkin.GetSkinImage("Logo"));
            // Header text: program name and version, the EEPROM description and the print date and
            // time, each ended with "\n\r". Only the labels pass through _TL; the word "versione"
            // does not. DateTime.Now.ToString follows the current culture.
            String s = Application.ProductName + " versione " + Application.ProductVersion + "\n\r";

            s += _TL("Descrizione EEprom:") + " " + eeprom.__DESCRIZIONE + "\n\r";

            s += _TL("Documento stampato in data") + " " + DateTime.Now.ToString() + "\n\r";
            qt.InsertCell(1);
            qt.AddLeftText(s);

            // Footer table at Y = MaxY + 5, just past the height that GetNewTable gives each
            // section table; with MaxY = 270 it sits at 275.
            qt = page.InsertStaicTable(0, MaxY + 5, 190);
            qt.partenza_nuova_tabella_Y = MaxY + 5;
            qt.InsertRow(5, false);
            qt.InsertCell(1);
            // Right-aligned bold page label: the translated prefix followed by the $PAGE$ token
            // instead of a page number.
            qt.AddRightText(_TL("Pagina N.") + " $PAGE$", this.fontB);

            PrintDatiCliente(page);

            // The progress bar runs from 0 to the number of ticked sections, one step per section.
            // Step = 1, set here, is also the step TiffToPdf uses later in the PDF path. With no
            // section ticked, Maximum is 0 and the loop does not run.
            pgBar.Minimum = 0;
            pgBar.Value = 0;
            pgBar.Step = 1;
            pgBar.Maximum = chkSezioni.CheckedItems.Count;

            pgBar.Refresh();
            pgBar.Show();

            // The DoEvents calls let the progress bar and the window repaint during the long
            // build, because everything here runs on the UI thread. They also let other UI events
            // run in the middle of the build.
            Application.DoEvents();

            // Each checked item is expected to be a CmbItem whose chiave holds a PRINT_SECTION; a
            // different object fails the cast in the foreach.
            foreach (CmbItem ci in chkSezioni.CheckedItems)
            {
                Application.DoEvents();
                #region Selezione tipo di stampa
                switch ((PRINT_SECTION)ci.chiave)
                {
                    case PRINT_SECTION.INSTALLAZIONE:
                        PrintDatiInstallazione(page);
                        break;
                    case PRINT_SECTION.TASTIERA:
                        PrintDatiTastiere(page);
                        break;
                    case PRINT_SECTION.SATELLITI:
                        PrintDatiSatelliti(page);
                        break;
                    case PRINT_SECTION.INSERITORI:
                        PrintDatiInseritori(page);
                        break;
                    case PRINT_SECTION.A600PLUS:
                        PrintDatiA600Plus(page);
                        break;
                    case PRINT_SECTION.SETTORE:
                        PrintDatiSettori(page);
                        break;
                    case PRINT_SECTION.PAR_UTENTE:
                        PrintDatiParUtente(page);
                        break;
                    case PRINT_SECTION.A600:
                        PrintDatiA600(page);
                        break;
                    case PRINT_SECTION.ZONE:
                        PrintDatiZone(page);
                        break;
                    case PRINT_SECTION.ZONE_AND:
                        PrintDatiZoneAnd(page);
                        break;
                    case PRINT_SECTION.USCITE:
                        PrintDatiUscite(page);
                        break;
                    case PRINT_SECTION.RELE:
                        PrintDatiRele(page);
                        break;
                    case PRINT_SECTION.TEMPORIZZAZIZONI:
                        PrintDatiTemporizzazioni(page);
                        break;
                    case PRINT_SECTION.CODICI:
                        PrintDatiCodici(page);
                        break;
                    case PRINT_SECTION.TELEFONICO:
                        PrintDatiTelefonico(page);
                        break;
                    case PRINT_SECTION.PROG_ORARIO:
                        PrintDatiProgOrario(page);
                        break;
                    case PRINT_SECTION.ACCESSI:
                        PrintDatiAccessi(page);
                        break;
                    
                    // Unknown keys print nothing but still advance the progress bar below.
                    default:
                        break;
                }
                #endregion

                // One step per processed section, whether it printed anything or fell to the
                // default case.
                pgBar.PerformStep();
                pgBar.Refresh();

                Application.DoEvents();
            }

            // Hidden again once all sections are built; in the PDF path, TiffToPdf shows it again
            // for the conversion.
            pgBar.Hide();
        }

        /// <summary>
        /// Prints the client block. It looks up the client whose codice equals the main program's
        /// CodiceCliente in the clienti table, joined to centrali for the panel type description.
        /// It lists code, name, city, address, phone and panel type. If no row matches, only the
        /// title and the rule image print.
        /// </summary>
        private void PrintDatiCliente(QPage qp)
        {
            int codice_cliente = Xtream6Class.mainP.CodiceCliente;
            
            // CodiceCliente is an int, so the text appended to the query below is a plain number
            // such as 1042 or -5.
            string codice = codice_cliente.ToString();
            // StartPrint calls this method before any section, so this is the first dynamic table
            // of the page and is placed at (StartX, StartY). Its two 50-wide columns hold a label
            // and a value, and every later table is chained below it.
            QTable qt = GetNewTable(qp, 50, 50);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("DATI CLIENTE"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            // The horizontal rule is an image file named line.png, read from the working
            // directory. Every section title repeats this step.
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            // The LEFT JOIN keeps the client row even when no centrali row matches both
            // codice_centrale and Versione; in that case DescCentrale carries no description.
            var db = new QSoft.QDB3.QDB();
            var query = "select clienti.*, centrali.descrizione as DescCentrale from clienti left join centrali on (clienti.codice_centrale=centrali.Codice and clienti.Versione=centrali.Versione)";
            query += " where clienti.codice=" + codice;
            db.SetQuery(query);

            // Only the first returned row is printed.
            if (db.GetDataTable().Rows.Count > 0)
            {

                // Two row inserts: the first stays empty as a spacer, and the second holds the
                // code pair. This "empty row, then filled row" pattern recurs throughout the class
                // to leave gaps.
                qt.InsertRow(5, false);
                qt.InsertRow(5, false);
                qt.InsertCell(1);
                qt.AddLeftText(_TL("Codice"), fontI);
                qt.InsertCell(1);
                qt.AddLeftText(db.GetRecordString(0, "codice"), font);

                qt.InsertRow(5, false);
                qt.InsertCell(1);
                qt.AddLeftText(_TL("Nome"), fontI);
                qt.InsertCell(1);
                qt.AddLeftText(db.GetRecordString(0, "Nome"), font);

                qt.InsertRow(5, false);
                qt.InsertCell(1);
                qt.AddLeftText(_TL("Città"), fontI);
                qt.InsertCell(1);
                qt.AddLeftText(db.GetRecordString(0, "Citta"), font);

                qt.InsertRow(5, false);
                qt.InsertCell(1);
                qt.AddLeftText(_TL("Indirizzo"), fontI);
                qt.InsertCell(1);
                qt.AddLeftText(db.GetRecordString(0, "indirizzo"), font);

                qt.InsertRow(5, false);
                qt.InsertCell(1);
                qt.AddLeftText(_TL("Telefono"), fontI);
                qt.InsertCell(1);
                qt.AddLeftText(db.GetRecordString(0, "telefono"), font);

                qt.InsertRow(5, false);
                qt.InsertCell(1);
                qt.AddLeftText(_TL("Tipo centrale"), fontI);
                qt.InsertCell(1);
                qt.AddLeftText(db.GetRecordString(0, "DescCentrale"), font);
            }

            // The connection is closed whether or not a row was found. A trailing empty row
            // separates the block from the next table.
            db.Close();

            qt.InsertRow(5, false);
        }

        /// <summary>
        /// Prints the installation section in four columns: the panel string, country and language;
        /// the general, fire and tamper parameter flags side by side; the smoke value; and the
        /// autotest time and interval.
        /// </summary>
        private void PrintDatiInstallazione(QPage qp)
        {
            // Four column widths: label and value on the left, label and value on the right.
            int[] dim = new int[] { 65, 40, 65, 40 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE INSTALLAZIONE"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            qt.InsertRow(5, false);
            qt.InsertRow(5, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Stringa centrale"), fontI);
            qt.InsertCell(1);
            // The panel string is stored as a byte bitmap and converted to text with
            // BITMAP8.GetAsciiString.
            qt.AddLeftText(BITMAP8.GetAsciiString(eeprom.stringhe_person.centrale), font);

            qt.InsertRow(5, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Nazione"), fontI);
            qt.InsertCell(1);
            // Country and language are shown by an exact match of the stored value against the
            // flag table. A value with no entry in the table prints as an empty cell.
            qt.AddLeftText(GetFlagString(eeprom.param_gen.FLAG_NAZIONI, eeprom.param_gen.nazione), font);

            qt.InsertRow(5, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Lingua"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(GetFlagString(eeprom.param_gen.FLAG_LINGUA, eeprom.param_gen.lingua), font);

            qt.InsertRow(5, false);
            qt.InsertRow(5, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("PARAMETRI GENERALI"), fontU);


            // Each parameter word is expanded to one FlagContainer per entry of its flag table,
            // set or not. The two lists are printed side by side for as many rows as the longer
            // one has.
            FlagContainer[] s1 = GetParaters(eeprom.param_gen.param[0], eeprom.param_gen.FLAG_PARAM_0);
            FlagContainer[] s2 = GetParaters(eeprom.param_gen.param[1], eeprom.param_gen.FLAG_PARAM_1);
            // Example: 8 entries on the left and 5 on the right give 8 rows. Rows 6 to 8 still
            // insert the two right-hand cells, left empty, so the columns stay aligned.
            int max_flag = s1.Length > s2.Length ? s1.Length : s2.Length;

            // Each row always gets four cells: description and mark for the left list, then
            // description and mark for the right list. A set flag gets a bold mark and a clear
            // flag gets "-".
            for (int i = 0; i < max_flag; i++)
            {
                qt.InsertRow(5, false);
                qt.InsertCell(1);
                if (s1.Length > i)
                {
                    qt.AddLeftText("  " + s1[i].descrizione, fontI);
                }

                qt.InsertCell(1);
                if (s1.Length > i)
                {
                    if (s1[i].Get())
                        qt.AddLeftText("X", fontB);
                    else
                        qt.AddLeftText("-", font);
                }

                qt.InsertCell(1);
                if (s2.Length > i)
                {
                    qt.AddLeftText(s2[i].descrizione, fontI);
                }

                qt.InsertCell(1);
                if (s2.Length > i)
                {
                    if (s2[i].Get())
                        qt.AddLeftText("V", fontB);
                    else
                        qt.AddLeftText("-", font);
                }
            }

            // One spacer row, then a row holding the two underlined headings, one for each side.
            qt.InsertRow(5, false);
            qt.InsertRow(5, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("PARAMETRI FIRE"), fontU);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("PARAMETRI TAMPER"), fontU);

            // Fire and tamper parameters reuse the same two-column pairing, with the same s1, s2
            // and max_flag variables reassigned.
            s1 = GetParaters(eeprom.param_fire.param, eeprom.param_fire.FLAG_FIRE);
            s2 = GetParaters(eeprom.param_tamper.param, eeprom.param_tamper.FLAG_TAMPER);
            max_flag = s1.Length > s2.Length ? s1.Length : s2.Length;

            for (int i = 0; i < max_flag; i++)
            {
                qt.InsertRow(5, false);
                qt.InsertCell(1);
                if (s1.Length > i)
                    qt.AddLeftText("  " + s1[i].descrizione, fontI);

                qt.InsertCell(1);
                if (s1.Length > i)
                {
                    if (s1[i].Get())
                        qt.AddLeftText("X", fontB);
                    else
                        qt.AddLeftText("-", font);
                }

                qt.InsertCell(1);
                if (s2.Length > i)
                    qt.AddLeftText("  " + s2[i].descrizione, fontI);

                qt.InsertCell(1);
                if (s2.Length > i)
                {
                    if (s2[i].Get())
                        qt.AddLeftText("X", fontB);
                    else
                        qt.AddLeftText("-", font);
                }
            }

            qt.InsertRow(5, false);
            qt.InsertCell(1);
            // The smoke value is the raw integer of i_sensori, printed without a unit.
            qt.AddLeftText("  " + _TL("Assorbimento fumo"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(eeprom.param_fire.i_sensori.IntValue.ToString(), font);

            qt.InsertRow(5, false);
            qt.InsertRow(5, false);
            // The autotest labels are written directly, without _TL, so they print as written
            // whatever the language.
            qt.InsertCell(1);
            qt.AddLeftText("PARAMETRI AUTOTEST", fontU);
            qt.InsertRow(5, false);
            qt.InsertCell(1);
            qt.AddLeftText("  Ora primo autotest", fontI);
            qt.InsertCell(1);
            // Hour, minute and interval are the plain integers of their bitmaps, each on its own
            // row; 7:05 prints as 7 and 5.
            qt.AddLeftText(eeprom.par_autotest.ora_primo.ToInt().ToString(), font);
            qt.InsertRow(5, false);
            qt.InsertCell(1);
            qt.AddLeftText("  Minuto primo autotest", fontI);
            qt.InsertCell(1);
            qt.AddLeftText(eeprom.par_autotest.minuti_primo.ToInt().ToString(), font);
            qt.InsertRow(5, false);
            qt.InsertCell(1);
            qt.AddLeftText("  Intervallo", fontI);
            qt.InsertCell(1);
            qt.AddLeftText(eeprom.par_autotest.intervallo.ToInt().ToString(), font);
            qt.InsertRow(5, false);
        }

        /// <summary>
        /// Prints the keypad section for each keypad enabled in bmp_tastiere_lcd: its two ability
        /// words as paired flags, and its sectors. It then adds two summary tables, one for LED and
        /// key associations and one for quick-arm options, both listing only enabled keypads.
        /// </summary>
        private void PrintDatiTastiere(QPage qp)
        {
            int[] dim = new int[] { 65, 40, 65, 40 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE TASTIERE"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            // Eight keypads are checked. Bit i of bmp_tastiere_lcd enables keypad i + 1, and the
            // same bit gates all three tables here.
            for (int i = 0; i < 8; i++)
            {
                if (eeprom.param_gen.bmp_tastiere_lcd.GetAt(i))
                {
                    qt.InsertRow(5, false);
                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("PARAMETRI TASTIERA") + " " + (i + 1).ToString(), fontU);

                    // Same paired layout as the installation flags: abil[0] on the left, abil[1]
                    // on the right, and the shorter side padded with empty cells.
                    FlagContainer[] s1 = GetParaters(eeprom.tastiere_lcd[i].abil[0], eeprom.tastiere_lcd[i].FLAG_ABIL_0);
                    FlagContainer[] s2 = GetParaters(eeprom.tastiere_lcd[i].abil[1], eeprom.tastiere_lcd[i].FLAG_ABIL_1);
                    int max_flag = s1.Length > s2.Length ? s1.Length : s2.Length;

                    for (int j = 0; j < max_flag; j++)
                    {
                        qt.InsertRow(5, false);
                        qt.InsertCell(1);
                        if (s1.Length > j)
                        {
                            qt.AddLeftText("  " + s1[j].descrizione, fontI);
                        }

                        qt.InsertCell(1);
                        if (s1.Length > j)
                        {
                            if (s1[j].Get())
                                qt.AddLeftText("X", fontB);
                            else
                                qt.AddLeftText("-", font);
                        }

                        qt.InsertCell(1);
                        if (s2.Length > j)
                        {
                            qt.AddLeftText(s2[j].descrizione, fontI);
                        }

                        qt.InsertCell(1);
                        if (s2.Length > j)
                        {
                            if (s2[j].Get())
                                qt.AddLeftText("X", fontB);
                            else
                                qt.AddLeftText("-", font);
                        }
                    }


                    // Spacer row, then the underlined sector heading for this keypad.
                    qt.InsertRow(5, false);
                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("SETTORI ASSOCIATI ALLA TASTIERA") + " " + (i + 1).ToString(), fontU);


                    // Builds the sector list from the eight bits of settori, numbered from 1 and
                    // separated by " - "; for example, bits 0, 2 and 3 give "1 - 3 - 4". tutti
                    // ends true only when all eight bits are set, and then the fixed "all sectors"
                    // text prints instead of the list.
                    StringBuilder zone = new StringBuilder();
                    bool tutti = true;
                    for (int j = 0; j < 8; j++)
                    {
                        if (eeprom.tastiere_lcd[i].settori.GetAt(j))
                        {
                            if (zone.Length > 0)
                            {
                                zone.Append(" - ");
                            }

                            zone.Append((j + 1).ToString());
                        }
                        else
                        {
                            tutti = false;
                        }
                    }
                    // The sector text goes in a single cell inserted with the argument 4, the
                    // table's column count.
                    qt.InsertRow(5, false);
                    qt.InsertCell(4);
                    if (tutti == true)
                    {
                        qt.AddLeftText(_TL("Tutti i settori: da 1 a 64"), font);
                    }
                    else
                    {
                        qt.AddLeftText("  " + _TL("Settori:") + " " + zone.ToString(), font);
                    }
                }
            }

            // Summary table with nine columns (keypad name, four LEDs, four keys). It is chained
            // below the previous table with a gap of 5 instead of DeltaY.
            int[] dim2 = new int[] { 25, 20, 20, 20, 20, 20, 20, 20, 20 };
            QTable qt2 = GetNewTable(5, qp, dim2);
            qt2.InsertRow(5, false);
            qt2.InsertCell(8);
            qt2.AddLeftText(_TL("RIEPILOGO ASSOCIAZIONE LED e PULSANTI") + " ", fontU);

            qt2.InsertRow(5, false);
            qt2.InsertCell(1);
            qt2.AddLeftText(_TL("N. Tastiera"), fontI);
            qt2.InsertCell(1);
            qt2.AddCenterText(_TL("Led 1"), fontI);
            qt2.InsertCell(1);
            qt2.AddCenterText(_TL("Led 2"), fontI);
            qt2.InsertCell(1);
            qt2.AddCenterText(_TL("Led 3"), fontI);
            qt2.InsertCell(1);
            qt2.AddCenterText(_TL("Led 4"), fontI);
            qt2.InsertCell(1);
            qt2.AddCenterText(_TL("Tasto 1"), fontI);
            qt2.InsertCell(1);
            qt2.AddCenterText(_TL("Tasto 2"), fontI);
            qt2.InsertCell(1);
            qt2.AddCenterText(_TL("Tasto 3"), fontI);
            qt2.InsertCell(1);
            qt2.AddCenterText(_TL("Tasto 4"), fontI);

            // Same enable bit as above, so the summary lists the same keypads printed in detail.
            for (int i = 0; i < 8; i++)
            {
                if (eeprom.param_gen.bmp_tastiere_lcd.GetAt(i))
                {
                    // Each LED and key cell shows a function name and a number taken from one
                    // word. The bits under 0xF000 are matched against the flag table, and the bits
                    // under 0x0FFF go through GetIntValue in oc style. Example: 0x2005 shows the
                    // flag whose 0xF000 bits are 0x2000, followed by 6; a word with all twelve low
                    // bits set shows 0 as the number.
                    qt2.InsertRow(10, false);
                    qt2.InsertCell(1);
                    qt2.AddLeftText(_TL("Tastiera") + " " + (i + 1).ToString(), font);
                    qt2.InsertCell(1);
                    // The flag tables come from tastiere_lcd[0] for every keypad, while the values
                    // come from keypad i.
                    qt2.AddCenterText(GetFlagString(eeprom.tastiere_lcd[0].FLAG_ASSOCIAZIONE_LED, eeprom.tastiere_lcd[i].associazioneLed[0], 0xF000) + " " + GetIntValue(eeprom.tastiere_lcd[i].associazioneLed[0], true, 0x0FFF), font);
                    qt2.InsertCell(1);
                    qt2.AddCenterText(GetFlagString(eeprom.tastiere_lcd[0].FLAG_ASSOCIAZIONE_LED, eeprom.tastiere_lcd[i].associazioneLed[1], 0xF000) + " " + GetIntValue(eeprom.tastiere_lcd[i].associazioneLed[1], true, 0x0FFF), font);
                    qt2.InsertCell(1);
                    qt2.AddCenterText(GetFlagString(eeprom.tastiere_lcd[0].FLAG_ASSOCIAZIONE_LED, eeprom.tastiere_lcd[i].associazioneLed[2], 0xF000) + " " + GetIntValue(eeprom.tastiere_lcd[i].associazioneLed[2], true, 0x0FFF), font);
                    qt2.InsertCell(1);
                    qt2.AddCenterText(GetFlagString(eeprom.tastiere_lcd[0].FLAG_ASSOCIAZIONE_LED, eeprom.tastiere_lcd[i].associazioneLed[3], 0xF000) + " " + GetIntValue(eeprom.tastiere_lcd[i].associazioneLed[3], true, 0x0FFF), font);
                    qt2.InsertCell(1);
                    qt2.AddCenterText(GetFlagString(eeprom.tastiere_lcd[0].FLAG_OPERAZIONE_TASTI, eeprom.tastiere_lcd[i].operazioneTasti[0], 0xF000) + " " + GetIntValue(eeprom.tastiere_lcd[i].operazioneTasti[0], true, 0x0FFF), font);
                    qt2.InsertCell(1);
                    qt2.AddCenterText(GetFlagString(eeprom.tastiere_lcd[0].FLAG_OPERAZIONE_TASTI, eeprom.tastiere_lcd[i].operazioneTasti[1], 0xF000) + " " + GetIntValue(eeprom.tastiere_lcd[i].operazioneTasti[1], true, 0x0FFF), font);
                    qt2.InsertCell(1);
                    qt2.AddCenterText(GetFlagString(eeprom.tastiere_lcd[0].FLAG_OPERAZIONE_TASTI, eeprom.tastiere_lcd[i].operazioneTasti[2], 0xF000) + " " + GetIntValue(eeprom.tastiere_lcd[i].operazioneTasti[2], true, 0x0FFF), font);
                    qt2.InsertCell(1);
                    qt2.AddCenterText(GetFlagString(eeprom.tastiere_lcd[0].FLAG_OPERAZIONE_TASTI, eeprom.tastiere_lcd[i].operazioneTasti[3], 0xF000) + " " + GetIntValue(eeprom.tastiere_lcd[i].operazioneTasti[3], true, 0x0FFF), font);
                }
            }

            // Quick-arm summary with five columns. An "X" marks each enabled arming mode, and a
            // disabled mode leaves the cell empty.
            int[] dim3 = new int[] { 25, 20, 20, 20, 20 };
            QTable qt3 = GetNewTable(5, qp, dim3);
            qt3.InsertRow(5, false);
            qt3.InsertCell(8);
            qt3.AddLeftText(_TL("RIEPILOGO ASSOCIAZIONE QUICK ARM"), fontU);

            qt3.InsertRow(5, false);
            qt3.InsertCell(1);
            qt3.AddLeftText(_TL("N. Tastiera"), fontI);
            qt3.InsertCell(1);
            qt3.AddCenterText(_TL("On"), fontI);
            qt3.InsertCell(1);
            qt3.AddCenterText(_TL("Area"), fontI);
            qt3.InsertCell(1);
            qt3.AddCenterText(_TL("Home"), fontI);
            qt3.InsertCell(1);
            qt3.AddCenterText(_TL("Perimetro"), fontI);

            // Same keypad gate as the other two tables.
            for (int i = 0; i < 8; i++)
            {
                if (eeprom.param_gen.bmp_tastiere_lcd.GetAt(i))
                {
                    qt3.InsertRow(4, false);
                    qt3.InsertCell(1);
                    qt3.AddLeftText(_TL("Tastiera") + " " + (i + 1).ToString(), font);

                    qt3.InsertCell(1);
                    // Columns and bits follow different orders: On is bit 0, Area is bit 2, Home
                    // is bit 1 and Perimetro is bit 3.
                    if (eeprom.tastiere_lcd[i].accensioniQuickArm.GetAt(0) == true)
                    {
                        qt3.AddCenterText("X", font);
                    }

                    qt3.InsertCell(1);
                    if (eeprom.tastiere_lcd[i].accensioniQuickArm.GetAt(2) == true)
                    {
                        qt3.AddCenterText("X", font);
                    }

                    qt3.InsertCell(1);
                    if (eeprom.tastiere_lcd[i].accensioniQuickArm.GetAt(1) == true)
                    {
                        qt3.AddCenterText("X", font);
                    }

                    qt3.InsertCell(1);
                    if (eeprom.tastiere_lcd[i].accensioniQuickArm.GetAt(3) == true)
                    {
                        qt3.AddCenterText("X", font);
                    }
                }
            }

            qt.InsertRow(5, false);
        }

        /// <summary>
        /// Prints the satellite table. For each satellite enabled in bmp_satelliti it shows the
        /// label, the type from FLAG_TIPO_SATELLITE, and the 1-based index of the sat_tcm entry
        /// that refers to it.
        /// </summary>
        private void PrintDatiSatelliti(QPage qp)
        {
            int[] dim = new int[] { 65, 40, 65, 40 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE SATELLITI"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            qt.InsertRow(6, false);
            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("N. Satellite"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Tipologia"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Dispositivo associato"), fontI);

            // Eight satellites are checked; only those whose bit in bmp_satelliti is set are
            // listed.
            for (int i = 0; i < 8; i++)
            {
                if (eeprom.param_gen.bmp_satelliti.GetAt(i))
                {
                    String s1, s2, busStr, MorsettoStr;

                    s1 = (i + 1).ToString();
                    s2 = (i + 1).ToString();

                    if (i > 15)
                    {
                        s2 = (i - 15).ToString();
                    }

                    busStr = "1";

                    if (i > 15)
                        busStr = "2";

                    // A single-digit number gets two trailing spaces, so the label stays roughly
                    // as wide as with two digits.
                    if (s1.Length == 1) s1 += "  ";
                    if (s2.Length == 1) s2 += "  ";

                    // The format text is the _TL key, so a translation must keep the {0}, {1} and
                    // {2} placeholders.
                    MorsettoStr = String.Format(_TL("Satellite {0}  |  N° {1} BUS {2} "), s1, s2, busStr);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(MorsettoStr, font);

                    qt.InsertCell(1);
                    qt.AddLeftText(GetFlagString(eeprom.FLAG_TIPO_SATELLITE, eeprom.tipo_satelliti[i]), font);

                    // Scans all of sat_tcm for entries equal to this satellite's 0-based index.
                    // Each match overwrites the previous one, so only the last matching index
                    // prints, 1-based. Example: if sat_tcm[2] and sat_tcm[5] are both 0, satellite
                    // 1 shows "6"; with no match the cell stays empty.
                    String lst_TCM = "";
                    for (int j = 0; j < eeprom.sat_tcm.Length; j++)
                    {
                        if (eeprom.sat_tcm[j].IntValue == i)
                        {
                            lst_TCM = (j + 1).ToString();
                        }
                    }
                    qt.InsertCell(1);
                    qt.AddLeftText(lst_TCM, font);
                }
            }
        }

        /// <summary>
        /// Prints the serial inserter section. For each of 16 inserters enabled in bmp_inswcpu it
        /// shows the mode, the set option flags, the arming modes, two associated outputs and the
        /// sectors.
        /// </summary>
        private void PrintDatiInseritori(QPage qp)
        {
            int[] dim = new int[] { 65, 40, 65, 40 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE INSERITORI SERIALI"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            // Sixteen inserters, each gated by bit i of bmp_inswcpu.
            for (int i = 0; i < 16; i++)
            {
                if (eeprom.param_gen.bmp_inswcpu.GetAt(i))
                {
                    qt.InsertRow(5, false);
                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("PARAMETRI INSERITORE:") + " " + (i + 1).ToString(), fontU);

                    // The mode comes from the two lowest bits (mask 0x0003) of param, matched
                    // against FLAG_PARAM_2lsb of inserter 0. The other flags of the same word come
                    // from FLAG_PARAM_MSB, also of inserter 0, and only the set ones print.
                    String fm = GetFlagString(eeprom.paramInswcpu[0].FLAG_PARAM_2lsb, eeprom.paramInswcpu[i].param, 0x0003);
                    qt.InsertCell(1);
                    qt.AddLeftText(fm, font);

                    FlagContainer[] lista_flag = GetParaters(eeprom.paramInswcpu[i].param, eeprom.paramInswcpu[0].FLAG_PARAM_MSB);
                    int nFlag = lista_flag.Length;
                    for (int fi = 0; fi < nFlag; fi++)
                    {
                        if (!lista_flag[fi].Get()) continue;
                        qt.InsertRow(5, false);
                        qt.InsertCell(2);
                        qt.AddLeftText(("  " + lista_flag[fi].descrizione), fontI);
                    }

                    qt.InsertRow(5, false);
                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(("  " + _TL("Accensioni")), fontU);

                    // Arming bits: 0 is ON, 1 is HOME, 2 is AREA and 3 is PERIMETRO. Each set bit
                    // gets its own full-width row.
                    if (eeprom.paramInswcpu[i].accens.GetAt(0))
                    {
                        qt.InsertRow(5, false);
                        qt.InsertCell(4);
                        qt.AddLeftText("    " + _TL("Accensione ON"), font);
                    }

                    if (eeprom.paramInswcpu[i].accens.GetAt(1))
                    {
                        qt.InsertRow(5, false);
                        qt.InsertCell(4);
                        qt.AddLeftText("    " + _TL("Accensione HOME"), font);
                    }

                    if (eeprom.paramInswcpu[i].accens.GetAt(2))
                    {
                        qt.InsertRow(5, false);
                        qt.InsertCell(4);
                        qt.AddLeftText("    " + _TL("Accensione AREA"), font);
                    }

                    if (eeprom.paramInswcpu[i].accens.GetAt(3))
                    {
                        qt.InsertRow(5, false);
                        qt.InsertCell(4);
                        qt.AddLeftText("    " + _TL("Accensione PERIMETRO"), font);
                    }


                    qt.InsertRow(5, false);
                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(("  " + _TL("OC Associati")), fontU);

                    qt.InsertRow(5, false);
                    qt.InsertCell(4);
                    // oc1 and oc2 print in oc style: the stored value plus one, or 0 when every
                    // bit of the bitmap is set. Example: a stored 4 prints 5.
                    qt.AddLeftText(("    " + _TL("OC:") + " " + GetIntValue(eeprom.paramInswcpu[i].oc1, true)), font);
                    qt.InsertRow(5, false);
                    qt.InsertCell(4);
                    qt.AddLeftText(("    " + _TL("OC:") + " " + GetIntValue(eeprom.paramInswcpu[i].oc2, true)), font);

                    qt.InsertRow(5, false);
                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(("  " + _TL("Settori associati")), fontU);


                    // Same eight-bit sector list and "all sectors" rule as the keypad section,
                    // read here from sett_inswcpu[i].
                    StringBuilder zone = new StringBuilder();
                    bool tutti = true;
                    for (int j = 0; j < 8; j++)
                    {
                        if (eeprom.sett_inswcpu[i].GetAt(j))
                        {
                            if (zone.Length > 0)
                            {
                                zone.Append(" - ");
                            }

                            zone.Append((j + 1).ToString());
                        }
                        else
                        {
                            tutti = false;
                        }
                    }

                    // Taller row holding the sector line, which separates this inserter from the
                    // next.
                    qt.InsertRow(10, false);
                    qt.InsertCell(4);
                    if (tutti == true)
                    {
                        qt.AddLeftText(_TL("Tutti i settori: da 1 a 64"), font);
                    }
                    else
                    {
                        qt.AddLeftText("    " + _TL("Settori:") + " " + zone.ToString(), font);
                    }
                }
            }
        }

        /// <summary>
        /// Prints the A600 Plus settings of every keypad enabled in bmp_tastiere_lcd: keypad mode,
        /// set insertion options and arming modes.
        /// </summary>
        private void PrintDatiA600Plus(QPage qp)
        {
            int[] dim = new int[] { 65, 40, 65, 40 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE A600 PLUS"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            // Bounded by the length of tastiere_lcd rather than by a fixed 8, and gated per keypad
            // by bmp_tastiere_lcd.
            for (int i = 0; i < eeprom.tastiere_lcd.Length; i++)
            {
                if (eeprom.param_gen.bmp_tastiere_lcd.GetAt(i))
                {
                    qt.InsertRow(5, false);
                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("TASTIERA:") + " " + (i + 1).ToString(), fontU);

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("MODO TASTIERA:"), font);
                    qt.InsertCell(1);
                    // The mode is the lowest bit of opzInser (mask 0x01), matched against this
                    // keypad's FLAG_OPZ_INSER_MODO_CMD. The option list below decodes the same
                    // word with FLAG_OPZ_INSER of keypad 0 and prints only set flags.
                    qt.AddLeftText(GetFlagString(eeprom.tastiere_lcd[i].FLAG_OPZ_INSER_MODO_CMD, eeprom.tastiere_lcd[i].opzInser, 0x01), font);

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("PARAMETRI TASTIERA:"), font);

                    FlagContainer[] s1 = GetParaters(eeprom.tastiere_lcd[i].opzInser, eeprom.tastiere_lcd[0].FLAG_OPZ_INSER);
                    int nFlag = s1.Length;
                    for (int j = 0; j < nFlag; j++)
                    {
                        if (!s1[j].Get()) continue;
                        qt.InsertRow(5, false);
                        qt.InsertCell(2);
                        qt.AddLeftText("  " + s1[j].descrizione, fontI);
                    }

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("ACCENSIONI:"), font);

                    // Same bit order as the inserters: 0 is ON, 1 is HOME, 2 is AREA and 3 is
                    // PERIMETRO.
                    if (eeprom.tastiere_lcd[i].accensInser.GetAt(0))
                    {
                        qt.InsertRow(5, false);
                        qt.InsertCell(4);
                        qt.AddLeftText("    " + _TL("Accensione ON"), font);
                    }

                    if (eeprom.tastiere_lcd[i].accensInser.GetAt(1))
                    {
                        qt.InsertRow(5, false);
                        qt.InsertCell(4);
                        qt.AddLeftText("    " + _TL("Accensione HOME"), font);
                    }

                    if (eeprom.tastiere_lcd[i].accensInser.GetAt(2))
                    {
                        qt.InsertRow(5, false);
                        qt.InsertCell(4);
                        qt.AddLeftText("    " + _TL("Accensione AREA"), font);
                    }

                    if (eeprom.tastiere_lcd[i].accensInser.GetAt(3))
                    {
                        qt.InsertRow(5, false);
                        qt.InsertCell(4);
                        qt.AddLeftText("    " + _TL("Accensione PERIMETRO"), font);
                    }


                }
            }
        }

        /// <summary>
        /// Prints each of eight sectors that is active in settori_attivi, together with the list of
        /// zones assigned to it.
        /// </summary>
        private void PrintDatiSettori(QPage qp)
        {
            int[] dim = new int[] { 65, 40, 65, 30 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE SETTORI"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            // Eight sectors, each gated by its bit in settori_attivi.
            for (int i = 0; i < 8; i++)
            {
                if (eeprom.param_gen.settori_attivi.GetAt(i))
                {
                    qt.InsertRow(5, false);
                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("SETTORE N.:") + " " + (i + 1).ToString(), fontU);

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Zone associate:"), fontI);

                    // zone_settori[i] is an array of bitmaps with one bit per zone: zone j sits at
                    // element j / 8, bit j % 8, so zone index 9 is element 1, bit 1. Only 10 zones
                    // are checked, and each is numbered with three digits, such as "001".
                    int nZone = 0;
                    var bmpList = eeprom.zone_settori[i];
                    StringBuilder zone = new StringBuilder();
                    bool tutte = true;
                    for (int j = 0; j < 10; j++)
                    {
                        if (bmpList[j / 8].GetAt(j % 8) )
                        {
                            ++nZone;
                            if (zone.Length > 0)
                                zone.Append(" - ");

                            zone.Append((j + 1).ToString("000"));
                            // After every 20th set zone a ';' is added. The text is later split on
                            // it, so each chunk of 20 prints on its own row; with 10 zones no
                            // split happens and all fit on one row.
                            if (nZone % 20 == 0)
                                zone.Append(";");
                        }
                        else
                        {
                            tutte = false;
                        }
                    }

                    // tutte is true only when all ten zones are set, and the fixed text then goes
                    // in a cell on the label's row. The number is concatenated before _TL, so the
                    // lookup key is the whole sentence with the number in it.
                    if (tutte == true)
                    {
                        qt.InsertCell(4);
                        qt.AddLeftText(_TL("Tutte (dalla 1 alla " + 10 + ")"), font);
                    }
                    else
                    {
                        // Trim, Trim('-') and Trim remove the " - " a chunk starts with after a
                        // split. If no zone is set, the text is empty and Split returns one empty
                        // string, so one empty row prints.
                        String ts = zone.ToString();
                        foreach (string rz in ts.Split(';'))
                        {
                            qt.InsertRow(3, false);
                            qt.InsertCell(4);
                            qt.AddLeftText(rz.Trim().Trim('-').Trim(), font);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the user settings of every keypad enabled in bmp_tastiere_lcd: the switches set
        /// in regolazioniUtente and two level values.
        /// </summary>
        private void PrintDatiParUtente(QPage qp)
        {
            int[] dim = new int[] { 65, 40, 65, 40 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PARAMETRI UTENTE"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            qt.InsertRow(5, false);

            // The loop bound is tastiere_lcd.Length, and each keypad is gated by bmp_tastiere_lcd.
            for (int i = 0; i < eeprom.tastiere_lcd.Length; i++)
            {
                if (eeprom.param_gen.bmp_tastiere_lcd.GetAt(i))
                {
                    String s1, s2, busStr, MorsettoStr;

                    s1 = (i + 1).ToString();
                    s2 = (i + 1).ToString();

                    if (i > 15)
                    {
                        s2 = (i - 15).ToString();
                    }

                    busStr = "1";

                    if (i > 15)
                        busStr = "2";

                    if (s1.Length == 1) s1 += "  ";
                    if (s2.Length == 1) s2 += "  ";

                    // The trailing space is added after translation, so the _TL key itself has
                    // none; the key must keep the three placeholders.
                    MorsettoStr = String.Format(_TL("Tastiera {0}  |  N° {1} BUS {2}") + " ", s1, s2, busStr);

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(MorsettoStr, fontI);
                    

                    // Each set option gets its own row, with two empty cells first so the text
                    // lands in the third column. The bits read are bits 0, 3 and 4 of element 0,
                    // and bits 0 and 1 of element 1.
                    if (eeprom.regolazioniTastiereLcd[i].regolazioniUtente[0].GetAt(0))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1, "");
                        qt.AddLeftText(_TL("Buzzer ECO pressione tasti"), font);
                    }
                    if (eeprom.regolazioniTastiereLcd[i].regolazioniUtente[0].GetAt(3))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1,"");
                        qt.InsertCell(1, "");
                        qt.AddLeftText(_TL("Riduzione contrasto"), font);
                    }

                    if (eeprom.regolazioniTastiereLcd[i].regolazioniUtente[0].GetAt(4))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1, ""); 
                        qt.AddLeftText(_TL("Riduzione intensità led"), font);
                    }

                    if (eeprom.regolazioniTastiereLcd[i].regolazioniUtente[1].GetAt(0))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1, "");
                        qt.AddLeftText(_TL("Audio stato zone"), font);
                    }
                    if (eeprom.regolazioniTastiereLcd[i].regolazioniUtente[1].GetAt(1))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1, "");
                        qt.AddLeftText(_TL("Audio eventi"), font);
                    }

                    qt.InsertRow(4, false);
                    qt.InsertCell(1, "");
                    qt.InsertCell(1, "");
                    // The levels are two-bit fields. Volume is bits 1 and 2 (mask 0x06, shift 1)
                    // and backlight is bits 5 and 6 (mask 0x60, shift 5), each giving 0 to 3.
                    // Example: 0x6C gives 0x04 >> 1 = 2 for volume and 0x60 >> 5 = 3 for
                    // backlight.
                    qt.AddLeftText(_TL("Volume Audio:") + " " + (GetIntValue(eeprom.regolazioniTastiereLcd[i].regolazioniUtente[0], false, 0x06) >> 1),font);
                    qt.InsertRow(4, false);
                    qt.InsertCell(1,"");
                    qt.InsertCell(1, "");
                    qt.AddLeftText(_TL("Retroilluminazione LCD:") + " " + (GetIntValue(eeprom.regolazioniTastiereLcd[i].regolazioniUtente[0], false, 0x60) >> 5), font);
                }
            }
            qt.InsertRow(5, false);
        }

        /// <summary>
        /// Prints the A600 audio section: the set event flags of four event words and the sectors
        /// assigned to audio.
        /// </summary>
        private void PrintDatiA600(QPage qp)
        {
            int[] dim = new int[] { 65, 40, 65, 40 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE AUDIO A600"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            qt.InsertRow(5, false);
            qt.InsertRow(5, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("PARAMETRI AUDIO A600:"), fontU);

            List<FlagContainer> param = new List<FlagContainer>();
            // All four eventi words are decoded with the same FLAG_EVENTI_AUDIO_0 table and
            // collected into one list. Only the set entries print, one per row.
            param.AddRange(GetParaters(eeprom.tastiere_audio.eventi[0], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_0));
            param.AddRange(GetParaters(eeprom.tastiere_audio.eventi[1], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_0));
            param.AddRange(GetParaters(eeprom.tastiere_audio.eventi[2], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_0));
            param.AddRange(GetParaters(eeprom.tastiere_audio.eventi[3], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_0));
            foreach (var item in param)
            {
                if (!item.Get()) continue;
                qt.InsertRow(4, false);
                qt.InsertCell(2);
                qt.AddLeftText("  " + item.descrizione, font);
            }

            qt.InsertRow(5, false);
            qt.InsertRow(5, false);
            qt.InsertCell(1);
            qt.AddLeftText(("  " + _TL("Settori associati")), fontU);

            // Same eight-bit sector list and "all sectors" rule as the keypad section, read from
            // tastiere_audio.settori.
            StringBuilder zone = new StringBuilder();
            bool tutti = true;
            for (int j = 0; j < 8; j++)
            {
                if (eeprom.tastiere_audio.settori.GetAt(j))
                {
                    if (zone.Length > 0)
                    {
                        zone.Append(" - ");
                    }

                    zone.Append((j + 1).ToString());
                }
                else
                {
                    tutti = false;
                }
            }

            // Taller row holding the sector text.
            qt.InsertRow(10, false);
            qt.InsertCell(4);
            if (tutti == true)
            {
                qt.AddLeftText(_TL("Tutti i settori: da 1 a 64"), font);
            }
            else
            {
                qt.AddLeftText("    " + _TL("Settori:") + " " + zone.ToString(), font);
            }
        }

        /// <summary>
        /// Prints the ten logical zones that have a type in either profile. For each it shows the
        /// name, the physical terminal, the type and properties for profiles P1 and P2, the arming
        /// modes, the associated outputs and the hardware options.
        /// </summary>
        private void PrintDatiZone(QPage qp)
        {
            int[] dim = new int[] { 50, 45, 45, 45 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE ZONE"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            // Ten logical zones; z is the zone's data record.
            for (int i = 0; i < 10; i++)
            {
                Dati_zona z = eeprom.dati_zona[i];

                // A zone is skipped when both tipo and tipoP2 are 0.
                if (z.tipo.IntValue > 0 || z.tipoP2.IntValue > 0)
                {
                    qt.InsertRow(5, false);
                    qt.InsertRow(5, false);
                    qt.InsertCell(2);
                    qt.AddLeftText(_TL("ZONA LOGICA N.: ") + (i + 1).ToString(), fontU);

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Nome Zona: "), fontB);
                    qt.InsertCell(1);
                    qt.AddLeftText(BITMAP8.GetAsciiString(eeprom.stringhe_person.zona[i]), font);

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Morsetto fisico: ") + "", fontB);

                    // A zona_fisica with all 16 bits set marks an unassigned zone and is turned
                    // into -1, which prints "Non assegnato". Example: 0xFFFF gives -1, while
                    // 0x0012 is passed to ReverseSearch.
                    int zf = z.zona_fisica.IntValue;
                    bool oc = true;
                    for (int j = 0; j < 16; j++)
                    {
                        if (z.zona_fisica.GetAt(j) == false)
                        {
                            oc = false;
                        }
                    }

                    if (oc)
                    {
                        zf = -1;
                    }

                    if (zf < 0)
                    {
                        qt.InsertCell(2);
                        qt.AddLeftText(_TL("Non assegnato"), font);
                    }
                    else
                    {
                        GestoreZone.PosizioniZona posizione;
                        int numero_satellite, numero_morsetto;
                        bool virtuale;

                        // ReverseSearch turns the physical number into a position, a device number
                        // and a terminal number. The position prints by its enum name,
                        // untranslated.
                        GestoreZone.ReverseSearch(zf, out posizione, out numero_satellite, out numero_morsetto, out virtuale);
                        String morsetto = posizione.ToString();
                        if (posizione == GestoreZone.PosizioniZona.SATELLITE || posizione == GestoreZone.PosizioniZona.TASTIERA)
                        {
                            morsetto += " N." + numero_satellite;
                        }

                        // numero_satellite is 1-based here, hence the -1 index into
                        // tipo_satelliti. When GetSatellite returns null, only the position and
                        // the number print.
                        if (posizione == GestoreZone.PosizioniZona.SATELLITE)
                        {
                            int tipo_satellite = eeprom.tipo_satelliti[numero_satellite - 1].IntValue;
                            var sat = Satellite.GetSatellite(tipo_satellite);
                            if (sat != null)
                                morsetto += " " + sat.GetDescrizioneMorsetto(numero_morsetto);
                        }
                        else if (posizione == GestoreZone.PosizioniZona.CENTRALE)
                        {
                            var sat = new TIPO_SAT_CENATRALE();
                            morsetto += " " + sat.GetDescrizioneMorsetto(numero_morsetto);
                        }

                        qt.InsertCell(2);
                        qt.AddLeftText(morsetto, font);
                    }

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    // Both profile types are matched against the same FLAG_TIPO table.
                    qt.AddLeftText(_TL("Tipo Zona profilo P1:") + " ", fontB);
                    qt.InsertCell(1);
                    qt.AddLeftText(GetFlagString(z.FLAG_TIPO, z.tipo), font);

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Tipo Zona profilo P2:") + " ", fontB);
                    qt.InsertCell(1);
                    qt.AddLeftText(GetFlagString(z.FLAG_TIPO, z.tipoP2), font);


                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Proprietà profilo P1:") + " ", fontB);

                    // Set properties fill the cells after the label, three per row, and col counts
                    // the cells used. Each flag adds one, and when col % 4 reaches 3 a new row
                    // starts with an empty first cell, which also counts. Trace: flags 1 to 3 use
                    // cols 0 to 2 on the label's row; flag 4 sees col 3, opens a row, moves to col
                    // 5 and lands in the second column; flags 5 and 6 fill columns 3 and 4.
                    List<FlagContainer> param = new List<FlagContainer>();
                    param.AddRange(GetParaters(z.attributi, z.FLAG_OPZIONI));
                    int col = 0;

                    foreach (FlagContainer opz in param)
                    {
                        if (opz.Get())
                        {
                            if (col++ % 4 == 3)
                            {
                                qt.InsertRow(10, false);
                                qt.InsertCell(1, "");
                                col++;
                            }
                            qt.InsertCell(1);
                            qt.AddLeftText(opz.descrizione, font);
                        }
                    }

                    // P2 uses the same layout with attributiP2. col is reset, so its first flags
                    // go on the label's row again.
                    col = 0;
                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Proprietà profilo P2:") + " ", fontB);
                    param.Clear();
                    param = new List<FlagContainer>();
                    param.AddRange(GetParaters(z.attributiP2, z.FLAG_OPZIONI));

                    col = 0;
                    foreach (FlagContainer opz in param)
                    {
                        if (opz.Get())
                        {
                            if (col++ % 4 == 3)
                            {
                                qt.InsertRow(10, false);
                                qt.InsertCell(1, "");
                                col++;
                            }
                            qt.InsertCell(1);
                            qt.AddLeftText(opz.descrizione, font);
                        }
                    }

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Accensioni Profilo 1:") + " ", fontB);
                    // Arming modes are joined with two spaces into one cell of width 3. The bit
                    // order is 0 ON, 1 HOME, 2 AREA and 3 PERIMETRO, as elsewhere.
                    string accens = "";
                    if (z.accensioni.GetAt(0)) accens += _TL("ON") + "  ";
                    if (z.accensioni.GetAt(1)) accens += _TL("HOME") + "  ";
                    if (z.accensioni.GetAt(2)) accens += _TL("AREA") + "  ";
                    if (z.accensioni.GetAt(3)) accens += _TL("PERIMETRO") + "  ";

                    qt.InsertCell(3);
                    qt.AddLeftText(accens, font);

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Accensioni Profilo 2:") + " ", fontB);
                    accens = "";
                    if (z.accensioniP2.GetAt(0)) accens += _TL("ON") + "  ";
                    if (z.accensioniP2.GetAt(1)) accens += _TL("HOME") + "  ";
                    if (z.accensioniP2.GetAt(2)) accens += _TL("AREA") + "  ";
                    if (z.accensioniP2.GetAt(3)) accens += _TL("PERIMETRO") + "  ";

                    qt.InsertCell(3);
                    qt.AddLeftText(accens, font);

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Associazione OC:") + " ", fontB);
                    // Each of the four outputs prints in oc style (stored value + 1, or 0 when all
                    // bits are set), and only if the result is below 256. Example: a stored 4
                    // prints "5".
                    string oc_s = "";
                    if (GetIntValue(z.oc[0], true) < 256)
                        oc_s += GetIntValue(z.oc[0], true) + "  ";
                    if (GetIntValue(z.oc[1], true) < 256)
                        oc_s += GetIntValue(z.oc[1], true) + "  ";
                    if (GetIntValue(z.oc[2], true) < 256)
                        oc_s += GetIntValue(z.oc[2], true) + "  ";
                    if (GetIntValue(z.oc[3], true) < 256)
                        oc_s += GetIntValue(z.oc[3], true) + "  ";

                    qt.InsertCell(3);
                    qt.AddLeftText(oc_s, font);

                    // The hardware options share the wrap-around column layout of the properties.
                    // The "Altre opzioni" row appears only when at least one of them is set.
                    List<string> oprz = new List<string>();

                    // Hardware options are bits 0 to 3 of attributi_hw, each with its own
                    // translated label.
                    if (z.attributi_hw.GetAt(0)) oprz.Add(_TL("Segnala Tamper"));
                    if (z.attributi_hw.GetAt(1)) oprz.Add(_TL("Zona in TEST"));
                    if (z.attributi_hw.GetAt(2)) oprz.Add(_TL("Disabilita sopravvivenza radio"));
                    if (z.attributi_hw.GetAt(3)) oprz.Add(_TL("Attiva Switch Alarm"));


                    if (oprz.Count > 0)
                    {
                        qt.InsertRow(5, false);
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Altre opzioni:"), fontB);

                        col = 0;
                        foreach (var opz in oprz)
                        {
                            if (col++ % 4 == 3)
                            {
                                qt.InsertRow(5, false);
                                qt.InsertCell(1, "");
                                col++;
                            }
                            qt.InsertCell(1);
                            qt.AddLeftText(opz, font);
                        }
                    }

                    qt.InsertRow(5, false);

                }
            }
        }

        /// <summary>
        /// Prints the AND zone section: the tamper-exclusion flag, the alarm coding value, and each
        /// of 16 zone pairs that has at least one zone set.
        /// </summary>
        private void PrintDatiZoneAnd(QPage qp)
        {
            int[] dim = new int[] { 40, 45, 45, 45 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE AND ZONE"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            qt.InsertRow(5, false);
            qt.InsertRow(5, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Esclusione Tamper:") + " ", fontI);
            qt.InsertCell(1);
            // The tamper-exclusion mark is bit 6 of general parameter word 0.
            if (eeprom.param_gen.param[0].GetAt(6) == true)
                qt.AddLeftText("X", fontB);
            else
                qt.AddLeftText("-", font);

            qt.InsertRow(5, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Codifica Allarmi:") + " ", fontI);
            qt.InsertCell(1);
            qt.AddLeftText(GetIntValue(eeprom.codifica).ToString(), font);

            // Sixteen AND pairs, read from the two parallel arrays _PRIMA_CMB_ZONE_DOPPIA and
            // _SECONDA_CMB_ZONE_DOPPIA.
            for (int i = 0; i < 16; i++)
            {
                // A pair prints when either word is non-zero. Each word holds a zone number in its
                // low 15 bits (mask 0x7FFF), shown without adding 1, and bit 15 flags direction.
                // The pair is marked directional only when both words have bit 15 set. Example:
                // 0x8005 and 0x800A print zones 5 and 10 with an "X".
                if (eeprom._PRIMA_CMB_ZONE_DOPPIA[i].IntValue > 0 || eeprom._SECONDA_CMB_ZONE_DOPPIA[i].IntValue > 0)
                {
                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("AND ZONE N.:") + " " + (i + 1).ToString(), fontU);

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Prima Zona:"), fontI);
                    qt.InsertCell(1);
                    qt.AddLeftText(GetIntValue(eeprom._PRIMA_CMB_ZONE_DOPPIA[i], false, 0x7FFF) + "");

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Seconda Zona:"), fontI);
                    qt.InsertCell(1);
                    qt.AddLeftText(GetIntValue(eeprom._SECONDA_CMB_ZONE_DOPPIA[i], false, 0x7FFF) + "");

                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Zona Direzionale:"), fontI);
                    qt.InsertCell(1);
                    if (eeprom._PRIMA_CMB_ZONE_DOPPIA[i].GetAt(15) == true
                        && eeprom._SECONDA_CMB_ZONE_DOPPIA[i].GetAt(15) == true
                        )
                        qt.AddLeftText("X", fontB);
                    else
                        qt.AddLeftText("-", font);
                }
            }
            qt.InsertRow(5, false);
        }

        /// <summary>
        /// Prints every output (OC) whose category is non-zero: its category, its name and the
        /// settings that depend on the category number.
        /// </summary>
        private void PrintDatiUscite(QPage qp)
        {
            // Two columns: a label and a wide value column.
            int[] dim = new int[] { 65, 130 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE USCITE"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            // Eight outputs; d is the output's record.
            for (int i = 0; i < 8; i++)
            {
                Oc d = eeprom.oc[i];
                // Outputs with category 0 are not printed at all.
                if (d.categoria.IntValue > 0)
                {
                    qt.InsertRow(5, false);
                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText("OC " + (i + 1).ToString(), fontU);

                    qt.InsertRow(5, false);
                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Tipologia Uscita:"), fontI);
                    qt.InsertCell(1);
                    qt.AddLeftText(GetFlagString(d.FLAG_CATEGORIA, d.categoria), font);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Stringa OC:"), fontI);
                    qt.InsertCell(1);
                    qt.AddLeftText(BITMAP8.GetAsciiString(eeprom.stringhe_person.oc[i]), font);
                    FlagContainer[] lista_flag;
                    // The branch is chosen by the raw category number. The listed categories print
                    // the time from d.tempo under "Modo comando". Categories 1, 2, 3, 4, 10 and 11
                    // also add the set subtype flags, and 8, 10 and 11 add the 64 sectors.
                    // Categories above 11 print nothing more.
                    switch (d.categoria.IntValue)
                    {
                        case 0:
                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Non usato"), font);
                            break;

                        case 1:
                            // tm is declared here, and zone and tutti are declared in case 8, but
                            // they are in scope for the whole switch block. Later cases assign
                            // them rather than redeclare them, so removing these declarations
                            // breaks the cases that follow.
                            QTime tm = new QTime();
                            tm.AssignBitmap(d.tempo);
                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Modo comando:"), fontI);
                            qt.InsertCell(1);
                            qt.AddLeftText(tm.ToString(), font);

                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Parametri sottotipo zona"), fontI);
                            // Each set flag prints in the second column, after an empty first
                            // cell.
                            lista_flag = GetParaters(d.sottotipo, d.FLAG_SOTTOTIPO_ZONA);
                            foreach (var opz in lista_flag)
                            {
                                if (opz.Get())
                                {
                                    qt.InsertRow(4, false);
                                    qt.InsertCell(1, "");
                                    qt.InsertCell(1);
                                    qt.AddLeftText(opz.descrizione, font);
                                }
                            }
                            break;


                        case 2:
                            tm = new QTime();
                            tm.AssignBitmap(d.tempo);
                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Modo comando:"), fontI);
                            qt.InsertCell(1);
                            qt.AddLeftText(tm.ToString(), font);


                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Parametri sottotipo accesso"), fontI);
                            lista_flag = GetParaters(d.sottotipo, d.FLAG_SOTTOTIPO_ACCESO);
                            foreach (var opz in lista_flag)
                            {
                                if (opz.Get())
                                {
                                    qt.InsertRow(4, false);
                                    qt.InsertCell(1, "");
                                    qt.InsertCell(1);
                                    qt.AddLeftText(opz.descrizione, font);
                                }
                            }
                            break;

                        case 3:
                            tm = new QTime();
                            tm.AssignBitmap(d.tempo);
                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Modo comando:"), fontI);
                            qt.InsertCell(1);
                            qt.AddLeftText(tm.ToString(), font);


                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Parametri sottotipo alimentazione"), fontI);
                            lista_flag = GetParaters(d.sottotipo, d.FLAG_SOTTOTIPO_ALIMENTAZIONE);
                            foreach (var opz in lista_flag)
                            {
                                if (opz.Get())
                                {
                                    qt.InsertRow(4, false);
                                    qt.InsertCell(1, "");
                                    qt.InsertCell(1);
                                    qt.AddLeftText(opz.descrizione, font);
                                }
                            }
                            break;

                        case 4:
                            tm = new QTime();
                            tm.AssignBitmap(d.tempo);
                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Modo comando:"), fontI);
                            qt.InsertCell(1);
                            qt.AddLeftText(tm.ToString(), font);


                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Parametri sottotipo alimentazione"), fontI);
                            // Category 4 decodes sottotipo with FLAG_SOTTOTIPO_TELEFONICO.
                            lista_flag = GetParaters(d.sottotipo, d.FLAG_SOTTOTIPO_TELEFONICO);
                            foreach (var opz in lista_flag)
                            {
                                if (opz.Get())
                                {
                                    qt.InsertRow(4, false);
                                    qt.InsertCell(1, "");
                                    qt.InsertCell(1);
                                    qt.AddLeftText(opz.descrizione, font);
                                }
                            }
                            break;

                        case 5:
                            tm = new QTime();
                            tm.AssignBitmap(d.tempo);
                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Modo comando:"), fontI);
                            qt.InsertCell(1);
                            qt.AddLeftText(tm.ToString(), font);


                            break;

                        case 6:
                            tm = new QTime();
                            tm.AssignBitmap(d.tempo);
                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Modo comando:"), fontI);
                            qt.InsertCell(1);
                            qt.AddLeftText(tm.ToString(), font);


                            break;

                        case 7:
                            tm = new QTime();
                            tm.AssignBitmap(d.tempo);
                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Modo comando:"), fontI);
                            qt.InsertCell(1);
                            qt.AddLeftText(tm.ToString(), font);


                            break;

                        case 8:
                            tm = new QTime();
                            tm.AssignBitmap(d.tempo);
                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Modo comando:"), fontI);
                            qt.InsertCell(1);
                            qt.AddLeftText(tm.ToString(), font);

                            qt.InsertRow(16, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Settori associati:"), fontI);

                            // Sectors here are 64 bits, numbered with two digits, such as "01 - 05
                            // - 64". The "all" text prints only if every one of the 64 bits is
                            // set.
                            StringBuilder zone = new StringBuilder();
                            bool tutti = true;
                            for (int j = 0; j < 64; j++)
                            {
                                if (d.settori.GetAt(j) == true)
                                {
                                    if (zone.Length > 0)
                                    {
                                        zone.Append(" - ");
                                    }

                                    zone.Append((j + 1).ToString("00"));
                                }
                                else
                                {
                                    tutti = false;
                                }
                            }
                            qt.InsertCell(1);
                            if (tutti)
                                qt.AddLeftText(_TL("Tutti i settori: da 1 a 64"), font);
                            else
                                qt.AddLeftText(zone.ToString(), font);

                            break;

                        case 9:
                            tm = new QTime();
                            tm.AssignBitmap(d.tempo);
                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Modo comando:"), fontI);
                            qt.InsertCell(1);
                            // This case and cases 10 and 11 call AddLeftText without a font for
                            // the time, so the overload without a font is used instead of font.
                            qt.AddLeftText(tm.ToString());
                            break;

                        case 10:
                            tm = new QTime();
                            tm.AssignBitmap(d.tempo);
                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Modo comando:"), fontI);
                            qt.InsertCell(1);
                            qt.AddLeftText(tm.ToString());

                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Parametri sottotipo gruppo zone"), fontI);
                            lista_flag = GetParaters(d.sottotipo, d.FLAG_SOTTOTIPO_ZONA);
                            foreach (var opz in lista_flag)
                            {
                                if (opz.Get())
                                {
                                    qt.InsertRow(4, false);
                                    qt.InsertCell(1, "");
                                    qt.InsertCell(1);
                                    qt.AddLeftText(opz.descrizione, font);
                                }
                            }

                            qt.InsertRow(16, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Settori associati:"), fontI);

                            // Fresh builder and flag for this case; the variables declared in case
                            // 8 are reassigned, not redeclared.
                            zone = new StringBuilder();
                            tutti = true;
                            for (int j = 0; j < 64; j++)
                            {
                                if (d.settori.GetAt(j) == true)
                                {
                                    if (zone.Length > 0)
                                    {
                                        zone.Append(" - ");
                                    }

                                    zone.Append((j + 1).ToString("00"));
                                }
                                else
                                {
                                    tutti = false;
                                }
                            }
                            qt.InsertCell(1);
                            if (tutti)
                                qt.AddLeftText(_TL("Tutti: da 1 a 64"), font);
                            else
                                qt.AddLeftText(zone.ToString(), font);
                            break;

                        case 11:
                            tm = new QTime();
                            tm.AssignBitmap(d.tempo);
                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Modo comando:"), fontI);
                            qt.InsertCell(1);
                            qt.AddLeftText(tm.ToString());

                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Parametri sottotipo accensione"), fontI);

                            // Category 11 decodes sottotipo with
                            // FLAG_SOTTOTIPO_ACCENSIONE_SPEGNIMENTO, then lists the same 64
                            // sectors as categories 8 and 10.
                            lista_flag = GetParaters(d.sottotipo, d.FLAG_SOTTOTIPO_ACCENSIONE_SPEGNIMENTO);
                            foreach (var opz in lista_flag)
                            {
                                if (opz.Get())
                                {
                                    qt.InsertRow(4, false);
                                    qt.InsertCell(1, "");
                                    qt.InsertCell(1);
                                    qt.AddLeftText(opz.descrizione, font);
                                }
                            }

                            qt.InsertRow(16, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("Settori associati:"), fontI);

                            zone = new StringBuilder();
                            tutti = true;
                            for (int j = 0; j < 64; j++)
                            {
                                if (d.settori.GetAt(j) == true)
                                {
                                    if (zone.Length > 0)
                                    {
                                        zone.Append(" - ");
                                    }

                                    zone.Append((j + 1).ToString("00"));
                                }
                                else
                                {
                                    tutti = false;
                                }
                            }
                            qt.InsertCell(1);
                            if (tutti)
                                qt.AddLeftText(_TL("Tutti: da 1 a 64"), font);
                            else
                                qt.AddLeftText(zone.ToString(), font);

                            break;


                        default: break;
                    }
                }
            }
            qt.InsertRow(5, false);
        }

        /// <summary>
        /// Prints the relays: the central relay with its tamper and fire activation and its time,
        /// then every satellite relay whose time value is non-zero.
        /// </summary>
        private void PrintDatiRele(QPage qp)
        {
            int[] dim = new int[] { 65, 140 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE RELE'"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            qt.InsertRow(5, false);
            qt.InsertRow(5, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("RELE' CENTRALE") + " ", fontU);

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Attiva con Tamper"), fontI);
            qt.InsertCell(1);
            // Activation by tamper and by fire is bit 0 of the tamper and fire parameter words.
            // For satellite relays it is bit i of rele_sat in the same structures.
            if (eeprom.param_tamper.param.GetAt(0) == true)
                qt.AddLeftText("X", fontB);
            else
                qt.AddLeftText("-", font);

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Attiva con Fire"), fontI);
            qt.InsertCell(1);
            if (eeprom.param_fire.param.GetAt(0) == true)
                qt.AddLeftText("X", fontB);
            else
                qt.AddLeftText("-", font);

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Modo comando:"), fontI);
            QTime tm = new QTime();
            tm.AssignBitmap(eeprom.tempi_uscite.rele_cen);
            qt.InsertCell(1);
            qt.AddLeftText(tm.ToString(), font);


            // Spacer row before the satellite relays; eight satellites are checked.
            qt.InsertRow(5, false);
            for (int i = 0; i < 8; i++)
            {
                // A satellite relay with a zero time value is skipped.
                if (eeprom.tempi_uscite.rele_sat[i].IntValue > 0)
                {
                    qt.InsertRow(8, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Relè Satellite") + " " + (i + 1).ToString(), fontU);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Attiva con Tamper"), fontI);
                    qt.InsertCell(1);
                    if (eeprom.param_tamper.rele_sat.GetAt(i) == true)
                        qt.AddLeftText("X", fontB);
                    else
                        qt.AddLeftText("-", font);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Attiva con Fire"), fontI);
                    qt.InsertCell(1);
                    if (eeprom.param_fire.rele_sat.GetAt(i) == true)
                        qt.AddLeftText("X", fontB);
                    else
                        qt.AddLeftText("-", font);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Modo comando:"), fontI);
                    QTime rtm = new QTime();
                    rtm.AssignBitmap(eeprom.tempi_uscite.rele_sat[i]);
                    qt.InsertCell(1);
                    qt.AddLeftText(rtm.ToString(), font);

                }
            }
            qt.InsertRow(5, false);
        }

        /// <summary>
        /// Prints the timer section: the entry, exit and secondary-entry times of three groups,
        /// four pre-alarm times and several other timers, then the satellite rows of
        /// PrintDatiSatelliti again.
        /// </summary>
        private void PrintDatiTemporizzazioni(QPage qp)
        {
            int[] dim = new int[] { 65, 140 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE TEMPORIZZAZIONI"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            // Heading for the nine entry, exit and secondary-entry times.
            qt.InsertRow(6, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("TEMPI"), fontU);

            qt.InsertRow(4, false);
            // Every time field is decoded by loading its bitmap into a new QTime and printing
            // QTime.ToString; st is replaced for each field.
            QTime st = new QTime();
            st.AssignBitmap(eeprom.tempi_zone.entrata1);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Ingresso 1"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);

            qt.InsertRow(4, false);
            st = new QTime();
            st.AssignBitmap(eeprom.tempi_zone.uscita1);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Uscita 1"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);

            qt.InsertRow(4, false);
            st = new QTime();
            st.AssignBitmap(eeprom.tempi_zone.entr_sec1);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Ingresso secondario 1"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);

            qt.InsertRow(4, false);
            st = new QTime();
            st.AssignBitmap(eeprom.tempi_zone.entrata2);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Ingresso 2"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);

            qt.InsertRow(4, false);
            st = new QTime();
            st.AssignBitmap(eeprom.tempi_zone.uscita2);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Uscita 2"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);

            qt.InsertRow(4, false);
            st = new QTime();
            st.AssignBitmap(eeprom.tempi_zone.entr_sec2);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Ingresso secondario 2"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);

            qt.InsertRow(4, false);
            st = new QTime();
            st.AssignBitmap(eeprom.tempi_zone.entrata3);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Ingresso 3"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);

            qt.InsertRow(4, false);
            st = new QTime();
            st.AssignBitmap(eeprom.tempi_zone.uscita3);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Uscita 3"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);

            qt.InsertRow(4, false);
            st = new QTime();
            st.AssignBitmap(eeprom.tempi_zone.entr_sec3);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Ingresso secondario 3"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);


            qt.InsertRow(4, false);
            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("PREALLARME"), fontU);

            qt.InsertRow(4, false);
            st = new QTime();
            st.AssignBitmap(eeprom.tempi_zone.preall1);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Preallarme 1"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);

            qt.InsertRow(4, false);
            st = new QTime();
            st.AssignBitmap(eeprom.tempi_zone.preall2);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Preallarme 2"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);

            qt.InsertRow(4, false);
            st = new QTime();
            st.AssignBitmap(eeprom.tempi_zone.preall3);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Preallarme 3"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);

            qt.InsertRow(4, false);
            st = new QTime();
            st.AssignBitmap(eeprom.tempi_zone.preall4);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Preallarme 4"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);


            qt.InsertRow(4, false);
            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("VARIE"), fontU);

            qt.InsertRow(4, false);
            st = new QTime();
            st.AssignBitmap(eeprom.tempi_uscite.buzzer);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Buzzer"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);

            qt.InsertRow(4, false);
            st = new QTime();
            st.AssignBitmap(eeprom.tempi_uscite.oc_TA);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("OC Tamper"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(st.ToString(), font);

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Tempo impulsi"), fontI);
            qt.InsertCell(1);
            // These values print as raw integers from GetIntValue without a mask, that is, the
            // bitmap's IntValue with no unit and no conversion.
            qt.AddLeftText(GetIntValue(eeprom.tempi_zone.impulsi) + "");


            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Tempo AND zone"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(GetIntValue(eeprom.tempi_zone.and_zone) + "");


            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Ritardo mancanza rete"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(GetIntValue(eeprom.tempi.ritardo_mancanza_rete) + "");


            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Buzzer door"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(GetIntValue(eeprom.tempi_uscite.door) + "");


            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Sopravvivenza"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(GetIntValue(eeprom.tempi.tempo_sopravvivenza) + "");

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Avviso manutenzione"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(GetIntValue(eeprom.tempi.avvisoManutenzione) + "");

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Preavviso PO"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(GetIntValue(eeprom.tempo_preavviso_po) + "");

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Latenza messaggi"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(GetIntValue(eeprom.tempi.latenza_mess) + "");

            // Two label rows, then the same satellite listing as PrintDatiSatelliti: label, type
            // and the last matching sat_tcm index.
            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Tipologia"), fontI);

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Dispositivo associato"), fontI);

            for (int i = 0; i < 8; i++)
            {
                if (eeprom.param_gen.bmp_satelliti.GetAt(i))
                {
                    String s1, s2;

                    s1 = (i + 1).ToString();
                    s2 = (i + 1).ToString();

                    if (i > 15)
                    {
                        s2 = (i - 15).ToString();
                    }

                    String busStr = "1";

                    if (i > 15)
                        busStr = "2";

                    if (s1.Length == 1) s1 += "  ";
                    if (s2.Length == 1) s2 += "  ";

                    string MorsettoStr = String.Format(_TL("Satellite {0}  |  N° {1} BUS {2}") + " ", s1, s2, busStr);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(MorsettoStr, font);

                    qt.InsertCell(1);
                    qt.AddLeftText(GetFlagString(eeprom.FLAG_TIPO_SATELLITE, eeprom.tipo_satelliti[i]), font);

                    string lst_TCM = "";
                    for (int j = 0; j < eeprom.sat_tcm.Length; j++)
                    {
                        if (eeprom.sat_tcm[j].IntValue == i)
                        {
                            lst_TCM = (j + 1).ToString();
                        }
                    }
                    qt.InsertCell(1);
                    qt.AddLeftText(lst_TCM, font);
                }
            }

        }

        /// <summary>
        /// Prints the codes section: users with a name, the eight user profiles that have any
        /// option set, and the f_tcm channels of each profile under "Telecomando".
        /// </summary>
        private void PrintDatiCodici(QPage qp)
        {
            int[] dim = new int[] { 65, 140 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE CODICI"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            qt.InsertRow(4, false);
            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Codici cliente"), fontB);


            // Sixty-four user slots.
            for (int i = 0; i < 64; i++)
            {
                // A user is printed only if its stored string is not blank after Trim.
                String stringa = BITMAP8.GetAsciiString(eeprom.stringhe_person.utente[i]).Trim();
                if (stringa != "")
                {
                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(eeprom.GetNomeUtente(i), fontU);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Stringa Utente"), fontI);
                    qt.InsertCell(1);
                    qt.AddLeftText(stringa, font);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Numero Profilo"), fontI);
                    qt.InsertCell(1);
                    // Profile number in oc style: the stored value + 1, or 0 when all bits are
                    // set.
                    qt.AddLeftText(GetIntValue(eeprom.parametriUtente[i].profilo, true).ToString(), font);


                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Attributi"), fontI);



                    // One cell is opened before the loop. Each set flag writes its text into it,
                    // then opens a new row with an empty first cell and a fresh second cell. The
                    // last opened cell therefore stays empty: on the label's row if no flag is
                    // set, otherwise on an extra row.
                    qt.InsertCell(1);
                    List<FlagContainer> param = new List<FlagContainer>();
                    param.AddRange(GetParaters(eeprom.parametriUtente[i].attributi, eeprom.parametriUtente[i].FLAG_ATTRIBUTI));
                    foreach (FlagContainer opz in param)
                    {
                        if (opz.Get())
                        {
                            qt.AddLeftText(opz.descrizione, font);
                            qt.InsertRow(4, false);
                            qt.InsertCell(1, "");
                            qt.InsertCell(1);
                        }
                    }

                    qt.InsertRow(15, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Settori associati"), fontI);

                    // Eight sector bits, numbered with two digits, with the same "all sectors"
                    // rule.
                    StringBuilder zone = new StringBuilder();
                    bool tutti = true;
                    for (int j = 0; j < 8; j++)
                    {
                        if (eeprom.parametriUtente[i].settori.GetAt(j))
                        {
                            if (zone.Length > 0)
                            {
                                zone.Append(" - ");
                            }

                            zone.Append((j + 1).ToString("00"));
                        }
                        else
                        {
                            tutti = false;
                        }
                    }

                    qt.InsertCell(1);
                    if (tutti == true)
                    {
                        qt.AddLeftText(_TL("Tutti i settori: da 1 a 64"), font);
                    }
                    else
                    {
                        qt.AddLeftText(zone.ToString(), font);
                    }
                }
            }


            // Profiles follow the users in the same table.
            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Profili Utente"), fontB);

            for (int i = 0; i < 8; i++)
            {
                // The four option words are decoded with their own flag tables into one list. A
                // profile is printed only if at least one flag in it is set, found with an early
                // break.
                List<FlagContainer> param = new List<FlagContainer>();
                param.AddRange(GetParaters(eeprom.parametriProfiloUtente[i].opzioni[0], eeprom.parametriProfiloUtente[i].FLAG_OPZIONI_0));
                param.AddRange(GetParaters(eeprom.parametriProfiloUtente[i].opzioni[1], eeprom.parametriProfiloUtente[i].FLAG_OPZIONI_1));
                param.AddRange(GetParaters(eeprom.parametriProfiloUtente[i].opzioni[2], eeprom.parametriProfiloUtente[i].FLAG_OPZIONI_2));
                param.AddRange(GetParaters(eeprom.parametriProfiloUtente[i].opzioni[3], eeprom.parametriProfiloUtente[i].FLAG_OPZIONI_3));

                bool profilo_definito = false;
                foreach (FlagContainer opz in param)
                {
                    if (opz.Get())
                    {
                        profilo_definito = true;
                        break;
                    }
                    
                }
                if (profilo_definito)
                {

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Profilo") + " " + (i + 1), fontU);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Opzioni:"), fontI);

                    qt.InsertCell(1);

                    foreach (FlagContainer opz in param)
                    {
                        if (opz.Get())
                        {
                            qt.AddLeftText(opz.descrizione, font);
                            qt.InsertRow(4, false);
                            qt.InsertCell(1, "");
                            qt.InsertCell(1);
                        }
                    }



                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Stato settoti"), fontI);

                    qt.InsertCell(1);

                    // Bit 1 of option word 3 selects COMPACT; otherwise FLAT prints.
                    if (eeprom.parametriProfiloUtente[i].opzioni[3].GetAt(1))
                    {
                        qt.AddLeftText(_TL("COMPACT"), font);
                    }
                    else
                    {
                        qt.AddLeftText(_TL("FLAT"), font);
                    }

                    // The user and emergency outputs print in oc style, and only when the result
                    // is below 256.
                    if (GetIntValue(eeprom.parametriProfiloUtente[i].oc, true) < 256)
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("O.C. Utente"), fontI);

                        qt.InsertCell(1);
                        qt.AddLeftText(GetIntValue(eeprom.parametriProfiloUtente[i].oc, true).ToString(), font);
                    }

                    if (GetIntValue(eeprom.parametriProfiloUtente[i].oc_emerg, true) < 256)
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("O.C. Emergenza"), fontI);

                        qt.InsertCell(1);
                        qt.AddLeftText(GetIntValue(eeprom.parametriProfiloUtente[i].oc_emerg, true).ToString(), font);

                    }


                    qt.InsertRow(4, false);

                }
            }

            // The channel part follows in the same table.
            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Telecomando"), fontB);


            for (int i = 0; i < 8; i++)
            {
                // For each profile, collects the f_tcm words whose bits under 0x7F00 are non-zero.
                // Keys are "1" to "4" for the first four channels and "5+1" to "5+4" for the other
                // four; for example, j = 5 gives "5+2". Each j is added at most once, so the keys
                // never repeat.
                Dictionary<string, BITMAP_N> chkTelecomadnList = new Dictionary<string, BITMAP_N>();
                for (int j = 0; j < 8; j++)
                {
                    if (GetIntValue(eeprom.parametriProfiloUtente[i].f_tcm[j], false, 0x7F00) > 0)
                    {
                        if (j < 4)
                        {
                            chkTelecomadnList.Add((j + 1).ToString(), eeprom.parametriProfiloUtente[i].f_tcm[j]);
                        }
                        else
                        {
                            chkTelecomadnList.Add("5+" + (j - 4 + 1).ToString(), eeprom.parametriProfiloUtente[i].f_tcm[j]);
                        }
                    }
                }

                // The profile heading and its trailing empty row appear only when at least one
                // channel was collected.
                if (chkTelecomadnList.Count > 0)
                {

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Profilo") + " " + (i + 1).ToString(), fontU);
                }

                foreach (string chiave in chkTelecomadnList.Keys)
                {

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Canale") + " " + chiave, fontI);



                    qt.InsertCell(1);
                    // The channel's function is the exact match of its whole word in
                    // FLAG_FUNZIONI; a word with no match prints an empty cell.
                    qt.AddLeftText(GetFlagString(eeprom.parametriProfiloUtente[i].FLAG_FUNZIONI, chkTelecomadnList[chiave]), font);
                }
                if (chkTelecomadnList.Count > 0)
                {

                    qt.InsertRow(4, false);
                }
            }
        }

        /// <summary>
        /// Prints the telephone communicator. For each of 16 numbers it shows the user, number,
        /// retries, protocol, interface, sector/account pairs, options, events and zones. It then
        /// prints the zone codes and voice words of each named zone, and finally the global, GSM
        /// and technical-channel settings.
        /// </summary>
        private void PrintDatiTelefonico(QPage qp)
        {
            int[] dim = new int[] { 65, 140 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE TELEFONICO"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            qt.InsertRow(4, false);
            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText("Profili", fontB);

            // Sixteen number slots.
            for (int i = 0; i < 16; i++)
            {
                Ntel tel = eeprom.ntel[i];

                // The number is decoded by BITMAP8.GetCrossNibbleNumericString. A blank result
                // skips the slot.
                String numero = BITMAP8.GetCrossNibbleNumericString(tel.numero).Trim();
                if (numero != "")
                {

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Numero telefonico") + " " + (i + 1).ToString(), fontU);


                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Utente"), fontI);
                    qt.InsertCell(1);
                    qt.AddLeftText(GetIntValue(tel.utente, true).ToString(), font);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Numero telefonico"), fontI);
                    qt.InsertCell(1);
                    qt.AddLeftText(numero, font);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Numero tentativi"), fontI);
                    qt.InsertCell(1);
                    qt.AddLeftText(GetIntValue(tel.tentativi).ToString(), font);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Protocollo"), fontI);
                    qt.InsertCell(1);
                    // intf_prot packs two fields. The low nibble (mask 0x0F) picks the protocol
                    // flag, and the high nibble, shifted down into a new BITMAP8, is matched
                    // exactly against the interface flags. Example: 0x32 gives the protocol whose
                    // low nibble is 2 and the interface whose value is 3.
                    qt.AddLeftText(GetFlagString(tel.FLAG_PROTOCOLLI, tel.intf_prot, 0x0F), font);

                    BITMAP8 tipo_intf = new BITMAP8();
                    tipo_intf.FromInt((tel.intf_prot.IntValue & 0xf0) >> 4);
                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Interfaccia"), fontI);
                    qt.InsertCell(1);
                    qt.AddLeftText(GetFlagString(tel.FLAG_INTERFACCE, tipo_intf), font);

                    for(int j = 0; j < 4; j++){
                        // Up to four sector/account pairs print, each only when its sector in oc
                        // style is below 255. The account is decoded with the same method as the
                        // phone number.
                        if (GetIntValue(tel.settore_account[j].settore, true) < 255)
                        {
                            qt.InsertRow(4, false);
                            qt.InsertCell(1);
                            qt.AddLeftText(_TL("N. Sett / Account"), fontI);
                            qt.InsertCell(1);
                            qt.AddLeftText(GetIntValue(tel.settore_account[j].settore, true) + "  /  " + BITMAP8.GetCrossNibbleNumericString(tel.settore_account[j].account), font);
                        }
                    }

                    // Extended-account options are bits 0 and 1 of tel.param, printed only when
                    // set.
                    if (tel.param.GetAt(0))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1);
                        qt.AddLeftText("Abilita blocco A account estesi", fontI);
                        qt.InsertCell(1);
                        qt.AddLeftText("X", fontB);
                    }
                    if (tel.param.GetAt(1))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Abilita blocco B account estesi"), fontI);
                        qt.InsertCell(1);
                        qt.AddLeftText("X", fontB);
                    }

                   qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Associazione Eventi"), fontI);
                    // Each event type holds one bit per number across an array of bitmaps: number
                    // i is bit i % 8 of element i / 8. Example: i = 10, the eleventh number, is
                    // bit 2 of element 1. Each set event gets a row with its text in the second
                    // column.
                    int gruppo = i / 8;
                    int posizione = i % 8;

                    if (eeprom.eventi_ntel.watch_dog[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Watch-Dog"));
                    }

                    if (eeprom.eventi_ntel.tamper[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Tamper"));
                    }
                    if (eeprom.eventi_ntel.rete[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Mancanza rete"));
                    }
                    if (eeprom.eventi_ntel.batteria[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Batteria"));
                    }
                    if (eeprom.eventi_ntel.autotest[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Autotest"));
                    }
                    if (eeprom.eventi_ntel.linee_fire[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Linea Fire"));
                    }
                    if (eeprom.eventi_ntel.interferenza[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Interferenza"));
                    }
                    if (eeprom.eventi_ntel.accensione_on[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Accensione ON"));
                    }
                    if (eeprom.eventi_ntel.accensione_home[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Accensione HOME"));
                    }
                    if (eeprom.eventi_ntel.accensione_area[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Accensione AREA"));
                    }
                    if (eeprom.eventi_ntel.accensione_peri[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Accensione PERIMETRO"));
                    }
                    if (eeprom.eventi_ntel.spegnimento_on[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Spegnimento ON"));
                    }
                    if (eeprom.eventi_ntel.spegnimento_home[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Spegnimento HOME"));
                    }
                    if (eeprom.eventi_ntel.spegnimento_area[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Spegnimento AREA"));
                    }
                    if (eeprom.eventi_ntel.spegnimento_peri[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Spegnimento PERIMETRO"));
                    }
                    if (eeprom.eventi_ntel.esclusione_zone[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Esclusione Zone"));
                    }
                    if (eeprom.eventi_ntel.sopravvivenza[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Sopravvivenza"));
                    }
                    if (eeprom.eventi_ntel.antimask[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Antimascheramento"));
                    }
                    if (eeprom.eventi_ntel.preallarme[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Preallarme"));
                    }
                    if (eeprom.eventi_ntel.codice_utente[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Comunica codice utente"));
                    }
                    if (eeprom.eventi_ntel.codice_emerg[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Comunica codice emergenza"));
                    }
                    if (eeprom.eventi_ntel.disp_panico[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Dispaccio Panico"));
                    }
                    if (eeprom.eventi_ntel.disp_medico[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Dispaccio Medico"));
                    }
                    if (eeprom.eventi_ntel.disp_fuoco[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Dispaccio Fuoco"));
                    }
                    if (eeprom.eventi_ntel.chiave_codut_falso[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Ut/Ch falsi"));
                    }
                    if (eeprom.eventi_ntel.eventi_cx[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Eventi tel. com."));
                    }
                    if (eeprom.eventi_ntel.eventi_gsm[gruppo].GetAt(posizione))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1, "");
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Eventi Gsm"));
                    }


                    // The zones for this number come after the events.
                    qt.InsertRow(5, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Zone associate:"), fontI);

                    // Same ten-zone scan and ';' chunking as PrintDatiSettori, reading tel.zone.
                    StringBuilder zone = new StringBuilder();
                    int nZone = 0;
                    for (int j = 0; j < 10; j++)
                    {
                        if (tel.zone[j / 8].GetAt(j % 8))
                        {
                            ++nZone;
                            if (zone.Length > 0)
                            {
                                zone.Append(" - ");
                            }

                            zone.Append((j + 1).ToString("000"));
                            if (nZone % 20 == 0)
                                zone.Append(";");
                        }
                       
                    }

                    // nZone counts the set zones, so exactly 10 means all ten checked zones are
                    // set. With no zone set, splitting the empty text gives one empty row.
                    if (nZone == 10)
                    {
                        qt.InsertRow(3, false);
                        qt.InsertCell(4);
                        qt.AddLeftText(_TL("Tutte le zone"), font);
                        qt.InsertRow(4, false);
                    }
                    else
                    {



                        String ts = zone.ToString();
                        foreach (string rz in ts.Split(';'))
                        {
                            qt.InsertRow(3, false);
                            qt.InsertCell(4);
                            qt.AddLeftText(rz.Trim().Trim('-').Trim(), font);
                        }

                        qt.InsertRow(4, false);
                    }

                }
            }



             // After the numbers, the zone codes continue in the same table.
             qt.InsertRow(4, false);
             qt.InsertRow(4, false);
             qt.InsertCell(1);
             qt.AddLeftText(_TL("Codici Zona"), fontB);

            // Zone codes print only for the zones among the ten whose name string is not blank.
            for (int i = 0; i < 10; i++)
            {
                String stringa = BITMAP8.GetAsciiString(eeprom.stringhe_person.zona[i]).Trim();

                if (stringa != "")
                {
                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText("Zona N. " + (i + 1).ToString(), fontU);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText("Stringa", fontI);
                    qt.InsertCell(1);
                    qt.AddLeftText(stringa, font);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText("Codice di Zona", fontI);
                    qt.InsertCell(1);
                    // The zone code is the low five bits (mask 0x1F) of ch_linee[i], matched
                    // against FLAG_CODLINEE. The Fast value is the whole of ch_linee[i] in oc
                    // style: value + 1, or 0 when all bits are set.
                    qt.AddLeftText(GetFlagString(eeprom.fast_sia_def.FLAG_CODLINEE, eeprom.fast_sia_def.ch_linee[i], 0x1F), font);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText("Fast", fontI);
                    qt.InsertCell(1);
                    qt.AddLeftText(GetIntValue(eeprom.fast_sia_def.ch_linee[i], true).ToString(), font);

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText("Opzioni", fontI);
                    qt.InsertCell(1);

                    List<FlagContainer> param_voc = new List<FlagContainer>();

                    param_voc.AddRange(GetParaters(eeprom.voc_def[i].voc_param, eeprom.voc_def[i].FLAG_VOC_PARAM));

                    foreach (FlagContainer opz in param_voc)
                    {
                        if (opz.Get())
                        {
                            qt.AddLeftText(opz.descrizione, font);
                            qt.InsertRow(4, false);
                            qt.InsertCell(1, "");
                            qt.InsertCell(1);
                        }
                    }

                    // Each voice word number is the voc_parole value plus 256 when the matching
                    // bit of voc_parole_aux is set. Example: 0x10 with aux bit 0 set gives 272.
                    int w1 = eeprom.voc_def[i].voc_parole[0].IntValue;
                    int w2 = eeprom.voc_def[i].voc_parole[1].IntValue;
                    int w3 = eeprom.voc_def[i].voc_parole[2].IntValue;
                    int w4 = eeprom.voc_def[i].voc_parole[3].IntValue;
                    if (eeprom.voc_def[i].voc_parole_aux.GetAt(0)) w1 += 256;
                    if (eeprom.voc_def[i].voc_parole_aux.GetAt(1)) w2 += 256;
                    if (eeprom.voc_def[i].voc_parole_aux.GetAt(2)) w3 += 256;
                    if (eeprom.voc_def[i].voc_parole_aux.GetAt(3)) w4 += 256;


                    // The word list is read from disk again for each named zone. A word prints
                    // only if its number is a key, and LoadWordList keeps only keys above 0, so
                    // word 0 never prints.
                    Dictionary<int, string> voiceList = LoadWordList();
                    if (voiceList.ContainsKey(w1))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Fonia 1"), fontI);

                        qt.InsertCell(1);
                        qt.AddLeftText(voiceList[w1], font);
                    }
                    if (voiceList.ContainsKey(w2))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Fonia 2"), fontI);

                        qt.InsertCell(1);
                        qt.AddLeftText(voiceList[w2], font);
                    }
                    if (voiceList.ContainsKey(w3))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Fonia 3"), fontI);

                        qt.InsertCell(1);
                        qt.AddLeftText(voiceList[w3], font);
                    }
                    if (voiceList.ContainsKey(w4))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Fonia 4"), fontI);

                        qt.InsertCell(1);
                        qt.AddLeftText(voiceList[w4], font);
                    }
                    qt.InsertRow(4, false);
                }
            }

            // The global communicator options follow the zone codes.
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("Opzioni del comunicatore telefonico"), fontU);

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Pausa tra tentativi"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(eeprom.parTelGlobali.pausa_tent.IntValue.ToString(), font);

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Numero ripetizioni"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(eeprom.parTelGlobali.ripetizioni.IntValue.ToString(), font);

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Numero squilli"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(eeprom.parTelGlobali.squilli_entr.IntValue.ToString(), font);

            List<FlagContainer> param = new List<FlagContainer>();
            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Opzioni"), fontI);
            qt.InsertCell(1);

            // Set option flags are listed with the same open-cell pattern as the user attributes,
            // so the last opened cell stays empty.
            param.AddRange(GetParaters(eeprom.parTelGlobali.opzioni, eeprom.parTelGlobali.FLAG_OPZIONI));
            foreach (FlagContainer opz in param)
            {
                if (opz.Get())
                {
                    qt.AddLeftText(opz.descrizione, font);
                    qt.InsertRow(4, false);
                    qt.InsertCell(1, "");
                    qt.InsertCell(1);
                }
            }
            param.Clear();


            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("Opzioni GSM"), fontU);

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Limitatore SMS"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(GetIntValue(eeprom.parTelGlobali.limitSMS).ToString(), font);

            // GSM options are bits 0 and 1 of opzioni2, each printed only when set.
            if (eeprom.parTelGlobali.opzioni2.GetAt(0))
            {
                qt.InsertRow(4, false);
                qt.InsertCell(1);
                qt.AddLeftText(_TL("Abilita controllo credito"), fontI);
                qt.InsertCell(1);
                qt.AddLeftText("X", fontB);
            }
            if (eeprom.parTelGlobali.opzioni2.GetAt(1))
            {
                qt.InsertRow(4, false);
                qt.InsertCell(1);
                qt.AddLeftText(_TL("Abilita RTC da GSM"), fontI);
                qt.InsertCell(1);
                qt.AddLeftText("X", fontB);
            }
            qt.InsertRow(4, false);


            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("Codici Tecnici"), fontU);

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Canale Fire"), fontI);
            qt.InsertCell(1);
            // Each channel shows bits 5 to 7 (mask 0xE0) in oc style, without shifting. When all
            // three bits are set it prints 0; otherwise it prints the masked value plus 1.
            // Example: 0x40 prints 65, and 0xE5 prints 0.
            qt.AddLeftText(GetIntValue(eeprom.fast_sia_def.ch_fire, true, 0xE0).ToString(), font);

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Canale Tamper"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(GetIntValue(eeprom.fast_sia_def.ch_tamper, true, 0xE0).ToString(), font);

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Canale Watch-Dog"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(GetIntValue(eeprom.fast_sia_def.ch_wd, true, 0xE0).ToString(), font);

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Canale Mancanza rete"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(GetIntValue(eeprom.fast_sia_def.ch_ac, true, 0xE0).ToString(), font);

            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Canale Accensione"), fontI);
            qt.InsertCell(1);
            qt.AddLeftText(GetIntValue(eeprom.fast_sia_def.ch_arm, true, 0xE0).ToString(), font);

        }

        /// <summary>
        /// Prints the weekly timetable, then the holidays.
        /// </summary>
        private void PrintDatiProgOrario(QPage qp)
        {
            int[] dim = new int[] { 65, 140 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE PROGRAMMATORE ORARIO"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));

            qt.InsertRow(4, false);
            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Programmatore orario"), fontB);

            // Days 0 to 6 are Monday to Sunday, and each day has 32 operation slots. A slot is
            // listed only if its tipo is non-zero.
            for (int i = 0; i < 7; i++)
            {
                string giorno = "";
                if (i == 0) giorno = _TL("Lunedì");
                if (i == 1) giorno = _TL("Martedì");
                if (i == 2) giorno = _TL("Mercoledì");
                if (i == 3) giorno = _TL("Giovedì");
                if (i == 4) giorno = _TL("Venerdì");
                if (i == 5) giorno = _TL("Sabato");
                if (i == 6) giorno = _TL("Domenica");

                List<string> operazioni = new List<string>();
                for (int j = 0; j < 32; j++)
                {
                    int ora = eeprom.progr_orario.giorno[i].operazione[j].ora.IntValue;
                    int minuto = eeprom.progr_orario.giorno[i].operazione[j].minuto.IntValue;
                    // Types are named from day 0's FLAG_OPERAZIONE for every day; num_oc is in oc
                    // style.
                    string tipo = GetFlagString(eeprom.progr_orario.giorno[0].FLAG_OPERAZIONE, eeprom.progr_orario.giorno[i].operazione[j].tipo);
                    int num_oc = GetIntValue(eeprom.progr_orario.giorno[i].operazione[j].sett_oc, true);
                    

                    if (eeprom.progr_orario.giorno[i].operazione[j].tipo.IntValue > 0)
                    {
                        // Hour and minute are unpadded integers, so 8:05 prints as "8:5". The
                        // format text is the _TL key and must keep its five placeholders.
                        operazioni.Add(string.Format(_TL("Operazione N° {0}     {1}:{2} {3}     n° {4}"), j + 1, ora, minuto, tipo, num_oc));
                    }
                }

                // The day heading prints only if the day has at least one operation.
                if (operazioni.Count > 0)
                {
                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(giorno, fontU);
                    foreach (var op in operazioni)
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1);
                        qt.InsertCell(1);
                        qt.AddLeftText(op, font);
                    }

                }


            }

            qt.InsertRow(4, false);
            qt.InsertRow(4, false);
            qt.InsertCell(1);
            qt.AddLeftText(_TL("Festività"), fontB);

            // There are 20 holiday slots, and a slot is used when giorno_inf is non-zero. mese
            // packs the start month in its low nibble and the end month in its high nibble.
            // Example: mese 0x21 with days 25 and 3 gives 25 January to 3 February of the current
            // year.
            for (int i = 0; i < 20; i++)
            {
                if (eeprom.festivita[i].giorno_inf.IntValue > 0)
                {
                    int di = eeprom.festivita[i].giorno_inf.IntValue;
                    int ds = eeprom.festivita[i].giorno_sup.IntValue;
                    int mi = eeprom.festivita[i].mese.ToInt() & 0x0F;
                    int ms = (eeprom.festivita[i].mese.ToInt() & 0xF0) >> 4;
                    // No year is stored, so the dates are built in the year of printing. If a
                    // DateTime constructor throws for an invalid day or month, the catch leaves
                    // today's date in place. An invalid start leaves both ends at today; an
                    // invalid end leaves only the end at today.
                    int Y = System.DateTime.Now.Year;

                    DateTime inf = System.DateTime.Today;
                    DateTime sup = System.DateTime.Today;

                    try
                    {
                        inf = new DateTime(Y, mi, di);
                        sup = new DateTime(Y, ms, ds);
                    }
                    catch { }

                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Festività ") + " " + (i + 1).ToString(), fontI);
                    qt.InsertCell(1);
                    qt.AddLeftText(inf.ToShortDateString() + " - " + sup.ToShortDateString(), font);

                }
            }
        }

        /// <summary>
        /// Prints the access keys: for each of 64 keys enabled in attuatEnable, the associated user
        /// and whether it is an emergency key.
        /// </summary>
        private void PrintDatiAccessi(QPage qp)
        {
            int[] dim = new int[] { 65, 140 };
            QTable qt = GetNewTable(qp, dim);
            qt.InsertRow(4, false);
            qt.InsertCell(2);
            qt.AddLeftText(_TL("PROGRAMMAZIONE ACCESSI"), fontB);

            qt.InsertRow(1, false);
            qt.InsertCell(2);
            qt.AddImage(System.Drawing.Image.FromFile("line.png"));


            qt.InsertRow(4, false);
            // Sixty-four keys, each gated by its enable bit.
            for (int i = 0; i < 64; i++)
            {
                string name = _TL("Chiave")+ " " + (i + 1).ToString();

                // Key i is bit i % 8 of attuatEnable[i / 8].
                bool enabled = eeprom.attuatEnable[i/8].GetAt(i%8);

                if (enabled)
                {
                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(name, fontU);



                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(_TL("Utente associato"), fontI);
                    qt.InsertCell(1);
                    // The user is the low 15 bits in oc style: value + 1, or 0 when all 15 bits
                    // are set. Bit 15 marks an emergency key. Example: 0x8003 prints user 4 and an
                    // "X".
                    qt.AddLeftText(GetIntValue(eeprom.attuat2user[i], true, 0x7FFF).ToString(), font);

                    if (eeprom.attuat2user[i].GetAt(15))
                    {
                        qt.InsertRow(4, false);
                        qt.InsertCell(1);
                        qt.AddLeftText(_TL("Chiave emergenza"), fontI);
                        qt.InsertCell(1);
                        qt.AddLeftText("X", fontB);
                    }
                    
                    qt.InsertRow(4, false);
                }
            }
        }
        #endregion


		#region Funzioni di utilità

        /// <summary>
        /// Loads the voice word list for the current language as a map from index to
        /// word. A missing file gives an empty dictionary, and a read error gives whatever was read
        /// so far; no exception reaches the caller.
        /// </summary>
        private Dictionary<int, string> LoadWordList()
        {
            // The path is relative to the working directory: ".\Languages\" + language id +
            // ".117.wordlist.lng", the list the panel pages choose the words from for every model.
            String fileName = ".\\Languages\\" + 
                Xtream6Class.mainP.GestoreLingua.language_id +
                "." + 117 +
                ".wordlist.lng";

            // Entries are keyed by word number. A later duplicate of a number is ignored, so the
            // first line for a number wins.
            Dictionary<int, string> wordDictionary = new Dictionary<int, string>();

            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    // The file is read as UTF-8, one line at a time.
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fileName, Encoding.UTF8))
                    {

                        string line;

                        while ((line = sr.ReadLine()) != null)
                        {
                            // Lines are trimmed, tabs become spaces and everything is upper-cased,
                            // so the stored words are in capitals.
                            line = line.Trim().Replace("\t", " ").ToUpper();
                            // Only the first two space-separated tokens are used: the number and
                            // one word. Example: "12 CASA NUOVA" stores 12 with "CASA". "12
                            // CASA", with two spaces, splits into "12", "" and "CASA" and stores
                            // an empty word.
                            if (line != "" && line.Split( new Char[] {' '}).Length >= 2)
                            {
                                // The key is read with GetIntOrZero; a key of 0 or less is
                                // discarded below.
                                int chiave = QSoft.QConvert.GetIntOrZero(line.Split(new Char[] { ' ' })[0]);
                                string valore = line.Split(new Char[] { ' ' })[1].Trim();

                                if (chiave > 0 && (!wordDictionary.ContainsKey(chiave)))
                                {
                                    wordDictionary.Add(chiave, valore);
                                }
                            }
                        }
                    }

                }
            }
            catch 
            {
            }
            return wordDictionary;
        }

        /// <summary>
        /// Default overload: places the new table DeltaY (20) below the page's last table.
        /// </summary>
        private QTable GetNewTable(QPage qp, params int[] columns_dim)
        {
            return GetNewTable(this.DeltaY, qp, columns_dim);
        }
        
        /// <summary>
        /// Creates a dynamic table on the page. The first table of a page starts at (StartX,
        /// StartY); later ones are inserted relative to the page's last table with a vertical
        /// offset of deltaY. Each table gets partenza_nuova_tabella_Y = StartY and
        /// altezza_massima_tabella = MaxY, and becomes the page's last table, so the next call
        /// chains below it.
        /// </summary>
        private QTable GetNewTable(int deltaY, QPage qp, params int[] columns_dim)
        {
            QTable ret;
            QTable q = null;
            // Looks up the page's last table; a page with no entry gets the fixed start position
            // instead.
            if (this.ht_last_table.ContainsKey(qp))
            {
                q = this.ht_last_table[qp];
            }

            if (q == null)
            {
                ret = qp.InsertDinamicTable(StartX, StartY, columns_dim);
            }
            else
            {
                ret = qp.InsertDinamicTable(q, 0, deltaY, columns_dim);
            }

            // Both limits are the same for every table, whatever its position.
            ret.partenza_nuova_tabella_Y = StartY;
            ret.altezza_massima_tabella = MaxY;

            if (this.ht_last_table.ContainsKey(qp))
            {
                this.ht_last_table[qp] = ret;
            }
            else
            {
                this.ht_last_table.Add(qp, ret);
            }

            return ret;
        }

        /// <summary>
        /// Returns the description of the first flag whose whole integer equals the value, or ""
        /// when none matches.
        /// </summary>
        private string GetFlagString(CoreLib.EEProm.BITMAP_N[] flags, CoreLib.EEProm.BITMAP_N valore)
        {
            foreach (BITMAP_N flag in flags)
            {
                if (flag.IntValue == valore.IntValue)
                {
                    return flag.Descrizione;
                }
            }

            return "";
        }

        /// <summary>
        /// Same search with both sides masked. A mask bitmap as wide as valore is built from mask,
        /// and the first flag whose masked value equals the masked valore wins. Example: mask
        /// 0x0003 with valore 0x0E compares each flag's low two bits against 2. Returns "" when
        /// none match.
        /// </summary>
        private string GetFlagString(CoreLib.EEProm.BITMAP_N[] flags, CoreLib.EEProm.BITMAP_N valore, int mask)
        {
            BITMAP_N bMask = new BITMAP_N(valore.ByteCount * 8).FromInt(mask);

            foreach (BITMAP_N flag in flags)
            {
                if (flag.GetAND(bMask).IntValue == valore.GetAND(bMask).IntValue)
                {
                    return flag.Descrizione;
                }
            }

            return "";
        }

        /// <summary>
        /// Raw integer value, with no mask and no offset.
        /// </summary>
        private int GetIntValue(BITMAP_N bmp)
        {
            return GetIntValue(bmp, false, -1);
        }

        /// <summary>
        /// Oc style without a mask; see the three-argument overload.
        /// </summary>
        private int GetIntValue(BITMAP_N bmp, bool oc_style)
        {
            return GetIntValue(bmp, oc_style, -1);
        }

        /// <summary>
        /// Two modes. Plain mode returns the masked value, or the whole value when mask is
        /// negative. Oc style returns 0 for the all-ones pattern and value + 1 otherwise, where
        /// all-ones means every bit under mask, or every bit of the bitmap when mask is negative.
        /// Example: an 8-bit 0x05 gives 6 and 0xFF gives 0; with mask 0x0FFF, 0x2005 gives 6.
        /// </summary>
        private int GetIntValue(BITMAP_N bmp, bool oc_style, int mask)
        {
            // The mask bitmap has the same bit width as bmp. With mask -1 it is still built, but
            // it is only used when mask >= 0.
            BITMAP_N bMask = new BITMAP_N(bmp.ByteCount * 8).FromInt(mask);

            if (!oc_style)
            {
                if (mask >= 0)
                    return bmp.GetAND(bMask).IntValue;
                else
                    return bmp.IntValue;
            }
            else
            {
                if (mask >= 0)
                {
                    if (bmp.GetAND(bMask).IntValue == mask)
                        return 0;

                    return bmp.GetAND(bMask).IntValue + 1;
                }
                else
                {
                    if (bmp.GetNOT().IntValue == 0)
                        return 0;

                    return bmp.IntValue + 1;
                }
            }
        }

        /// <summary>
        /// Pairs one parameter bitmap with each flag of a table, giving one FlagContainer per flag
        /// in table order, set or not. Callers test Get() to keep only the set ones.
        /// </summary>
        private FlagContainer[] GetParaters(CoreLib.EEProm.BITMAP_N parameter, CoreLib.EEProm.BITMAP_N[] flags)
        {
            List<FlagContainer> s1 = new List<FlagContainer>();
            foreach (BITMAP_N bm in flags)
            {
                FlagContainer fc = new FlagContainer(parameter, bm, bm.Descrizione);
                s1.Add(fc);
            }
            return s1.ToArray();
        }

        /// <summary>
        /// Converts a multi-page TIFF into a PDF with one page per frame, each frame stretched to
        /// the full page. Returns true after saving, or false after any exception; the progress bar
        /// is hidden in both cases.
        /// </summary>
        public bool TiffToPdf(String tiff_path, String pdf_path)
        {
            try
            {

                PdfSharp.Pdf.PdfDocument doc = new PdfSharp.Pdf.PdfDocument();

                // Image.FromFile keeps the TIFF file open while mime_tiff is alive; it is disposed
                // before the save.
                Bitmap mime_tiff = (Bitmap)Image.FromFile(tiff_path);
                // Frame count along the page dimension, one PDF page per TIFF page.
                int count_frame = mime_tiff.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);

                // The bar is reset to count frames, and it steps by the Step value StartPrint set
                // earlier.
                pgBar.Maximum = count_frame;
                pgBar.Value = 0;
                pgBar.Show();

                for (int index_frame = 0; index_frame < count_frame; index_frame++)
                {
                    // Selects the frame that the copy below takes.
                    mime_tiff.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Page, index_frame);
                    // The active frame is copied so the copy can be drawn and disposed while the
                    // source stays open for the next frame.
                    Bitmap bmp = new Bitmap(mime_tiff);

                    Image im1 = bmp;

                    PdfSharp.Pdf.PdfPage pdf_page = doc.AddPage();
                    // Orientation is set before the XGraphics is created and before the page width
                    // and height are read for the drawing rectangle.
                    if (bmp.Width > bmp.Height)
                    {
                        pdf_page.Orientation = PdfSharp.PageOrientation.Landscape;
                    }

                    // One XGraphics per page, with high-quality smoothing and compositing for the
                    // drawn image.
                    PdfSharp.Drawing.XGraphics xgraphody = PdfSharp.Drawing.XGraphics.FromPdfPage(pdf_page);
                    xgraphody.SmoothingMode = PdfSharp.Drawing.XSmoothingMode.HighQuality;
                    xgraphody.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    PdfSharp.Drawing.XImage ximage1 = PdfSharp.Drawing.XImage.FromGdiPlusImage(im1);
                    // The frame is drawn over the full page size in points, from (0, 0), with no
                    // margin and no aspect-ratio correction.
                    xgraphody.DrawImage(ximage1, new Rectangle(0, 0, (int)pdf_page.Width.Point, (int)pdf_page.Height.Point));

                    // Disposes the copied frame; im1 and bmp refer to the same object.
                    im1.Dispose();

                    pgBar.PerformStep();
                    pgBar.Refresh();

                    Application.DoEvents();
                }

                // The source is released before the save; the caller deletes the TIFF after this
                // method returns.
                mime_tiff.Dispose();
                // Saving happens after all pages are drawn; an exception here also returns false.
                doc.Save(pdf_path);

                pgBar.Hide();

                return true;
            }
            catch
            {
                pgBar.Hide();
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Shows the page setup dialog of a new QPrint. Only when ShowPageSetup returns true does
        /// it save the settings to the init.xml that btnPrint_Click loads.
        /// </summary>
        private void btnImpostaPagina_Click(object sender, EventArgs e)
        {
            QPrint qp = new QPrint(false);
            if (qp.ShowPageSetup())
            {
                qp.SaveXMLSettings(Xtream6Class.mainP.CONFIG_PATH +"init.xml");
            }
        }
                  
    }
}
