/*
 * Finishes laying out the programming panel through small static helpers. Imposta sets a control's
 * name, bounds and optional text. Griglia either builds a two-column TableLayoutPanel or fills a
 * DataGridView from column/header pairs. SottoSchede turns a TabControlEX into bottom flat-button
 * sub-tabs. Accensioni lays out four checkbox/label pairs in a two-by-two grid. Every control
 * passed in must already exist, since the helpers only configure it.
 */
using System.Drawing;
using System.Windows.Forms;
using Dotnetrix.Controls;

namespace Xtream6.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl
    {
        /// <summary>
        /// Places and names the controls between Part2 and Part4: the rest of the keypad page, the
        /// Satelliti, Par. Utenti, Settori and Tastiere audio pages and the first part of the Zone
        /// page; wires the handlers that no other part wires.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // Tastiere: QUICK ARM e lista delle tastiere
            Imposta(this.chkTastiereQ_ON, "chkTastiereQ_ON", 5, 18, 109, 21, "ON");
            Imposta(this.chkTastiereQ_HO, "chkTastiereQ_HO", 5, 39, 109, 21, "HOME");
            Imposta(this.chkTastiereQ_AR, "chkTastiereQ_AR", 5, 60, 109, 21, "AREA");
            Imposta(this.chkListTastiere, "chkListTastiere", 2, 2, 196, 546, null);
            this.chkListTastiere.Dock = DockStyle.Fill;
            this.chkListTastiere.CheckOnClick = true;

            // Satelliti
            Imposta(this.tabPageSatelliti, "tabPageSatelliti", 4, 46, 792, 550, "Satelliti");
            this.tabPageSatelliti.Controls.Add(this.tableLayoutPanelSatellite);
            Griglia(this.tableLayoutPanelSatellite, "tableLayoutPanelSatellite", 200F, 16F);
            this.tableLayoutPanelSatellite.Controls.Add(this.label24, 0, 0);
            this.tableLayoutPanelSatellite.Controls.Add(this.label23, 1, 0);
            this.tableLayoutPanelSatellite.Controls.Add(this.chkSatellitiABilitati, 0, 1);
            this.tableLayoutPanelSatellite.Controls.Add(this.panel17, 1, 1);
            Imposta(this.label24, "label24", 2, 0, 196, 16, "Satelliti abilitati");
            Imposta(this.label23, "label23", 202, 0, 588, 16, "Tipo e morsetti del satellite");
            Imposta(this.chkSatellitiABilitati, "chkSatellitiABilitati", 2, 18, 196, 530, null);
            this.chkSatellitiABilitati.Dock = DockStyle.Fill;
            this.chkSatellitiABilitati.CheckOnClick = true;
            Imposta(this.panel17, "panel17", 202, 18, 588, 530, null);
            this.panel17.Dock = DockStyle.Fill;
            this.panel17.Controls.AddRange(new Control[] { this.cmbTipoSatellite, this.grpSatMorsetti, this.grpAssTelecomando });
            Imposta(this.cmbTipoSatellite, "cmbTipoSatellite", 3, 5, 300, 21, null);
            this.cmbTipoSatellite.DropDownStyle = ComboBoxStyle.DropDownList;
            Imposta(this.grpSatMorsetti, "grpSatMorsetti", 3, 32, 300, 250, "Morsetti");
            this.grpSatMorsetti.Controls.Add(this.lblMorsetti);
            Imposta(this.lblMorsetti, "lblMorsetti", 3, 16, 294, 231, "");
            this.lblMorsetti.Dock = DockStyle.Fill;
            Imposta(this.grpAssTelecomando, "grpAssTelecomando", 310, 32, 260, 52, "Associazione telecomando");
            this.grpAssTelecomando.Controls.AddRange(new Control[] { this.label13, this.cmbAssTel });
            Imposta(this.label13, "label13", 6, 22, 60, 16, "Posizione");
            Imposta(this.cmbAssTel, "cmbAssTel", 70, 19, 180, 21, null);
            this.cmbAssTel.DropDownStyle = ComboBoxStyle.DropDownList;

            // Parametri utente
            Imposta(this.tabPageParUtenti, "tabPageParUtenti", 4, 46, 792, 550, "Par. Utenti");
            this.tabPageParUtenti.Controls.Add(this.tableLayoutPanel1);
            Griglia(this.tableLayoutPanel1, "tableLayoutPanel1", 200F, 32F);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Insert(1, new RowStyle(SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Controls.Add(this.panel20, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.panel20, 2);
            this.tableLayoutPanel1.Controls.Add(this.label144, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lstParTastiere, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 1, 1);
            this.tableLayoutPanel1.SetRowSpan(this.panel5, 2);
            Imposta(this.panel20, "panel20", 2, 2, 788, 28, null);
            this.panel20.Dock = DockStyle.Fill;
            this.panel20.Controls.AddRange(new Control[] { this.label46, this.cmbParUScadSim });
            Imposta(this.label46, "label46", 3, 6, 170, 16, "Avviso scadenza SIM (mese)");
            Imposta(this.cmbParUScadSim, "cmbParUScadSim", 180, 3, 140, 21, null);
            Imposta(this.label144, "label144", 2, 32, 196, 16, "Tastiere LCD");
            Imposta(this.lstParTastiere, "lstParTastiere", 2, 50, 196, 498, null);
            this.lstParTastiere.Dock = DockStyle.Fill;
            Imposta(this.panel5, "panel5", 202, 34, 588, 514, null);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Controls.AddRange(new Control[] { this.groupBox25, this.groupBox26 });
            Imposta(this.groupBox25, "groupBox25", 3, 3, 250, 170, "Regolazioni utente");
            this.groupBox25.Controls.AddRange(new Control[] { this.chkParUteRegolazione1, this.chkParUteRegolazione2, this.chkParUteRegolazione3,
                this.chkParUteRegolazione4, this.chkParUteRegolazione5, this.chkParUteRegolazione6 });
            Imposta(this.chkParUteRegolazione1, "chkParUteRegolazione1", 6, 18, 230, 20, "Regolazione 1");
            Imposta(this.chkParUteRegolazione2, "chkParUteRegolazione2", 6, 42, 230, 20, "Regolazione 2");
            Imposta(this.chkParUteRegolazione3, "chkParUteRegolazione3", 6, 66, 230, 20, "Regolazione 3");
            Imposta(this.chkParUteRegolazione4, "chkParUteRegolazione4", 6, 90, 230, 20, "Regolazione 4");
            Imposta(this.chkParUteRegolazione5, "chkParUteRegolazione5", 6, 114, 230, 20, "Regolazione 5");
            Imposta(this.chkParUteRegolazione6, "chkParUteRegolazione6", 6, 138, 230, 20, "Regolazione 6");
            Imposta(this.groupBox26, "groupBox26", 260, 3, 270, 100, "Regolazioni tastiera");
            this.groupBox26.Controls.AddRange(new Control[] { this.label47, this.qtParUtTastiere, this.label104, this.qtParUtTastiereIllum });
            Imposta(this.label47, "label47", 6, 24, 80, 16, "Volume");
            Imposta(this.qtParUtTastiere, "qtParUtTastiere", 90, 17, 170, 33, null);
            Imposta(this.label104, "label104", 6, 62, 80, 16, "Illuminazione");
            Imposta(this.qtParUtTastiereIllum, "qtParUtTastiereIllum", 90, 55, 170, 33, null);

            // Settori: settori, ronde e macro accensioni
            Imposta(this.tabPageSettori, "tabPageSettori", 4, 46, 792, 550, "Settori");
            this.tabPageSettori.Controls.Add(this.tabSubSettori);
            SottoSchede(this.tabSubSettori, "tabSubSettori", this.tabPageEX27, this.tabPageEX28, this.tabPageMacroSett);
            Imposta(this.tabPageEX27, "tabPageEX27", 4, 4, 784, 521, "Settori");
            this.tabPageEX27.Controls.Add(this.tblSettori);
            Griglia(this.tblSettori, "tblSettori", 200F, 16F);
            this.tblSettori.Controls.Add(this.chkLstSettori, 0, 1);
            this.tblSettori.Controls.Add(this.label18, 1, 0);
            this.tblSettori.Controls.Add(this.chkLstSettZone, 1, 1);
            Imposta(this.chkLstSettori, "chkLstSettori", 2, 18, 196, 501, null);
            this.chkLstSettori.Dock = DockStyle.Fill;
            this.chkLstSettori.CheckOnClick = true;
            Imposta(this.label18, "label18", 202, 0, 580, 16, "Zone del settore");
            Imposta(this.chkLstSettZone, "chkLstSettZone", 202, 18, 580, 501, null);
            this.chkLstSettZone.Dock = DockStyle.Fill;
            this.chkLstSettZone.CheckOnClick = true;
            Imposta(this.tabPageEX28, "tabPageEX28", 4, 4, 784, 521, "Ronde");
            this.tabPageEX28.Controls.Add(this.tableLayoutPanel6);
            Griglia(this.tableLayoutPanel6, "tableLayoutPanel6", 200F, 16F);
            this.tableLayoutPanel6.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.lstSettRonde, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.pnlSubRonde, 1, 1);
            Imposta(this.label11, "label11", 2, 0, 196, 16, "Ronde");
            Imposta(this.lstSettRonde, "lstSettRonde", 2, 18, 196, 501, null);
            this.lstSettRonde.Dock = DockStyle.Fill;
            Imposta(this.pnlSubRonde, "pnlSubRonde", 202, 18, 580, 501, null);
            this.pnlSubRonde.Dock = DockStyle.Fill;
            this.pnlSubRonde.Controls.AddRange(new Control[] { this.label77, this.numSettRonde, this.chkSettRondaAccMan, this.label137, this.numSettRondaTempo });
            Imposta(this.label77, "label77", 6, 10, 100, 16, "Settore");
            Imposta(this.numSettRonde, "numSettRonde", 110, 8, 60, 20, null);
            Imposta(this.chkSettRondaAccMan, "chkSettRondaAccMan", 6, 36, 200, 20, "Accensione manuale");
            Imposta(this.label137, "label137", 6, 66, 100, 16, "Tempo ronda");
            Imposta(this.numSettRondaTempo, "numSettRondaTempo", 110, 64, 60, 20, null);
            Imposta(this.tabPageMacroSett, "tabPageMacroSett", 4, 4, 784, 521, "Macro accensioni");
            this.tabPageMacroSett.Controls.Add(this.dgSettMacro);
            Griglia(this.dgSettMacro, "dgSettMacro", this.clm_nomeSett, "Macro", this.clm_sett1, "Settore 1", this.clm_sett2, "Settore 2",
                this.clm_sett3, "Settore 3", this.clm_sett4, "Settore 4", this.clm_sett5, "Settore 5", this.dgc_sett6, "Settore 6",
                this.clm_sett7, "Settore 7", this.clm_sett8, "Settore 8");
            this.dgSettMacro.Dock = DockStyle.Fill;

            // Tastiere audio
            Imposta(this.tabPageA600, "tabPageA600", 4, 46, 792, 550, "Tastiere audio");
            this.tabPageA600.Controls.AddRange(new Control[] { this.groupBox17, this.groupBox19 });
            Imposta(this.groupBox17, "groupBox17", 3, 3, 200, 220, "Settori");
            this.groupBox17.Controls.Add(this.chkLstSettA600);
            Imposta(this.chkLstSettA600, "chkLstSettA600", 3, 16, 194, 201, null);
            this.chkLstSettA600.Dock = DockStyle.Fill;
            this.chkLstSettA600.CheckOnClick = true;
            Imposta(this.groupBox19, "groupBox19", 210, 3, 574, 220, "Eventi comunicati");
            this.groupBox19.Controls.AddRange(new Control[] { this.chkLstA600Opz1, this.chkLstA600Opz2, this.chkLstA600Opz3, this.chkLstA600Opz4 });
            Imposta(this.chkLstA600Opz1, "chkLstA600Opz1", 6, 18, 137, 196, null);
            Imposta(this.chkLstA600Opz2, "chkLstA600Opz2", 147, 18, 137, 196, null);
            Imposta(this.chkLstA600Opz3, "chkLstA600Opz3", 288, 18, 137, 196, null);
            Imposta(this.chkLstA600Opz4, "chkLstA600Opz4", 429, 18, 137, 196, null);
            this.chkLstA600Opz1.CheckOnClick = true;
            this.chkLstA600Opz2.CheckOnClick = true;
            this.chkLstA600Opz3.CheckOnClick = true;
            this.chkLstA600Opz4.CheckOnClick = true;

            // Zone: lista delle zone logiche, zona fisica, tipo, accensioni, uscite e opzioni
            Imposta(this.tabPageZone, "tabPageZone", 4, 46, 792, 550, "Zone");
            this.tabPageZone.ContextMenuStrip = this.mnuFastFormZone;
            this.tabPageZone.Controls.Add(this.tbcZone);
            this.mnuFastFormZone.Name = "mnuFastFormZone";
            this.mnuFastFormZone.Items.Add(this.mostraInModalitàGRIGLIAToolStripMenuItem);
            this.mostraInModalitàGRIGLIAToolStripMenuItem.Name = "mostraInModalitàGRIGLIAToolStripMenuItem";
            this.mostraInModalitàGRIGLIAToolStripMenuItem.Text = "Mostra in modalità GRIGLIA";
            this.mostraInModalitàGRIGLIAToolStripMenuItem.Click += new System.EventHandler(this.mostraInModalitàGRIGLIAToolStripMenuItem_Click);
            SottoSchede(this.tbcZone, "tbcZone", this.tabPageEX20, this.tabPageEX21);
            Imposta(this.tabPageEX20, "tabPageEX20", 4, 4, 784, 521, "Zone");
            this.tabPageEX20.Controls.Add(this.tableLayoutPanel12);
            Griglia(this.tableLayoutPanel12, "tableLayoutPanel12", 160F, 16F);
            this.tableLayoutPanel12.Controls.Add(this.panel16, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.btnCopyZona, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.lstZoneLogiche, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.panel14, 1, 1);
            Imposta(this.panel14, "panel14", 163, 19, 618, 499, null);
            this.panel14.Dock = DockStyle.Fill;
            this.panel14.Controls.AddRange(new Control[] { this.label102, this.txtZonaStringaCentrale, this.groupBox37, this.groupBox7, this.groupBox46,
                this.groupBox47, this.groupBox14, this.groupBox6, this.dgOpzioniZona, this.dgZoneRele });
            Imposta(this.label102, "label102", 3, 6, 55, 16, "Stringa");
            Imposta(this.txtZonaStringaCentrale, "txtZonaStringaCentrale", 60, 3, 298, 20, null);
            Imposta(this.groupBox37, "groupBox37", 6, 28, 352, 50, "Zona fisica");
            this.groupBox37.Controls.AddRange(new Control[] { this.cmbPosizioneZona, this.cmbNumeroSat, this.cmbMorsettoZona });
            Imposta(this.cmbPosizioneZona, "cmbPosizioneZona", 6, 19, 110, 21, null);
            Imposta(this.cmbNumeroSat, "cmbNumeroSat", 122, 19, 110, 21, null);
            Imposta(this.cmbMorsettoZona, "cmbMorsettoZona", 238, 19, 108, 21, null);
            this.cmbPosizioneZona.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNumeroSat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMorsettoZona.DropDownStyle = ComboBoxStyle.DropDownList;
            Accensioni(this.groupBox46, "groupBox46", 6, "Accensioni P1", this.chkAccOnP1, "chkAccOnP1", this.label126, "label126", this.chkAccHoP1, "chkAccHoP1", this.label127, "label127",
                this.chkAccArP1, "chkAccArP1", this.label128, "label128", this.chkAccPeP1, "chkAccPeP1", this.label129, "label129");
            Accensioni(this.groupBox47, "groupBox47", 185, "Accensioni P2", this.chkAccOnP2, "chkAccOnP2", this.label133, "label133", this.chkAccHoP2, "chkAccHoP2", this.label132, "label132",
                this.chkAccArP2, "chkAccArP2", this.label131, "label131", this.chkAccPeP2, "chkAccPeP2", this.label130, "label130");
            this.chkAccOnP1.MouseDown += new MouseEventHandler(this.chkAccOnP1_MouseDown);
            this.chkAccHoP1.MouseDown += new MouseEventHandler(this.chkAccHoP1_MouseDown);
            this.chkAccArP1.MouseDown += new MouseEventHandler(this.chkAccArP1_MouseDown);
            this.chkAccPeP1.MouseDown += new MouseEventHandler(this.chkAccPeP1_MouseDown);
            this.chkAccOnP2.MouseDown += new MouseEventHandler(this.chkAccOnP2_MouseDown);
            this.chkAccHoP2.MouseDown += new MouseEventHandler(this.chkAccHoP2_MouseDown);
            this.chkAccArP2.MouseDown += new MouseEventHandler(this.chkAccArP2_MouseDown);
            this.chkAccPeP2.MouseDown += new MouseEventHandler(this.chkAccPeP2_MouseDown);
            Imposta(this.groupBox14, "groupBox14", 6, 204, 352, 48, "Uscite associate");
            this.groupBox14.Controls.AddRange(new Control[] { this.label34, this.numZoneOc1, this.label35, this.numZoneOc2,
                this.label36, this.numZoneOc3, this.label37, this.numZoneOc4 });
            Imposta(this.label34, "label34", 6, 22, 30, 16, "OC1");
            Imposta(this.numZoneOc1, "numZoneOc1", 36, 19, 45, 20, null);
            Imposta(this.label35, "label35", 92, 22, 30, 16, "OC2");
            Imposta(this.numZoneOc2, "numZoneOc2", 122, 19, 45, 20, null);
            Imposta(this.label36, "label36", 178, 22, 30, 16, "OC3");
            Imposta(this.numZoneOc3, "numZoneOc3", 208, 19, 45, 20, null);
            Imposta(this.label37, "label37", 264, 22, 30, 16, "OC4");
            Imposta(this.numZoneOc4, "numZoneOc4", 294, 19, 45, 20, null);
            this.numZoneOc1.MouseDown += new MouseEventHandler(this.numZoneOc1_MouseDown);
            this.numZoneOc2.MouseDown += new MouseEventHandler(this.numZoneOc2_MouseDown);
            this.numZoneOc3.MouseDown += new MouseEventHandler(this.numZoneOc3_MouseDown);
            this.numZoneOc4.MouseDown += new MouseEventHandler(this.numZoneOc4_MouseDown);
            Griglia(this.dgOpzioniZona, "dgOpzioniZona", this.dataGridViewTextBoxColumn1, "Opzioni zona",
                this.dataGridViewCheckBoxColumn1, "P1", this.dataGridViewCheckBoxColumn2, "P2");
            this.dgOpzioniZona.Bounds = new Rectangle(364, 2, 250, 256);
            this.dgOpzioniZona.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgOpzioniZona_CellMouseDown);
            this.groupBox6.Controls.AddRange(new Control[] { this.chkZoneFlagDisq, this.lblZnSwAlarm, this.cmbZoneSwAll, this.chkZoneAttHw2,
                this.chkZoneA600_2, this.chkZoneA600_1, this.label14 });
        }

        /// <summary>
        /// A null testo leaves Text as it is, while "" clears it; that is how the bare arming
        /// checkboxes get no caption.
        /// </summary>
        private static void Imposta(Control c, string nome, int x, int y, int w, int h, string testo)
        {
            c.Name = nome;
            c.Bounds = new Rectangle(x, y, w, h);
            if (testo != null)
                c.Text = testo;
        }

        /// <summary>Two columns (the first col0 wide) and two rows (the first row0 high), filling the parent.</summary>
        private static void Griglia(TableLayoutPanel t, string nome, float col0, float row0)
        {
            // Appends styles instead of replacing them. Par. Utenti relies on this by raising
            // RowCount to 3 and inserting a 16 px row at index 1, which gives rows of 32, 16 and
            // 100%.
            t.Name = nome;
            t.Dock = DockStyle.Fill;
            t.ColumnCount = 2;
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, col0));
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            t.RowCount = 2;
            t.RowStyles.Add(new RowStyle(SizeType.Absolute, row0));
            t.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        }

        /// <summary>A grid of fixed rows with the given columns (column, header, column, header...); the first is read-only.</summary>
        private static void Griglia(DataGridView dg, string nome, params object[] colonne)
        {
            dg.Name = nome;
            dg.AllowUserToAddRows = false;
            dg.AllowUserToDeleteRows = false;
            dg.RowHeadersVisible = false;
            dg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Arguments alternate column and header. i/2 numbers the columns, so i=4 names the
            // third column of dgSettMacro "dgSettMacro_2".
            for (int i = 0; i < colonne.Length; i += 2)
            {
                DataGridViewColumn c = (DataGridViewColumn)colonne[i];
                c.Name = nome + "_" + i / 2;
                c.HeaderText = (string)colonne[i + 1];
                dg.Columns.Add(c);
            }
            // Needs at least one column pair. The first column holds the row captions.
            dg.Columns[0].ReadOnly = true;
        }

        private static void SottoSchede(TabControlEX t, string nome, params TabPage[] pagine)
        {
            t.Name = nome;
            t.Alignment = TabAlignment.Bottom;
            t.Appearance = TabAppearanceEX.FlatButtons;
            t.Dock = DockStyle.Fill;
            t.UseVisualStyles = false;
            t.Controls.AddRange(pagine);
        }

        /// <summary>The group of the four arming checkboxes (ON, HOME, AREA, PERIMETRO), each with its label.</summary>
        private static void Accensioni(GroupBox g, string nome, int x, string testo, params object[] controlli)
        {
            // Both groups share y=134 and a 173×66 box, so only x tells P1 from P2.
            Imposta(g, nome, x, 134, 173, 66, testo);
            string[] etichette = { "ON", "HOME", "AREA", "PERIMETRO" };
            for (int i = 0; i < 4; i++)
            {
                // Example: i=3 (PERIMETRO) gives cx=6+82=88 and cy=18+24=42. Its label sits 17 px
                // to the right, at x=105.
                int cx = 6 + (i % 2) * 82, cy = 18 + (i / 2) * 24;
                Imposta((Control)controlli[4 * i], (string)controlli[4 * i + 1], cx, cy, 15, 14, "");
                Imposta((Control)controlli[4 * i + 2], (string)controlli[4 * i + 3], cx + 17, cy, 62, 16, etichette[i]);
                ((Label)controlli[4 * i + 2]).AutoSize = true;
                g.Controls.Add((Control)controlli[4 * i]);
                g.Controls.Add((Control)controlli[4 * i + 2]);
            }
        }
    }
}
