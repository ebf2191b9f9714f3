/*
 * Configures the rest of the control's designer layout and event handlers, then resumes layout on
 * its containers and ends initialization of the numeric, picture and grid controls.
 */
namespace Xtream6.Windows.Panels {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Xtream6;

    public partial class ctrlProgrammaEE : UserControl {

        private void InitializeComponentPart8() {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlProgrammaEE));
            this.grpFestivita.Controls.Add(this.dt_fine_fest);
            this.grpFestivita.Controls.Add(this.label135);
            this.grpFestivita.Controls.Add(this.dt_inizio_fest);
            this.grpFestivita.Controls.Add(this.label134);
            this.grpFestivita.Location = new System.Drawing.Point(202, 22);
            this.grpFestivita.Margin = new System.Windows.Forms.Padding(2);
            this.grpFestivita.Name = "grpFestivita";
            this.grpFestivita.Padding = new System.Windows.Forms.Padding(2);
            this.grpFestivita.Size = new System.Drawing.Size(274, 73);
            this.grpFestivita.TabIndex = 2;
            this.grpFestivita.TabStop = false;
            // 
            // dt_fine_fest
            // 
            this.dt_fine_fest.CustomFormat = "dd MMMM";
            this.dt_fine_fest.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_fine_fest.Location = new System.Drawing.Point(107, 36);
            this.dt_fine_fest.Margin = new System.Windows.Forms.Padding(2);
            this.dt_fine_fest.Name = "dt_fine_fest";
            this.dt_fine_fest.Size = new System.Drawing.Size(134, 20);
            this.dt_fine_fest.TabIndex = 11;
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(6, 39);
            this.label135.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(89, 13);
            this.label135.TabIndex = 10;
            this.label135.Text = "Data fine festività";
            // 
            // dt_inizio_fest
            // 
            this.dt_inizio_fest.CustomFormat = "dd MMMM";
            this.dt_inizio_fest.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_inizio_fest.Location = new System.Drawing.Point(107, 15);
            this.dt_inizio_fest.Margin = new System.Windows.Forms.Padding(2);
            this.dt_inizio_fest.Name = "dt_inizio_fest";
            this.dt_inizio_fest.Size = new System.Drawing.Size(134, 20);
            this.dt_inizio_fest.TabIndex = 9;
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(6, 18);
            this.label134.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(95, 13);
            this.label134.TabIndex = 8;
            this.label134.Text = "Data inizio festività";
            // 
            // tabPageInseritori
            // 
            this.tabPageInseritori.Controls.Add(this.tabSubAttivatori);
            this.tabPageInseritori.Location = new System.Drawing.Point(4, 46);
            this.tabPageInseritori.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageInseritori.Name = "tabPageInseritori";
            this.tabPageInseritori.Size = new System.Drawing.Size(792, 550);
            this.tabPageInseritori.TabIndex = 15;
            this.tabPageInseritori.Text = "Attivatori";
            // 
            // tabSubAttivatori
            // 
            this.tabSubAttivatori.Alignment = TabAlignment.Bottom;
            this.tabSubAttivatori.Appearance = Dotnetrix.Controls.TabAppearanceEX.FlatButtons;
            this.tabSubAttivatori.Controls.Add(this.tabPageEX30);
            this.tabSubAttivatori.Controls.Add(this.tabPageEX31);
            this.tabSubAttivatori.Controls.Add(this.tabPageEX32);
            this.tabSubAttivatori.Dock = DockStyle.Fill;
            this.tabSubAttivatori.Location = new System.Drawing.Point(0, 0);
            this.tabSubAttivatori.Name = "tabSubAttivatori";
            this.tabSubAttivatori.SelectedIndex = 0;
            this.tabSubAttivatori.Size = new System.Drawing.Size(792, 550);
            this.tabSubAttivatori.TabIndex = 0;
            this.tabSubAttivatori.UseVisualStyles = false;
            // 
            // tabPageEX30
            // 
            this.tabPageEX30.Controls.Add(this.tableLayoutPanel7);
            this.tabPageEX30.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX30.Name = "tabPageEX30";
            this.tabPageEX30.Size = new System.Drawing.Size(784, 521);
            this.tabPageEX30.TabIndex = 0;
            this.tabPageEX30.Text = "Inseritori seriali";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 210f));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel7.Controls.Add(this.label48, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.label82, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.pnlInseritori, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.chkLstInseritori, 0, 1);
            this.tableLayoutPanel7.Dock = DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 16f));
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(784, 521);
            this.tableLayoutPanel7.TabIndex = 6;
            // 
            // label48
            // 
            this.label48.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(2, 3);
            this.label48.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(83, 13);
            this.label48.TabIndex = 7;
            this.label48.Text = "Inseritore seriale";
            // 
            // label82
            // 
            this.label82.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(212, 3);
            this.label82.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(89, 13);
            this.label82.TabIndex = 7;
            this.label82.Text = "Settore associato";
            // 
            // pnlInseritori
            // 
            this.pnlInseritori.Controls.Add(this.groupBox16);
            this.pnlInseritori.Controls.Add(this.groupBox15);
            this.pnlInseritori.Controls.Add(this.groupBox9);
            this.pnlInseritori.Controls.Add(this.chkLstSettIns);
            this.pnlInseritori.Dock = DockStyle.Fill;
            this.pnlInseritori.Location = new System.Drawing.Point(212, 18);
            this.pnlInseritori.Margin = new System.Windows.Forms.Padding(2);
            this.pnlInseritori.Name = "pnlInseritori";
            this.pnlInseritori.Size = new System.Drawing.Size(570, 501);
            this.pnlInseritori.TabIndex = 8;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.numAccInsOC2);
            this.groupBox16.Controls.Add(this.numAccInsOC1);
            this.groupBox16.Controls.Add(this.label108);
            this.groupBox16.Controls.Add(this.label107);
            this.groupBox16.Location = new System.Drawing.Point(206, 361);
            this.groupBox16.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox16.Size = new System.Drawing.Size(261, 61);
            this.groupBox16.TabIndex = 22;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "USCITE";
            // 
            // numAccInsOC2
            // 
            this.numAccInsOC2.Location = new System.Drawing.Point(98, 33);
            this.numAccInsOC2.Margin = new System.Windows.Forms.Padding(2);
            this.numAccInsOC2.Name = "numAccInsOC2";
            this.numAccInsOC2.Size = new System.Drawing.Size(63, 20);
            this.numAccInsOC2.TabIndex = 3;
            // 
            // numAccInsOC1
            // 
            this.numAccInsOC1.Location = new System.Drawing.Point(5, 33);
            this.numAccInsOC1.Margin = new System.Windows.Forms.Padding(2);
            this.numAccInsOC1.Name = "numAccInsOC1";
            this.numAccInsOC1.Size = new System.Drawing.Size(63, 20);
            this.numAccInsOC1.TabIndex = 2;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(96, 20);
            this.label108.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(22, 13);
            this.label108.TabIndex = 1;
            this.label108.Text = "OC";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(2, 20);
            this.label107.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(22, 13);
            this.label107.TabIndex = 0;
            this.label107.Text = "OC";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.chkAccInsSPEGN);
            this.groupBox15.Controls.Add(this.chkAccInsPE);
            this.groupBox15.Controls.Add(this.chkAccInsHO);
            this.groupBox15.Controls.Add(this.chkAccInsAR);
            this.groupBox15.Controls.Add(this.chkAccInsON);
            this.groupBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox15.Location = new System.Drawing.Point(206, 233);
            this.groupBox15.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox15.Size = new System.Drawing.Size(261, 124);
            this.groupBox15.TabIndex = 21;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Accensioni";
            // 
            // chkAccInsSPEGN
            // 
            this.chkAccInsSPEGN.ImageAlign = ContentAlignment.MiddleRight;
            this.chkAccInsSPEGN.Location = new System.Drawing.Point(5, 95);
            this.chkAccInsSPEGN.Margin = new System.Windows.Forms.Padding(2);
            this.chkAccInsSPEGN.Name = "chkAccInsSPEGN";
            this.chkAccInsSPEGN.Size = new System.Drawing.Size(109, 25);
            this.chkAccInsSPEGN.TabIndex = 5;
            this.chkAccInsSPEGN.Text = "SPEGNIMENTO";
            this.chkAccInsSPEGN.UseVisualStyleBackColor = true;
            // 
            // chkAccInsPE
            // 
            this.chkAccInsPE.ImageAlign = ContentAlignment.MiddleLeft;
            this.chkAccInsPE.Location = new System.Drawing.Point(5, 76);
            this.chkAccInsPE.Margin = new System.Windows.Forms.Padding(2);
            this.chkAccInsPE.Name = "chkAccInsPE";
            this.chkAccInsPE.Size = new System.Drawing.Size(109, 25);
            this.chkAccInsPE.TabIndex = 3;
            this.chkAccInsPE.Text = "PERIMETRO";
            this.chkAccInsPE.UseVisualStyleBackColor = true;
            // 
            // chkAccInsHO
            // 
            this.chkAccInsHO.ImageAlign = ContentAlignment.MiddleLeft;
            this.chkAccInsHO.Location = new System.Drawing.Point(5, 37);
            this.chkAccInsHO.Margin = new System.Windows.Forms.Padding(2);
            this.chkAccInsHO.Name = "chkAccInsHO";
            this.chkAccInsHO.Size = new System.Drawing.Size(109, 25);
            this.chkAccInsHO.TabIndex = 2;
            this.chkAccInsHO.Text = "HOME";
            this.chkAccInsHO.UseVisualStyleBackColor = true;
            // 
            // chkAccInsAR
            // 
            this.chkAccInsAR.ImageAlign = ContentAlignment.MiddleLeft;
            this.chkAccInsAR.Location = new System.Drawing.Point(5, 57);
            this.chkAccInsAR.Margin = new System.Windows.Forms.Padding(2);
            this.chkAccInsAR.Name = "chkAccInsAR";
            this.chkAccInsAR.Size = new System.Drawing.Size(109, 25);
            this.chkAccInsAR.TabIndex = 1;
            this.chkAccInsAR.Text = "AREA";
            this.chkAccInsAR.UseVisualStyleBackColor = true;
            // 
            // chkAccInsON
            // 
            this.chkAccInsON.ImageAlign = ContentAlignment.MiddleLeft;
            this.chkAccInsON.Location = new System.Drawing.Point(5, 17);
            this.chkAccInsON.Margin = new System.Windows.Forms.Padding(2);
            this.chkAccInsON.Name = "chkAccInsON";
            this.chkAccInsON.Size = new System.Drawing.Size(109, 25);
            this.chkAccInsON.TabIndex = 0;
            this.chkAccInsON.Text = "ON";
            this.chkAccInsON.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.chkLstOpzIns);
            this.groupBox9.Controls.Add(this.cmbOpzIns);
            this.groupBox9.Location = new System.Drawing.Point(206, 2);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox9.Size = new System.Drawing.Size(261, 226);
            this.groupBox9.TabIndex = 9;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Opzioni inseritore";
            // 
            // chkLstOpzIns
            // 
            this.chkLstOpzIns.CheckOnClick = true;
            this.chkLstOpzIns.FormattingEnabled = true;
            this.chkLstOpzIns.Location = new System.Drawing.Point(5, 41);
            this.chkLstOpzIns.Margin = new System.Windows.Forms.Padding(2);
            this.chkLstOpzIns.Name = "chkLstOpzIns";
            this.chkLstOpzIns.Size = new System.Drawing.Size(252, 169);
            this.chkLstOpzIns.TabIndex = 1;
            // 
            // cmbOpzIns
            // 
            this.cmbOpzIns.FormattingEnabled = true;
            this.cmbOpzIns.Location = new System.Drawing.Point(5, 17);
            this.cmbOpzIns.Margin = new System.Windows.Forms.Padding(2);
            this.cmbOpzIns.Name = "cmbOpzIns";
            this.cmbOpzIns.Size = new System.Drawing.Size(252, 21);
            this.cmbOpzIns.TabIndex = 0;
            // 
            // chkLstSettIns
            // 
            this.chkLstSettIns.CheckOnClick = true;
            this.chkLstSettIns.Dock = DockStyle.Left;
            this.chkLstSettIns.FormattingEnabled = true;
            this.chkLstSettIns.Location = new System.Drawing.Point(0, 0);
            this.chkLstSettIns.Margin = new System.Windows.Forms.Padding(2);
            this.chkLstSettIns.Name = "chkLstSettIns";
            this.chkLstSettIns.Size = new System.Drawing.Size(202, 499);
            this.chkLstSettIns.TabIndex = 7;
            // 
            // chkLstInseritori
            // 
            this.chkLstInseritori.Dock = DockStyle.Fill;
            this.chkLstInseritori.FormattingEnabled = true;
            this.chkLstInseritori.Location = new System.Drawing.Point(2, 18);
            this.chkLstInseritori.Margin = new System.Windows.Forms.Padding(2);
            this.chkLstInseritori.Name = "chkLstInseritori";
            this.chkLstInseritori.Size = new System.Drawing.Size(206, 499);
            this.chkLstInseritori.TabIndex = 9;
            // 
            // tabPageEX31
            // 
            this.tabPageEX31.Controls.Add(this.chkAttZoneAccPO);
            this.tabPageEX31.Controls.Add(this.label139);
            this.tabPageEX31.Controls.Add(this.cmbAttivatoriZoneAcc);
            this.tabPageEX31.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX31.Name = "tabPageEX31";
            this.tabPageEX31.Size = new System.Drawing.Size(784, 521);
            this.tabPageEX31.TabIndex = 1;
            this.tabPageEX31.Text = "Zone di accensione";
            // 
            // chkAttZoneAccPO
            // 
            this.chkAttZoneAccPO.AutoSize = true;
            this.chkAttZoneAccPO.Location = new System.Drawing.Point(6, 72);
            this.chkAttZoneAccPO.Name = "chkAttZoneAccPO";
            this.chkAttZoneAccPO.Size = new System.Drawing.Size(110, 17);
            this.chkAttZoneAccPO.TabIndex = 3;
            this.chkAttZoneAccPO.Text = "Spegne PO attivo";
            this.chkAttZoneAccPO.UseVisualStyleBackColor = true;
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(3, 13);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(201, 13);
            this.label139.TabIndex = 2;
            this.label139.Text = "Modo funzionamento zone di accensione";
            // 
            // cmbAttivatoriZoneAcc
            // 
            this.cmbAttivatoriZoneAcc.FormattingEnabled = true;
            this.cmbAttivatoriZoneAcc.Location = new System.Drawing.Point(6, 29);
            this.cmbAttivatoriZoneAcc.Name = "cmbAttivatoriZoneAcc";
            this.cmbAttivatoriZoneAcc.Size = new System.Drawing.Size(198, 21);
            this.cmbAttivatoriZoneAcc.TabIndex = 1;
            // 
            // tabPageEX32
            // 
            this.tabPageEX32.Controls.Add(this.tableLayoutPanel16);
            this.tabPageEX32.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX32.Name = "tabPageEX32";
            this.tabPageEX32.Size = new System.Drawing.Size(784, 521);
            this.tabPageEX32.TabIndex = 2;
            this.tabPageEX32.Text = "A600 PLUS";
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.ColumnCount = 2;
            this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160f));
            this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel16.Controls.Add(this.lstAttA600, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.label140, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.panel19, 1, 1);
            this.tableLayoutPanel16.Dock = DockStyle.Fill;
            this.tableLayoutPanel16.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel16.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 2;
            this.tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Absolute, 16f));
            this.tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel16.Size = new System.Drawing.Size(784, 521);
            this.tableLayoutPanel16.TabIndex = 7;
            // 
            // lstAttA600
            // 
            this.lstAttA600.Dock = DockStyle.Fill;
            this.lstAttA600.FormattingEnabled = true;
            this.lstAttA600.Location = new System.Drawing.Point(3, 19);
            this.lstAttA600.Name = "lstAttA600";
            this.lstAttA600.Size = new System.Drawing.Size(154, 498);
            this.lstAttA600.TabIndex = 23;
            // 
            // label140
            // 
            this.label140.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(2, 3);
            this.label140.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(73, 13);
            this.label140.TabIndex = 7;
            this.label140.Text = "Tastiera Num.";
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.numA600Em);
            this.panel19.Controls.Add(this.numA600Codice);
            this.panel19.Controls.Add(this.lbl_a600_cod);
            this.panel19.Controls.Add(this.lbl_a600_em);
            this.panel19.Controls.Add(this.groupBox23);
            this.panel19.Controls.Add(this.groupBox27);
            this.panel19.Dock = DockStyle.Fill;
            this.panel19.Location = new System.Drawing.Point(162, 18);
            this.panel19.Margin = new System.Windows.Forms.Padding(2);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(620, 501);
            this.panel19.TabIndex = 8;
            // 
            // numA600Em
            // 
            this.numA600Em.Location = new System.Drawing.Point(8, 398);
            this.numA600Em.Margin = new System.Windows.Forms.Padding(2);
            this.numA600Em.Name = "numA600Em";
            this.numA600Em.Size = new System.Drawing.Size(47, 20);
            this.numA600Em.TabIndex = 29;
            // 
            // numA600Codice
            // 
            this.numA600Codice.Location = new System.Drawing.Point(8, 368);
            this.numA600Codice.Margin = new System.Windows.Forms.Padding(2);
            this.numA600Codice.Name = "numA600Codice";
            this.numA600Codice.Size = new System.Drawing.Size(47, 20);
            this.numA600Codice.TabIndex = 28;
            // 
            // lbl_a600_cod
            // 
            this.lbl_a600_cod.AutoSize = true;
            this.lbl_a600_cod.Location = new System.Drawing.Point(65, 370);
            this.lbl_a600_cod.Name = "lbl_a600_cod";
            this.lbl_a600_cod.Size = new System.Drawing.Size(61, 13);
            this.lbl_a600_cod.TabIndex = 27;
            this.lbl_a600_cod.Text = "OC Codice:";
            // 
            // lbl_a600_em
            // 
            this.lbl_a600_em.AutoSize = true;
            this.lbl_a600_em.Location = new System.Drawing.Point(65, 400);
            this.lbl_a600_em.Name = "lbl_a600_em";
            this.lbl_a600_em.Size = new System.Drawing.Size(81, 13);
            this.lbl_a600_em.TabIndex = 26;
            this.lbl_a600_em.Text = "OC Emergenza:";
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.chkAttA600Dis);
            this.groupBox23.Controls.Add(this.chkAttA600PE);
            this.groupBox23.Controls.Add(this.chkAttA600HO);
            this.groupBox23.Controls.Add(this.chkAttA600AR);
            this.groupBox23.Controls.Add(this.chkAttA600ON);
            this.groupBox23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox23.Location = new System.Drawing.Point(3, 233);
            this.groupBox23.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox23.Size = new System.Drawing.Size(261, 131);
            this.groupBox23.TabIndex = 21;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "Accensioni";
            // 
            // chkAttA600Dis
            // 
            this.chkAttA600Dis.ImageAlign = ContentAlignment.MiddleRight;
            this.chkAttA600Dis.Location = new System.Drawing.Point(5, 96);
            this.chkAttA600Dis.Margin = new System.Windows.Forms.Padding(2);
            this.chkAttA600Dis.Name = "chkAttA600Dis";
            this.chkAttA600Dis.Size = new System.Drawing.Size(109, 25);
            this.chkAttA600Dis.TabIndex = 4;
            this.chkAttA600Dis.Text = "SPEGNIMENTO";
            this.chkAttA600Dis.UseVisualStyleBackColor = true;
            // 
            // chkAttA600PE
            // 
            this.chkAttA600PE.ImageAlign = ContentAlignment.MiddleRight;
            this.chkAttA600PE.Location = new System.Drawing.Point(5, 76);
            this.chkAttA600PE.Margin = new System.Windows.Forms.Padding(2);
            this.chkAttA600PE.Name = "chkAttA600PE";
            this.chkAttA600PE.Size = new System.Drawing.Size(146, 25);
            this.chkAttA600PE.TabIndex = 3;
            this.chkAttA600PE.Text = "PERIMETRO";
            this.chkAttA600PE.UseVisualStyleBackColor = true;
            // 
            // chkAttA600HO
            // 
            this.chkAttA600HO.ImageAlign = ContentAlignment.MiddleRight;
            this.chkAttA600HO.Location = new System.Drawing.Point(5, 37);
            this.chkAttA600HO.Margin = new System.Windows.Forms.Padding(2);
            this.chkAttA600HO.Name = "chkAttA600HO";
            this.chkAttA600HO.Size = new System.Drawing.Size(109, 25);
            this.chkAttA600HO.TabIndex = 2;
            this.chkAttA600HO.Text = "HOME";
            this.chkAttA600HO.UseVisualStyleBackColor = true;
            // 
            // chkAttA600AR
            // 
            this.chkAttA600AR.ImageAlign = ContentAlignment.MiddleRight;
            this.chkAttA600AR.Location = new System.Drawing.Point(5, 57);
            this.chkAttA600AR.Margin = new System.Windows.Forms.Padding(2);
            this.chkAttA600AR.Name = "chkAttA600AR";
            this.chkAttA600AR.Size = new System.Drawing.Size(109, 25);
            this.chkAttA600AR.TabIndex = 1;
            this.chkAttA600AR.Text = "AREA";
            this.chkAttA600AR.UseVisualStyleBackColor = true;
            // 
            // chkAttA600ON
            // 
            this.chkAttA600ON.ImageAlign = ContentAlignment.MiddleRight;
            this.chkAttA600ON.Location = new System.Drawing.Point(5, 17);
            this.chkAttA600ON.Margin = new System.Windows.Forms.Padding(2);
            this.chkAttA600ON.Name = "chkAttA600ON";
            this.chkAttA600ON.Size = new System.Drawing.Size(109, 25);
            this.chkAttA600ON.TabIndex = 0;
            this.chkAttA600ON.Text = "ON";
            this.chkAttA600ON.UseVisualStyleBackColor = true;
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.chkAttA600Opz);
            this.groupBox27.Controls.Add(this.cmbAttA600Modo);
            this.groupBox27.Location = new System.Drawing.Point(3, 3);
            this.groupBox27.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox27.Size = new System.Drawing.Size(261, 226);
            this.groupBox27.TabIndex = 9;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "Opzioni";
            // 
            // chkAttA600Opz
            // 
            this.chkAttA600Opz.CheckOnClick = true;
            this.chkAttA600Opz.FormattingEnabled = true;
            this.chkAttA600Opz.Location = new System.Drawing.Point(5, 41);
            this.chkAttA600Opz.Margin = new System.Windows.Forms.Padding(2);
            this.chkAttA600Opz.Name = "chkAttA600Opz";
            this.chkAttA600Opz.Size = new System.Drawing.Size(252, 169);
            this.chkAttA600Opz.TabIndex = 1;
            // 
            // cmbAttA600Modo
            // 
            this.cmbAttA600Modo.FormattingEnabled = true;
            this.cmbAttA600Modo.Location = new System.Drawing.Point(5, 17);
            this.cmbAttA600Modo.Margin = new System.Windows.Forms.Padding(2);
            this.cmbAttA600Modo.Name = "cmbAttA600Modo";
            this.cmbAttA600Modo.Size = new System.Drawing.Size(252, 21);
            this.cmbAttA600Modo.TabIndex = 0;
            // 
            // tabPageAccessi
            // 
            this.tabPageAccessi.Controls.Add(this.tableLayoutPanel15);
            this.tabPageAccessi.Location = new System.Drawing.Point(4, 46);
            this.tabPageAccessi.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageAccessi.Name = "tabPageAccessi";
            this.tabPageAccessi.Size = new System.Drawing.Size(792, 550);
            this.tabPageAccessi.TabIndex = 14;
            this.tabPageAccessi.Text = "Accessi";
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.ColumnCount = 2;
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200f));
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel15.Controls.Add(this.chkLstTouch, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.label105, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.pnlAccessi, 1, 1);
            this.tableLayoutPanel15.Dock = DockStyle.Fill;
            this.tableLayoutPanel15.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel15.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 2;
            this.tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(792, 550);
            this.tableLayoutPanel15.TabIndex = 2;
            // 
            // chkLstTouch
            // 
            this.chkLstTouch.Dock = DockStyle.Fill;
            this.chkLstTouch.FormattingEnabled = true;
            this.chkLstTouch.Location = new System.Drawing.Point(2, 22);
            this.chkLstTouch.Margin = new System.Windows.Forms.Padding(2);
            this.chkLstTouch.Name = "chkLstTouch";
            this.chkLstTouch.Size = new System.Drawing.Size(196, 514);
            this.chkLstTouch.TabIndex = 3;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Dock = DockStyle.Bottom;
            this.label105.Location = new System.Drawing.Point(2, 7);
            this.label105.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(196, 13);
            this.label105.TabIndex = 0;
            this.label105.Text = "Numero Chiave Tcm";
            // 
            // pnlAccessi
            // 
            this.pnlAccessi.Controls.Add(this.chkTouchEmergenza);
            this.pnlAccessi.Controls.Add(this.numAccessoUtente);
            this.pnlAccessi.Controls.Add(this.label106);
            this.pnlAccessi.Dock = DockStyle.Fill;
            this.pnlAccessi.Location = new System.Drawing.Point(202, 22);
            this.pnlAccessi.Margin = new System.Windows.Forms.Padding(2);
            this.pnlAccessi.Name = "pnlAccessi";
            this.pnlAccessi.Size = new System.Drawing.Size(588, 526);
            this.pnlAccessi.TabIndex = 2;
            // 
            // chkTouchEmergenza
            // 
            this.chkTouchEmergenza.AutoSize = true;
            this.chkTouchEmergenza.Location = new System.Drawing.Point(140, 34);
            this.chkTouchEmergenza.Margin = new System.Windows.Forms.Padding(2);
            this.chkTouchEmergenza.Name = "chkTouchEmergenza";
            this.chkTouchEmergenza.Size = new System.Drawing.Size(114, 17);
            this.chkTouchEmergenza.TabIndex = 2;
            this.chkTouchEmergenza.Text = "Codice emergenza";
            this.chkTouchEmergenza.UseVisualStyleBackColor = true;
            // 
            // numAccessoUtente
            // 
            this.numAccessoUtente.Location = new System.Drawing.Point(140, 11);
            this.numAccessoUtente.Margin = new System.Windows.Forms.Padding(2);
            this.numAccessoUtente.Name = "numAccessoUtente";
            this.numAccessoUtente.Size = new System.Drawing.Size(55, 20);
            this.numAccessoUtente.TabIndex = 1;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(2, 13);
            this.label106.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(125, 13);
            this.label106.TabIndex = 0;
            this.label106.Text = "Numero utente associato";
            // 
            // tabPageXWeb
            // 
            this.tabPageXWeb.Controls.Add(this.grpXweb);
            this.tabPageXWeb.Location = new System.Drawing.Point(4, 46);
            this.tabPageXWeb.Name = "tabPageXWeb";
            this.tabPageXWeb.Size = new System.Drawing.Size(792, 550);
            this.tabPageXWeb.TabIndex = 18;
            this.tabPageXWeb.Text = "XWEB";
            // 
            // grpXweb
            // 
            this.grpXweb.Controls.Add(this.grpXwebServer);
            this.grpXweb.Controls.Add(this.chkDhcp);
            this.grpXweb.Controls.Add(this.grpTcp);
            this.grpXweb.Controls.Add(this.grpDns);
            this.grpXweb.Dock = DockStyle.Left;
            this.grpXweb.Location = new System.Drawing.Point(0, 0);
            this.grpXweb.Name = "grpXweb";
            this.grpXweb.Size = new System.Drawing.Size(741, 550);
            this.grpXweb.TabIndex = 2;
            this.grpXweb.TabStop = false;
            this.grpXweb.Text = "Impostazioni di rete";
            // 
            // grpXwebServer
            // 
            this.grpXwebServer.Controls.Add(this.lblPwdUser);
            this.grpXwebServer.Controls.Add(this.txtPwUser);
            this.grpXwebServer.Controls.Add(this.lblPwdInst);
            this.grpXwebServer.Controls.Add(this.txtPwInst);
            this.grpXwebServer.Controls.Add(this.numPortWeb);
            this.grpXwebServer.Controls.Add(this.numPortSock);
            this.grpXwebServer.Controls.Add(this.label149);
            this.grpXwebServer.Controls.Add(this.label150);
            this.grpXwebServer.Location = new System.Drawing.Point(218, 66);
            this.grpXwebServer.Name = "grpXwebServer";
            this.grpXwebServer.Size = new System.Drawing.Size(243, 261);
            this.grpXwebServer.TabIndex = 25;
            this.grpXwebServer.TabStop = false;
            this.grpXwebServer.Text = "Configurazione server";
            // 
            // lblPwdUser
            // 
            this.lblPwdUser.AutoSize = true;
            this.lblPwdUser.Location = new System.Drawing.Point(6, 156);
            this.lblPwdUser.Name = "lblPwdUser";
            this.lblPwdUser.Size = new System.Drawing.Size(125, 13);
            this.lblPwdUser.TabIndex = 27;
            this.lblPwdUser.Text = "Password gestione utenti";
            // 
            // txtPwUser
            // 
            this.txtPwUser.Location = new System.Drawing.Point(6, 172);
            this.txtPwUser.MaxLength = 16;
            this.txtPwUser.Name = "txtPwUser";
            this.txtPwUser.Size = new System.Drawing.Size(169, 20);
            this.txtPwUser.TabIndex = 28;
            // 
            // lblPwdInst
            // 
            this.lblPwdInst.AutoSize = true;
            this.lblPwdInst.Location = new System.Drawing.Point(6, 106);
            this.lblPwdInst.Name = "lblPwdInst";
            this.lblPwdInst.Size = new System.Drawing.Size(106, 13);
            this.lblPwdInst.TabIndex = 25;
            this.lblPwdInst.Text = "Password installatore";
            // 
            // txtPwInst
            // 
            this.txtPwInst.Location = new System.Drawing.Point(6, 122);
            this.txtPwInst.MaxLength = 16;
            this.txtPwInst.Name = "txtPwInst";
            this.txtPwInst.Size = new System.Drawing.Size(169, 20);
            this.txtPwInst.TabIndex = 26;
            // 
            // numPortWeb
            // 
            this.numPortWeb.Location = new System.Drawing.Point(6, 42);
            this.numPortWeb.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPortWeb.Name = "numPortWeb";
            this.numPortWeb.Size = new System.Drawing.Size(70, 20);
            this.numPortWeb.TabIndex = 22;
            this.numPortWeb.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // numPortSock
            // 
            this.numPortSock.Location = new System.Drawing.Point(142, 42);
            this.numPortSock.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPortSock.Name = "numPortSock";
            this.numPortSock.Size = new System.Drawing.Size(70, 20);
            this.numPortSock.TabIndex = 24;
            this.numPortSock.Value = new decimal(new int[] {
            2011,
            0,
            0,
            0});
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Location = new System.Drawing.Point(139, 25);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(67, 13);
            this.label149.TabIndex = 23;
            this.label149.Text = "Porta socket";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(3, 25);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(55, 13);
            this.label150.TabIndex = 21;
            this.label150.Text = "Porta web";
            // 
            // chkDhcp
            // 
            this.chkDhcp.AutoSize = true;
            this.chkDhcp.Location = new System.Drawing.Point(113, 66);
            this.chkDhcp.Name = "chkDhcp";
            this.chkDhcp.Size = new System.Drawing.Size(72, 17);
            this.chkDhcp.TabIndex = 16;
            this.chkDhcp.Text = "Usa dhcp";
            this.chkDhcp.UseVisualStyleBackColor = true;
            // 
            // grpTcp
            // 
            this.grpTcp.Controls.Add(this.lblDns2);
            this.grpTcp.Controls.Add(this.lblDns1);
            this.grpTcp.Controls.Add(this.txtDns2);
            this.grpTcp.Controls.Add(this.lblIp);
            this.grpTcp.Controls.Add(this.txtDns1);
            this.grpTcp.Controls.Add(this.txtGW);
            this.grpTcp.Controls.Add(this.txtIP);
            this.grpTcp.Controls.Add(this.lblGw);
            this.grpTcp.Controls.Add(this.lblSubnet);
            this.grpTcp.Controls.Add(this.txtSubNet);
            this.grpTcp.Location = new System.Drawing.Point(6, 66);
            this.grpTcp.Name = "grpTcp";
            this.grpTcp.Size = new System.Drawing.Size(206, 261);
            this.grpTcp.TabIndex = 15;
            this.grpTcp.TabStop = false;
            this.grpTcp.Text = "Configurazione IP";
            // 
            // lblDns2
            // 
            this.lblDns2.AutoSize = true;
            this.lblDns2.Location = new System.Drawing.Point(6, 205);
            this.lblDns2.Name = "lblDns2";
            this.lblDns2.Size = new System.Drawing.Size(87, 13);
            this.lblDns2.TabIndex = 19;
            this.lblDns2.Text = "DNS Secondario";
            // 
            // lblDns1
            // 
            this.lblDns1.AutoSize = true;
            this.lblDns1.Location = new System.Drawing.Point(6, 156);
            this.lblDns1.Name = "lblDns1";
            this.lblDns1.Size = new System.Drawing.Size(70, 13);
            this.lblDns1.TabIndex = 17;
            this.lblDns1.Text = "DNS Primario";
            // 
            // txtDns2
            // 
            this.txtDns2.Location = new System.Drawing.Point(6, 221);
            this.txtDns2.MaxLength = 15;
            this.txtDns2.Name = "txtDns2";
            this.txtDns2.Size = new System.Drawing.Size(169, 20);
            this.txtDns2.TabIndex = 20;
            // 
            // lblIp
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new System.Drawing.Point(6, 22);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(58, 13);
            this.lblIp.TabIndex = 0;
            this.lblIp.Text = "Indirizzo IP";
            // 
            // txtDns1
            // 
            this.txtDns1.Location = new System.Drawing.Point(6, 172);
            this.txtDns1.MaxLength = 15;
            this.txtDns1.Name = "txtDns1";
            this.txtDns1.Size = new System.Drawing.Size(169, 20);
            this.txtDns1.TabIndex = 18;
            // 
            // txtGW
            // 
            this.txtGW.Location = new System.Drawing.Point(6, 122);
            this.txtGW.MaxLength = 15;
            this.txtGW.Name = "txtGW";
            this.txtGW.Size = new System.Drawing.Size(169, 20);
            this.txtGW.TabIndex = 14;
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(6, 38);
            this.txtIP.MaxLength = 15;
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(169, 20);
            this.txtIP.TabIndex = 12;
            // 
            // lblGw
            // 
            this.lblGw.AutoSize = true;
            this.lblGw.Location = new System.Drawing.Point(6, 106);
            this.lblGw.Name = "lblGw";
            this.lblGw.Size = new System.Drawing.Size(49, 13);
            this.lblGw.TabIndex = 13;
            this.lblGw.Text = "Gateway";
            // 
            // lblSubnet
            // 
            this.lblSubnet.AutoSize = true;
            this.lblSubnet.Location = new System.Drawing.Point(6, 64);
            this.lblSubnet.Name = "lblSubnet";
            this.lblSubnet.Size = new System.Drawing.Size(70, 13);
            this.lblSubnet.TabIndex = 10;
            this.lblSubnet.Text = "Subnet Mask";
            // 
            // txtSubNet
            // 
            this.txtSubNet.Location = new System.Drawing.Point(6, 80);
            this.txtSubNet.MaxLength = 15;
            this.txtSubNet.Name = "txtSubNet";
            this.txtSubNet.Size = new System.Drawing.Size(169, 20);
            this.txtSubNet.TabIndex = 11;
            // 
            // grpDns
            // 
            this.grpDns.Controls.Add(this.lblProvider);
            this.grpDns.Controls.Add(this.cmbDsnProvider);
            this.grpDns.Controls.Add(this.lblXwebPw);
            this.grpDns.Controls.Add(this.txtDnsPass);
            this.grpDns.Controls.Add(this.lblXwebUser);
            this.grpDns.Controls.Add(this.txtDnsUser);
            this.grpDns.Controls.Add(this.lblXwebHost);
            this.grpDns.Controls.Add(this.txtDnsHost);
            this.grpDns.Location = new System.Drawing.Point(467, 66);
            this.grpDns.Name = "grpDns";
            this.grpDns.Size = new System.Drawing.Size(254, 261);
            this.grpDns.TabIndex = 1;
            this.grpDns.TabStop = false;
            this.grpDns.Text = "Impostazioni DNS Dinamico";
            // 
            // lblProvider
            // 
            this.lblProvider.AutoSize = true;
            this.lblProvider.Location = new System.Drawing.Point(3, 29);
            this.lblProvider.Name = "lblProvider";
            this.lblProvider.Size = new System.Drawing.Size(49, 13);
            this.lblProvider.TabIndex = 15;
            this.lblProvider.Text = "Provider:";
            // 
            // cmbDsnProvider
            // 
            this.cmbDsnProvider.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDsnProvider.FormattingEnabled = true;
            this.cmbDsnProvider.Items.AddRange(new object[] {
            "<Non attivo>",
            "Provider No-Ip"});
            this.cmbDsnProvider.Location = new System.Drawing.Point(6, 45);
            this.cmbDsnProvider.Name = "cmbDsnProvider";
            this.cmbDsnProvider.Size = new System.Drawing.Size(238, 21);
            this.cmbDsnProvider.TabIndex = 14;
            // 
            // lblXwebPw
            // 
            this.lblXwebPw.AutoSize = true;
            this.lblXwebPw.Location = new System.Drawing.Point(6, 160);
            this.lblXwebPw.Name = "lblXwebPw";
            this.lblXwebPw.Size = new System.Drawing.Size(56, 13);
            this.lblXwebPw.TabIndex = 13;
            this.lblXwebPw.Text = "Password:";
            // 
            // txtDnsPass
            // 
            this.txtDnsPass.Location = new System.Drawing.Point(6, 176);
            this.txtDnsPass.MaxLength = 16;
            this.txtDnsPass.Name = "txtDnsPass";
            this.txtDnsPass.Size = new System.Drawing.Size(238, 20);
            this.txtDnsPass.TabIndex = 12;
            // 
            // lblXwebUser
            // 
            this.lblXwebUser.AutoSize = true;
            this.lblXwebUser.Location = new System.Drawing.Point(6, 113);
            this.lblXwebUser.Name = "lblXwebUser";
            this.lblXwebUser.Size = new System.Drawing.Size(58, 13);
            this.lblXwebUser.TabIndex = 11;
            this.lblXwebUser.Text = "Username:";
            // 
            // txtDnsUser
            // 
            this.txtDnsUser.Location = new System.Drawing.Point(6, 129);
            this.txtDnsUser.MaxLength = 32;
            this.txtDnsUser.Name = "txtDnsUser";
            this.txtDnsUser.Size = new System.Drawing.Size(238, 20);
            this.txtDnsUser.TabIndex = 10;
            // 
            // lblXwebHost
            // 
            this.lblXwebHost.AutoSize = true;
            this.lblXwebHost.Location = new System.Drawing.Point(6, 71);
            this.lblXwebHost.Name = "lblXwebHost";
            this.lblXwebHost.Size = new System.Drawing.Size(32, 13);
            this.lblXwebHost.TabIndex = 9;
            this.lblXwebHost.Text = "Host:";
            // 
            // txtDnsHost
            // 
            this.txtDnsHost.Location = new System.Drawing.Point(6, 87);
            this.txtDnsHost.MaxLength = 64;
            this.txtDnsHost.Name = "txtDnsHost";
            this.txtDnsHost.Size = new System.Drawing.Size(238, 20);
            this.txtDnsHost.TabIndex = 8;
            // 
            // errMonitor
            // 
            this.errMonitor.ContainerControl = this;
            this.errMonitor.Icon = ((System.Drawing.Icon)(resources.GetObject("errMonitor.Icon")));
            // 
            // mnuChek
            // 
            this.mnuChek.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selezionaTuttoToolStripMenuItem,
            this.selezionaNessunoToolStripMenuItem,
            this.invertiSelezioneToolStripMenuItem,
            this.selezionePersonalizzataToolStripMenuItem});
            this.mnuChek.Name = "mnuChek";
            this.mnuChek.Size = new System.Drawing.Size(201, 92);
            // 
            // selezionaTuttoToolStripMenuItem
            // 
            this.selezionaTuttoToolStripMenuItem.Image = global::Xtream6.Properties.Resources.apply;
            this.selezionaTuttoToolStripMenuItem.Name = "selezionaTuttoToolStripMenuItem";
            this.selezionaTuttoToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.selezionaTuttoToolStripMenuItem.Text = "Seleziona Tutto";
            this.selezionaTuttoToolStripMenuItem.Click += new System.EventHandler(this.selezionaTuttoToolStripMenuItem_Click);
            // 
            // selezionaNessunoToolStripMenuItem
            // 
            this.selezionaNessunoToolStripMenuItem.Image = global::Xtream6.Properties.Resources.fileclose;
            this.selezionaNessunoToolStripMenuItem.Name = "selezionaNessunoToolStripMenuItem";
            this.selezionaNessunoToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.selezionaNessunoToolStripMenuItem.Text = "Seleziona Nessuno";
            this.selezionaNessunoToolStripMenuItem.Click += new System.EventHandler(this.selezionaNessunoToolStripMenuItem_Click);
            // 
            // invertiSelezioneToolStripMenuItem
            // 
            this.invertiSelezioneToolStripMenuItem.Image = global::Xtream6.Properties.Resources.rotate_cw;
            this.invertiSelezioneToolStripMenuItem.Name = "invertiSelezioneToolStripMenuItem";
            this.invertiSelezioneToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.invertiSelezioneToolStripMenuItem.Text = "Inverti selezione";
            this.invertiSelezioneToolStripMenuItem.Click += new System.EventHandler(this.invertiSelezioneToolStripMenuItem_Click);
            // 
            // selezionePersonalizzataToolStripMenuItem
            // 
            this.selezionePersonalizzataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxDa,
            this.toolStripTextBoxA,
            this.selezionaToolStripMenuItem,
            this.deselezionaToolStripMenuItem});
            this.selezionePersonalizzataToolStripMenuItem.Name = "selezionePersonalizzataToolStripMenuItem";
            this.selezionePersonalizzataToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.selezionePersonalizzataToolStripMenuItem.Text = "Selezione personalizzata";
            // 
            // toolStripTextBoxDa
            // 
            this.toolStripTextBoxDa.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolStripTextBoxDa.Name = "toolStripTextBoxDa";
            this.toolStripTextBoxDa.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBoxDa.Text = "1";
            // 
            // toolStripTextBoxA
            // 
            this.toolStripTextBoxA.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolStripTextBoxA.Name = "toolStripTextBoxA";
            this.toolStripTextBoxA.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBoxA.Text = "32";
            // 
            // selezionaToolStripMenuItem
            // 
            this.selezionaToolStripMenuItem.Image = global::Xtream6.Properties.Resources.apply;
            this.selezionaToolStripMenuItem.Name = "selezionaToolStripMenuItem";
            this.selezionaToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.selezionaToolStripMenuItem.Text = "Seleziona";
            this.selezionaToolStripMenuItem.Click += new System.EventHandler(this.selezionaToolStripMenuItem_Click);
            // 
            // deselezionaToolStripMenuItem
            // 
            this.deselezionaToolStripMenuItem.Image = global::Xtream6.Properties.Resources.fileclose;
            this.deselezionaToolStripMenuItem.Name = "deselezionaToolStripMenuItem";
            this.deselezionaToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.deselezionaToolStripMenuItem.Text = "Deseleziona";
            this.deselezionaToolStripMenuItem.Click += new System.EventHandler(this.deselezionaToolStripMenuItem_Click);
            // 
            // ctrlProgrammaEE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tabControlMain);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ctrlProgrammaEE";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.ctrlProgrammaEE_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageInstall.ResumeLayout(false);
            this.tbcInstallazione.ResumeLayout(false);
            this.tabPageEX13.ResumeLayout(false);
            this.tabPageEX13.PerformLayout();
            this.tabPageEX14.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInstallAutotesMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInstallAutotesOra)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPageEX15.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.pnlInstCambioOraMan.ResumeLayout(false);
            this.pnlInstCambioOraMan.PerformLayout();
            this.tabPageTastiera.ResumeLayout(false);
            this.tableLayoutPaneltASTIERA.ResumeLayout(false);
            this.tbcTastiera.ResumeLayout(false);
            this.tabPageEX1.ResumeLayout(false);
            this.tabPageEX1.PerformLayout();
            this.tabPageEX17.ResumeLayout(false);
            this.tabPageEX18.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOcLed4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOcLed3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOcLed2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOcLed1)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOcTasto4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOcTasto3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOcTasto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOcTasto1)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.tabPageSatelliti.ResumeLayout(false);
            this.tableLayoutPanelSatellite.ResumeLayout(false);
            this.tableLayoutPanelSatellite.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.grpSatMorsetti.ResumeLayout(false);
            this.grpSatMorsetti.PerformLayout();
            this.grpAssTelecomando.ResumeLayout(false);
            this.grpAssTelecomando.PerformLayout();
            this.tabPageParUtenti.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.tabPageSettori.ResumeLayout(false);
            this.tabSubSettori.ResumeLayout(false);
            this.tabPageEX27.ResumeLayout(false);
            this.tblSettori.ResumeLayout(false);
            this.tblSettori.PerformLayout();
            this.tabPageEX28.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.pnlSubRonde.ResumeLayout(false);
            this.pnlSubRonde.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSettRondaTempo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSettRonde)).EndInit();
            this.tabPageMacroSett.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSettMacro)).EndInit();
            this.tabPageA600.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.tabPageZone.ResumeLayout(false);
            this.mnuFastFormZone.ResumeLayout(false);
            this.tbcZone.ResumeLayout(false);
            this.tabPageEX20.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOpzioniZona)).EndInit();
            this.groupBox47.ResumeLayout(false);
            this.groupBox47.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numZoneOc4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZoneOc3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZoneOc2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZoneOc1)).EndInit();
            this.groupBox46.ResumeLayout(false);
            this.groupBox46.PerformLayout();
            this.groupBox37.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numZonanumImp)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgZoneRele)).EndInit();
            this.panel16.ResumeLayout(false);
        }
    }

}
