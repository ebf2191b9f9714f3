/*
 * Sets layout and captions for zone, output and timing controls, and hooks up their mouse and
 * click handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Xtream6.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl
    {
        void InitializeComponentPart4()
        {
			this.groupBox6.Controls.Add(this.numZonanumImp);
			this.groupBox6.Controls.Add(this.chkZoneTest);
			this.groupBox6.Controls.Add(this.chkZoneSegnalaTamper);
			this.groupBox6.Location = new System.Drawing.Point(3, 412);
			this.groupBox6.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox6.Size = new System.Drawing.Size(355, 92);
			this.groupBox6.TabIndex = 23;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Altre opzioni";
			// 
			// chkZoneFlagDisq
			// 
			this.chkZoneFlagDisq.AutoSize = true;
			this.chkZoneFlagDisq.Location = new System.Drawing.Point(226, 52);
			this.chkZoneFlagDisq.Margin = new System.Windows.Forms.Padding(2);
			this.chkZoneFlagDisq.Name = "chkZoneFlagDisq";
			this.chkZoneFlagDisq.Size = new System.Drawing.Size(122, 17);
			this.chkZoneFlagDisq.TabIndex = 21;
			this.chkZoneFlagDisq.Text = "Disab. Disqual. Barr.";
			this.chkZoneFlagDisq.UseVisualStyleBackColor = true;
			this.chkZoneFlagDisq.Visible = false;
			this.chkZoneFlagDisq.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkZoneFlagDisq_MouseDown);
			// 
			// lblZnSwAlarm
			// 
			this.lblZnSwAlarm.AutoSize = true;
			this.lblZnSwAlarm.Location = new System.Drawing.Point(2, 71);
			this.lblZnSwAlarm.Name = "lblZnSwAlarm";
			this.lblZnSwAlarm.Size = new System.Drawing.Size(68, 13);
			this.lblZnSwAlarm.TabIndex = 19;
			this.lblZnSwAlarm.Text = "Switch Alarm";
			// 
			// cmbZoneSwAll
			// 
			this.cmbZoneSwAll.FormattingEnabled = true;
			this.cmbZoneSwAll.Location = new System.Drawing.Point(71, 68);
			this.cmbZoneSwAll.Name = "cmbZoneSwAll";
			this.cmbZoneSwAll.Size = new System.Drawing.Size(104, 21);
			this.cmbZoneSwAll.TabIndex = 18;
			// 
			// chkZoneAttHw2
			// 
			this.chkZoneAttHw2.AutoSize = true;
			this.chkZoneAttHw2.Location = new System.Drawing.Point(5, 52);
			this.chkZoneAttHw2.Margin = new System.Windows.Forms.Padding(2);
			this.chkZoneAttHw2.Name = "chkZoneAttHw2";
			this.chkZoneAttHw2.Size = new System.Drawing.Size(152, 17);
			this.chkZoneAttHw2.TabIndex = 16;
			this.chkZoneAttHw2.Text = "Disabilita analisi sopr. radio";
			this.chkZoneAttHw2.UseVisualStyleBackColor = true;
			this.chkZoneAttHw2.Visible = false;
			this.chkZoneAttHw2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkZoneAttHw2_MouseDown);
			// 
			// chkZoneA600_2
			// 
			this.chkZoneA600_2.AutoSize = true;
			this.chkZoneA600_2.Location = new System.Drawing.Point(226, 34);
			this.chkZoneA600_2.Margin = new System.Windows.Forms.Padding(2);
			this.chkZoneA600_2.Name = "chkZoneA600_2";
			this.chkZoneA600_2.Size = new System.Drawing.Size(104, 17);
			this.chkZoneA600_2.TabIndex = 15;
			this.chkZoneA600_2.Text = "Segnala Tamper";
			this.chkZoneA600_2.UseVisualStyleBackColor = true;
			this.chkZoneA600_2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkZoneA600_2_MouseDown);
			// 
			// chkZoneA600_1
			// 
			this.chkZoneA600_1.AutoSize = true;
			this.chkZoneA600_1.Location = new System.Drawing.Point(226, 17);
			this.chkZoneA600_1.Margin = new System.Windows.Forms.Padding(2);
			this.chkZoneA600_1.Name = "chkZoneA600_1";
			this.chkZoneA600_1.Size = new System.Drawing.Size(104, 17);
			this.chkZoneA600_1.TabIndex = 14;
			this.chkZoneA600_1.Text = "Segnala Tamper";
			this.chkZoneA600_1.UseVisualStyleBackColor = true;
			this.chkZoneA600_1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkZoneA600_1_MouseDown);
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(273, 71);
			this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(77, 14);
			this.label14.TabIndex = 13;
			this.label14.Text = "Numero impulsi";
			// 
			// numZonanumImp
			// 
			this.numZonanumImp.Location = new System.Drawing.Point(226, 69);
			this.numZonanumImp.Margin = new System.Windows.Forms.Padding(2);
			this.numZonanumImp.Name = "numZonanumImp";
			this.numZonanumImp.Size = new System.Drawing.Size(47, 20);
			this.numZonanumImp.TabIndex = 12;
			// 
			// chkZoneTest
			// 
			this.chkZoneTest.AutoSize = true;
			this.chkZoneTest.Location = new System.Drawing.Point(5, 34);
			this.chkZoneTest.Margin = new System.Windows.Forms.Padding(2);
			this.chkZoneTest.Name = "chkZoneTest";
			this.chkZoneTest.Size = new System.Drawing.Size(93, 17);
			this.chkZoneTest.TabIndex = 11;
			this.chkZoneTest.Text = "Zona in TEST";
			this.chkZoneTest.UseVisualStyleBackColor = true;
			this.chkZoneTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkZoneTest_MouseDown);
			// 
			// chkZoneSegnalaTamper
			// 
			this.chkZoneSegnalaTamper.AutoSize = true;
			this.chkZoneSegnalaTamper.Location = new System.Drawing.Point(5, 17);
			this.chkZoneSegnalaTamper.Margin = new System.Windows.Forms.Padding(2);
			this.chkZoneSegnalaTamper.Name = "chkZoneSegnalaTamper";
			this.chkZoneSegnalaTamper.Size = new System.Drawing.Size(104, 17);
			this.chkZoneSegnalaTamper.TabIndex = 10;
			this.chkZoneSegnalaTamper.Text = "Segnala Tamper";
			this.chkZoneSegnalaTamper.UseVisualStyleBackColor = true;
			this.chkZoneSegnalaTamper.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkZoneSegnalaTamper_MouseDown);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.cmbZoneTipoP2);
			this.groupBox7.Controls.Add(this.label17);
			this.groupBox7.Controls.Add(this.cmbZoneTipo);
			this.groupBox7.Controls.Add(this.label15);
			this.groupBox7.Location = new System.Drawing.Point(6, 82);
			this.groupBox7.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox7.Size = new System.Drawing.Size(352, 49);
			this.groupBox7.TabIndex = 20;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Tipo Zona";
			// 
			// cmbZoneTipoP2
			// 
			this.cmbZoneTipoP2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
						| AnchorStyles.Right)));
			this.cmbZoneTipoP2.FormattingEnabled = true;
			this.cmbZoneTipoP2.Location = new System.Drawing.Point(180, 22);
			this.cmbZoneTipoP2.Margin = new System.Windows.Forms.Padding(2);
			this.cmbZoneTipoP2.Name = "cmbZoneTipoP2";
			this.cmbZoneTipoP2.Size = new System.Drawing.Size(168, 21);
			this.cmbZoneTipoP2.TabIndex = 3;
			this.cmbZoneTipoP2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbZoneTipoP2_MouseDown);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(330, 7);
			this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(20, 13);
			this.label17.TabIndex = 2;
			this.label17.Text = "P2";
			// 
			// cmbZoneTipo
			// 
			this.cmbZoneTipo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
						| AnchorStyles.Right)));
			this.cmbZoneTipo.FormattingEnabled = true;
			this.cmbZoneTipo.Location = new System.Drawing.Point(2, 22);
			this.cmbZoneTipo.Margin = new System.Windows.Forms.Padding(2);
			this.cmbZoneTipo.Name = "cmbZoneTipo";
			this.cmbZoneTipo.Size = new System.Drawing.Size(168, 21);
			this.cmbZoneTipo.TabIndex = 1;
			this.cmbZoneTipo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbZoneTipo_MouseDown);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(152, 7);
			this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(20, 13);
			this.label15.TabIndex = 0;
			this.label15.Text = "P1";
			// 
			// dgZoneRele
			// 
			this.dgZoneRele.AllowUserToAddRows = false;
			this.dgZoneRele.AllowUserToDeleteRows = false;
			this.dgZoneRele.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgZoneRele.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgZoneRele.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column6,
            this.Column7,
            this.Column8});
			this.dgZoneRele.Location = new System.Drawing.Point(364, 2);
			this.dgZoneRele.Margin = new System.Windows.Forms.Padding(2);
			this.dgZoneRele.Name = "dgZoneRele";
			this.dgZoneRele.RowHeadersWidth = 5;
			this.dgZoneRele.RowTemplate.Height = 24;
			this.dgZoneRele.Size = new System.Drawing.Size(264, 496);
			this.dgZoneRele.TabIndex = 16;
			this.dgZoneRele.Visible = false;
			this.dgZoneRele.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgZoneRele_CellMouseDown);
			// 
			// Column6
			// 
			this.Column6.FillWeight = 80F;
			this.Column6.HeaderText = "Descrizione";
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			// 
			// Column7
			// 
			this.Column7.FillWeight = 15F;
			this.Column7.HeaderText = "P1";
			this.Column7.Name = "Column7";
			// 
			// Column8
			// 
			this.Column8.FillWeight = 15F;
			this.Column8.HeaderText = "P2";
			this.Column8.Name = "Column8";
			// 
			// lstZoneLogiche
			// 
			this.lstZoneLogiche.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstZoneLogiche.FormattingEnabled = true;
			this.lstZoneLogiche.Location = new System.Drawing.Point(2, 18);
			this.lstZoneLogiche.Margin = new System.Windows.Forms.Padding(2);
			this.lstZoneLogiche.Name = "lstZoneLogiche";
			this.lstZoneLogiche.Size = new System.Drawing.Size(156, 498);
			this.lstZoneLogiche.TabIndex = 17;
			// 
			// panel16
			// 
			this.panel16.Controls.Add(this.btnShowZone);
			this.panel16.Controls.Add(this.label76);
			this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel16.Location = new System.Drawing.Point(2, 2);
			this.panel16.Margin = new System.Windows.Forms.Padding(2);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(156, 12);
			this.panel16.TabIndex = 19;
			// 
			// btnShowZone
			// 
			this.btnShowZone.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnShowZone.Image = global::Xtream6.Properties.Resources.cache;
			this.btnShowZone.Location = new System.Drawing.Point(106, 0);
			this.btnShowZone.Margin = new System.Windows.Forms.Padding(2);
			this.btnShowZone.Name = "btnShowZone";
			this.btnShowZone.Size = new System.Drawing.Size(50, 12);
			this.btnShowZone.TabIndex = 20;
			this.btnShowZone.UseVisualStyleBackColor = true;
			this.btnShowZone.Click += new System.EventHandler(this.btnShowZone_Click);
			// 
			// label76
			// 
			this.label76.AutoSize = true;
			this.label76.Dock = System.Windows.Forms.DockStyle.Left;
			this.label76.Location = new System.Drawing.Point(0, 0);
			this.label76.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(69, 13);
			this.label76.TabIndex = 19;
			this.label76.Text = "Zone logiche";
			// 
			// btnCopyZona
			// 
			this.btnCopyZona.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCopyZona.Image = global::Xtream6.Properties.Resources.redo;
			this.btnCopyZona.Location = new System.Drawing.Point(706, 3);
			this.btnCopyZona.Name = "btnCopyZona";
			this.btnCopyZona.Size = new System.Drawing.Size(75, 10);
			this.btnCopyZona.TabIndex = 20;
			this.toolTip.SetToolTip(this.btnCopyZona, "Copia Zona...");
			this.btnCopyZona.UseVisualStyleBackColor = true;
			this.btnCopyZona.Click += new System.EventHandler(this.btnCopyZona_Click);
			// 
			// tabPageEX21
			// 
			this.tabPageEX21.Controls.Add(this.dgZoneAnd);
			this.tabPageEX21.Controls.Add(this.groupBox10);
			this.tabPageEX21.Location = new System.Drawing.Point(4, 4);
			this.tabPageEX21.Margin = new System.Windows.Forms.Padding(2);
			this.tabPageEX21.Name = "tabPageEX21";
			this.tabPageEX21.Size = new System.Drawing.Size(784, 521);
			this.tabPageEX21.TabIndex = 1;
			this.tabPageEX21.Text = "Opzioni generali zone";
			// 
			// dgZoneAnd
			// 
			this.dgZoneAnd.AllowUserToAddRows = false;
			this.dgZoneAnd.AllowUserToDeleteRows = false;
			this.dgZoneAnd.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgZoneAnd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgZoneAnd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column4,
            this.Column14});
			this.dgZoneAnd.Dock = System.Windows.Forms.DockStyle.Left;
			this.dgZoneAnd.Location = new System.Drawing.Point(0, 0);
			this.dgZoneAnd.Margin = new System.Windows.Forms.Padding(2);
			this.dgZoneAnd.Name = "dgZoneAnd";
			this.dgZoneAnd.RowHeadersWidth = 5;
			this.dgZoneAnd.RowTemplate.Height = 24;
			this.dgZoneAnd.Size = new System.Drawing.Size(490, 521);
			this.dgZoneAnd.TabIndex = 2;
			// 
			// Column1
			// 
			this.Column1.FillWeight = 40F;
			this.Column1.HeaderText = "Descrizione";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			// 
			// Column2
			// 
			this.Column2.FillWeight = 30F;
			this.Column2.HeaderText = "Zona";
			this.Column2.Name = "Column2";
			// 
			// Column4
			// 
			this.Column4.FillWeight = 30F;
			this.Column4.HeaderText = "Zona";
			this.Column4.Name = "Column4";
			// 
			// Column14
			// 
			this.Column14.FillWeight = 30F;
			this.Column14.HeaderText = "AND Direzionale";
			this.Column14.Name = "Column14";
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.label16);
			this.groupBox10.Controls.Add(this.numZoneCodifica);
			this.groupBox10.Controls.Add(this.chkZoneEsclusioneTamper);
			this.groupBox10.Location = new System.Drawing.Point(494, 2);
			this.groupBox10.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox10.Size = new System.Drawing.Size(160, 80);
			this.groupBox10.TabIndex = 1;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Opzioni generali";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(79, 24);
			this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(45, 13);
			this.label16.TabIndex = 2;
			this.label16.Text = "Codifica";
			// 
			// numZoneCodifica
			// 
			this.numZoneCodifica.Location = new System.Drawing.Point(26, 22);
			this.numZoneCodifica.Margin = new System.Windows.Forms.Padding(2);
			this.numZoneCodifica.Name = "numZoneCodifica";
			this.numZoneCodifica.Size = new System.Drawing.Size(49, 20);
			this.numZoneCodifica.TabIndex = 1;
			// 
			// chkZoneEsclusioneTamper
			// 
			this.chkZoneEsclusioneTamper.AutoSize = true;
			this.chkZoneEsclusioneTamper.Location = new System.Drawing.Point(26, 48);
			this.chkZoneEsclusioneTamper.Margin = new System.Windows.Forms.Padding(2);
			this.chkZoneEsclusioneTamper.Name = "chkZoneEsclusioneTamper";
			this.chkZoneEsclusioneTamper.Size = new System.Drawing.Size(112, 17);
			this.chkZoneEsclusioneTamper.TabIndex = 0;
			this.chkZoneEsclusioneTamper.Text = "Esclusione tamper";
			this.chkZoneEsclusioneTamper.UseVisualStyleBackColor = true;
			// 
			// tabPageUscite
			// 
			this.tabPageUscite.Controls.Add(this.tabControlUscite);
			this.tabPageUscite.Location = new System.Drawing.Point(4, 46);
			this.tabPageUscite.Margin = new System.Windows.Forms.Padding(2);
			this.tabPageUscite.Name = "tabPageUscite";
			this.tabPageUscite.Size = new System.Drawing.Size(792, 550);
			this.tabPageUscite.TabIndex = 5;
			this.tabPageUscite.Text = "Uscite";
			// 
			// tabControlUscite
			// 
			this.tabControlUscite.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabControlUscite.Appearance = Dotnetrix.Controls.TabAppearanceEX.FlatButtons;
			this.tabControlUscite.Controls.Add(this.tabPageEX2);
			this.tabControlUscite.Controls.Add(this.tabPageEX3);
			this.tabControlUscite.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlUscite.Location = new System.Drawing.Point(0, 0);
			this.tabControlUscite.Margin = new System.Windows.Forms.Padding(2);
			this.tabControlUscite.Name = "tabControlUscite";
			this.tabControlUscite.SelectedIndex = 0;
			this.tabControlUscite.Size = new System.Drawing.Size(792, 550);
			this.tabControlUscite.TabIndex = 0;
			this.tabControlUscite.UseVisualStyles = false;
			// 
			// tabPageEX2
			// 
			this.tabPageEX2.Controls.Add(this.tblUscite);
			this.tabPageEX2.Location = new System.Drawing.Point(4, 4);
			this.tabPageEX2.Margin = new System.Windows.Forms.Padding(2);
			this.tabPageEX2.Name = "tabPageEX2";
			this.tabPageEX2.Size = new System.Drawing.Size(784, 521);
			this.tabPageEX2.TabIndex = 0;
			this.tabPageEX2.Text = "OC";
			// 
			// tblUscite
			// 
			this.tblUscite.ColumnCount = 2;
			this.tblUscite.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
			this.tblUscite.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblUscite.Controls.Add(this.lstUsciteOC, 0, 1);
			this.tblUscite.Controls.Add(this.panel10, 1, 0);
			this.tblUscite.Controls.Add(this.flowLayoutPanel2, 1, 1);
			this.tblUscite.Controls.Add(this.panel8, 0, 0);
			this.tblUscite.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblUscite.Location = new System.Drawing.Point(0, 0);
			this.tblUscite.Margin = new System.Windows.Forms.Padding(2);
			this.tblUscite.Name = "tblUscite";
			this.tblUscite.RowCount = 2;
			this.tblUscite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tblUscite.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblUscite.Size = new System.Drawing.Size(784, 521);
			this.tblUscite.TabIndex = 1;
			// 
			// lstUsciteOC
			// 
			this.lstUsciteOC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstUsciteOC.FormattingEnabled = true;
			this.lstUsciteOC.Location = new System.Drawing.Point(2, 52);
			this.lstUsciteOC.Margin = new System.Windows.Forms.Padding(2);
			this.lstUsciteOC.Name = "lstUsciteOC";
			this.lstUsciteOC.Size = new System.Drawing.Size(156, 459);
			this.lstUsciteOC.TabIndex = 1;
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.chkUsciteOCNormA);
			this.panel10.Controls.Add(this.btnCopyOc);
			this.panel10.Controls.Add(this.chkUsciteOCFonia);
			this.panel10.Controls.Add(this.label31);
			this.panel10.Controls.Add(this.txtUsciteStr);
			this.panel10.Controls.Add(this.cmbUsciteTipo);
			this.panel10.Controls.Add(this.label32);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel10.Location = new System.Drawing.Point(163, 3);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(618, 44);
			this.panel10.TabIndex = 3;
			// 
			// chkUsciteOCNormA
			// 
			this.chkUsciteOCNormA.AutoSize = true;
			this.chkUsciteOCNormA.Location = new System.Drawing.Point(360, 6);
			this.chkUsciteOCNormA.Margin = new System.Windows.Forms.Padding(2);
			this.chkUsciteOCNormA.Name = "chkUsciteOCNormA";
			this.chkUsciteOCNormA.Size = new System.Drawing.Size(117, 17);
			this.chkUsciteOCNormA.TabIndex = 24;
			this.chkUsciteOCNormA.Text = "Normalmente attivo";
			this.chkUsciteOCNormA.UseVisualStyleBackColor = true;
			// 
			// btnCopyOc
			// 
			this.btnCopyOc.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnCopyOc.Image = global::Xtream6.Properties.Resources.redo;
			this.btnCopyOc.Location = new System.Drawing.Point(540, 4);
			this.btnCopyOc.Name = "btnCopyOc";
			this.btnCopyOc.Size = new System.Drawing.Size(75, 12);
			this.btnCopyOc.TabIndex = 21;
			this.toolTip.SetToolTip(this.btnCopyOc, "Copia OC...");
			this.btnCopyOc.UseVisualStyleBackColor = true;
			this.btnCopyOc.Click += new System.EventHandler(this.btnCopyOc_Click);
			// 
			// chkUsciteOCFonia
			// 
			this.chkUsciteOCFonia.AutoSize = true;
			this.chkUsciteOCFonia.Location = new System.Drawing.Point(360, 23);
			this.chkUsciteOCFonia.Margin = new System.Windows.Forms.Padding(2);
			this.chkUsciteOCFonia.Name = "chkUsciteOCFonia";
			this.chkUsciteOCFonia.Size = new System.Drawing.Size(117, 17);
			this.chkUsciteOCFonia.TabIndex = 17;
			this.chkUsciteOCFonia.Text = "Comunica stato OC";
			this.chkUsciteOCFonia.UseVisualStyleBackColor = true;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(1, 6);
			this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(81, 13);
			this.label31.TabIndex = 4;
			this.label31.Text = "Tipologia uscita";
			// 
			// txtUsciteStr
			// 
			this.txtUsciteStr.Location = new System.Drawing.Point(203, 21);
			this.txtUsciteStr.Margin = new System.Windows.Forms.Padding(2);
			this.txtUsciteStr.Name = "txtUsciteStr";
			this.txtUsciteStr.Size = new System.Drawing.Size(131, 20);
			this.txtUsciteStr.TabIndex = 6;
			// 
			// cmbUsciteTipo
			// 
			this.cmbUsciteTipo.FormattingEnabled = true;
			this.cmbUsciteTipo.Location = new System.Drawing.Point(4, 21);
			this.cmbUsciteTipo.Margin = new System.Windows.Forms.Padding(2);
			this.cmbUsciteTipo.Name = "cmbUsciteTipo";
			this.cmbUsciteTipo.Size = new System.Drawing.Size(170, 21);
			this.cmbUsciteTipo.TabIndex = 3;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(200, 6);
			this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(58, 13);
			this.label32.TabIndex = 5;
			this.label32.Text = "Stringa OC";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.qTimeUscite);
			this.flowLayoutPanel2.Controls.Add(this.grpUsciteChk1);
			this.flowLayoutPanel2.Controls.Add(this.grpUsciteTipoEx1);
			this.flowLayoutPanel2.Controls.Add(this.grpUsciteChk3);
			this.flowLayoutPanel2.Controls.Add(this.grpUsciteChk2);
			this.flowLayoutPanel2.Controls.Add(this.grpAccensione);
			this.flowLayoutPanel2.Controls.Add(this.grpUsciteSettori);
			this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(163, 53);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(618, 465);
			this.flowLayoutPanel2.TabIndex = 4;
			// 
			// qTimeUscite
			// 
			this.qTimeUscite.AutoSize = true;
			this.qTimeUscite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qTimeUscite.Location = new System.Drawing.Point(3, 3);
			this.qTimeUscite.Name = "qTimeUscite";
			this.qTimeUscite.Size = new System.Drawing.Size(193, 115);
			this.qTimeUscite.TabIndex = 30;
			// 
			// grpUsciteChk1
			// 
			this.grpUsciteChk1.Controls.Add(this.chkLstUsciteAccesso);
			this.grpUsciteChk1.Location = new System.Drawing.Point(201, 2);
			this.grpUsciteChk1.Margin = new System.Windows.Forms.Padding(2);
			this.grpUsciteChk1.Name = "grpUsciteChk1";
			this.grpUsciteChk1.Padding = new System.Windows.Forms.Padding(2);
			this.grpUsciteChk1.Size = new System.Drawing.Size(133, 127);
			this.grpUsciteChk1.TabIndex = 31;
			this.grpUsciteChk1.TabStop = false;
			this.grpUsciteChk1.Text = "Opzioni Accesso";
			// 
			// chkLstUsciteAccesso
			// 
			this.chkLstUsciteAccesso.CheckOnClick = true;
			this.chkLstUsciteAccesso.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkLstUsciteAccesso.FormattingEnabled = true;
			this.chkLstUsciteAccesso.Location = new System.Drawing.Point(2, 15);
			this.chkLstUsciteAccesso.Margin = new System.Windows.Forms.Padding(2);
			this.chkLstUsciteAccesso.Name = "chkLstUsciteAccesso";
			this.chkLstUsciteAccesso.Size = new System.Drawing.Size(129, 109);
			this.chkLstUsciteAccesso.TabIndex = 0;
			// 
			// grpUsciteTipoEx1
			// 
			this.grpUsciteTipoEx1.Controls.Add(this.rdbUsciteTamper);
			this.grpUsciteTipoEx1.Controls.Add(this.rdbUsciteSbilanciamento);
			this.grpUsciteTipoEx1.Controls.Add(this.rdbUsciteEsclusione);
			this.grpUsciteTipoEx1.Controls.Add(this.rdbUsciteRibilanciamento);
			this.grpUsciteTipoEx1.Controls.Add(this.rdbUscitePreallarme);
			this.grpUsciteTipoEx1.Controls.Add(this.rdbUsciteAllarme);
			this.grpUsciteTipoEx1.Location = new System.Drawing.Point(338, 2);
			this.grpUsciteTipoEx1.Margin = new System.Windows.Forms.Padding(2);
			this.grpUsciteTipoEx1.Name = "grpUsciteTipoEx1";
			this.grpUsciteTipoEx1.Padding = new System.Windows.Forms.Padding(2);
			this.grpUsciteTipoEx1.Size = new System.Drawing.Size(123, 116);
			this.grpUsciteTipoEx1.TabIndex = 29;
			this.grpUsciteTipoEx1.TabStop = false;
			this.grpUsciteTipoEx1.Text = "Opzioni Uscite";
			// 
			// rdbUsciteTamper
			// 
			this.rdbUsciteTamper.AutoSize = true;
			this.rdbUsciteTamper.Location = new System.Drawing.Point(2, 91);
			this.rdbUsciteTamper.Margin = new System.Windows.Forms.Padding(2);
			this.rdbUsciteTamper.Name = "rdbUsciteTamper";
			this.rdbUsciteTamper.Size = new System.Drawing.Size(61, 17);
			this.rdbUsciteTamper.TabIndex = 5;
			this.rdbUsciteTamper.TabStop = true;
			this.rdbUsciteTamper.Text = "Tamper";
			this.rdbUsciteTamper.UseVisualStyleBackColor = true;
			// 
			// rdbUsciteSbilanciamento
			// 
			this.rdbUsciteSbilanciamento.AutoSize = true;
			this.rdbUsciteSbilanciamento.Location = new System.Drawing.Point(2, 76);
			this.rdbUsciteSbilanciamento.Margin = new System.Windows.Forms.Padding(2);
			this.rdbUsciteSbilanciamento.Name = "rdbUsciteSbilanciamento";
			this.rdbUsciteSbilanciamento.Size = new System.Drawing.Size(97, 17);
			this.rdbUsciteSbilanciamento.TabIndex = 4;
			this.rdbUsciteSbilanciamento.TabStop = true;
			this.rdbUsciteSbilanciamento.Text = "Sbilanciamento";
			this.rdbUsciteSbilanciamento.UseVisualStyleBackColor = true;
			// 
			// rdbUsciteEsclusione
			// 
			this.rdbUsciteEsclusione.AutoSize = true;
			this.rdbUsciteEsclusione.Location = new System.Drawing.Point(2, 61);
			this.rdbUsciteEsclusione.Margin = new System.Windows.Forms.Padding(2);
			this.rdbUsciteEsclusione.Name = "rdbUsciteEsclusione";
			this.rdbUsciteEsclusione.Size = new System.Drawing.Size(76, 17);
			this.rdbUsciteEsclusione.TabIndex = 3;
			this.rdbUsciteEsclusione.TabStop = true;
			this.rdbUsciteEsclusione.Text = "Esclusione";
			this.rdbUsciteEsclusione.UseVisualStyleBackColor = true;
			// 
			// rdbUsciteRibilanciamento
			// 
			this.rdbUsciteRibilanciamento.AutoSize = true;
			this.rdbUsciteRibilanciamento.Location = new System.Drawing.Point(2, 46);
			this.rdbUsciteRibilanciamento.Margin = new System.Windows.Forms.Padding(2);
			this.rdbUsciteRibilanciamento.Name = "rdbUsciteRibilanciamento";
			this.rdbUsciteRibilanciamento.Size = new System.Drawing.Size(100, 17);
			this.rdbUsciteRibilanciamento.TabIndex = 2;
			this.rdbUsciteRibilanciamento.TabStop = true;
			this.rdbUsciteRibilanciamento.Text = "Ribilanciamento";
			this.rdbUsciteRibilanciamento.UseVisualStyleBackColor = true;
			// 
			// rdbUscitePreallarme
			// 
			this.rdbUscitePreallarme.AutoSize = true;
			this.rdbUscitePreallarme.Location = new System.Drawing.Point(2, 30);
			this.rdbUscitePreallarme.Margin = new System.Windows.Forms.Padding(2);
			this.rdbUscitePreallarme.Name = "rdbUscitePreallarme";
			this.rdbUscitePreallarme.Size = new System.Drawing.Size(74, 17);
			this.rdbUscitePreallarme.TabIndex = 1;
			this.rdbUscitePreallarme.TabStop = true;
			this.rdbUscitePreallarme.Text = "Preallarme";
			this.rdbUscitePreallarme.UseVisualStyleBackColor = true;
			// 
			// rdbUsciteAllarme
			// 
			this.rdbUsciteAllarme.AutoSize = true;
			this.rdbUsciteAllarme.Location = new System.Drawing.Point(2, 15);
			this.rdbUsciteAllarme.Margin = new System.Windows.Forms.Padding(2);
			this.rdbUsciteAllarme.Name = "rdbUsciteAllarme";
			this.rdbUsciteAllarme.Size = new System.Drawing.Size(59, 17);
			this.rdbUsciteAllarme.TabIndex = 0;
			this.rdbUsciteAllarme.TabStop = true;
			this.rdbUsciteAllarme.Text = "Allarme";
			this.rdbUsciteAllarme.UseVisualStyleBackColor = true;
			// 
			// grpUsciteChk3
			// 
			this.grpUsciteChk3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.grpUsciteChk3.Controls.Add(this.chkLstUsciteTelefonico);
			this.grpUsciteChk3.Location = new System.Drawing.Point(2, 133);
			this.grpUsciteChk3.Margin = new System.Windows.Forms.Padding(2);
			this.grpUsciteChk3.Name = "grpUsciteChk3";
			this.grpUsciteChk3.Padding = new System.Windows.Forms.Padding(2);
			this.grpUsciteChk3.Size = new System.Drawing.Size(193, 142);
			this.grpUsciteChk3.TabIndex = 32;
			this.grpUsciteChk3.TabStop = false;
			this.grpUsciteChk3.Text = "Opzioni Telefonico";
			// 
			// chkLstUsciteTelefonico
			// 
			this.chkLstUsciteTelefonico.CheckOnClick = true;
			this.chkLstUsciteTelefonico.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkLstUsciteTelefonico.FormattingEnabled = true;
			this.chkLstUsciteTelefonico.Location = new System.Drawing.Point(2, 15);
			this.chkLstUsciteTelefonico.Margin = new System.Windows.Forms.Padding(2);
			this.chkLstUsciteTelefonico.Name = "chkLstUsciteTelefonico";
			this.chkLstUsciteTelefonico.Size = new System.Drawing.Size(189, 124);
			this.chkLstUsciteTelefonico.TabIndex = 0;
			// 
			// grpUsciteChk2
			// 
			this.grpUsciteChk2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.grpUsciteChk2.Controls.Add(this.chkLstUsciteAlimentazione);
			this.grpUsciteChk2.Location = new System.Drawing.Point(199, 133);
			this.grpUsciteChk2.Margin = new System.Windows.Forms.Padding(2);
			this.grpUsciteChk2.Name = "grpUsciteChk2";
			this.grpUsciteChk2.Padding = new System.Windows.Forms.Padding(2);
			this.grpUsciteChk2.Size = new System.Drawing.Size(135, 142);
			this.grpUsciteChk2.TabIndex = 33;
			this.grpUsciteChk2.TabStop = false;
			this.grpUsciteChk2.Text = "Opzioni Alimentazione";
			// 
			// chkLstUsciteAlimentazione
			// 
			this.chkLstUsciteAlimentazione.CheckOnClick = true;
			this.chkLstUsciteAlimentazione.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkLstUsciteAlimentazione.FormattingEnabled = true;
			this.chkLstUsciteAlimentazione.Location = new System.Drawing.Point(2, 15);
			this.chkLstUsciteAlimentazione.Margin = new System.Windows.Forms.Padding(2);
			this.chkLstUsciteAlimentazione.Name = "chkLstUsciteAlimentazione";
			this.chkLstUsciteAlimentazione.Size = new System.Drawing.Size(131, 124);
			this.chkLstUsciteAlimentazione.TabIndex = 0;
			// 
			// grpAccensione
			// 
			this.grpAccensione.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.grpAccensione.Controls.Add(this.chkOcTimeoutAccRonda);
			this.grpAccensione.Controls.Add(this.chkRk32);
			this.grpAccensione.Controls.Add(this.chkLstUsciteAccensione);
			this.grpAccensione.Location = new System.Drawing.Point(338, 133);
			this.grpAccensione.Margin = new System.Windows.Forms.Padding(2);
			this.grpAccensione.Name = "grpAccensione";
			this.grpAccensione.Padding = new System.Windows.Forms.Padding(2);
			this.grpAccensione.Size = new System.Drawing.Size(268, 142);
			this.grpAccensione.TabIndex = 35;
			this.grpAccensione.TabStop = false;
			this.grpAccensione.Text = "Opzioni Accensione";
			this.grpAccensione.Visible = false;
			// 
			// chkOcTimeoutAccRonda
			// 
			this.chkOcTimeoutAccRonda.AutoSize = true;
			this.chkOcTimeoutAccRonda.Location = new System.Drawing.Point(4, 119);
			this.chkOcTimeoutAccRonda.Margin = new System.Windows.Forms.Padding(2);
			this.chkOcTimeoutAccRonda.Name = "chkOcTimeoutAccRonda";
			this.chkOcTimeoutAccRonda.Size = new System.Drawing.Size(246, 17);
			this.chkOcTimeoutAccRonda.TabIndex = 2;
			this.chkOcTimeoutAccRonda.Text = "timeout riaccensione ronda (modalita\' manuale)";
			this.chkOcTimeoutAccRonda.UseVisualStyleBackColor = true;
			// 
			// chkRk32
			// 
			this.chkRk32.AutoSize = true;
			this.chkRk32.Location = new System.Drawing.Point(4, 98);
			this.chkRk32.Margin = new System.Windows.Forms.Padding(2);
			this.chkRk32.Name = "chkRk32";
			this.chkRk32.Size = new System.Drawing.Size(52, 17);
			this.chkRk32.TabIndex = 1;
			this.chkRk32.Text = "Rk32";
			this.chkRk32.UseVisualStyleBackColor = true;
			// 
			// chkLstUsciteAccensione
			// 
			this.chkLstUsciteAccensione.CheckOnClick = true;
			this.chkLstUsciteAccensione.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkLstUsciteAccensione.FormattingEnabled = true;
			this.chkLstUsciteAccensione.Location = new System.Drawing.Point(2, 15);
			this.chkLstUsciteAccensione.Margin = new System.Windows.Forms.Padding(2);
			this.chkLstUsciteAccensione.Name = "chkLstUsciteAccensione";
			this.chkLstUsciteAccensione.Size = new System.Drawing.Size(264, 79);
			this.chkLstUsciteAccensione.TabIndex = 0;
			// 
			// grpUsciteSettori
			// 
			this.grpUsciteSettori.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
						| AnchorStyles.Right)));
			this.grpUsciteSettori.Controls.Add(this.chkLstUsciteSettori);
			this.grpUsciteSettori.Location = new System.Drawing.Point(2, 279);
			this.grpUsciteSettori.Margin = new System.Windows.Forms.Padding(2);
			this.grpUsciteSettori.Name = "grpUsciteSettori";
			this.grpUsciteSettori.Padding = new System.Windows.Forms.Padding(2);
			this.grpUsciteSettori.Size = new System.Drawing.Size(444, 194);
			this.grpUsciteSettori.TabIndex = 34;
			this.grpUsciteSettori.TabStop = false;
			this.grpUsciteSettori.Text = "Associazione settori";
			// 
			// chkLstUsciteSettori
			// 
			this.chkLstUsciteSettori.CheckOnClick = true;
			this.chkLstUsciteSettori.ColumnWidth = 50;
			this.chkLstUsciteSettori.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkLstUsciteSettori.FormattingEnabled = true;
			this.chkLstUsciteSettori.Location = new System.Drawing.Point(2, 15);
			this.chkLstUsciteSettori.Margin = new System.Windows.Forms.Padding(2);
			this.chkLstUsciteSettori.MultiColumn = true;
			this.chkLstUsciteSettori.Name = "chkLstUsciteSettori";
			this.chkLstUsciteSettori.Size = new System.Drawing.Size(440, 169);
			this.chkLstUsciteSettori.TabIndex = 0;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.btnFastGuiOC);
			this.panel8.Controls.Add(this.label30);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel8.Location = new System.Drawing.Point(3, 3);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(154, 44);
			this.panel8.TabIndex = 5;
			// 
			// btnFastGuiOC
			// 
			this.btnFastGuiOC.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnFastGuiOC.Image = global::Xtream6.Properties.Resources.cache;
			this.btnFastGuiOC.Location = new System.Drawing.Point(0, 0);
			this.btnFastGuiOC.Margin = new System.Windows.Forms.Padding(2);
			this.btnFastGuiOC.Name = "btnFastGuiOC";
			this.btnFastGuiOC.Size = new System.Drawing.Size(154, 12);
			this.btnFastGuiOC.TabIndex = 21;
			this.btnFastGuiOC.UseVisualStyleBackColor = true;
			this.btnFastGuiOC.Click += new System.EventHandler(this.btnFastGuiOC_Click);
			// 
			// label30
			// 
			this.label30.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(2, 29);
			this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(117, 13);
			this.label30.TabIndex = 0;
			this.label30.Text = "Numero Open Collector";
			// 
			// tabPageEX3
			// 
			this.tabPageEX3.Controls.Add(this.tblLayoutUsciteRele);
			this.tabPageEX3.Location = new System.Drawing.Point(4, 4);
			this.tabPageEX3.Margin = new System.Windows.Forms.Padding(2);
			this.tabPageEX3.Name = "tabPageEX3";
			this.tabPageEX3.Size = new System.Drawing.Size(784, 521);
			this.tabPageEX3.TabIndex = 1;
			this.tabPageEX3.Text = "Relè";
			// 
			// tblLayoutUsciteRele
			// 
			this.tblLayoutUsciteRele.ColumnCount = 2;
			this.tblLayoutUsciteRele.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblLayoutUsciteRele.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblLayoutUsciteRele.Controls.Add(this.groupBox18, 0, 1);
			this.tblLayoutUsciteRele.Controls.Add(this.panel3, 1, 0);
			this.tblLayoutUsciteRele.Controls.Add(this.panel2, 0, 0);
			this.tblLayoutUsciteRele.Controls.Add(this.groupBox8, 0, 1);
			this.tblLayoutUsciteRele.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblLayoutUsciteRele.Location = new System.Drawing.Point(0, 0);
			this.tblLayoutUsciteRele.Margin = new System.Windows.Forms.Padding(2);
			this.tblLayoutUsciteRele.Name = "tblLayoutUsciteRele";
			this.tblLayoutUsciteRele.RowCount = 2;
			this.tblLayoutUsciteRele.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.tblLayoutUsciteRele.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblLayoutUsciteRele.Size = new System.Drawing.Size(784, 521);
			this.tblLayoutUsciteRele.TabIndex = 0;
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.qTime1UsciteReleSat);
			this.groupBox18.Controls.Add(this.chkUsciteReleSatFire);
			this.groupBox18.Controls.Add(this.chkUsciteReleSatTamper);
			this.groupBox18.Location = new System.Drawing.Point(394, 50);
			this.groupBox18.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox18.Size = new System.Drawing.Size(309, 221);
			this.groupBox18.TabIndex = 3;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "Parametri relè satelliti";
			this.groupBox18.Visible = false;
			// 
			// qTime1UsciteReleSat
			// 
			this.qTime1UsciteReleSat.AutoSize = true;
			this.qTime1UsciteReleSat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qTime1UsciteReleSat.Location = new System.Drawing.Point(41, 74);
			this.qTime1UsciteReleSat.Name = "qTime1UsciteReleSat";
			this.qTime1UsciteReleSat.Size = new System.Drawing.Size(263, 115);
			this.qTime1UsciteReleSat.TabIndex = 9;
			// 
			// chkUsciteReleSatFire
			// 
			this.chkUsciteReleSatFire.AutoSize = true;
			this.chkUsciteReleSatFire.Location = new System.Drawing.Point(41, 56);
			this.chkUsciteReleSatFire.Margin = new System.Windows.Forms.Padding(2);
			this.chkUsciteReleSatFire.Name = "chkUsciteReleSatFire";
			this.chkUsciteReleSatFire.Size = new System.Drawing.Size(94, 17);
			this.chkUsciteReleSatFire.TabIndex = 1;
			this.chkUsciteReleSatFire.Text = "Attiva con Fire";
			this.chkUsciteReleSatFire.UseVisualStyleBackColor = true;
			// 
			// chkUsciteReleSatTamper
			// 
			this.chkUsciteReleSatTamper.AutoSize = true;
			this.chkUsciteReleSatTamper.Location = new System.Drawing.Point(41, 38);
			this.chkUsciteReleSatTamper.Margin = new System.Windows.Forms.Padding(2);
			this.chkUsciteReleSatTamper.Name = "chkUsciteReleSatTamper";
			this.chkUsciteReleSatTamper.Size = new System.Drawing.Size(113, 17);
			this.chkUsciteReleSatTamper.TabIndex = 0;
			this.chkUsciteReleSatTamper.Text = "Attiva con Tamper";
			this.chkUsciteReleSatTamper.UseVisualStyleBackColor = true;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.cmbUsciteReleSatt);
			this.panel3.Controls.Add(this.label38);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(394, 2);
			this.panel3.Margin = new System.Windows.Forms.Padding(2);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(388, 44);
			this.panel3.TabIndex = 1;
			this.panel3.Visible = false;
			// 
			// cmbUsciteReleSatt
			// 
			this.cmbUsciteReleSatt.FormattingEnabled = true;
			this.cmbUsciteReleSatt.Location = new System.Drawing.Point(82, 14);
			this.cmbUsciteReleSatt.Margin = new System.Windows.Forms.Padding(2);
			this.cmbUsciteReleSatt.Name = "cmbUsciteReleSatt";
			this.cmbUsciteReleSatt.Size = new System.Drawing.Size(98, 21);
			this.cmbUsciteReleSatt.TabIndex = 1;
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(6, 14);
			this.label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(67, 13);
			this.label38.TabIndex = 0;
			this.label38.Text = "Relè satellite";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label33);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(2, 2);
			this.panel2.Margin = new System.Windows.Forms.Padding(2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(388, 44);
			this.panel2.TabIndex = 0;
			// 
			// label33
			// 
			this.label33.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
						| AnchorStyles.Right)));
			this.label33.Location = new System.Drawing.Point(2, 10);
			this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(383, 18);
			this.label33.TabIndex = 0;
			this.label33.Text = "Relè Centrale";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.qTime1UsciteReleCentrale);
			this.groupBox8.Controls.Add(this.chkUsciteReleCentraleFire);
			this.groupBox8.Controls.Add(this.chkUsciteReleCentraleTamper);
			this.groupBox8.Location = new System.Drawing.Point(2, 50);
			this.groupBox8.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox8.Size = new System.Drawing.Size(309, 221);
			this.groupBox8.TabIndex = 2;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Parametri relè centrale";
			// 
			// qTime1UsciteReleCentrale
			// 
			this.qTime1UsciteReleCentrale.AutoSize = true;
			this.qTime1UsciteReleCentrale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qTime1UsciteReleCentrale.Location = new System.Drawing.Point(41, 74);
			this.qTime1UsciteReleCentrale.Name = "qTime1UsciteReleCentrale";
			this.qTime1UsciteReleCentrale.Size = new System.Drawing.Size(263, 115);
			this.qTime1UsciteReleCentrale.TabIndex = 9;
			// 
			// chkUsciteReleCentraleFire
			// 
			this.chkUsciteReleCentraleFire.AutoSize = true;
			this.chkUsciteReleCentraleFire.Location = new System.Drawing.Point(41, 56);
			this.chkUsciteReleCentraleFire.Margin = new System.Windows.Forms.Padding(2);
			this.chkUsciteReleCentraleFire.Name = "chkUsciteReleCentraleFire";
			this.chkUsciteReleCentraleFire.Size = new System.Drawing.Size(94, 17);
			this.chkUsciteReleCentraleFire.TabIndex = 1;
			this.chkUsciteReleCentraleFire.Text = "Attiva con Fire";
			this.chkUsciteReleCentraleFire.UseVisualStyleBackColor = true;
			// 
			// chkUsciteReleCentraleTamper
			// 
			this.chkUsciteReleCentraleTamper.AutoSize = true;
			this.chkUsciteReleCentraleTamper.Location = new System.Drawing.Point(41, 38);
			this.chkUsciteReleCentraleTamper.Margin = new System.Windows.Forms.Padding(2);
			this.chkUsciteReleCentraleTamper.Name = "chkUsciteReleCentraleTamper";
			this.chkUsciteReleCentraleTamper.Size = new System.Drawing.Size(113, 17);
			this.chkUsciteReleCentraleTamper.TabIndex = 0;
			this.chkUsciteReleCentraleTamper.Text = "Attiva con Tamper";
			this.chkUsciteReleCentraleTamper.UseVisualStyleBackColor = true;
			// 
			// tabPageTemporizzazioni
			// 
			this.tabPageTemporizzazioni.Controls.Add(this.tabControlEX2);
			this.tabPageTemporizzazioni.Location = new System.Drawing.Point(4, 46);
			this.tabPageTemporizzazioni.Margin = new System.Windows.Forms.Padding(2);
			this.tabPageTemporizzazioni.Name = "tabPageTemporizzazioni";
			this.tabPageTemporizzazioni.Size = new System.Drawing.Size(792, 550);
			this.tabPageTemporizzazioni.TabIndex = 6;
			this.tabPageTemporizzazioni.Text = "Temporizzazioni";
			// 
			// tabControlEX2
			// 
			this.tabControlEX2.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabControlEX2.Appearance = Dotnetrix.Controls.TabAppearanceEX.Flat;
			this.tabControlEX2.Controls.Add(this.tabPageEX7);
			this.tabControlEX2.Controls.Add(this.tabPageEX22);
			this.tabControlEX2.Controls.Add(this.tabPageEX23);
			this.tabControlEX2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlEX2.Location = new System.Drawing.Point(0, 0);
			this.tabControlEX2.Margin = new System.Windows.Forms.Padding(2);
			this.tabControlEX2.Name = "tabControlEX2";
			this.tabControlEX2.SelectedIndex = 0;
			this.tabControlEX2.Size = new System.Drawing.Size(792, 550);
			this.tabControlEX2.TabIndex = 2;
			this.tabControlEX2.UseVisualStyles = false;
			// 
			// tabPageEX7
			// 
			this.tabPageEX7.Controls.Add(this.groupBoxEX9);
			this.tabPageEX7.Controls.Add(this.groupBoxEX6);
			this.tabPageEX7.Controls.Add(this.groupBoxEX1);
			this.tabPageEX7.Controls.Add(this.groupBoxEX7);
			this.tabPageEX7.Controls.Add(this.groupBoxEX8);
			this.tabPageEX7.Controls.Add(this.groupBoxEX4);
			this.tabPageEX7.Controls.Add(this.groupBoxEX5);
			this.tabPageEX7.Controls.Add(this.groupBoxEX3);
			this.tabPageEX7.Controls.Add(this.groupBoxEX2);
			this.tabPageEX7.Location = new System.Drawing.Point(4, 4);
			this.tabPageEX7.Margin = new System.Windows.Forms.Padding(2);
			this.tabPageEX7.Name = "tabPageEX7";
			this.tabPageEX7.Size = new System.Drawing.Size(784, 521);
			this.tabPageEX7.TabIndex = 0;
			this.tabPageEX7.Text = "Tempi";
			// 
			// groupBoxEX9
			// 
			this.groupBoxEX9.Controls.Add(this.qTimeIngressoSec3);
			this.groupBoxEX9.Location = new System.Drawing.Point(410, 261);
			this.groupBoxEX9.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxEX9.Name = "groupBoxEX9";
			this.groupBoxEX9.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxEX9.Size = new System.Drawing.Size(200, 130);
			this.groupBoxEX9.TabIndex = 22;
			this.groupBoxEX9.TabStop = false;
			this.groupBoxEX9.Text = "Ingresso Secondario 3";
			// 
			// qTimeIngressoSec3
			// 
			this.qTimeIngressoSec3.AutoSize = true;
			this.qTimeIngressoSec3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qTimeIngressoSec3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.qTimeIngressoSec3.Location = new System.Drawing.Point(2, 15);
			this.qTimeIngressoSec3.Name = "qTimeIngressoSec3";
			this.qTimeIngressoSec3.Size = new System.Drawing.Size(196, 113);
			this.qTimeIngressoSec3.TabIndex = 1;
			// 
			// groupBoxEX6
			// 
			this.groupBoxEX6.Controls.Add(this.qTimeIngressoSec2);
			this.groupBoxEX6.Location = new System.Drawing.Point(410, 131);
			this.groupBoxEX6.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxEX6.Name = "groupBoxEX6";
			this.groupBoxEX6.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxEX6.Size = new System.Drawing.Size(200, 130);
			this.groupBoxEX6.TabIndex = 21;
			this.groupBoxEX6.TabStop = false;
			this.groupBoxEX6.Text = "Ingresso Secondario 2";
			// 
			// qTimeIngressoSec2
			// 
			this.qTimeIngressoSec2.AutoSize = true;
			this.qTimeIngressoSec2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qTimeIngressoSec2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.qTimeIngressoSec2.Location = new System.Drawing.Point(2, 15);
			this.qTimeIngressoSec2.Name = "qTimeIngressoSec2";
			this.qTimeIngressoSec2.Size = new System.Drawing.Size(196, 113);
			this.qTimeIngressoSec2.TabIndex = 1;
			// 
			// groupBoxEX1
			// 
			this.groupBoxEX1.Controls.Add(this.qTimeIngressoSec1);
			this.groupBoxEX1.Location = new System.Drawing.Point(410, 2);
			this.groupBoxEX1.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxEX1.Name = "groupBoxEX1";
			this.groupBoxEX1.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxEX1.Size = new System.Drawing.Size(200, 130);
			this.groupBoxEX1.TabIndex = 20;
			this.groupBoxEX1.TabStop = false;
			this.groupBoxEX1.Text = "Ingresso Secondario 1";
			// 
			// qTimeIngressoSec1
			// 
			this.qTimeIngressoSec1.AutoSize = true;
			this.qTimeIngressoSec1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qTimeIngressoSec1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.qTimeIngressoSec1.Location = new System.Drawing.Point(2, 15);
			this.qTimeIngressoSec1.Name = "qTimeIngressoSec1";
			this.qTimeIngressoSec1.Size = new System.Drawing.Size(196, 113);
			this.qTimeIngressoSec1.TabIndex = 1;
			// 
			// groupBoxEX7
			// 
			this.groupBoxEX7.Controls.Add(this.qTimeUscita3);
			this.groupBoxEX7.Location = new System.Drawing.Point(206, 261);
			this.groupBoxEX7.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxEX7.Name = "groupBoxEX7";
			this.groupBoxEX7.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxEX7.Size = new System.Drawing.Size(200, 130);
			this.groupBoxEX7.TabIndex = 19;
			this.groupBoxEX7.TabStop = false;
			this.groupBoxEX7.Text = "Uscita 3";
			// 
			// qTimeUscita3
			// 
			this.qTimeUscita3.AutoSize = true;
			this.qTimeUscita3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qTimeUscita3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.qTimeUscita3.Location = new System.Drawing.Point(2, 15);
			this.qTimeUscita3.Name = "qTimeUscita3";
			this.qTimeUscita3.Size = new System.Drawing.Size(196, 113);
			this.qTimeUscita3.TabIndex = 1;
			// 
			// groupBoxEX8
			// 
			this.groupBoxEX8.Controls.Add(this.qTimeIngresso3);
			this.groupBoxEX8.Location = new System.Drawing.Point(2, 259);
			this.groupBoxEX8.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxEX8.Name = "groupBoxEX8";
			this.groupBoxEX8.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxEX8.Size = new System.Drawing.Size(200, 130);
			this.groupBoxEX8.TabIndex = 18;
			this.groupBoxEX8.TabStop = false;
			this.groupBoxEX8.Text = "Ingresso 3";
			// 
			// qTimeIngresso3
			// 
			this.qTimeIngresso3.AutoSize = true;
			this.qTimeIngresso3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qTimeIngresso3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.qTimeIngresso3.Location = new System.Drawing.Point(2, 15);
			this.qTimeIngresso3.Name = "qTimeIngresso3";
			this.qTimeIngresso3.Size = new System.Drawing.Size(196, 113);
			this.qTimeIngresso3.TabIndex = 1;
			// 
			// groupBoxEX4
			// 
			this.groupBoxEX4.Controls.Add(this.qTimeUscita2);
			this.groupBoxEX4.Location = new System.Drawing.Point(206, 131);
			this.groupBoxEX4.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxEX4.Name = "groupBoxEX4";
			this.groupBoxEX4.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxEX4.Size = new System.Drawing.Size(200, 130);
			this.groupBoxEX4.TabIndex = 17;
			this.groupBoxEX4.TabStop = false;
			this.groupBoxEX4.Text = "Uscita 2";
			// 
			// qTimeUscita2
			// 
			this.qTimeUscita2.AutoSize = true;
			this.qTimeUscita2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qTimeUscita2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.qTimeUscita2.Location = new System.Drawing.Point(2, 15);
			this.qTimeUscita2.Name = "qTimeUscita2";
			this.qTimeUscita2.Size = new System.Drawing.Size(196, 113);
			this.qTimeUscita2.TabIndex = 1;
			// 
			// groupBoxEX5
			// 
			this.groupBoxEX5.Controls.Add(this.qTimeIngresso2);
			this.groupBoxEX5.Location = new System.Drawing.Point(2, 131);
			this.groupBoxEX5.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxEX5.Name = "groupBoxEX5";
			this.groupBoxEX5.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxEX5.Size = new System.Drawing.Size(200, 130);
			this.groupBoxEX5.TabIndex = 16;
			this.groupBoxEX5.TabStop = false;
			this.groupBoxEX5.Text = "Ingresso 2";
			// 
			// qTimeIngresso2
			// 
			this.qTimeIngresso2.AutoSize = true;
			this.qTimeIngresso2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qTimeIngresso2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.qTimeIngresso2.Location = new System.Drawing.Point(2, 15);
			this.qTimeIngresso2.Name = "qTimeIngresso2";
			this.qTimeIngresso2.Size = new System.Drawing.Size(196, 113);
			this.qTimeIngresso2.TabIndex = 1;
			// 
			// groupBoxEX3
			// 
			this.groupBoxEX3.Controls.Add(this.qTimeUscita1);
			this.groupBoxEX3.Location = new System.Drawing.Point(206, 2);
			this.groupBoxEX3.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxEX3.Name = "groupBoxEX3";
			this.groupBoxEX3.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxEX3.Size = new System.Drawing.Size(200, 130);
			this.groupBoxEX3.TabIndex = 15;
			this.groupBoxEX3.TabStop = false;
			this.groupBoxEX3.Text = "Uscita 1";
			// 
			// qTimeUscita1
			// 
			this.qTimeUscita1.AutoSize = true;
			this.qTimeUscita1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qTimeUscita1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.qTimeUscita1.Location = new System.Drawing.Point(2, 15);
			this.qTimeUscita1.Name = "qTimeUscita1";
			this.qTimeUscita1.Size = new System.Drawing.Size(196, 113);
			this.qTimeUscita1.TabIndex = 1;
			// 
			// groupBoxEX2
			// 
			this.groupBoxEX2.Controls.Add(this.qTimeIngresso1);
			this.groupBoxEX2.Location = new System.Drawing.Point(2, 2);
			this.groupBoxEX2.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxEX2.Name = "groupBoxEX2";
			this.groupBoxEX2.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxEX2.Size = new System.Drawing.Size(200, 130);
			this.groupBoxEX2.TabIndex = 14;
			this.groupBoxEX2.TabStop = false;
			this.groupBoxEX2.Text = "Ingresso 1";
			// 
			// qTimeIngresso1
			// 
			this.qTimeIngresso1.AutoSize = true;
			this.qTimeIngresso1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qTimeIngresso1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.qTimeIngresso1.Location = new System.Drawing.Point(2, 15);
			this.qTimeIngresso1.Name = "qTimeIngresso1";
			this.qTimeIngresso1.Size = new System.Drawing.Size(196, 113);
			this.qTimeIngresso1.TabIndex = 1;
			
		}
	}
}
