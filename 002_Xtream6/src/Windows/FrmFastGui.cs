/*
 * Edits a working copy of an EEPROM image through a grid, one group of properties at a time. The
 * constructor clones the caller's object, fills the left list with the property groups for the
 * chosen grid type, and selects the first one. Each selection rebuilds the grid through
 * LoadColumn_* methods. These gather per-zone, per-user or per-output bitmaps from the copy and
 * hand them to a Fill* helper, which writes the cells and stores, keyed by column index in
 * gestEventi, a type tag and the bitmaps behind the column. dgv_CellValueChanged reads those
 * entries back and changes the registered bitmaps in place. Save copies the working copy's bytes
 * into the caller's object; cancel and close discard them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Xtream6.EEprom;
using Xtream6.Class;
using CoreLib.EEProm;
using static CoreLib.Class.Utils;

namespace Xtream6.Windows
{
    public partial class FrmFastGui : Form
    {
        /// <summary>
        /// Passes a fixed text through the main program's language manager, so titles, headers and
        /// choice labels appear in the current language.
        /// </summary>
        private String _TL(String s) { return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s); }

        /// <summary>
        /// Chooses which list of property groups the constructor builds: zone groups, user code
        /// groups or output (OC) groups.
        /// </summary>
        public enum TipoGriglia{ZONE, CODICI, OC}
        /// <summary>
        /// Working copy that all grid edits change; its bitmaps are what the Fill* helpers register
        /// and what the cell handler updates.
        /// </summary>
        private Xtream6EEprom eeprom;
        /// <summary>
        /// The caller's object. Besides receiving the bytes on save, it supplies the flag lists
        /// whose descriptions become column headers and combo choices.
        /// </summary>
        private Xtream6EEprom real_eeprom;
        /// <summary>
        /// Set by both buttons just before Close, so FormClosing skips the "changes will be lost"
        /// question; stays false when the window is closed any other way.
        /// </summary>
        private bool can_close = false;
        /// <summary>
        /// Holds the event wiring and the per-control parameters (COLUMN_LOADED_n, TIPO_n, BITMAP_n
        /// and so on) that link a grid column index to the data behind it.
        /// </summary>
        private GestoreEventi gestEventi = new GestoreEventi();

        // **********************************************
        // ************** COSTRUTTORE *******************
        // **********************************************
        public FrmFastGui(Xtream6EEprom eeprom, TipoGriglia tipo)
        {
            // Must run first, because every later step uses lstPropZone, dgPropZone or
            // statusStrip1.
            InitializeComponent();

            this.real_eeprom = eeprom;
            // Round trip through ToByteArray/FromByteArray: the copy starts with the same content
            // but is a separate object, so editing it leaves real_eeprom unchanged until save.
            this.eeprom = new Xtream6EEprom();
            this.eeprom.FromByteArray(real_eeprom.ToByteArray(), 0);

            //Traduzione dinamica lingua
            Xtream6Class.mainP.GestoreLingua.TraduciStatusStrip(statusStrip1);

            // Each enum value sets a translated window title and builds its own group list; all
            // three Init* methods leave the list unselected and the grid empty.
            if (tipo == TipoGriglia.ZONE)
            {
                this.Text = _TL("GESTIONE ZONE - MODALITA' GRIGLIA");
                this.InitProprietaZone();
            }
            else if (tipo == TipoGriglia.CODICI)
            {
                this.Text = _TL("GESTIONE CODICI - MODALITA' GRIGLIA");
                this.InitProprietaCodici();
            }
            else if (tipo == TipoGriglia.OC)
            {
                this.Text = _TL("GESTIONE USCITE - MODALITA' GRIGLIA");
                this.InitProprietaUscite();
            }

            // Init* has attached the selection handler, so moving from -1 to 0 raises it and
            // builds the first group's columns before the form is shown; for ZONE the first entry
            // is "STR", giving the zone number and zone string columns.
            this.lstPropZone.SelectedIndex = 0;
        }


        // ***********************************************
        // **************** PROPRIETA' *******************
        // ***********************************************
        private void InitProprietaZone()
        {
            // Detached while the list is cleared and refilled, so the changes made by Items.Clear
            // and Add do not rebuild the grid from a half-filled list.
            this.gestEventi.UnSet_SelectedIndexChanged(this.lstPropZone);
            this.lstPropZone.Items.Clear();
            // The first argument (chiave) is the key lstPropZone_SelectedIndexChanged compares
            // against; the second is the translated text shown. Leading spaces indent a single
            // property under its "<Tutte le proprietà ...>" entry.
            this.lstPropZone.Items.Add(new CmbItem("STR", _TL("Stringhe Zona")));
            this.lstPropZone.Items.Add(new CmbItem("ALL_1", _TL("<Tutte le proprietà P1>")));
            this.lstPropZone.Items.Add(new CmbItem("ACC_1", _TL("    Accensioni P1")));
            this.lstPropZone.Items.Add(new CmbItem("OPZ_1", _TL("    Opzioni di Zona P1")));
            this.lstPropZone.Items.Add(new CmbItem("TIPO_1", _TL("    Tipo Zona P1")));
            this.lstPropZone.Items.Add(new CmbItem("ALL_2", _TL("<Tutte le proprietà P2>")));
            this.lstPropZone.Items.Add(new CmbItem("ACC_2", _TL("    Accensioni P2")));
            this.lstPropZone.Items.Add(new CmbItem("OPZ_2", _TL("    Opzioni di Zona P2")));
            this.lstPropZone.Items.Add(new CmbItem("TIPO_2", _TL("    Tipo Zona P2")));
            this.lstPropZone.Items.Add(new CmbItem("ALL_3", _TL("<Proprietà Comuni>")));
            
            // Handler attached again before the index goes to -1, so the constructor's later move
            // to index 0 is what triggers the first load.
            this.gestEventi.Set_SelectedIndexChanged(this.lstPropZone, this.lstPropZone_SelectedIndexChanged);
            this.lstPropZone.SelectedIndex = -1;

            // Leaves no columns from a group that was shown before.
            this.dgPropZone.Rows.Clear();
            this.dgPropZone.Columns.Clear();
        }
        /// <summary>
        /// User code groups; the keys here (CODE_ALL, CODE_STR, CODE_PROFILO, CODE_OPZ) match
        /// branches of the selection handler, and each row of their columns is one of 64 users.
        /// </summary>
        private void InitProprietaCodici()
        {
            this.gestEventi.UnSet_SelectedIndexChanged(this.lstPropZone);
            this.lstPropZone.Items.Clear();
            this.lstPropZone.Items.Add(new CmbItem("CODE_ALL", _TL("<Tutte le proprietà>")));
            this.lstPropZone.Items.Add(new CmbItem("CODE_STR", _TL("Stringhe Utente")));
            this.lstPropZone.Items.Add(new CmbItem("CODE_PROFILO", _TL("Numero Profilo")));
            this.lstPropZone.Items.Add(new CmbItem("CODE_OPZ", _TL("Opzioni")));

            this.gestEventi.Set_SelectedIndexChanged(this.lstPropZone, this.lstPropZone_SelectedIndexChanged);
            this.lstPropZone.SelectedIndex = -1;

            this.dgPropZone.Rows.Clear();
            this.dgPropZone.Columns.Clear();
        }
        /// <summary>
        /// Output mode offers a single group, OC_ALL, with one row per output, 8 rows.
        /// </summary>
        private void InitProprietaUscite()
        {
            this.gestEventi.UnSet_SelectedIndexChanged(this.lstPropZone);
            this.lstPropZone.Items.Clear();
            this.lstPropZone.Items.Add(new CmbItem("OC_ALL", _TL("Stringhe OC")));

            this.gestEventi.Set_SelectedIndexChanged(this.lstPropZone, this.lstPropZone_SelectedIndexChanged);
            this.lstPropZone.SelectedIndex = -1;

            this.dgPropZone.Rows.Clear();
            this.dgPropZone.Columns.Clear();
        }

        /// <summary>
        /// Rebuilds the grid from nothing on every selection change. The chosen LoadColumn_*
        /// methods run in a fixed order and each appends its columns, so the index Columns.Add
        /// returns is the key used for that column's parameters and for the cell handler's lookups.
        /// </summary>
        private void lstPropZone_SelectedIndexChanged(Object sender, EventArgs e)
        {
            //Add 20 parametri per le colonne caricate
            for (int c = 0; c < 20; c++)
            {
                // Resets the loaded marker for column indexes 0 to 19 to 0, which makes each Fill*
                // helper take its first-load branch (adding rows and, for combos, filling the
                // choice lists); the widest group, ALL_1, uses 15 columns.
                this.gestEventi.AddParametro(this.dgPropZone, "COLUMN_LOADED_" + c.ToString(), 0);
            }

            // Rows are cleared along with columns; the first Fill* call adds them back to the
            // length of its array (10 zones, 64 users or 8 outputs).
            this.dgPropZone.Rows.Clear();
            this.dgPropZone.Columns.Clear();

            if (this.lstPropZone.SelectedIndex >= 0)
            {
                // The selected CmbItem's key is compared as a string against the branches below;
                // with no selection (index -1) the grid stays empty.
                String key = ((CmbItem)this.lstPropZone.SelectedItem).chiave.ToString();
                if (key == "ALL")
                {
                    this.LoadColumn_NumeroZona();
                    this.LoadColumn_Stringhe();
                    this.LoadColumn_AccP1();
                    this.LoadColumn_OpzP1();
                    this.LoadColumn_TipoP1();
                    this.LoadColumn_AccP2();
                    this.LoadColumn_OpzP2();
                    this.LoadColumn_TipoP2();
                }
                else if (key == "STR")
                {
                    this.LoadColumn_NumeroZona();
                    this.LoadColumn_Stringhe();
                }
                else if (key == "ACC_1")
                {
                    // Example layout: column 0 is the zone number, 1 the zone string, and 2 to 5
                    // the P1 ON, HO, AR and PE checkboxes.
                    this.LoadColumn_NumeroZona();
                    this.LoadColumn_Stringhe();
                    this.LoadColumn_AccP1();
                }
                else if (key == "OPZ_1")
                {
                    this.LoadColumn_NumeroZona();
                    this.LoadColumn_Stringhe();
                    this.LoadColumn_OpzP1();
                }
                else if (key == "TIPO_1")
                {
                    this.LoadColumn_NumeroZona();
                    this.LoadColumn_Stringhe();
                    this.LoadColumn_TipoP1();
                }
                else if (key == "ALL_1")
                {
                    // Columns 0 and 1, then 2 to 5 for P1 accensioni, 6 to 13 for the eight P1
                    // options and 14 for the P1 zone type: 15 columns in all.
                    this.LoadColumn_NumeroZona();
                    this.LoadColumn_Stringhe();
                    this.LoadColumn_AccP1();
                    this.LoadColumn_OpzP1();
                    this.LoadColumn_TipoP1();
                }

                else if (key == "ACC_2")
                {
                    this.LoadColumn_NumeroZona();
                    this.LoadColumn_Stringhe();
                    this.LoadColumn_AccP2();
                }
                else if (key == "ALL_3")
                {
                    // Common properties: columns 0 and 1, three checkbox columns at 2 to 4 and
                    // four OC combo columns at 5 to 8.
                    this.LoadColumn_NumeroZona();
                    this.LoadColumn_Stringhe();
                    this.LoadColumn_OpzComuni();
                }
                else if (key == "OPZ_2")
                {
                    this.LoadColumn_NumeroZona();
                    this.LoadColumn_Stringhe();
                    this.LoadColumn_OpzP2();
                }
                else if (key == "TIPO_2")
                {
                    this.LoadColumn_NumeroZona();
                    this.LoadColumn_Stringhe();
                    this.LoadColumn_TipoP2();
                }
                else if (key == "ALL_2")
                {
                    this.LoadColumn_NumeroZona();
                    this.LoadColumn_Stringhe();
                    this.LoadColumn_AccP2();
                    this.LoadColumn_OpzP2();
                    this.LoadColumn_TipoP2();
                }
                else if (key == "CODE_STR")
                {
                    // User branches begin with the user number column, so in user mode column 0 is
                    // always the read-only label.
                    this.LoadColumn_NumeroUtente();
                    this.LoadColumn_StringaUtente();
                }
                else if (key == "CODE_CODE")
                {
                    this.LoadColumn_NumeroUtente();
                }
                else if (key == "CODE_PROFILO")
                {
                    this.LoadColumn_NumeroUtente();
                    this.LoadColumn_NumeroProfiloUtente();
                }
                else if (key == "CODE_OPZ")
                {
                    this.LoadColumn_NumeroUtente();
                    this.LoadColumn_OpzioniUtente();
                }
                else if (key == "CODE_SETT")
                {
                    this.LoadColumn_NumeroUtente();
                    this.LoadColumn_SettoriUtente();
                }
                else if (key == "CODE_ALL")
                {
                    // Column 0 user number, 1 user string, 2 profile combo, then one checkbox
                    // column per entry of FLAG_ATTRIBUTI.
                    this.LoadColumn_NumeroUtente();
                    this.LoadColumn_StringaUtente();
                    this.LoadColumn_NumeroProfiloUtente();
                    this.LoadColumn_OpzioniUtente();
                }
                else if (key == "OC_ALL")
                {
                    // Output number at column 0 and the output's text at column 1, over 8 rows.
                    this.LoadColumn_NumeroUscita();
                    this.LoadColumn_StringaOC();
                }
            }
        }

        // ************** COLONNE *******************
        private void LoadColumn_NumeroZona()
        {
            // Read-only label column with the name GetNomeZona returns for each of the 10 zones.
            DataGridViewTextBoxColumn newColumn = new DataGridViewTextBoxColumn();
            newColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            newColumn.HeaderText = _TL("N.Zona");
            // FillWeight is a relative share once the grid is put in Fill mode: with only this
            // column and the zone string column (8), the width splits 7:8.
            newColumn.FillWeight = 7;

            int nCol = this.dgPropZone.Columns.Add(newColumn);

            // Ten entries, zones 0 to 9; when this is the first column loaded it sets the grid's
            // row count to 10.
            String[] labelValues = new String[10];
            for (int c = 0; c < labelValues.Length; c++)
            {
                labelValues[c] = this.eeprom.GetNomeZona(c);
                BITMAP8.GetAsciiString(this.eeprom.stringhe_person.zona[c]).Trim();
            }
            this.FillDataGridLabel(this.dgPropZone, nCol, labelValues);
        }
        
        private void LoadColumn_Stringhe()
        {
            // Editable text column showing each zone's name bytes as ASCII; the byte arrays
            // themselves are registered so an edited cell is written back into them.
            DataGridViewTextBoxColumn newColumn = new DataGridViewTextBoxColumn();
            newColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            // The \r\n breaks the header over two lines; the designer's AutoSize header height
            // lets the header grow to fit.
            newColumn.HeaderText = _TL("Stringa\r\nZona");
            newColumn.FillWeight = 8;

            int nCol = this.dgPropZone.Columns.Add(newColumn);

            // Collects each zone's BITMAP8[] from stringhe_person.zona into one jagged array, one
            // element per row.
            BITMAP8[][] strings = new BITMAP8[10][];
            for (int c = 0; c < strings.Length; c++)
            {
                strings[c] = this.eeprom.stringhe_person.zona[c];
            }
            this.FillDataGridTxtString(this.dgPropZone, nCol, strings);
        }

        private void LoadColumn_AccP1()
        {
            //Colonne
            DataGridViewCheckBoxColumn columnOn = new DataGridViewCheckBoxColumn();
            // Four checkbox columns, each showing one bit of the zone's P1 accensioni bitmap: ON
            // bit 0, HO bit 1, AR bit 2, PE bit 3.
            columnOn.HeaderText = "P1\r\nON"; columnOn.FillWeight = 3;
            DataGridViewCheckBoxColumn columnHo = new DataGridViewCheckBoxColumn();
            columnHo.HeaderText = "P1\r\nHO"; columnHo.FillWeight = 3;
            DataGridViewCheckBoxColumn columnAr = new DataGridViewCheckBoxColumn();
            columnAr.HeaderText = "P1\r\nAR"; columnAr.FillWeight = 3;
            DataGridViewCheckBoxColumn columnPe = new DataGridViewCheckBoxColumn();
            columnPe.HeaderText = "P1\r\nPE"; columnPe.FillWeight = 3;
            columnOn.HeaderCell.Style.Alignment=DataGridViewContentAlignment.TopLeft;
            columnHo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            columnAr.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            columnPe.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;

            // Added one after another, so the four indexes are consecutive; each is the key its
            // FillDataGridChekBox call registers under.
            int nColOn = this.dgPropZone.Columns.Add(columnOn);
            int nColHo = this.dgPropZone.Columns.Add(columnHo);
            int nColAr = this.dgPropZone.Columns.Add(columnAr);
            int nColPe = this.dgPropZone.Columns.Add(columnPe);

            // One bitmap per zone. If zone 3's bitmap has bits 0 and 2 set, row 3 shows ON and AR
            // checked and HO and PE clear.
            BITMAP_N[] bitmap = new BITMAP_N[10];
            for (int c = 0; c < bitmap.Length; c++)
            {
                bitmap[c] = this.eeprom.dati_zona[c].accensioni;
            }
            // The last argument is the bit number this column reads and, through the handler,
            // writes.
            this.FillDataGridChekBox(this.dgPropZone, nColOn, bitmap, 0);
            this.FillDataGridChekBox(this.dgPropZone, nColHo, bitmap, 1);
            this.FillDataGridChekBox(this.dgPropZone, nColAr, bitmap, 2);
            this.FillDataGridChekBox(this.dgPropZone, nColPe, bitmap, 3);
        }

        /// <summary>
        /// Same layout as LoadColumn_AccP1, but reading and writing accensioniP2.
        /// </summary>
        private void LoadColumn_AccP2()
        {
            //Colonne
            DataGridViewCheckBoxColumn columnOn = new DataGridViewCheckBoxColumn();
            columnOn.HeaderText = "P2\r\nON"; columnOn.FillWeight = 3;
            DataGridViewCheckBoxColumn columnHo = new DataGridViewCheckBoxColumn();
            columnHo.HeaderText = "P2\r\nHO"; columnHo.FillWeight = 3;
            DataGridViewCheckBoxColumn columnAr = new DataGridViewCheckBoxColumn();
            columnAr.HeaderText = "P2\r\nAR"; columnAr.FillWeight = 3;
            DataGridViewCheckBoxColumn columnPe = new DataGridViewCheckBoxColumn();
            columnPe.HeaderText = "P2\r\nPE"; columnPe.FillWeight = 3;
            columnOn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            columnHo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            columnAr.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            columnPe.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;

            int nColOn = this.dgPropZone.Columns.Add(columnOn);
            int nColHo = this.dgPropZone.Columns.Add(columnHo);
            int nColAr = this.dgPropZone.Columns.Add(columnAr);
            int nColPe = this.dgPropZone.Columns.Add(columnPe);

            BITMAP_N[] bitmap = new BITMAP_N[10];
            for (int c = 0; c < bitmap.Length; c++)
            {
                bitmap[c] = this.eeprom.dati_zona[c].accensioniP2;
            }
            this.FillDataGridChekBox(this.dgPropZone, nColOn, bitmap, 0);
            this.FillDataGridChekBox(this.dgPropZone, nColHo, bitmap, 1);
            this.FillDataGridChekBox(this.dgPropZone, nColAr, bitmap, 2);
            this.FillDataGridChekBox(this.dgPropZone, nColPe, bitmap, 3);
        }

        /// <summary>
        /// Eight checkbox columns for the P1 options. Column c shows bit c of the zone's attributi,
        /// and its header is "P1" plus the description of FLAG_OPZIONI[c] from the caller's object.
        /// </summary>
        private void LoadColumn_OpzP1()
        {
            //Colonne
            int[] nCol = new int[this.eeprom.dati_zona[0].FLAG_OPZIONI.Length];
            for (int c = 0; c < 8; c++)
            {
                DataGridViewCheckBoxColumn columnOpz = new DataGridViewCheckBoxColumn();
                columnOpz.FillWeight = 5;
                // The header text comes from real_eeprom, while the values below it come from the
                // working copy.
                columnOpz.HeaderText = "P1\r\n" + this.real_eeprom.dati_zona[0].FLAG_OPZIONI[c].Descrizione;
                columnOpz.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                nCol[c] = this.dgPropZone.Columns.Add(columnOpz);
            }

            BITMAP_N[] bitmap = new BITMAP_N[10];
            for (int c = 0; c < bitmap.Length; c++)
            {
                bitmap[c] = this.eeprom.dati_zona[c].attributi;
            }
            // Column nCol[c] is bound to bit c of every zone's attributi bitmap.
            for (int c = 0; c < 8; c++)
            {
                this.FillDataGridChekBox(this.dgPropZone, nCol[c], bitmap, c);
            }
        }
        /// <summary>
        /// Same as LoadColumn_OpzP1 for P2, over attributiP2.
        /// </summary>
        private void LoadColumn_OpzP2()
        {
            //Colonne
            int[] nCol = new int[this.eeprom.dati_zona[0].FLAG_OPZIONI.Length];
            for (int c = 0; c < 8; c++)
            {
                DataGridViewCheckBoxColumn columnOpz = new DataGridViewCheckBoxColumn();
                columnOpz.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                columnOpz.FillWeight = 5;
                columnOpz.HeaderText = "P2\r\n" + this.real_eeprom.dati_zona[0].FLAG_OPZIONI[c].Descrizione;
                nCol[c] = this.dgPropZone.Columns.Add(columnOpz);
            }

            BITMAP_N[] bitmap = new BITMAP_N[10];
            for (int c = 0; c < bitmap.Length; c++)
            {
                bitmap[c] = this.eeprom.dati_zona[c].attributiP2;
            }
            for (int c = 0; c < 8; c++)
            {
                this.FillDataGridChekBox(this.dgPropZone, nCol[c], bitmap, c);
            }
        }
        /// <summary>
        /// Seven columns for properties not split by P1/P2: three checkboxes (attributi bit 8,
        /// attributi bit 9, attributi_hw bit 1) and four combo columns for the zone's oc[0] to
        /// oc[3].
        /// </summary>
        private void LoadColumn_OpzComuni()
        {
            //Colonne

            int[] nCol = new int[7];

            //Verifica spegnimento HO
            DataGridViewCheckBoxColumn newColumn2 = new DataGridViewCheckBoxColumn();
            newColumn2.FillWeight = 10;
            // Entries 8 and 9 of FLAG_OPZIONI are used here, after the first eight that the P1/P2
            // option columns show.
            newColumn2.HeaderText = this.real_eeprom.dati_zona[0].FLAG_OPZIONI[8].Descrizione;
            newColumn2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            nCol[0] = this.dgPropZone.Columns.Add(newColumn2);
            //Stato riarmo supervisionato pulsante
            DataGridViewCheckBoxColumn newColumn3 = new DataGridViewCheckBoxColumn();
            newColumn3.FillWeight = 10;
            newColumn3.HeaderText = this.real_eeprom.dati_zona[0].FLAG_OPZIONI[9].Descrizione;
            newColumn3.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            nCol[1] = this.dgPropZone.Columns.Add(newColumn3);
            //Stato supervisionato
            DataGridViewCheckBoxColumn newColumn5 = new DataGridViewCheckBoxColumn();
            newColumn5.FillWeight = 10;
            newColumn5.HeaderText = this.real_eeprom.dati_zona[0].FLAG_ATTRIBUTI_HW[1].Descrizione;
            newColumn5.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            nCol[2] = this.dgPropZone.Columns.Add(newColumn5);

            // Four combo columns with the same "OC" header; their order matches oc[0] to oc[3] in
            // the fill calls below.
            for (int c = 0; c < 4; c++)
            {
                DataGridViewComboBoxColumn newColumn4 = new DataGridViewComboBoxColumn();
                newColumn4.FillWeight = 10;
                newColumn4.HeaderText = _TL("OC");
                newColumn4.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                nCol[3 + c] = this.dgPropZone.Columns.Add(newColumn4);
            }


            // bitmap2 carries each zone's attributi and bitmap3 its attributi_hw; they supply the
            // three checkbox columns.
            BITMAP_N[] bitmap2 = new BITMAP_N[10];
            BITMAP_N[] bitmap3 = new BITMAP_N[10];
            for (int c = 0; c < bitmap2.Length; c++)
            {
                bitmap2[c] = this.eeprom.dati_zona[c].attributi;
                bitmap3[c] = this.eeprom.dati_zona[c].attributi_hw;

            }
            this.FillDataGridChekBox(this.dgPropZone, nCol[0], bitmap2, 8);
            this.FillDataGridChekBox(this.dgPropZone, nCol[1], bitmap2, 9);
            this.FillDataGridChekBox(this.dgPropZone, nCol[2], bitmap3, 1);
            

            // Choice list shared by the four OC combos, 9 entries; entry 0 holds 255 and entries 1
            // to 8 hold 0 to 7.
            BITMAP8[] flagOC = new BITMAP8[9];
            BITMAP8[] bitmapOC1 = new BITMAP8[10];
            BITMAP8[] bitmapOC2 = new BITMAP8[10];
            BITMAP8[] bitmapOC3 = new BITMAP8[10];
            BITMAP8[] bitmapOC4 = new BITMAP8[10];

            for (int c = 0; c < bitmapOC1.Length; c++)
            {
                bitmapOC1[c] = this.eeprom.dati_zona[c].oc[0];
                bitmapOC2[c] = this.eeprom.dati_zona[c].oc[1];
                bitmapOC3[c] = this.eeprom.dati_zona[c].oc[2];
                bitmapOC4[c] = this.eeprom.dati_zona[c].oc[3];
                // The loop runs over 10 zones to fill the bitmap arrays, but only indexes 0 to 8
                // exist in flagOC, so it stops building choices at 9.
                if (c >= flagOC.Length)
                {
                    continue;
                }
                if (c > 0)
                {
                    // Entry c holds c - 1, so a zone whose oc[0] byte is 3 matches entry 4 in the
                    // combo.
                    flagOC[c] = (BITMAP8)new BITMAP8("", c.ToString()).FromInt(c - 1);
                }
                else
                {
                    flagOC[c] = (BITMAP8)new BITMAP8("", c.ToString()).FromInt(255);
                }
            }
            // Each combo shows one oc byte per zone and offers the same 9 choices.
            this.FillDataGridComboBox(this.dgPropZone, nCol[3], bitmapOC1, flagOC);
            this.FillDataGridComboBox(this.dgPropZone, nCol[4], bitmapOC2, flagOC);
            this.FillDataGridComboBox(this.dgPropZone, nCol[5], bitmapOC3, flagOC);
            this.FillDataGridComboBox(this.dgPropZone, nCol[6], bitmapOC4, flagOC);

        }
        
        /// <summary>
        /// Combo column for the P1 zone type; the choices are FLAG_TIPO of zone 0 in the caller's
        /// object, and each row selects the entry whose integer equals the zone's tipo.
        /// </summary>
        private void LoadColumn_TipoP1()
        {
            DataGridViewComboBoxColumn newColumn = new DataGridViewComboBoxColumn();
            newColumn.HeaderText = _TL("P1\r\nTipo Zona");
            newColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            newColumn.FillWeight = 12;

            int nCol = this.dgPropZone.Columns.Add(newColumn);

            BITMAP_N[] bitmaps = new BITMAP_N[10];
            for (int c = 0; c < bitmaps.Length; c++)
            {
                bitmaps[c] = this.eeprom.dati_zona[c].tipo;
            }
            // One shared choice list for all 10 rows.
            this.FillDataGridComboBox(this.dgPropZone, nCol, bitmaps, this.real_eeprom.dati_zona[0].FLAG_TIPO);
        }

        /// <summary>
        /// Same as LoadColumn_TipoP1 over tipoP2, with the same FLAG_TIPO choices.
        /// </summary>
        private void LoadColumn_TipoP2()
        {
            DataGridViewComboBoxColumn newColumn = new DataGridViewComboBoxColumn();
            newColumn.HeaderText = _TL("P2\r\nTipo Zona");
            newColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            newColumn.FillWeight = 12;

            int nCol = this.dgPropZone.Columns.Add(newColumn);

            BITMAP_N[] bitmaps = new BITMAP_N[10];
            for (int c = 0; c < bitmaps.Length; c++)
            {
                bitmaps[c] = this.eeprom.dati_zona[c].tipoP2;
            }
            this.FillDataGridComboBox(this.dgPropZone, nCol, bitmaps, this.real_eeprom.dati_zona[0].FLAG_TIPO);
        }

        
       

        //CODICI

        private void LoadColumn_NumeroUtente()
        {
            // Read-only label column with GetNomeUtente for each of the 64 users.
            DataGridViewTextBoxColumn newColumn = new DataGridViewTextBoxColumn();
            newColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            newColumn.HeaderText = _TL("N.Utente");
            newColumn.FillWeight = 5;

            int nCol = this.dgPropZone.Columns.Add(newColumn);

            // 64 entries; in user mode every column of the grid has 64 rows.
            String[] labelValues = new String[64];
            for (int c = 0; c < labelValues.Length; c++)
            {
                labelValues[c] = this.eeprom.GetNomeUtente(c);
            }
            this.FillDataGridLabel(this.dgPropZone, nCol, labelValues);
        }
        /// <summary>
        /// Editable ASCII text column over each user's name bytes in stringhe_person.utente.
        /// </summary>
        private void LoadColumn_StringaUtente()
        {
            DataGridViewTextBoxColumn newColumn = new DataGridViewTextBoxColumn();
            newColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            newColumn.HeaderText = _TL("Stringa\r\nUtente");
            newColumn.FillWeight = 10;

            int nCol = this.dgPropZone.Columns.Add(newColumn);

            BITMAP8[][] strings = new BITMAP8[64][];
            for (int c = 0; c < strings.Length; c++)
            {
                strings[c] = this.eeprom.stringhe_person.utente[c];
            }
            this.FillDataGridTxtString(this.dgPropZone, nCol, strings);
        }
        /// <summary>
        /// Combo column for each user's profile number, with 33 choices.
        /// </summary>
        private void LoadColumn_NumeroProfiloUtente()
        {
            DataGridViewComboBoxColumn newColumn = new DataGridViewComboBoxColumn();
            newColumn.HeaderText = _TL("Numero\r\nProfilo");
            newColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            newColumn.FillWeight = 10;

            int nCol = this.dgPropZone.Columns.Add(newColumn);

            BITMAP_N[] profiloUtente = new BITMAP_N[64];
            for (int c = 0; c < profiloUtente.Length; c++)
            {
                profiloUtente[c] = this.eeprom.parametriUtente[c].profilo;
                
            }

            // Entries 1 to 32 hold values 0 to 31 and are labelled "Profilo 1" to "Profilo 32", so
            // a stored 0 shows "Profilo 1" and 31 shows "Profilo 32"; entry 0 keeps what new
            // BITMAP8() gives it.
            BITMAP_N[] flag = new BITMAP_N[33];
            for (int c = 0; c <= 32; c++)
            {
                flag[c] = new BITMAP8();
                if (c > 0)
                {
                    flag[c].IntValue = c - 1;
                    flag[c].Descrizione = _TL("Profilo") + " " + c.ToString();
                }
            }
            this.FillDataGridComboBox(this.dgPropZone, nCol, profiloUtente, flag);
        }

        /// <summary>
        /// One checkbox column per FLAG_ATTRIBUTI entry of user 0, headed by that flag's
        /// description from the caller's object.
        /// </summary>
        private void LoadColumn_OpzioniUtente()
        {
            //Colonne
            int[] nCol = new int[this.eeprom.parametriUtente[0].FLAG_ATTRIBUTI.Length];
            for (int c = 0; c < this.eeprom.parametriUtente[0].FLAG_ATTRIBUTI.Length; c++)
            {
                DataGridViewCheckBoxColumn columnOpz = new DataGridViewCheckBoxColumn();
                columnOpz.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                columnOpz.FillWeight = 3;
                columnOpz.HeaderText = this.real_eeprom.parametriUtente[0].FLAG_ATTRIBUTI[c].Descrizione;
                nCol[c] = this.dgPropZone.Columns.Add(columnOpz);
            }

            BITMAP_N[] bitmap = new BITMAP_N[64];
            for (int c = 0; c < bitmap.Length; c++)
            {
                bitmap[c] = this.eeprom.parametriUtente[c].attributi;
            }
            for (int c = 0; c < this.eeprom.parametriUtente[0].FLAG_ATTRIBUTI.Length; c++)
            {
                // The bit number comes from the flag's GetLSBLocation, not from the column
                // position, so the column follows where the flag sits in the attributi bitmap.
                this.FillDataGridChekBox(this.dgPropZone, nCol[c], bitmap, this.real_eeprom.parametriUtente[0].FLAG_ATTRIBUTI[c].GetLSBLocation());
            }
        }
        /// <summary>
        /// Builds per-sector checkbox columns over each user's settori bitmap, one BITMAP64 flag
        /// per column with a single bit set.
        /// </summary>
        private void LoadColumn_SettoriUtente()
        {
            //Flag bit Settori
            BITMAP64[] flagSettori = new BITMAP64[8];
            for (int c = 0; c < 64; c++)
            {
                // Headers are 1-based: the flag with bit 0 set is labelled "Sett." 1.
                flagSettori[c] = new BITMAP64("", "Sett.\r\n" + (c + 1).ToString());
                flagSettori[c].SetAt(c, true);
            }

            //Colonne
            int[] nCol = new int[flagSettori.Length];
            for (int c = 0; c < flagSettori.Length; c++)
            {
                DataGridViewCheckBoxColumn columnOpz = new DataGridViewCheckBoxColumn();
                columnOpz.FillWeight = 5;
                columnOpz.HeaderText = flagSettori[c].Descrizione;
                nCol[c] = this.dgPropZone.Columns.Add(columnOpz);
            }


            BITMAP_N[] bitmap = new BITMAP_N[64];
            for (int c = 0; c < bitmap.Length; c++)
            {
                bitmap[c] = this.eeprom.parametriUtente[c].settori;
            }
            for (int c = 0; c < this.eeprom.parametriUtente[0].FLAG_ATTRIBUTI.Length; c++)
            {
                this.FillDataGridChekBox(this.dgPropZone, nCol[c], bitmap, flagSettori[c].GetLSBLocation());
            }
        }

        // ******** USCITE**********
        private void LoadColumn_NumeroUscita()
        {
            DataGridViewTextBoxColumn newColumn = new DataGridViewTextBoxColumn();
            newColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            newColumn.HeaderText = "N.Uscita";
            newColumn.FillWeight = 3;

            int nCol = this.dgPropZone.Columns.Add(newColumn);

            String[] labelValues = new String[8];
            for (int c = 0; c < labelValues.Length; c++)
            {
                labelValues[c] = this.eeprom.GetNomeOc(c);
            }
            this.FillDataGridLabel(this.dgPropZone, nCol, labelValues);
        }
        /// <summary>
        /// Editable ASCII text column over each output's name bytes in stringhe_person.oc.
        /// </summary>
        private void LoadColumn_StringaOC()
        {
            DataGridViewTextBoxColumn newColumn = new DataGridViewTextBoxColumn();
            newColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            newColumn.HeaderText = "Stringa\r\nOC";
            newColumn.FillWeight = 10;

            int nCol = this.dgPropZone.Columns.Add(newColumn);

            BITMAP8[][] strings = new BITMAP8[8][];
            for (int c = 0; c < strings.Length; c++)
            {
                strings[c] = this.eeprom.stringhe_person.oc[c];
            }
            this.FillDataGridTxtString(this.dgPropZone, nCol, strings);
        }

        /// <summary>
        /// Combo column for each output's categoria, with choices taken from FLAG_CATEGORIA of
        /// output 0 in the caller's object.
        /// </summary>
        private void LoadColumn_TipoOC()
        {
            DataGridViewComboBoxColumn newColumn = new DataGridViewComboBoxColumn();
            newColumn.HeaderText = "Tipo Uscita";
            newColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
            newColumn.FillWeight = 10;

            int nCol = this.dgPropZone.Columns.Add(newColumn);

            BITMAP_N[] bitmaps = new BITMAP_N[8];
            for (int c = 0; c < bitmaps.Length; c++)
            {
                bitmaps[c] = this.eeprom.oc[c].categoria;
            }
            this.FillDataGridComboBox(this.dgPropZone, nCol, bitmaps, this.real_eeprom.oc[0].FLAG_CATEGORIA);
        }



        //***** FUNZIONI DI RIEMPIMENTO CELLE *****
        private void FillDataGridLabel(DataGridView dgv, int numeroColonna, CoreLib.EEProm.BITMAP_N[] labelName)
        {
            // Turns the bitmaps into their Descrizione texts and hands them to the string
            // overload.
            List<String> list = new List<String>();
            foreach (BITMAP_N item in labelName) { list.Add(item.Descrizione); }
            this.FillDataGridLabel(dgv, numeroColonna, list.ToArray());
        }

        /// <summary>
        /// Fills a read-only text column; it registers no TIPO_n entry, so edits there would reach
        /// no case in dgv_CellValueChanged.
        /// </summary>
        private void FillDataGridLabel(DataGridView dgv, int numeroColonna, String[] labelName)
        {
            //Riempio le celle solo se non sono ancora state caricate
            if ((int)this.gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
            {
                // These grid-wide settings are applied each time a label column loads: no
                // user-added or user-deleted rows, no row headers, no resizing.
                dgv.AllowDrop = false;
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.RowHeadersVisible = false;
                dgv.AllowUserToResizeColumns = false;
                dgv.AllowUserToResizeRows = false;
                dgv.Columns[numeroColonna].ReadOnly = true;
                // Auto sizing is off while cells are written and set to Fill afterwards, which
                // spreads the widths by FillWeight.
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
 
                dgv.SuspendLayout();
                // Setting a cell's Value raises CellValueChanged; with the handler detached, the
                // program's own writes are not handled as user edits.
                this.gestEventi.UnSet_CellValueChanged(dgv);
                try
                {
                    // Rows are only ever added: a 10-label column on an empty grid adds 10 rows,
                    // and a later 10-entry column adds none.
                    int tot = dgv.Rows.Count;
                    int diff = labelName.Length - tot;
                    if (diff > 0)
                    {
                        dgv.Rows.Add(diff);
                    }
                    for (int c = 0; c < labelName.Length; c++)
                    {
                        dgv[numeroColonna, c].Value = labelName[c];
                    }
                }
                catch { }
                // Attached again after the try, so the handler is back even if filling threw.
                this.gestEventi.Set_CellValueChanged(dgv, this.dgv_CellValueChanged);

                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgv.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Builds one flag per byte of the bitmap, flag c having only bit c set, so for a 2-byte
        /// bitmap rows 0 and 1 show bits 0 and 1; then fills through the flag-array overload.
        /// </summary>
        private void FillDataGridChekBox(DataGridView dgv, int numeroColonna, CoreLib.EEProm.BITMAP_N bitmap)
        {
            BITMAP_N[] flag = new BITMAP_N[bitmap.ByteCount];
            for (int c = 0; c < bitmap.ByteCount; c++)
            {
                flag[c] = new BITMAP_N(bitmap.ByteCount * 8);
                flag[c].SetAt(c, true);
            }
            this.FillDataGridChekBox(dgv, numeroColonna, bitmap, flag);
        }
            
        /// <summary>
        /// One bitmap spread over rows: row c is checked when the bitmap shares any set bit with
        /// flag[c]. With bitmap 0b0101 and flags 1, 2, 4, rows 0 and 2 are checked.
        /// </summary>
        private void FillDataGridChekBox(DataGridView dgv, int numeroColonna, CoreLib.EEProm.BITMAP_N bitmap, CoreLib.EEProm.BITMAP_N[] flag)
        {
            dgv.SuspendLayout();
            this.gestEventi.UnSet_CellValueChanged(dgv);
            try
            {
                //Riempio con gli Or (Carico le caselle) solo se non sono ancora state caricate
                if ((int)this.gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
                {
                    int tot = dgv.Rows.Count;
                    int diff = flag.Length - tot;
                    if (diff > 0)
                    {
                        dgv.Rows.Add(diff);
                    }

                    for (int c = 0; c < flag.Length; c++)
                    {
                        if (bitmap.GetAND(flag[c]).ToInt() > 0)
                        {
                            dgv[numeroColonna, c].Value = true;
                        }
                        else
                        {
                            dgv[numeroColonna, c].Value = false;
                        }
                    }
                }
                else //Gia preriempito cancello e ricalcolo il testo
                {
                    for (int c = 0; c < flag.Length; c++)
                    {
                        dgv[numeroColonna, c].Style.BackColor = System.Drawing.Color.White;
                        if (bitmap.GetAND(flag[c]).ToInt() > 0)
                        {
                            dgv[numeroColonna, c].Value = true;
                        }
                        else
                        {
                            dgv[numeroColonna, c].Value = false;
                        }
                    }
                }

                //Add Properties --> Per il calcolo dei bitmap alla modifica del valore
                this.gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "CHKBOX");
                this.gestEventi.AddParametro(dgv, "BITMAP_" + numeroColonna.ToString(), bitmap);
                this.gestEventi.AddParametro(dgv, "FLAG[]_" + numeroColonna.ToString(), flag);
                //Setto gli eventi
                this.gestEventi.Set_CellValueChanged(dgv, this.dgv_CellValueChanged);
            }
            catch { }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }

        /// <summary>
        /// One bitmap per row and one bit number for the whole column: row c is checked exactly
        /// when bit numero_bit of bitmap[c] is set.
        /// </summary>
        private void FillDataGridChekBox(DataGridView dgv, int numeroColonna, CoreLib.EEProm.BITMAP_N[] bitmap, int numero_bit)
        {
            dgv.SuspendLayout();
            this.gestEventi.UnSet_CellValueChanged(dgv);
            try
            {
                //Riempio con gli Or (Carico le caselle) solo se non sono ancora state caricate
                if ((int)this.gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
                {
                    int tot = dgv.Rows.Count;
                    int diff = bitmap.Length - tot;
                    if (diff > 0)
                    {
                        dgv.Rows.Add(diff);
                    }
                    for (int c = 0; c < bitmap.Length; c++)
                    {
                        if (bitmap[c].GetAt(numero_bit))
                        {
                            dgv[numeroColonna, c].Value = true;
                        }
                        else
                        {
                            dgv[numeroColonna, c].Value = false;
                        }
                    }
                }
                else //Gia preriempito cancello e ricalcolo il testo
                {
                    for (int c = 0; c < bitmap.Length; c++)
                    {
                        dgv[numeroColonna, c].Style.BackColor = System.Drawing.Color.White;
                        if (bitmap[c].GetAt(numero_bit))
                        {
                            dgv[numeroColonna, c].Value = true;
                        }
                        else
                        {
                            dgv[numeroColonna, c].Value = false;
                        }
                    }
                }

                //Add Properties --> Per il calcolo dei bitmap alla modifica del valore
                this.gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "CHKBOX2");
                this.gestEventi.AddParametro(dgv, "BITMAP[]_" + numeroColonna.ToString(), bitmap); 
                this.gestEventi.AddParametro(dgv, "NBIT_" + numeroColonna.ToString(), numero_bit);
                //Setto gli eventi
                this.gestEventi.Set_CellValueChanged(dgv, this.dgv_CellValueChanged);
            }
            catch { }

            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }

        /// <summary>
        /// Combo column where each row's bitmap is shown as the description of the flag with the
        /// same integer value; a row whose value matches no flag keeps no selection.
        /// </summary>
        private void FillDataGridComboBox(DataGridView dgv, int numeroColonna, CoreLib.EEProm.BITMAP_N[] bitmaps, CoreLib.EEProm.BITMAP_N[] flags)
        {
            dgv.SuspendLayout();
            this.gestEventi.UnSet_CellValueChanged(dgv);
            try
            {
                //Riempio con gli Or (Carico le caselle) solo se non sono ancora state caricate
                if ((int)this.gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
                {
                    int tot = dgv.Rows.Count;
                    int diff = bitmaps.Length - tot;
                    if (diff > 0)
                    {
                        dgv.Rows.Add(diff);
                    }
                    for (int c = 0; c < bitmaps.Length; c++)
                    {
                        DataGridViewComboBoxCell comboBoxCell = (DataGridViewComboBoxCell)dgv[numeroColonna, c];
                        // Items are cleared before being added, so each row lists every flag once;
                        // in this branch the loop does not stop at a match, so with equal values
                        // the last matching description is selected.
                        comboBoxCell.Items.Clear();
                        foreach (BITMAP_N item in flags)
                        {
                            comboBoxCell.Items.Add(item.Descrizione);
                            if (bitmaps[c].ToInt() == item.ToInt())
                            {
                                comboBoxCell.Value = item.Descrizione;
                            }
                        }
                    }
                }
                else //Gia preriempito cancello e ricalcolo il testo
                {
                    // When already loaded, the choice lists are kept and only the text colour and
                    // the selected description are refreshed, stopping at the first match.
                    for (int c = 0; c < bitmaps.Length; c++)
                    {
                        dgv[numeroColonna, c].Style.ForeColor = System.Drawing.SystemColors.ControlText;
                        DataGridViewComboBoxCell comboBoxCell = (DataGridViewComboBoxCell)dgv[numeroColonna, c];
                        foreach (BITMAP_N item in flags)
                        {
                            if (bitmaps[c].ToInt() == item.ToInt())
                            {
                                comboBoxCell.Value = item.Descrizione;
                                break;
                            }
                        }
                    }
                }

                //Add Properties --> Per il calcolo dei bitmap alla modifica del valore
                this.gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "CMBBOX");
                this.gestEventi.AddParametro(dgv, "BITMAP[]_" + numeroColonna.ToString(), bitmaps);
                this.gestEventi.AddParametro(dgv, "FLAG[]_" + numeroColonna.ToString(), flags);
                //Setto gli eventi
                this.gestEventi.Set_CellValueChanged(dgv, this.dgv_CellValueChanged);
            }
            catch { }

            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }

        /// <summary>
        /// Text column for a numeric code stored across bytes, shown and parsed with BITMAP8's
        /// cross-nibble string methods; registered as "TXT_CODE_BOX".
        /// </summary>
        private void FillDataGridCodeString(DataGridView dgv, int numeroColonna, CoreLib.EEProm.BITMAP_N[][] bitmaps)
        {
            dgv.SuspendLayout();
            this.gestEventi.UnSet_CellValueChanged(dgv);
            try
            {
                //Riempio con gli Or (Carico le caselle) solo se non sono ancora state caricate
                if ((int)this.gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
                {
                    int tot = dgv.Rows.Count;
                    int diff = bitmaps.Length - tot;
                    if (diff > 0)
                    {
                        dgv.Rows.Add(diff);
                    }
                    for (int c = 0; c < bitmaps.Length; c++)
                    {
                        DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgv[numeroColonna, c];
                        if (bitmaps.Length > 0)
                        {
                            // Two characters per byte, taken from the first row's length: a 3-byte
                            // code allows 6 characters.
                            cell.MaxInputLength = bitmaps[0].Length * 2;
                        }

                        cell.Value = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmaps[c]);
                    }
                }
                else //Gia preriempito cancello e ricalcolo il testo
                {
                    for (int c = 0; c < bitmaps.Length; c++)
                    {
                        dgv[numeroColonna, c].Style.ForeColor = System.Drawing.SystemColors.ControlText;
                        DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgv[numeroColonna, c];
                        cell.Value = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmaps[c]);
                    }
                }

                //Add Properties --> Per il calcolo dei bitmap alla modifica del valore
                this.gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "TXT_CODE_BOX");
                this.gestEventi.AddParametro(dgv, "BITMAP[][]_" + numeroColonna.ToString(), bitmaps);
                //Setto gli eventi
                this.gestEventi.Set_CellValueChanged(dgv, this.dgv_CellValueChanged);
            }
            catch { }

            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }

        /// <summary>
        /// Text column over byte arrays shown as ASCII with GetAsciiString; registered as
        /// "TXT_BOX".
        /// </summary>
        private void FillDataGridTxtString(DataGridView dgv, int numeroColonna, CoreLib.EEProm.BITMAP_N[][] bitmaps)
        {
            dgv.SuspendLayout();
            this.gestEventi.UnSet_CellValueChanged(dgv);
            try
            {
                //Riempio con gli Or (Carico le caselle) solo se non sono ancora state caricate
                if ((int)this.gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
                {
                    int tot = dgv.Rows.Count;
                    int diff = bitmaps.Length - tot;
                    if (diff > 0)
                    {
                        dgv.Rows.Add(diff);
                    }
                    for (int c = 0; c < bitmaps.Length; c++)
                    {
                        DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgv[numeroColonna, c];
                        // Typing is limited to 16 characters per cell.
                        cell.MaxInputLength = 16;
                        cell.Value = BITMAP8.GetAsciiString((BITMAP8[])bitmaps[c]);
                    }
                }
                else //Gia preriempito cancello e ricalcolo il testo
                {
                    for (int c = 0; c < bitmaps.Length; c++)
                    {
                        dgv[numeroColonna, c].Style.ForeColor = System.Drawing.SystemColors.ControlText;
                        DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgv[numeroColonna, c];
                        cell.Value = BITMAP8.GetAsciiString((BITMAP8[])bitmaps[c]);
                    }
                }

                //Add Properties --> Per il calcolo dei bitmap alla modifica del valore
                this.gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "TXT_BOX");
                this.gestEventi.AddParametro(dgv, "BITMAP[][]_" + numeroColonna.ToString(), bitmaps);
                //Setto gli eventi
                this.gestEventi.Set_CellValueChanged(dgv, this.dgv_CellValueChanged);
            }
            catch { }

            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }
        

        /// <summary>
        /// Writes a finished cell edit back into the bitmaps registered for its column. Header
        /// cells (negative index) are ignored, and a column with no TIPO_n entry, such as a label
        /// column, gets "" and matches no case. Each case checks that the row is inside the
        /// registered array.
        /// </summary>
        private void dgv_CellValueChanged(Object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                DataGridView dgv = ((DataGridView)sender);

                // The column index from the event is the same number the Fill* helper used when it
                // registered the parameters.
                String type = (String)this.gestEventi.GetParametro(((Control)sender), "TIPO_" + e.ColumnIndex.ToString(), "");
                switch (type)
                {
                    case "CHKBOX":
                        {
                            // The bitmap and flags are the objects registered at fill time, so the
                            // update below changes them in place.
                            BITMAP_N bitmap = ((BITMAP_N)this.gestEventi.GetParametro(((Control)sender), "BITMAP_" + e.ColumnIndex.ToString(), null));
                            BITMAP_N[] flag = ((BITMAP_N[])this.gestEventi.GetParametro(((Control)sender), "FLAG[]_" + e.ColumnIndex.ToString(), null));
                            int len = flag.Length;
                            if (len > e.RowIndex)
                            {
                                BITMAP_N fl = flag[e.RowIndex];
                                int code = bitmap.ToInt();
                                // Checked ORs the row's mask in; unchecked ANDs with its
                                // complement. With bitmap 0b0011 and mask 0b0100, checking gives
                                // 0b0111; with mask 0b0001, unchecking gives 0b0010.
                                if ((bool)dgv[e.ColumnIndex, e.RowIndex].Value)
                                {
                                    bitmap.CopyFrom(bitmap.GetOR(fl));
                                }
                                else
                                {
                                    bitmap.CopyFrom(bitmap.GetAND(fl.GetNOT()));
                                }
                                code = bitmap.ToInt();
                            }
                            break;
                        }

                    case "CHKBOX2":
                        {
                            BITMAP_N[] bitmap = ((BITMAP_N[])this.gestEventi.GetParametro(((Control)sender), "BITMAP[]_" + e.ColumnIndex.ToString(), null));
                            // Defaults to -1 when no NBIT_n entry exists, and the check below then
                            // skips the update.
                            int numero_bit = (int)this.gestEventi.GetParametro(((Control)sender), "NBIT_" + e.ColumnIndex.ToString(), -1);
                            int len = bitmap.Length;
                            if (len > e.RowIndex && numero_bit >= 0)
                            {
                                BITMAP_N bm = bitmap[e.RowIndex];
                                bool bb = bm.GetAt(numero_bit);
                                // Writes the checkbox state into the row's bitmap: checking row 3
                                // of the P1 AR column sets bit 2 of zone 3's accensioni.
                                bm.SetAt(numero_bit, (bool)dgv[e.ColumnIndex, e.RowIndex].Value);
                                bb = bm.GetAt(numero_bit);
                            }
                            break;
                        }

                    case "CMBBOX":
                        {
                            BITMAP_N[] bitmaps = ((BITMAP_N[])this.gestEventi.GetParametro(((Control)sender), "BITMAP[]_" + e.ColumnIndex.ToString(), null));
                            BITMAP_N[] flags = ((BITMAP_N[])this.gestEventi.GetParametro(((Control)sender), "FLAG[]_" + e.ColumnIndex.ToString(), null));
                            DataGridViewComboBoxCell comboBoxCell = (DataGridViewComboBoxCell)dgv[e.ColumnIndex, e.RowIndex];
                            // A combo cell's value is the description text, so the flag is found
                            // by comparing Descrizione.
                            String val = comboBoxCell.Value.ToString();
                            int len = bitmaps.Length;
                            if (len > e.RowIndex)
                            {
                                BITMAP_N bm = bitmaps[e.RowIndex];
                                int code = bm.ToInt();
                                // The first flag with that description is copied whole into the
                                // row's bitmap; if none matches, the bitmap keeps its value.
                                // Choosing the first entry of an OC combo writes 255.
                                foreach (BITMAP_N item in flags)
                                {
                                    if (item.Descrizione == val)
                                    {
                                        bm.CopyFrom(item);
                                        break;
                                    }
                                }
                                code = bm.ToInt();
                            }
                            break;
                        }


                    case "TXT_CODE_BOX":
                        {
                            BITMAP_N[][] bitmap = ((BITMAP_N[][])this.gestEventi.GetParametro(((Control)sender), "BITMAP[][]_" + e.ColumnIndex.ToString(), null));
                            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgv[e.ColumnIndex, e.RowIndex];
                            int len = bitmap.Length;
                            if (len > e.RowIndex)
                            {
                                String val = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmap[e.RowIndex]);
                                // Parses the cell text back into the row's bytes with the
                                // cross-nibble format used to display it.
                                BITMAP8.SetCrossNibbleNumericString((BITMAP8[])bitmap[e.RowIndex], cell.Value.ToString());
                                val = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmap[e.RowIndex]);
                            }
                            break;
                        }

                    case "TXT_BOX":
                        {
                            BITMAP_N[][] bitmap = ((BITMAP_N[][])this.gestEventi.GetParametro(((Control)sender), "BITMAP[][]_" + e.ColumnIndex.ToString(), null));
                            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgv[e.ColumnIndex, e.RowIndex];
                            int len = bitmap.Length;
                            if (len > e.RowIndex)
                            {
                                String val = BITMAP8.GetAsciiString((BITMAP8[])bitmap[e.RowIndex]);
                                // A cell whose Value is null is stored as an empty string.
                                if (cell.Value != null)
                                {
                                    BITMAP8.SetAsciiString((BITMAP8[])bitmap[e.RowIndex], cell.Value.ToString());
                                }
                                else
                                {
                                    BITMAP8.SetAsciiString((BITMAP8[])bitmap[e.RowIndex], "");
                                }
                                val = BITMAP8.GetAsciiString((BITMAP8[])bitmap[e.RowIndex]);
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Asks only when can_close is false and the close came from the user (window close button
        /// or the system menu); choosing No cancels the close, other close reasons go through with
        /// no question.
        /// </summary>
        private void FrmFastGuiZone_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.can_close)
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    String msg = "Eventuali modifiche andranno perdute." + "\n" +
                                 "Continuare comunque?";
 
                    DialogResult res = MessageBox.Show(msg, "Attenzione", 
                                                                 MessageBoxButtons.YesNo, 
                                                                 MessageBoxIcon.Question);
                    if (System.Windows.Forms.DialogResult.No == res)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
            }
        }

        /// <summary>
        /// Leaves real_eeprom untouched; the working copy is dropped with the form.
        /// </summary>
        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            this.can_close = true;
            this.Close();
        }

        /// <summary>
        /// Copies the whole working copy into the caller's object from offset 0, then closes
        /// without the question.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.real_eeprom.FromByteArray(this.eeprom.ToByteArray(), 0);
            this.can_close = true;
            this.Close();
        }

        /// <summary>
        /// Works only on an editable cell, so the read-only number columns are never changed from
        /// the keyboard.
        /// </summary>
        private void dgPropZone_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.dgPropZone.CurrentCell != null && !this.dgPropZone.CurrentCell.ReadOnly)
            {
                if ((e.KeyCode & Keys.ShiftKey) > 0)
                {
                    // BeginEdit(true) opens the editor with its contents selected.
                    this.dgPropZone.BeginEdit(true);
                }

                // 46 is the Delete key. It blanks the current editable cell other than a checkbox,
                // and a text column then stores an empty name.
                if (e.KeyValue == 46 && !this.dgPropZone.CurrentCell.ReadOnly && !(this.dgPropZone.CurrentCell is DataGridViewCheckBoxCell))
                {
                    // Setting Value raises CellValueChanged; a combo cell then matches no flag
                    // unless one has an empty description, so its bitmap keeps its value.
                    this.dgPropZone.CurrentCell.Value = "";
                }
            }
        }

    }
}
