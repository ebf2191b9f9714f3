namespace Xtream6.Windows.Panels
{
    partial class ctrlProgrammaEE
    {
        private void InitializeComponentPart7()
        {
            this.label70.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(93, 13);
            this.label70.TabIndex = 0;
            this.label70.Text = "Numero telefonico";
            // 
            // txtNumTelNTel
            // 
            this.txtNumTelNTel.Location = new System.Drawing.Point(104, 30);
            this.txtNumTelNTel.Margin = new System.Windows.Forms.Padding(2);
            this.txtNumTelNTel.Name = "txtNumTelNTel";
            this.txtNumTelNTel.Size = new System.Drawing.Size(126, 20);
            this.txtNumTelNTel.TabIndex = 1;
            // 
            // numNTelTentativi
            // 
            this.numNTelTentativi.Location = new System.Drawing.Point(104, 50);
            this.numNTelTentativi.Margin = new System.Windows.Forms.Padding(2);
            this.numNTelTentativi.Name = "numNTelTentativi";
            this.numNTelTentativi.Size = new System.Drawing.Size(46, 20);
            this.numNTelTentativi.TabIndex = 7;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(6, 74);
            this.label71.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(54, 13);
            this.label71.TabIndex = 2;
            this.label71.Text = "Protocollo";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(6, 52);
            this.label73.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(84, 13);
            this.label73.TabIndex = 6;
            this.label73.Text = "Numero tentativi";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(6, 95);
            this.label72.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(57, 13);
            this.label72.TabIndex = 3;
            this.label72.Text = "Interfaccia";
            // 
            // cmbNtelInter
            // 
            this.cmbNtelInter.FormattingEnabled = true;
            this.cmbNtelInter.Location = new System.Drawing.Point(104, 93);
            this.cmbNtelInter.Margin = new System.Windows.Forms.Padding(2);
            this.cmbNtelInter.Name = "cmbNtelInter";
            this.cmbNtelInter.Size = new System.Drawing.Size(126, 21);
            this.cmbNtelInter.TabIndex = 5;
            // 
            // cmbNetlProto
            // 
            this.cmbNetlProto.FormattingEnabled = true;
            this.cmbNetlProto.Location = new System.Drawing.Point(104, 71);
            this.cmbNetlProto.Margin = new System.Windows.Forms.Padding(2);
            this.cmbNetlProto.Name = "cmbNetlProto";
            this.cmbNetlProto.Size = new System.Drawing.Size(126, 21);
            this.cmbNetlProto.TabIndex = 4;
            // 
            // tabPageEX25
            // 
            this.tabPageEX25.Controls.Add(this.tableLayoutPanel14);
            this.tabPageEX25.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX25.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageEX25.Name = "tabPageEX25";
            this.tabPageEX25.Size = new System.Drawing.Size(784, 521);
            this.tabPageEX25.TabIndex = 3;
            this.tabPageEX25.Text = "Codici Zone";
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Controls.Add(this.label90, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.lstTelZone, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.panel15, 1, 1);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel14.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 2;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(784, 521);
            this.tableLayoutPanel14.TabIndex = 4;
            // 
            // label90
            // 
            this.label90.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(2, 3);
            this.label90.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(72, 13);
            this.label90.TabIndex = 0;
            this.label90.Text = "Numero Zona";
            // 
            // lstTelZone
            // 
            this.lstTelZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTelZone.FormattingEnabled = true;
            this.lstTelZone.Location = new System.Drawing.Point(2, 18);
            this.lstTelZone.Margin = new System.Windows.Forms.Padding(2);
            this.lstTelZone.Name = "lstTelZone";
            this.lstTelZone.Size = new System.Drawing.Size(156, 498);
            this.lstTelZone.TabIndex = 1;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.chkLstTelVocPar);
            this.panel15.Controls.Add(this.label103);
            this.panel15.Controls.Add(this.txtTelefonicoStringaCentrale);
            this.panel15.Controls.Add(this.label101);
            this.panel15.Controls.Add(this.numTelFast);
            this.panel15.Controls.Add(this.label97);
            this.panel15.Controls.Add(this.lblShowWordGroup);
            this.panel15.Controls.Add(this.lblShowWord);
            this.panel15.Controls.Add(this.label95);
            this.panel15.Controls.Add(this.cmbTelParola4);
            this.panel15.Controls.Add(this.label96);
            this.panel15.Controls.Add(this.cmbTelParola3);
            this.panel15.Controls.Add(this.label94);
            this.panel15.Controls.Add(this.cmbTelParola2);
            this.panel15.Controls.Add(this.label93);
            this.panel15.Controls.Add(this.cmbTelParola1);
            this.panel15.Controls.Add(this.lstTelParole);
            this.panel15.Controls.Add(this.label92);
            this.panel15.Controls.Add(this.cmbTelZoneCodice);
            this.panel15.Controls.Add(this.label91);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(162, 18);
            this.panel15.Margin = new System.Windows.Forms.Padding(2);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(620, 501);
            this.panel15.TabIndex = 2;
            // 
            // chkLstTelVocPar
            // 
            this.chkLstTelVocPar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLstTelVocPar.CheckOnClick = true;
            this.chkLstTelVocPar.FormattingEnabled = true;
            this.chkLstTelVocPar.Location = new System.Drawing.Point(83, 29);
            this.chkLstTelVocPar.Margin = new System.Windows.Forms.Padding(2);
            this.chkLstTelVocPar.MultiColumn = true;
            this.chkLstTelVocPar.Name = "chkLstTelVocPar";
            this.chkLstTelVocPar.Size = new System.Drawing.Size(226, 184);
            this.chkLstTelVocPar.TabIndex = 2;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(325, 6);
            this.label103.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(82, 13);
            this.label103.TabIndex = 30;
            this.label103.Text = "Stringa Centrale";
            // 
            // txtTelefonicoStringaCentrale
            // 
            this.txtTelefonicoStringaCentrale.Location = new System.Drawing.Point(327, 29);
            this.txtTelefonicoStringaCentrale.Margin = new System.Windows.Forms.Padding(2);
            this.txtTelefonicoStringaCentrale.Name = "txtTelefonicoStringaCentrale";
            this.txtTelefonicoStringaCentrale.ReadOnly = true;
            this.txtTelefonicoStringaCentrale.Size = new System.Drawing.Size(140, 20);
            this.txtTelefonicoStringaCentrale.TabIndex = 29;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(394, 55);
            this.label101.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(34, 13);
            this.label101.TabIndex = 25;
            this.label101.Text = "FAST";
            this.label101.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numTelFast
            // 
            this.numTelFast.Location = new System.Drawing.Point(433, 53);
            this.numTelFast.Margin = new System.Windows.Forms.Padding(2);
            this.numTelFast.Name = "numTelFast";
            this.numTelFast.Size = new System.Drawing.Size(34, 20);
            this.numTelFast.TabIndex = 24;
            // 
            // label97
            // 
            this.label97.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label97.Location = new System.Drawing.Point(280, 253);
            this.label97.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(206, 30);
            this.label97.TabIndex = 23;
            this.label97.Text = "NB: è possibile \"trascinare\" la parola dall\'elenco all\'interno delle tendine";
            // 
            // lblShowWordGroup
            // 
            this.lblShowWordGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblShowWordGroup.AutoSize = true;
            this.lblShowWordGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblShowWordGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowWordGroup.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblShowWordGroup.Location = new System.Drawing.Point(114, 267);
            this.lblShowWordGroup.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblShowWordGroup.Name = "lblShowWordGroup";
            this.lblShowWordGroup.Size = new System.Drawing.Size(148, 15);
            this.lblShowWordGroup.TabIndex = 22;
            this.lblShowWordGroup.Text = "Mostra lista parole per gruppo";
            this.lblShowWordGroup.Click += new System.EventHandler(this.label98_Click);
            // 
            // lblShowWord
            // 
            this.lblShowWord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblShowWord.AutoSize = true;
            this.lblShowWord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblShowWord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowWord.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblShowWord.Location = new System.Drawing.Point(6, 267);
            this.lblShowWord.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblShowWord.Name = "lblShowWord";
            this.lblShowWord.Size = new System.Drawing.Size(95, 15);
            this.lblShowWord.TabIndex = 21;
            this.lblShowWord.Text = "Mostra lista parore";
            this.lblShowWord.Click += new System.EventHandler(this.lblShowWord_Click);
            // 
            // label95
            // 
            this.label95.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(461, 221);
            this.label95.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(46, 13);
            this.label95.TabIndex = 20;
            this.label95.Text = "Parola 4";
            // 
            // cmbTelParola4
            // 
            this.cmbTelParola4.AllowDrop = true;
            this.cmbTelParola4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbTelParola4.BackColor = System.Drawing.Color.White;
            this.cmbTelParola4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbTelParola4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbTelParola4.FormattingEnabled = true;
            this.cmbTelParola4.Location = new System.Drawing.Point(464, 236);
            this.cmbTelParola4.Margin = new System.Windows.Forms.Padding(2);
            this.cmbTelParola4.Name = "cmbTelParola4";
            this.cmbTelParola4.Size = new System.Drawing.Size(150, 18);
            this.cmbTelParola4.TabIndex = 19;
            this.cmbTelParola4.Leave += new System.EventHandler(this.cmbTelParola1_Leave);
            this.cmbTelParola4.DragDrop += new System.Windows.Forms.DragEventHandler(this.cmbTelParola1_DragDrop);
            this.cmbTelParola4.DragEnter += new System.Windows.Forms.DragEventHandler(this.cmbTelParola1_DragEnter);
            this.cmbTelParola4.Click += new System.EventHandler(this.cmbTelParola4_Click);
            // 
            // label96
            // 
            this.label96.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(307, 221);
            this.label96.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(46, 13);
            this.label96.TabIndex = 18;
            this.label96.Text = "Parola 3";
            // 
            // cmbTelParola3
            // 
            this.cmbTelParola3.AllowDrop = true;
            this.cmbTelParola3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbTelParola3.BackColor = System.Drawing.Color.White;
            this.cmbTelParola3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbTelParola3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbTelParola3.FormattingEnabled = true;
            this.cmbTelParola3.Location = new System.Drawing.Point(310, 236);
            this.cmbTelParola3.Margin = new System.Windows.Forms.Padding(2);
            this.cmbTelParola3.Name = "cmbTelParola3";
            this.cmbTelParola3.Size = new System.Drawing.Size(150, 18);
            this.cmbTelParola3.TabIndex = 17;
            this.cmbTelParola3.Leave += new System.EventHandler(this.cmbTelParola1_Leave);
            this.cmbTelParola3.DragDrop += new System.Windows.Forms.DragEventHandler(this.cmbTelParola1_DragDrop);
            this.cmbTelParola3.DragEnter += new System.Windows.Forms.DragEventHandler(this.cmbTelParola1_DragEnter);
            this.cmbTelParola3.Click += new System.EventHandler(this.cmbTelParola4_Click);
            // 
            // label94
            // 
            this.label94.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(153, 221);
            this.label94.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(46, 13);
            this.label94.TabIndex = 16;
            this.label94.Text = "Parola 2";
            // 
            // cmbTelParola2
            // 
            this.cmbTelParola2.AllowDrop = true;
            this.cmbTelParola2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbTelParola2.BackColor = System.Drawing.Color.White;
            this.cmbTelParola2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbTelParola2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbTelParola2.FormattingEnabled = true;
            this.cmbTelParola2.Location = new System.Drawing.Point(156, 236);
            this.cmbTelParola2.Margin = new System.Windows.Forms.Padding(2);
            this.cmbTelParola2.Name = "cmbTelParola2";
            this.cmbTelParola2.Size = new System.Drawing.Size(150, 18);
            this.cmbTelParola2.TabIndex = 15;
            this.cmbTelParola2.Leave += new System.EventHandler(this.cmbTelParola1_Leave);
            this.cmbTelParola2.DragDrop += new System.Windows.Forms.DragEventHandler(this.cmbTelParola1_DragDrop);
            this.cmbTelParola2.DragEnter += new System.Windows.Forms.DragEventHandler(this.cmbTelParola1_DragEnter);
            this.cmbTelParola2.Click += new System.EventHandler(this.cmbTelParola4_Click);
            // 
            // label93
            // 
            this.label93.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(2, 221);
            this.label93.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(46, 13);
            this.label93.TabIndex = 14;
            this.label93.Text = "Parola 1";
            // 
            // cmbTelParola1
            // 
            this.cmbTelParola1.AllowDrop = true;
            this.cmbTelParola1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbTelParola1.BackColor = System.Drawing.Color.White;
            this.cmbTelParola1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbTelParola1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbTelParola1.FormattingEnabled = true;
            this.cmbTelParola1.Location = new System.Drawing.Point(2, 236);
            this.cmbTelParola1.Margin = new System.Windows.Forms.Padding(2);
            this.cmbTelParola1.Name = "cmbTelParola1";
            this.cmbTelParola1.Size = new System.Drawing.Size(150, 18);
            this.cmbTelParola1.TabIndex = 13;
            this.cmbTelParola1.Leave += new System.EventHandler(this.cmbTelParola1_Leave);
            this.cmbTelParola1.DragDrop += new System.Windows.Forms.DragEventHandler(this.cmbTelParola1_DragDrop);
            this.cmbTelParola1.DragEnter += new System.Windows.Forms.DragEventHandler(this.cmbTelParola1_DragEnter);
            this.cmbTelParola1.Click += new System.EventHandler(this.cmbTelParola4_Click);
            // 
            // lstTelParole
            // 
            this.lstTelParole.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lstTelParole.AllowDrop = true;
            this.lstTelParole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTelParole.GridLines = true;
            this.lstTelParole.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstTelParole.HotTracking = true;
            this.lstTelParole.HoverSelection = true;
            this.lstTelParole.Location = new System.Drawing.Point(5, 285);
            this.lstTelParole.Margin = new System.Windows.Forms.Padding(2);
            this.lstTelParole.Name = "lstTelParole";
            this.lstTelParole.Size = new System.Drawing.Size(614, 215);
            this.lstTelParole.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lstTelParole.TabIndex = 12;
            this.lstTelParole.UseCompatibleStateImageBehavior = false;
            this.lstTelParole.View = System.Windows.Forms.View.SmallIcon;
            this.lstTelParole.DoubleClick += new System.EventHandler(this.lstTelParole_DoubleClick);
            this.lstTelParole.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lstTelParole_ItemDrag);
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(2, 33);
            this.label92.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(51, 13);
            this.label92.TabIndex = 3;
            this.label92.Text = "Parametri";
            // 
            // cmbTelZoneCodice
            // 
            this.cmbTelZoneCodice.FormattingEnabled = true;
            this.cmbTelZoneCodice.Location = new System.Drawing.Point(83, 5);
            this.cmbTelZoneCodice.Margin = new System.Windows.Forms.Padding(2);
            this.cmbTelZoneCodice.Name = "cmbTelZoneCodice";
            this.cmbTelZoneCodice.Size = new System.Drawing.Size(226, 21);
            this.cmbTelZoneCodice.TabIndex = 1;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(2, 7);
            this.label91.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(79, 13);
            this.label91.TabIndex = 0;
            this.label91.Text = "Codice di Zona";
            // 
            // tabPageEX29
            // 
            this.tabPageEX29.Controls.Add(this.tableLayoutPanel8);
            this.tabPageEX29.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX29.Name = "tabPageEX29";
            this.tabPageEX29.Size = new System.Drawing.Size(784, 521);
            this.tabPageEX29.TabIndex = 6;
            this.tabPageEX29.Text = "Codici OC";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.label138, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.lstTelOC, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.panel18, 1, 1);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(784, 521);
            this.tableLayoutPanel8.TabIndex = 5;
            // 
            // label138
            // 
            this.label138.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(2, 3);
            this.label138.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(62, 13);
            this.label138.TabIndex = 0;
            this.label138.Text = "Numero OC";
            // 
            // lstTelOC
            // 
            this.lstTelOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTelOC.FormattingEnabled = true;
            this.lstTelOC.Location = new System.Drawing.Point(2, 18);
            this.lstTelOC.Margin = new System.Windows.Forms.Padding(2);
            this.lstTelOC.Name = "lstTelOC";
            this.lstTelOC.Size = new System.Drawing.Size(156, 498);
            this.lstTelOC.TabIndex = 1;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.chkTelOcNumero);
            this.panel18.Controls.Add(this.chkTelOcUscita);
            this.panel18.Controls.Add(this.label141);
            this.panel18.Controls.Add(this.label142);
            this.panel18.Controls.Add(this.label143);
            this.panel18.Controls.Add(this.label147);
            this.panel18.Controls.Add(this.cmbTelParolaOC1);
            this.panel18.Controls.Add(this.lstTelParoleOC);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel18.Location = new System.Drawing.Point(162, 18);
            this.panel18.Margin = new System.Windows.Forms.Padding(2);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(620, 501);
            this.panel18.TabIndex = 2;
            // 
            // chkTelOcNumero
            // 
            this.chkTelOcNumero.AutoSize = true;
            this.chkTelOcNumero.Location = new System.Drawing.Point(6, 26);
            this.chkTelOcNumero.Name = "chkTelOcNumero";
            this.chkTelOcNumero.Size = new System.Drawing.Size(111, 17);
            this.chkTelOcNumero.TabIndex = 25;
            this.chkTelOcNumero.Text = "Comunica numero";
            this.chkTelOcNumero.UseVisualStyleBackColor = true;
            // 
            // chkTelOcUscita
            // 
            this.chkTelOcUscita.AutoSize = true;
            this.chkTelOcUscita.Location = new System.Drawing.Point(6, 3);
            this.chkTelOcUscita.Name = "chkTelOcUscita";
            this.chkTelOcUscita.Size = new System.Drawing.Size(104, 17);
            this.chkTelOcUscita.TabIndex = 24;
            this.chkTelOcUscita.Text = "Comunica uscita";
            this.chkTelOcUscita.UseVisualStyleBackColor = true;
            // 
            // label141
            // 
            this.label141.Location = new System.Drawing.Point(280, 93);
            this.label141.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(206, 30);
            this.label141.TabIndex = 23;
            this.label141.Text = "NB: è possibile \"trascinare\" la parola dall\'elenco all\'interno della tendina";
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label142.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label142.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label142.Location = new System.Drawing.Point(114, 107);
            this.label142.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(148, 15);
            this.label142.TabIndex = 22;
            this.label142.Text = "Mostra lista parole per gruppo";
            this.label142.Click += new System.EventHandler(this.label142_Click);
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label143.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label143.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label143.Location = new System.Drawing.Point(6, 107);
            this.label143.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(95, 15);
            this.label143.TabIndex = 21;
            this.label143.Text = "Mostra lista parore";
            this.label143.Click += new System.EventHandler(this.label143_Click);
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(3, 58);
            this.label147.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(107, 13);
            this.label147.TabIndex = 14;
            this.label147.Text = "Parola personalizzata";
            // 
            // cmbTelParolaOC1
            // 
            this.cmbTelParolaOC1.AllowDrop = true;
            this.cmbTelParolaOC1.BackColor = System.Drawing.Color.White;
            this.cmbTelParolaOC1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbTelParolaOC1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbTelParolaOC1.FormattingEnabled = true;
            this.cmbTelParolaOC1.Location = new System.Drawing.Point(6, 73);
            this.cmbTelParolaOC1.Margin = new System.Windows.Forms.Padding(2);
            this.cmbTelParolaOC1.Name = "cmbTelParolaOC1";
            this.cmbTelParolaOC1.Size = new System.Drawing.Size(150, 18);
            this.cmbTelParolaOC1.TabIndex = 13;
            this.cmbTelParolaOC1.Leave += new System.EventHandler(this.cmbTelParolaOC1_Leave);
            this.cmbTelParolaOC1.DragDrop += new System.Windows.Forms.DragEventHandler(this.cmbTelParolaOC1_DragDrop);
            this.cmbTelParolaOC1.DragEnter += new System.Windows.Forms.DragEventHandler(this.cmbTelParolaOC1_DragEnter);
            this.cmbTelParolaOC1.Click += new System.EventHandler(this.cmbTelParolaOC1_Click_1);
            // 
            // lstTelParoleOC
            // 
            this.lstTelParoleOC.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lstTelParoleOC.AllowDrop = true;
            this.lstTelParoleOC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTelParoleOC.GridLines = true;
            this.lstTelParoleOC.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstTelParoleOC.HotTracking = true;
            this.lstTelParoleOC.HoverSelection = true;
            this.lstTelParoleOC.Location = new System.Drawing.Point(5, 125);
            this.lstTelParoleOC.Margin = new System.Windows.Forms.Padding(2);
            this.lstTelParoleOC.Name = "lstTelParoleOC";
            this.lstTelParoleOC.Size = new System.Drawing.Size(614, 375);
            this.lstTelParoleOC.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lstTelParoleOC.TabIndex = 12;
            this.lstTelParoleOC.UseCompatibleStateImageBehavior = false;
            this.lstTelParoleOC.View = System.Windows.Forms.View.SmallIcon;
            this.lstTelParoleOC.DoubleClick += new System.EventHandler(this.lstTelParoleOC_DoubleClick);
            this.lstTelParoleOC.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lstTelParoleOC_ItemDrag);
            // 
            // tabPageEX10
            // 
            this.tabPageEX10.Controls.Add(this.grpOpzComTel);
            this.tabPageEX10.Controls.Add(this.groupBox34);
            this.tabPageEX10.Controls.Add(this.groupBox33);
            this.tabPageEX10.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX10.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageEX10.Name = "tabPageEX10";
            this.tabPageEX10.Size = new System.Drawing.Size(784, 521);
            this.tabPageEX10.TabIndex = 1;
            this.tabPageEX10.Text = "Opzioni";
            // 
            // grpOpzComTel
            // 
            this.grpOpzComTel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOpzComTel.Controls.Add(this.lblWarningOptTel);
            this.grpOpzComTel.Controls.Add(this.txtTelMesgControlloCredito);
            this.grpOpzComTel.Controls.Add(this.lblNUmTelcreditoSim);
            this.grpOpzComTel.Controls.Add(this.lblMessagioCreditoSMS);
            this.grpOpzComTel.Controls.Add(this.lblChkcreditosms);
            this.grpOpzComTel.Controls.Add(this.txtTelNumControlloCredito);
            this.grpOpzComTel.Controls.Add(this.chkTelUsaSmsControlloCredito);
            this.grpOpzComTel.Location = new System.Drawing.Point(320, 379);
            this.grpOpzComTel.Name = "grpOpzComTel";
            this.grpOpzComTel.Size = new System.Drawing.Size(464, 139);
            this.grpOpzComTel.TabIndex = 2;
            this.grpOpzComTel.TabStop = false;
            this.grpOpzComTel.Text = "Opzioni del comunicatore GSM";
            // 
            // lblWarningOptTel
            // 
            this.lblWarningOptTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarningOptTel.ForeColor = System.Drawing.Color.Red;
            this.lblWarningOptTel.Location = new System.Drawing.Point(6, 16);
            this.lblWarningOptTel.Name = "lblWarningOptTel";
            this.lblWarningOptTel.Size = new System.Drawing.Size(452, 46);
            this.lblWarningOptTel.TabIndex = 3;
            this.lblWarningOptTel.Text = "ATTENZIONE: non inserire valori o variare i parametri seguenti se non espressamen" +
                "te comunicato da Fabrikam Sicurezza";
            // 
            // txtTelMesgControlloCredito
            // 
            this.txtTelMesgControlloCredito.Location = new System.Drawing.Point(174, 103);
            this.txtTelMesgControlloCredito.Name = "txtTelMesgControlloCredito";
            this.txtTelMesgControlloCredito.Size = new System.Drawing.Size(125, 20);
            this.txtTelMesgControlloCredito.TabIndex = 22;
            // 
            // lblNUmTelcreditoSim
            // 
            this.lblNUmTelcreditoSim.AutoSize = true;
            this.lblNUmTelcreditoSim.Location = new System.Drawing.Point(6, 62);
            this.lblNUmTelcreditoSim.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNUmTelcreditoSim.Name = "lblNUmTelcreditoSim";
            this.lblNUmTelcreditoSim.Size = new System.Drawing.Size(150, 13);
            this.lblNUmTelcreditoSim.TabIndex = 17;
            this.lblNUmTelcreditoSim.Text = "Numero telefonico credito SIM";
            // 
            // lblMessagioCreditoSMS
            // 
            this.lblMessagioCreditoSMS.AutoSize = true;
            this.lblMessagioCreditoSMS.Location = new System.Drawing.Point(6, 106);
            this.lblMessagioCreditoSMS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMessagioCreditoSMS.Name = "lblMessagioCreditoSMS";
            this.lblMessagioCreditoSMS.Size = new System.Drawing.Size(162, 13);
            this.lblMessagioCreditoSMS.TabIndex = 21;
            this.lblMessagioCreditoSMS.Text = "Messaggio SMS controllo credito";
            // 
            // lblChkcreditosms
            // 
            this.lblChkcreditosms.AutoSize = true;
            this.lblChkcreditosms.Location = new System.Drawing.Point(6, 84);
            this.lblChkcreditosms.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblChkcreditosms.Name = "lblChkcreditosms";
            this.lblChkcreditosms.Size = new System.Drawing.Size(177, 13);
            this.lblChkcreditosms.TabIndex = 18;
            this.lblChkcreditosms.Text = "Usa SMS per il controllo credito SIM";
            // 
            // txtTelNumControlloCredito
            // 
            this.txtTelNumControlloCredito.Location = new System.Drawing.Point(174, 59);
            this.txtTelNumControlloCredito.Name = "txtTelNumControlloCredito";
            this.txtTelNumControlloCredito.Size = new System.Drawing.Size(125, 20);
            this.txtTelNumControlloCredito.TabIndex = 20;
            // 
            // chkTelUsaSmsControlloCredito
            // 
            this.chkTelUsaSmsControlloCredito.AutoSize = true;
            this.chkTelUsaSmsControlloCredito.Location = new System.Drawing.Point(284, 84);
            this.chkTelUsaSmsControlloCredito.Margin = new System.Windows.Forms.Padding(2);
            this.chkTelUsaSmsControlloCredito.Name = "chkTelUsaSmsControlloCredito";
            this.chkTelUsaSmsControlloCredito.Size = new System.Drawing.Size(15, 14);
            this.chkTelUsaSmsControlloCredito.TabIndex = 19;
            this.chkTelUsaSmsControlloCredito.UseVisualStyleBackColor = true;
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.chkBloccoChiamate);
            this.groupBox34.Controls.Add(this.lblStopCall);
            this.groupBox34.Controls.Add(this.chkTelAbilitaRtcGsm);
            this.groupBox34.Controls.Add(this.numTelOpzLimitatoreSms);
            this.groupBox34.Controls.Add(this.labelLimitSms);
            this.groupBox34.Controls.Add(this.label136);
            this.groupBox34.Controls.Add(this.label100);
            this.groupBox34.Controls.Add(this.cmbLstTelOpzioni2);
            this.groupBox34.Controls.Add(this.chkAbilCredito);
            this.groupBox34.Controls.Add(this.numTelOpzProfilo);
            this.groupBox34.Controls.Add(this.label84);
            this.groupBox34.Controls.Add(this.numTelOpzIntervalloGsm);
            this.groupBox34.Controls.Add(this.label83);
            this.groupBox34.Location = new System.Drawing.Point(262, 2);
            this.groupBox34.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox34.Size = new System.Drawing.Size(337, 204);
            this.groupBox34.TabIndex = 1;
            this.groupBox34.TabStop = false;
            this.groupBox34.Text = "Opzioni GSM";
            // 
            // chkBloccoChiamate
            // 
            this.chkBloccoChiamate.AutoSize = true;
            this.chkBloccoChiamate.Location = new System.Drawing.Point(282, 111);
            this.chkBloccoChiamate.Margin = new System.Windows.Forms.Padding(2);
            this.chkBloccoChiamate.Name = "chkBloccoChiamate";
            this.chkBloccoChiamate.Size = new System.Drawing.Size(15, 14);
            this.chkBloccoChiamate.TabIndex = 20;
            this.chkBloccoChiamate.UseVisualStyleBackColor = true;
            // 
            // lblStopCall
            // 
            this.lblStopCall.AutoSize = true;
            this.lblStopCall.Location = new System.Drawing.Point(5, 111);
            this.lblStopCall.Name = "lblStopCall";
            this.lblStopCall.Size = new System.Drawing.Size(118, 13);
            this.lblStopCall.TabIndex = 19;
            this.lblStopCall.Text = "Blocca chiamate digitali";
            // 
            // chkTelAbilitaRtcGsm
            // 
            this.chkTelAbilitaRtcGsm.AutoSize = true;
            this.chkTelAbilitaRtcGsm.Location = new System.Drawing.Point(282, 89);
            this.chkTelAbilitaRtcGsm.Margin = new System.Windows.Forms.Padding(2);
            this.chkTelAbilitaRtcGsm.Name = "chkTelAbilitaRtcGsm";
            this.chkTelAbilitaRtcGsm.Size = new System.Drawing.Size(15, 14);
            this.chkTelAbilitaRtcGsm.TabIndex = 16;
            this.chkTelAbilitaRtcGsm.UseVisualStyleBackColor = true;
            // 
            // numTelOpzLimitatoreSms
            // 
            this.numTelOpzLimitatoreSms.Location = new System.Drawing.Point(247, 43);
            this.numTelOpzLimitatoreSms.Margin = new System.Windows.Forms.Padding(2);
            this.numTelOpzLimitatoreSms.Name = "numTelOpzLimitatoreSms";
            this.numTelOpzLimitatoreSms.Size = new System.Drawing.Size(50, 20);
            this.numTelOpzLimitatoreSms.TabIndex = 15;
            // 
            // labelLimitSms
            // 
            this.labelLimitSms.AutoSize = true;
            this.labelLimitSms.Location = new System.Drawing.Point(4, 45);
            this.labelLimitSms.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLimitSms.Name = "labelLimitSms";
            this.labelLimitSms.Size = new System.Drawing.Size(78, 13);
            this.labelLimitSms.TabIndex = 14;
            this.labelLimitSms.Text = "Limitatore SMS";
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(5, 89);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(102, 13);
            this.label136.TabIndex = 13;
            this.label136.Text = "Abilita RTC da GSM";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(4, 67);
            this.label100.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(113, 13);
            this.label100.TabIndex = 10;
            this.label100.Text = "Abilita controllo credito";
            // 
            // cmbLstTelOpzioni2
            // 
            this.cmbLstTelOpzioni2.FormattingEnabled = true;
            this.cmbLstTelOpzioni2.Location = new System.Drawing.Point(8, 127);
            this.cmbLstTelOpzioni2.Margin = new System.Windows.Forms.Padding(2);
            this.cmbLstTelOpzioni2.Name = "cmbLstTelOpzioni2";
            this.cmbLstTelOpzioni2.Size = new System.Drawing.Size(290, 21);
            this.cmbLstTelOpzioni2.TabIndex = 12;
            this.cmbLstTelOpzioni2.Visible = false;
            // 
            // chkAbilCredito
            // 
            this.chkAbilCredito.AutoSize = true;
            this.chkAbilCredito.Location = new System.Drawing.Point(282, 67);
            this.chkAbilCredito.Margin = new System.Windows.Forms.Padding(2);
            this.chkAbilCredito.Name = "chkAbilCredito";
            this.chkAbilCredito.Size = new System.Drawing.Size(15, 14);
            this.chkAbilCredito.TabIndex = 9;
            this.chkAbilCredito.UseVisualStyleBackColor = true;
            // 
            // numTelOpzProfilo
            // 
            this.numTelOpzProfilo.Location = new System.Drawing.Point(248, 176);
            this.numTelOpzProfilo.Margin = new System.Windows.Forms.Padding(2);
            this.numTelOpzProfilo.Name = "numTelOpzProfilo";
            this.numTelOpzProfilo.Size = new System.Drawing.Size(50, 20);
            this.numTelOpzProfilo.TabIndex = 11;
            this.numTelOpzProfilo.Visible = false;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(5, 176);
            this.label84.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(124, 13);
            this.label84.TabIndex = 10;
            this.label84.Text = "Profilo Chiamata autotest";
            this.label84.Visible = false;
            // 
            // numTelOpzIntervalloGsm
            // 
            this.numTelOpzIntervalloGsm.Location = new System.Drawing.Point(248, 152);
            this.numTelOpzIntervalloGsm.Margin = new System.Windows.Forms.Padding(2);
            this.numTelOpzIntervalloGsm.Name = "numTelOpzIntervalloGsm";
            this.numTelOpzIntervalloGsm.Size = new System.Drawing.Size(50, 20);
            this.numTelOpzIntervalloGsm.TabIndex = 9;
            this.numTelOpzIntervalloGsm.Visible = false;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(5, 154);
            this.label83.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(171, 13);
            this.label83.TabIndex = 8;
            this.label83.Text = "Intervallo chiamata periodica (sett.)";
            this.label83.Visible = false;
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.chkLstTelOpzioni);
            this.groupBox33.Controls.Add(this.numTelOptSquilli);
            this.groupBox33.Controls.Add(this.label81);
            this.groupBox33.Controls.Add(this.numTelOptRip);
            this.groupBox33.Controls.Add(this.label80);
            this.groupBox33.Controls.Add(this.numTelOptPausa);
            this.groupBox33.Controls.Add(this.label79);
            this.groupBox33.Location = new System.Drawing.Point(2, 2);
            this.groupBox33.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox33.Size = new System.Drawing.Size(255, 204);
            this.groupBox33.TabIndex = 0;
            this.groupBox33.TabStop = false;
            this.groupBox33.Text = "Opzioni del comunicatore telefonico";
            // 
            // chkLstTelOpzioni
            // 
            this.chkLstTelOpzioni.CheckOnClick = true;
            this.chkLstTelOpzioni.FormattingEnabled = true;
            this.chkLstTelOpzioni.Location = new System.Drawing.Point(7, 45);
            this.chkLstTelOpzioni.Margin = new System.Windows.Forms.Padding(2);
            this.chkLstTelOpzioni.Name = "chkLstTelOpzioni";
            this.chkLstTelOpzioni.Size = new System.Drawing.Size(244, 79);
            this.chkLstTelOpzioni.TabIndex = 11;
            // 
            // numTelOptSquilli
            // 
            this.numTelOptSquilli.Location = new System.Drawing.Point(195, 175);
            this.numTelOptSquilli.Margin = new System.Windows.Forms.Padding(2);
            this.numTelOptSquilli.Name = "numTelOptSquilli";
            this.numTelOptSquilli.Size = new System.Drawing.Size(56, 20);
            this.numTelOptSquilli.TabIndex = 6;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(7, 177);
            this.label81.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(72, 13);
            this.label81.TabIndex = 5;
            this.label81.Text = "Numero squilli";
            // 
            // numTelOptRip
            // 
            this.numTelOptRip.Location = new System.Drawing.Point(195, 151);
            this.numTelOptRip.Margin = new System.Windows.Forms.Padding(2);
            this.numTelOptRip.Name = "numTelOptRip";
            this.numTelOptRip.Size = new System.Drawing.Size(56, 20);
            this.numTelOptRip.TabIndex = 4;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(7, 153);
            this.label80.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(90, 13);
            this.label80.TabIndex = 3;
            this.label80.Text = "Numero ripetizioni";
            // 
            // numTelOptPausa
            // 
            this.numTelOptPausa.Location = new System.Drawing.Point(195, 127);
            this.numTelOptPausa.Margin = new System.Windows.Forms.Padding(2);
            this.numTelOptPausa.Name = "numTelOptPausa";
            this.numTelOptPausa.Size = new System.Drawing.Size(56, 20);
            this.numTelOptPausa.TabIndex = 2;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(5, 129);
            this.label79.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(92, 13);
            this.label79.TabIndex = 1;
            this.label79.Text = "Pausa tra tentativi";
            // 
            // tabPageEX24
            // 
            this.tabPageEX24.Controls.Add(this.groupBox35);
            this.tabPageEX24.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX24.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageEX24.Name = "tabPageEX24";
            this.tabPageEX24.Size = new System.Drawing.Size(784, 521);
            this.tabPageEX24.TabIndex = 2;
            this.tabPageEX24.Text = "Codici Tecnici";
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.numTelFastAcc);
            this.groupBox35.Controls.Add(this.label89);
            this.groupBox35.Controls.Add(this.numTelFastAc);
            this.groupBox35.Controls.Add(this.label88);
            this.groupBox35.Controls.Add(this.numTelFastWD);
            this.groupBox35.Controls.Add(this.label87);
            this.groupBox35.Controls.Add(this.numTelFastTamper);
            this.groupBox35.Controls.Add(this.label86);
            this.groupBox35.Controls.Add(this.numTelFastFire);
            this.groupBox35.Controls.Add(this.label85);
            this.groupBox35.Location = new System.Drawing.Point(2, 2);
            this.groupBox35.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox35.Size = new System.Drawing.Size(244, 180);
            this.groupBox35.TabIndex = 0;
            this.groupBox35.TabStop = false;
            this.groupBox35.Text = "Canali FAST";
            // 
            // numTelFastAcc
            // 
            this.numTelFastAcc.Location = new System.Drawing.Point(126, 118);
            this.numTelFastAcc.Margin = new System.Windows.Forms.Padding(2);
            this.numTelFastAcc.Name = "numTelFastAcc";
            this.numTelFastAcc.Size = new System.Drawing.Size(46, 20);
            this.numTelFastAcc.TabIndex = 9;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(5, 119);
            this.label89.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(99, 13);
            this.label89.TabIndex = 8;
            this.label89.Text = "Canale Accensione";
            // 
            // numTelFastAc
            // 
            this.numTelFastAc.Location = new System.Drawing.Point(126, 97);
            this.numTelFastAc.Margin = new System.Windows.Forms.Padding(2);
            this.numTelFastAc.Name = "numTelFastAc";
            this.numTelFastAc.Size = new System.Drawing.Size(46, 20);
            this.numTelFastAc.TabIndex = 7;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(5, 98);
            this.label88.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(114, 13);
            this.label88.TabIndex = 6;
            this.label88.Text = "Canale Mancanza rete";
            // 
            // numTelFastWD
            // 
            this.numTelFastWD.Location = new System.Drawing.Point(126, 76);
            this.numTelFastWD.Margin = new System.Windows.Forms.Padding(2);
            this.numTelFastWD.Name = "numTelFastWD";
            this.numTelFastWD.Size = new System.Drawing.Size(46, 20);
            this.numTelFastWD.TabIndex = 5;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(5, 78);
            this.label87.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(96, 13);
            this.label87.TabIndex = 4;
            this.label87.Text = "Canale Watch-dog";
            // 
            // numTelFastTamper
            // 
            this.numTelFastTamper.Location = new System.Drawing.Point(126, 55);
            this.numTelFastTamper.Margin = new System.Windows.Forms.Padding(2);
            this.numTelFastTamper.Name = "numTelFastTamper";
            this.numTelFastTamper.Size = new System.Drawing.Size(46, 20);
            this.numTelFastTamper.TabIndex = 3;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(5, 57);
            this.label86.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(79, 13);
            this.label86.TabIndex = 2;
            this.label86.Text = "Canale Tamper";
            // 
            // numTelFastFire
            // 
            this.numTelFastFire.Location = new System.Drawing.Point(126, 34);
            this.numTelFastFire.Margin = new System.Windows.Forms.Padding(2);
            this.numTelFastFire.Name = "numTelFastFire";
            this.numTelFastFire.Size = new System.Drawing.Size(46, 20);
            this.numTelFastFire.TabIndex = 1;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(5, 36);
            this.label85.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(60, 13);
            this.label85.TabIndex = 0;
            this.label85.Text = "Canale Fire";
            // 
            // tabPageEX26
            // 
            this.tabPageEX26.Controls.Add(this.txtTelGestioneAccount);
            this.tabPageEX26.Controls.Add(this.label99);
            this.tabPageEX26.Controls.Add(this.txtTelGestioneNumero);
            this.tabPageEX26.Controls.Add(this.label98);
            this.tabPageEX26.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX26.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageEX26.Name = "tabPageEX26";
            this.tabPageEX26.Size = new System.Drawing.Size(784, 521);
            this.tabPageEX26.TabIndex = 4;
            this.tabPageEX26.Text = "Telegestione";
            // 
            // txtTelGestioneAccount
            // 
            this.txtTelGestioneAccount.Location = new System.Drawing.Point(132, 39);
            this.txtTelGestioneAccount.Margin = new System.Windows.Forms.Padding(2);
            this.txtTelGestioneAccount.Name = "txtTelGestioneAccount";
            this.txtTelGestioneAccount.Size = new System.Drawing.Size(74, 20);
            this.txtTelGestioneAccount.TabIndex = 3;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(2, 42);
            this.label99.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(107, 13);
            this.label99.TabIndex = 2;
            this.label99.Text = "Account telegestione";
            // 
            // txtTelGestioneNumero
            // 
            this.txtTelGestioneNumero.Location = new System.Drawing.Point(132, 18);
            this.txtTelGestioneNumero.Margin = new System.Windows.Forms.Padding(2);
            this.txtTelGestioneNumero.Name = "txtTelGestioneNumero";
            this.txtTelGestioneNumero.Size = new System.Drawing.Size(138, 20);
            this.txtTelGestioneNumero.TabIndex = 1;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(2, 21);
            this.label98.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(104, 13);
            this.label98.TabIndex = 0;
            this.label98.Text = "Numero telegestione";
            // 
            // tabPageProgOrario
            // 
            this.tabPageProgOrario.Controls.Add(this.tabCtrlProgOrario);
            this.tabPageProgOrario.Location = new System.Drawing.Point(4, 46);
            this.tabPageProgOrario.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageProgOrario.Name = "tabPageProgOrario";
            this.tabPageProgOrario.Size = new System.Drawing.Size(792, 550);
            this.tabPageProgOrario.TabIndex = 10;
            this.tabPageProgOrario.Text = "Programmatore Orario";
            // 
            // tabCtrlProgOrario
            // 
            this.tabCtrlProgOrario.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabCtrlProgOrario.Appearance = Dotnetrix.Controls.TabAppearanceEX.VSNet2005;
            this.tabCtrlProgOrario.Controls.Add(this.tabPageEX4);
            this.tabCtrlProgOrario.Controls.Add(this.tabPageEX5);
            this.tabCtrlProgOrario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlProgOrario.Location = new System.Drawing.Point(0, 0);
            this.tabCtrlProgOrario.Margin = new System.Windows.Forms.Padding(2);
            this.tabCtrlProgOrario.Name = "tabCtrlProgOrario";
            this.tabCtrlProgOrario.SelectedIndex = 0;
            this.tabCtrlProgOrario.Size = new System.Drawing.Size(792, 550);
            this.tabCtrlProgOrario.TabIndex = 0;
            this.tabCtrlProgOrario.UseVisualStyles = false;
            // 
            // tabPageEX4
            // 
            this.tabPageEX4.Controls.Add(this.tabProgOrario);
            this.tabPageEX4.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX4.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageEX4.Name = "tabPageEX4";
            this.tabPageEX4.Size = new System.Drawing.Size(784, 521);
            this.tabPageEX4.TabIndex = 0;
            this.tabPageEX4.Text = "Operazioni";
            // 
            // tabProgOrario
            // 
            this.tabProgOrario.ColumnCount = 2;
            this.tabProgOrario.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tabProgOrario.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabProgOrario.Controls.Add(this.lstProgOrarioGiorni, 0, 0);
            this.tabProgOrario.Controls.Add(this.dgvProgOrario, 1, 0);
            this.tabProgOrario.Controls.Add(this.panel4, 1, 1);
            this.tabProgOrario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProgOrario.Location = new System.Drawing.Point(0, 0);
            this.tabProgOrario.Margin = new System.Windows.Forms.Padding(2);
            this.tabProgOrario.Name = "tabProgOrario";
            this.tabProgOrario.RowCount = 2;
            this.tabProgOrario.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabProgOrario.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tabProgOrario.Size = new System.Drawing.Size(784, 521);
            this.tabProgOrario.TabIndex = 0;
            // 
            // lstProgOrarioGiorni
            // 
            this.lstProgOrarioGiorni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstProgOrarioGiorni.FormattingEnabled = true;
            this.lstProgOrarioGiorni.Location = new System.Drawing.Point(2, 2);
            this.lstProgOrarioGiorni.Margin = new System.Windows.Forms.Padding(2);
            this.lstProgOrarioGiorni.Name = "lstProgOrarioGiorni";
            this.lstProgOrarioGiorni.Size = new System.Drawing.Size(196, 485);
            this.lstProgOrarioGiorni.TabIndex = 0;
            // 
            // dgvProgOrario
            // 
            this.dgvProgOrario.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProgOrario.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProgOrario.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column5,
            this.Column9,
            this.Column10,
            this.Column11});
            this.dgvProgOrario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProgOrario.Location = new System.Drawing.Point(202, 2);
            this.dgvProgOrario.Margin = new System.Windows.Forms.Padding(2);
            this.dgvProgOrario.Name = "dgvProgOrario";
            this.dgvProgOrario.RowTemplate.Height = 24;
            this.dgvProgOrario.Size = new System.Drawing.Size(580, 487);
            this.dgvProgOrario.TabIndex = 1;
            // 
            // Column3
            // 
            this.Column3.FillWeight = 20F;
            this.Column3.HeaderText = "Operazione N.";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.FillWeight = 10F;
            this.Column5.HeaderText = "Ore";
            this.Column5.Name = "Column5";
            // 
            // Column9
            // 
            this.Column9.FillWeight = 10F;
            this.Column9.HeaderText = "Minuti";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.FillWeight = 50F;
            this.Column10.HeaderText = "TipoOperazione";
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            this.Column11.FillWeight = 10F;
            this.Column11.HeaderText = "N°";
            this.Column11.Name = "Column11";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnCopyLunDo);
            this.panel4.Controls.Add(this.btnCopiaLunVen);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(202, 493);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(580, 26);
            this.panel4.TabIndex = 2;
            // 
            // btnCopyLunDo
            // 
            this.btnCopyLunDo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCopyLunDo.Location = new System.Drawing.Point(168, 0);
            this.btnCopyLunDo.Margin = new System.Windows.Forms.Padding(2);
            this.btnCopyLunDo.Name = "btnCopyLunDo";
            this.btnCopyLunDo.Size = new System.Drawing.Size(168, 26);
            this.btnCopyLunDo.TabIndex = 1;
            this.btnCopyLunDo.Text = "Copia su LUN-DOM";
            this.btnCopyLunDo.UseVisualStyleBackColor = true;
            this.btnCopyLunDo.Click += new System.EventHandler(this.btnCopyLunDo_Click);
            // 
            // btnCopiaLunVen
            // 
            this.btnCopiaLunVen.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCopiaLunVen.Location = new System.Drawing.Point(0, 0);
            this.btnCopiaLunVen.Margin = new System.Windows.Forms.Padding(2);
            this.btnCopiaLunVen.Name = "btnCopiaLunVen";
            this.btnCopiaLunVen.Size = new System.Drawing.Size(168, 26);
            this.btnCopiaLunVen.TabIndex = 0;
            this.btnCopiaLunVen.Text = "Copia su LUN-VEN";
            this.btnCopiaLunVen.UseVisualStyleBackColor = true;
            this.btnCopiaLunVen.Click += new System.EventHandler(this.btnCopiaLunVen_Click);
            // 
            // tabPageEX5
            // 
            this.tabPageEX5.Controls.Add(this.tabLayFestivita);
            this.tabPageEX5.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX5.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageEX5.Name = "tabPageEX5";
            this.tabPageEX5.Size = new System.Drawing.Size(784, 521);
            this.tabPageEX5.TabIndex = 1;
            this.tabPageEX5.Text = "Festività";
            // 
            // tabLayFestivita
            // 
            this.tabLayFestivita.ColumnCount = 2;
            this.tabLayFestivita.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tabLayFestivita.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabLayFestivita.Controls.Add(this.label39, 1, 0);
            this.tabLayFestivita.Controls.Add(this.label40, 0, 0);
            this.tabLayFestivita.Controls.Add(this.chkLstFestivita, 0, 1);
            this.tabLayFestivita.Controls.Add(this.grpFestivita, 1, 1);
            this.tabLayFestivita.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabLayFestivita.Location = new System.Drawing.Point(0, 0);
            this.tabLayFestivita.Margin = new System.Windows.Forms.Padding(2);
            this.tabLayFestivita.Name = "tabLayFestivita";
            this.tabLayFestivita.RowCount = 2;
            this.tabLayFestivita.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabLayFestivita.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabLayFestivita.Size = new System.Drawing.Size(784, 521);
            this.tabLayFestivita.TabIndex = 0;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(202, 0);
            this.label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(124, 13);
            this.label39.TabIndex = 0;
            this.label39.Text = "Programmazione festività";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(2, 0);
            this.label40.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(79, 13);
            this.label40.TabIndex = 0;
            this.label40.Text = "Elenco festività";
            // 
            // chkLstFestivita
            // 
            this.chkLstFestivita.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkLstFestivita.FormattingEnabled = true;
            this.chkLstFestivita.Location = new System.Drawing.Point(2, 22);
            this.chkLstFestivita.Margin = new System.Windows.Forms.Padding(2);
            this.chkLstFestivita.Name = "chkLstFestivita";
            this.chkLstFestivita.Size = new System.Drawing.Size(196, 484);
            this.chkLstFestivita.TabIndex = 1;
        }
    }
}
