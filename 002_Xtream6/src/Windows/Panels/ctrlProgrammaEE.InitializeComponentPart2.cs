namespace Xtream6.Windows.Panels
{
    partial class ctrlProgrammaEE
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlProgrammaEE));
            ((System.ComponentModel.ISupportInitialize)(this.numNTelUtente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNTelTentativi)).BeginInit();
            this.tabPageEX25.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTelFast)).BeginInit();
            this.tabPageEX29.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.panel18.SuspendLayout();
            this.tabPageEX10.SuspendLayout();
            this.grpOpzComTel.SuspendLayout();
            this.groupBox34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTelOpzLimitatoreSms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelOpzProfilo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelOpzIntervalloGsm)).BeginInit();
            this.groupBox33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTelOptSquilli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelOptRip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelOptPausa)).BeginInit();
            this.tabPageEX24.SuspendLayout();
            this.groupBox35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTelFastAcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelFastAc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelFastWD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelFastTamper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelFastFire)).BeginInit();
            this.tabPageEX26.SuspendLayout();
            this.tabPageProgOrario.SuspendLayout();
            this.tabCtrlProgOrario.SuspendLayout();
            this.tabPageEX4.SuspendLayout();
            this.tabProgOrario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgOrario)).BeginInit();
            this.panel4.SuspendLayout();
            this.tabPageEX5.SuspendLayout();
            this.tabLayFestivita.SuspendLayout();
            this.grpFestivita.SuspendLayout();
            this.tabPageInseritori.SuspendLayout();
            this.tabSubAttivatori.SuspendLayout();
            this.tabPageEX30.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.pnlInseritori.SuspendLayout();
            this.groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAccInsOC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAccInsOC1)).BeginInit();
            this.groupBox15.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPageEX31.SuspendLayout();
            this.tabPageEX32.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.panel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numA600Em)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numA600Codice)).BeginInit();
            this.groupBox23.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.tabPageAccessi.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.pnlAccessi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAccessoUtente)).BeginInit();
            this.tabPageXWeb.SuspendLayout();
            this.grpXweb.SuspendLayout();
            this.grpXwebServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPortWeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPortSock)).BeginInit();
            this.grpTcp.SuspendLayout();
            this.grpDns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errMonitor)).BeginInit();
            this.mnuChek.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Appearance = Dotnetrix.Controls.TabAppearanceEX.Flat;
            this.tabControlMain.Controls.Add(this.tabPageInstall);
            this.tabControlMain.Controls.Add(this.tabPageTastiera);
            this.tabControlMain.Controls.Add(this.tabPageSatelliti);
            this.tabControlMain.Controls.Add(this.tabPageParUtenti);
            this.tabControlMain.Controls.Add(this.tabPageSettori);
            this.tabControlMain.Controls.Add(this.tabPageA600);
            this.tabControlMain.Controls.Add(this.tabPageZone);
            this.tabControlMain.Controls.Add(this.tabPageUscite);
            this.tabControlMain.Controls.Add(this.tabPageTemporizzazioni);
            this.tabControlMain.Controls.Add(this.tabPageCodici);
            this.tabControlMain.Controls.Add(this.tabPageTelefonico);
            this.tabControlMain.Controls.Add(this.tabPageProgOrario);
            this.tabControlMain.Controls.Add(this.tabPageInseritori);
            this.tabControlMain.Controls.Add(this.tabPageAccessi);
            this.tabControlMain.Controls.Add(this.tabPageXWeb);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.HotColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tabControlMain.HotTrack = true;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabControlMain.Multiline = true;
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.SelectedTabColor = System.Drawing.Color.Khaki;
            this.tabControlMain.SelectedTabFontStyle = System.Drawing.FontStyle.Bold;
            this.tabControlMain.Size = new System.Drawing.Size(800, 600);
            this.tabControlMain.TabIndex = 1;
            this.tabControlMain.UseVisualStyles = false;
            this.tabControlMain.SelectedIndexChanging += new Dotnetrix.Controls.TabPageChangeEventHandler(this.tabControlMain_SelectedIndexChanging);
            // 
            // tabPageInstall
            // 
            this.tabPageInstall.Controls.Add(this.tbcInstallazione);
            this.tabPageInstall.Location = new System.Drawing.Point(4, 46);
            this.tabPageInstall.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPageInstall.Name = "tabPageInstall";
            this.tabPageInstall.Size = new System.Drawing.Size(792, 550);
            this.tabPageInstall.TabIndex = 0;
            this.tabPageInstall.Text = "Installazione";
            // 
            // tbcInstallazione
            // 
            this.tbcInstallazione.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tbcInstallazione.Appearance = Dotnetrix.Controls.TabAppearanceEX.FlatButtons;
            this.tbcInstallazione.Controls.Add(this.tabPageEX13);
            this.tbcInstallazione.Controls.Add(this.tabPageEX14);
            this.tbcInstallazione.Controls.Add(this.tabPageEX15);
            this.tbcInstallazione.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcInstallazione.Location = new System.Drawing.Point(0, 0);
            this.tbcInstallazione.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbcInstallazione.Multiline = true;
            this.tbcInstallazione.Name = "tbcInstallazione";
            this.tbcInstallazione.SelectedIndex = 0;
            this.tbcInstallazione.Size = new System.Drawing.Size(792, 550);
            this.tbcInstallazione.TabIndex = 2;
            this.tbcInstallazione.UseVisualStyles = false;
            // 
            // tabPageEX13
            // 
            this.tabPageEX13.Controls.Add(this.labelAbbSat);
            this.tabPageEX13.Controls.Add(this.chkInstallAbbSat);
            this.tabPageEX13.Controls.Add(this.lblEN50131);
            this.tabPageEX13.Controls.Add(this.chkInstallEN50131);
            this.tabPageEX13.Controls.Add(this.chkInstallXWeb);
            this.tabPageEX13.Controls.Add(this.labelXwb);
            this.tabPageEX13.Controls.Add(this.chkInstallTelGsm);
            this.tabPageEX13.Controls.Add(this.chkInstallTelPstn);
            this.tabPageEX13.Controls.Add(this.label148);
            this.tabPageEX13.Controls.Add(this.label146);
            this.tabPageEX13.Controls.Add(this.label145);
            this.tabPageEX13.Controls.Add(this.chkInstallXlink);
            this.tabPageEX13.Controls.Add(this.lblDebugEEprom);
            this.tabPageEX13.Controls.Add(this.lbl_esporta_nomi);
            this.tabPageEX13.Controls.Add(this.label3);
            this.tabPageEX13.Controls.Add(this.chkInstallSistema);
            this.tabPageEX13.Controls.Add(this.txtStrCentrale);
            this.tabPageEX13.Controls.Add(this.label2);
            this.tabPageEX13.Controls.Add(this.cmbNazione);
            this.tabPageEX13.Controls.Add(this.label1);
            this.tabPageEX13.Controls.Add(this.cmbLingua);
            this.tabPageEX13.Controls.Add(this.lblLingua);
            this.tabPageEX13.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX13.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPageEX13.Name = "tabPageEX13";
            this.tabPageEX13.Size = new System.Drawing.Size(784, 521);
            this.tabPageEX13.TabIndex = 0;
            this.tabPageEX13.Text = "Sistema";
            this.tabPageEX13.Click += new System.EventHandler(this.tabPageEX13_Click);
            // 
            // labelAbbSat
            // 
            this.labelAbbSat.AutoSize = true;
            this.labelAbbSat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAbbSat.Location = new System.Drawing.Point(287, 238);
            this.labelAbbSat.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAbbSat.Name = "labelAbbSat";
            this.labelAbbSat.Size = new System.Drawing.Size(103, 13);
            this.labelAbbSat.TabIndex = 30;
            this.labelAbbSat.Text = "Abbinamento satelliti";
            this.labelAbbSat.Visible = false;
            // 
            // chkInstallAbbSat
            // 
            this.chkInstallAbbSat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkInstallAbbSat.CheckOnClick = true;
            this.chkInstallAbbSat.FormattingEnabled = true;
            this.chkInstallAbbSat.Location = new System.Drawing.Point(290, 253);
            this.chkInstallAbbSat.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chkInstallAbbSat.Name = "chkInstallAbbSat";
            this.chkInstallAbbSat.Size = new System.Drawing.Size(246, 135);
            this.chkInstallAbbSat.TabIndex = 29;
            this.chkInstallAbbSat.Visible = false;
            // 
            // lblEN50131
            // 
            this.lblEN50131.AutoSize = true;
            this.lblEN50131.Location = new System.Drawing.Point(18, 196);
            this.lblEN50131.Name = "lblEN50131";
            this.lblEN50131.Size = new System.Drawing.Size(52, 13);
            this.lblEN50131.TabIndex = 28;
            this.lblEN50131.Text = "EN50131";
            // 
            // chkInstallEN50131
            // 
            this.chkInstallEN50131.AutoSize = true;
            this.chkInstallEN50131.Location = new System.Drawing.Point(140, 195);
            this.chkInstallEN50131.Name = "chkInstallEN50131";
            this.chkInstallEN50131.Size = new System.Drawing.Size(102, 17);
            this.chkInstallEN50131.TabIndex = 27;
            this.chkInstallEN50131.Text = "Abilita EN50131";
            this.chkInstallEN50131.UseVisualStyleBackColor = true;
            // 
            // chkInstallXWeb
            // 
            this.chkInstallXWeb.AutoSize = true;
            this.chkInstallXWeb.Location = new System.Drawing.Point(140, 172);
            this.chkInstallXWeb.Name = "chkInstallXWeb";
            this.chkInstallXWeb.Size = new System.Drawing.Size(89, 17);
            this.chkInstallXWeb.TabIndex = 26;
            this.chkInstallXWeb.Text = "Abilita XWEB";
            this.chkInstallXWeb.UseVisualStyleBackColor = true;
            // 
            // labelXwb
            // 
            this.labelXwb.AutoSize = true;
            this.labelXwb.Location = new System.Drawing.Point(18, 173);
            this.labelXwb.Name = "labelXwb";
            this.labelXwb.Size = new System.Drawing.Size(37, 13);
            this.labelXwb.TabIndex = 25;
            this.labelXwb.Text = "XWeb";
            // 
            // chkInstallTelGsm
            // 
            this.chkInstallTelGsm.AutoSize = true;
            this.chkInstallTelGsm.Location = new System.Drawing.Point(140, 149);
            this.chkInstallTelGsm.Name = "chkInstallTelGsm";
            this.chkInstallTelGsm.Size = new System.Drawing.Size(130, 17);
            this.chkInstallTelGsm.TabIndex = 20;
            this.chkInstallTelGsm.Text = "Abilita telefonico GSM";
            this.chkInstallTelGsm.UseVisualStyleBackColor = true;
            // 
            // chkInstallTelPstn
            // 
            this.chkInstallTelPstn.AutoSize = true;
            this.chkInstallTelPstn.Location = new System.Drawing.Point(140, 127);
            this.chkInstallTelPstn.Name = "chkInstallTelPstn";
            this.chkInstallTelPstn.Size = new System.Drawing.Size(135, 17);
            this.chkInstallTelPstn.TabIndex = 19;
            this.chkInstallTelPstn.Text = "Abilita telefonico PSTN";
            this.chkInstallTelPstn.UseVisualStyleBackColor = true;
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(18, 150);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(28, 13);
            this.label148.TabIndex = 18;
            this.label148.Text = "Gsm";
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(18, 127);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(28, 13);
            this.label146.TabIndex = 17;
            this.label146.Text = "Pstn";
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(18, 104);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(30, 13);
            this.label145.TabIndex = 16;
            this.label145.Text = "Xlink";
            // 
            // chkInstallXlink
            // 
            this.chkInstallXlink.AutoSize = true;
            this.chkInstallXlink.Location = new System.Drawing.Point(140, 104);
            this.chkInstallXlink.Name = "chkInstallXlink";
            this.chkInstallXlink.Size = new System.Drawing.Size(127, 17);
            this.chkInstallXlink.TabIndex = 15;
            this.chkInstallXlink.Text = "Abilita XLink su bus 1";
            this.chkInstallXlink.UseVisualStyleBackColor = true;
            // 
            // lblDebugEEprom
            // 
            this.lblDebugEEprom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDebugEEprom.AutoSize = true;
            this.lblDebugEEprom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDebugEEprom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblDebugEEprom.Location = new System.Drawing.Point(3, 505);
            this.lblDebugEEprom.Name = "lblDebugEEprom";
            this.lblDebugEEprom.Size = new System.Drawing.Size(160, 13);
            this.lblDebugEEprom.TabIndex = 14;
            this.lblDebugEEprom.Text = "Mostra struttura EEProm (debug)";
            this.lblDebugEEprom.Visible = false;
            this.lblDebugEEprom.Click += new System.EventHandler(this.lblDebugEEprom_Click);
            // 
            // lbl_esporta_nomi
            // 
            this.lbl_esporta_nomi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_esporta_nomi.AutoSize = true;
            this.lbl_esporta_nomi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_esporta_nomi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbl_esporta_nomi.Location = new System.Drawing.Point(598, 505);
            this.lbl_esporta_nomi.Name = "lbl_esporta_nomi";
            this.lbl_esporta_nomi.Size = new System.Drawing.Size(181, 13);
            this.lbl_esporta_nomi.TabIndex = 13;
            this.lbl_esporta_nomi.Text = "Esporta nomi Zone/Oc per RealTime";
            this.lbl_esporta_nomi.Visible = false;
            this.lbl_esporta_nomi.Click += new System.EventHandler(this.label11_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(18, 238);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Parametri generali";
            // 
            // chkInstallSistema
            // 
            this.chkInstallSistema.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkInstallSistema.CheckOnClick = true;
            this.chkInstallSistema.FormattingEnabled = true;
            this.chkInstallSistema.Location = new System.Drawing.Point(21, 253);
            this.chkInstallSistema.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chkInstallSistema.Name = "chkInstallSistema";
            this.chkInstallSistema.Size = new System.Drawing.Size(246, 135);
            this.chkInstallSistema.TabIndex = 10;
            // 
            // txtStrCentrale
            // 
            this.txtStrCentrale.Location = new System.Drawing.Point(140, 30);
            this.txtStrCentrale.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtStrCentrale.Name = "txtStrCentrale";
            this.txtStrCentrale.Size = new System.Drawing.Size(246, 20);
            this.txtStrCentrale.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(18, 32);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Stringa Centrale";
            // 
            // cmbNazione
            // 
            this.cmbNazione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNazione.FormattingEnabled = true;
            this.cmbNazione.Location = new System.Drawing.Point(140, 77);
            this.cmbNazione.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbNazione.Name = "cmbNazione";
            this.cmbNazione.Size = new System.Drawing.Size(246, 21);
            this.cmbNazione.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(18, 77);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Nazione";
            // 
            // cmbLingua
            // 
            this.cmbLingua.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLingua.FormattingEnabled = true;
            this.cmbLingua.Location = new System.Drawing.Point(140, 55);
            this.cmbLingua.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbLingua.Name = "cmbLingua";
            this.cmbLingua.Size = new System.Drawing.Size(246, 21);
            this.cmbLingua.TabIndex = 5;
            // 
            // lblLingua
            // 
            this.lblLingua.AutoSize = true;
            this.lblLingua.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLingua.Location = new System.Drawing.Point(18, 55);
            this.lblLingua.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLingua.Name = "lblLingua";
            this.lblLingua.Size = new System.Drawing.Size(39, 13);
            this.lblLingua.TabIndex = 4;
            this.lblLingua.Text = "Lingua";
            // 
            // tabPageEX14
            // 
            this.tabPageEX14.Controls.Add(this.flowLayoutPanel1);
            this.tabPageEX14.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX14.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPageEX14.Name = "tabPageEX14";
            this.tabPageEX14.Size = new System.Drawing.Size(784, 521);
            this.tabPageEX14.TabIndex = 1;
            this.tabPageEX14.Text = "Impostazione Sistema";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.groupBox2);
            this.flowLayoutPanel1.Controls.Add(this.groupBox3);
            this.flowLayoutPanel1.Controls.Add(this.groupBox1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(784, 521);
            this.flowLayoutPanel1.TabIndex = 16;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.qtrbarAssFumo);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Controls.Add(this.chkListParamFire);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Location = new System.Drawing.Point(2, 2);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox2.Size = new System.Drawing.Size(179, 172);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "FIRE";
            // 
            // qtrbarAssFumo
            // 
            this.qtrbarAssFumo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.qtrbarAssFumo.Bitmap = null;
            this.qtrbarAssFumo.Location = new System.Drawing.Point(5, 134);
            this.qtrbarAssFumo.MaxValue = 10;
            this.qtrbarAssFumo.MinValue = 0;
            this.qtrbarAssFumo.Name = "qtrbarAssFumo";
            this.qtrbarAssFumo.Size = new System.Drawing.Size(170, 33);
            this.qtrbarAssFumo.TabIndex = 17;
            this.qtrbarAssFumo.Value = 0;
            this.qtrbarAssFumo.Visible = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 122);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(156, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Assorbimento sensori fumo (mA)";
            this.label4.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Xtream6.Properties.Resources.fuoco__Custom_1;
            this.pictureBox2.Location = new System.Drawing.Point(7, 15);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(22, 21);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            // 
            // chkListParamFire
            // 
            this.chkListParamFire.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chkListParamFire.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkListParamFire.CheckOnClick = true;
            this.chkListParamFire.FormattingEnabled = true;
            this.chkListParamFire.Location = new System.Drawing.Point(5, 39);
            this.chkListParamFire.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chkListParamFire.Name = "chkListParamFire";
            this.chkListParamFire.Size = new System.Drawing.Size(170, 60);
            this.chkListParamFire.TabIndex = 12;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.numInstallAutotesMin);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.qtrbaIntervalloAutoTest);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.pictureBox3);
            this.groupBox3.Controls.Add(this.numInstallAutotesOra);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox3.Location = new System.Drawing.Point(185, 2);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox3.Size = new System.Drawing.Size(179, 172);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "AUTOTEST";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(43, 58);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 23;
            this.label8.Text = "Minuti";
            // 
            // numInstallAutotesMin
            // 
            this.numInstallAutotesMin.Location = new System.Drawing.Point(46, 72);
            this.numInstallAutotesMin.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numInstallAutotesMin.Name = "numInstallAutotesMin";
            this.numInstallAutotesMin.Size = new System.Drawing.Size(34, 20);
            this.numInstallAutotesMin.TabIndex = 22;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 58);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Ora";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(2, 39);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(138, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Impostazione primo autotest";
            // 
            // qtrbaIntervalloAutoTest
            // 
            this.qtrbaIntervalloAutoTest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.qtrbaIntervalloAutoTest.Bitmap = null;
            this.qtrbaIntervalloAutoTest.Location = new System.Drawing.Point(5, 134);
            this.qtrbaIntervalloAutoTest.MaxValue = 10;
            this.qtrbaIntervalloAutoTest.MinValue = 0;
            this.qtrbaIntervalloAutoTest.Name = "qtrbaIntervalloAutoTest";
            this.qtrbaIntervalloAutoTest.Size = new System.Drawing.Size(170, 33);
            this.qtrbaIntervalloAutoTest.TabIndex = 17;
            this.qtrbaIntervalloAutoTest.Value = 0;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 122);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Intervallo autotest";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Xtream6.Properties.Resources.clock;
            this.pictureBox3.Location = new System.Drawing.Point(5, 15);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(22, 22);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 14;
            this.pictureBox3.TabStop = false;
            // 
            // numInstallAutotesOra
            // 
            this.numInstallAutotesOra.Location = new System.Drawing.Point(7, 72);
            this.numInstallAutotesOra.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numInstallAutotesOra.Name = "numInstallAutotesOra";
            this.numInstallAutotesOra.Size = new System.Drawing.Size(34, 20);
            this.numInstallAutotesOra.TabIndex = 19;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.chkLstParamTamper);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(368, 2);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(179, 172);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "TAMPER";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Xtream6.Properties.Resources.bottom;
            this.pictureBox1.Location = new System.Drawing.Point(5, 15);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 22);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // chkLstParamTamper
            // 
            this.chkLstParamTamper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLstParamTamper.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkLstParamTamper.CheckOnClick = true;
            this.chkLstParamTamper.FormattingEnabled = true;
            this.chkLstParamTamper.Location = new System.Drawing.Point(5, 39);
            this.chkLstParamTamper.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chkLstParamTamper.Name = "chkLstParamTamper";
            this.chkLstParamTamper.Size = new System.Drawing.Size(170, 105);
            this.chkLstParamTamper.TabIndex = 12;
            // 
            // tabPageEX15
            // 
            this.tabPageEX15.Controls.Add(this.groupBox4);
            this.tabPageEX15.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX15.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPageEX15.Name = "tabPageEX15";
            this.tabPageEX15.Size = new System.Drawing.Size(784, 521);
            this.tabPageEX15.TabIndex = 2;
            this.tabPageEX15.Text = "Orologio";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdbInstCambioOraAuto);
            this.groupBox4.Controls.Add(this.pnlInstCambioOraMan);
            this.groupBox4.Controls.Add(this.rdbInstCambioOraManuale);
            this.groupBox4.Controls.Add(this.rdbInstCambioOraDiabilita);
            this.groupBox4.Location = new System.Drawing.Point(2, 2);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox4.Size = new System.Drawing.Size(289, 237);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Opzioni su cambio orara";
            // 
            // rdbInstCambioOraAuto
            // 
            this.rdbInstCambioOraAuto.AutoSize = true;
            this.rdbInstCambioOraAuto.Location = new System.Drawing.Point(12, 27);
            this.rdbInstCambioOraAuto.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rdbInstCambioOraAuto.Name = "rdbInstCambioOraAuto";
            this.rdbInstCambioOraAuto.Size = new System.Drawing.Size(132, 17);
            this.rdbInstCambioOraAuto.TabIndex = 5;
            this.rdbInstCambioOraAuto.TabStop = true;
            this.rdbInstCambioOraAuto.Text = "cambio ora automatico";
            this.rdbInstCambioOraAuto.UseVisualStyleBackColor = true;
            // 
            // pnlInstCambioOraMan
            // 
            this.pnlInstCambioOraMan.Controls.Add(this.label10);
            this.pnlInstCambioOraMan.Controls.Add(this.label9);
            this.pnlInstCambioOraMan.Controls.Add(this.dateInstallazioneSolLeg);
            this.pnlInstCambioOraMan.Controls.Add(this.dateInstallazioneLegSol);
            this.pnlInstCambioOraMan.Location = new System.Drawing.Point(12, 90);
            this.pnlInstCambioOraMan.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlInstCambioOraMan.Name = "pnlInstCambioOraMan";
            this.pnlInstCambioOraMan.Size = new System.Drawing.Size(260, 134);
            this.pnlInstCambioOraMan.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(2, 50);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Legale - Solare";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 7);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Solare - Legale";
            // 
            // dateInstallazioneSolLeg
            // 
            this.dateInstallazioneSolLeg.CustomFormat = "dd MMMM";
            this.dateInstallazioneSolLeg.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateInstallazioneSolLeg.Location = new System.Drawing.Point(5, 22);
            this.dateInstallazioneSolLeg.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dateInstallazioneSolLeg.Name = "dateInstallazioneSolLeg";
            this.dateInstallazioneSolLeg.Size = new System.Drawing.Size(167, 20);
            this.dateInstallazioneSolLeg.TabIndex = 1;
            this.dateInstallazioneSolLeg.ValueChanged += new System.EventHandler(this.dateInstallazioneSolLeg_ValueChanged);
            // 
            // dateInstallazioneLegSol
            // 
            this.dateInstallazioneLegSol.CustomFormat = "dd MMMM";
            this.dateInstallazioneLegSol.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateInstallazioneLegSol.Location = new System.Drawing.Point(5, 65);
            this.dateInstallazioneLegSol.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dateInstallazioneLegSol.Name = "dateInstallazioneLegSol";
            this.dateInstallazioneLegSol.Size = new System.Drawing.Size(167, 20);
            this.dateInstallazioneLegSol.TabIndex = 2;
            this.dateInstallazioneLegSol.ValueChanged += new System.EventHandler(this.dateInstallazioneSolLeg_ValueChanged);
            // 
            // rdbInstCambioOraManuale
            // 
            this.rdbInstCambioOraManuale.AutoSize = true;
            this.rdbInstCambioOraManuale.Location = new System.Drawing.Point(12, 69);
            this.rdbInstCambioOraManuale.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rdbInstCambioOraManuale.Name = "rdbInstCambioOraManuale";
            this.rdbInstCambioOraManuale.Size = new System.Drawing.Size(108, 17);
            this.rdbInstCambioOraManuale.TabIndex = 3;
            this.rdbInstCambioOraManuale.TabStop = true;
            this.rdbInstCambioOraManuale.Text = "Abilita cambio ora";
            this.rdbInstCambioOraManuale.UseVisualStyleBackColor = true;
            this.rdbInstCambioOraManuale.CheckedChanged += new System.EventHandler(this.rdbInstCambioOraDiabilita_CheckedChanged);
            // 
            // rdbInstCambioOraDiabilita
            // 
            this.rdbInstCambioOraDiabilita.AutoSize = true;
            this.rdbInstCambioOraDiabilita.Location = new System.Drawing.Point(12, 48);
            this.rdbInstCambioOraDiabilita.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rdbInstCambioOraDiabilita.Name = "rdbInstCambioOraDiabilita";
            this.rdbInstCambioOraDiabilita.Size = new System.Drawing.Size(129, 17);
            this.rdbInstCambioOraDiabilita.TabIndex = 1;
            this.rdbInstCambioOraDiabilita.TabStop = true;
            this.rdbInstCambioOraDiabilita.Text = "cambio ora disabilitato";
            this.rdbInstCambioOraDiabilita.UseVisualStyleBackColor = true;
            this.rdbInstCambioOraDiabilita.CheckedChanged += new System.EventHandler(this.rdbInstCambioOraDiabilita_CheckedChanged);
            // 
            // tabPageTastiera
            // 
            this.tabPageTastiera.Controls.Add(this.tableLayoutPaneltASTIERA);
            this.tabPageTastiera.Location = new System.Drawing.Point(4, 46);
            this.tabPageTastiera.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPageTastiera.Name = "tabPageTastiera";
            this.tabPageTastiera.Size = new System.Drawing.Size(792, 550);
            this.tabPageTastiera.TabIndex = 1;
            this.tabPageTastiera.Text = "Tastiere";
            // 
            // tableLayoutPaneltASTIERA
            // 
            this.tableLayoutPaneltASTIERA.ColumnCount = 2;
            this.tableLayoutPaneltASTIERA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPaneltASTIERA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPaneltASTIERA.Controls.Add(this.tbcTastiera, 1, 0);
            this.tableLayoutPaneltASTIERA.Controls.Add(this.chkListTastiere, 0, 0);
            this.tableLayoutPaneltASTIERA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPaneltASTIERA.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPaneltASTIERA.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPaneltASTIERA.Name = "tableLayoutPaneltASTIERA";
            this.tableLayoutPaneltASTIERA.RowCount = 1;
            this.tableLayoutPaneltASTIERA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPaneltASTIERA.Size = new System.Drawing.Size(792, 550);
            this.tableLayoutPaneltASTIERA.TabIndex = 4;
            // 
            // tbcTastiera
            // 
            this.tbcTastiera.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tbcTastiera.Appearance = Dotnetrix.Controls.TabAppearanceEX.FlatButtons;
            this.tbcTastiera.Controls.Add(this.tabPageEX1);
            this.tbcTastiera.Controls.Add(this.tabPageEX17);
            this.tbcTastiera.Controls.Add(this.tabPageEX18);
            this.tbcTastiera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcTastiera.Location = new System.Drawing.Point(202, 2);
            this.tbcTastiera.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbcTastiera.Multiline = true;
            this.tbcTastiera.Name = "tbcTastiera";
            this.tbcTastiera.SelectedIndex = 0;
            this.tbcTastiera.Size = new System.Drawing.Size(588, 546);
            this.tbcTastiera.TabIndex = 4;
            this.tbcTastiera.UseVisualStyles = false;
            // 
            // tabPageEX1
            // 
            this.tabPageEX1.Controls.Add(this.chkLstTastParA600);
            this.tabPageEX1.Controls.Add(this.lblTastA600);
            this.tabPageEX1.Controls.Add(this.chkListTastieraParam);
            this.tabPageEX1.Controls.Add(this.label_buzz);
            this.tabPageEX1.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPageEX1.Name = "tabPageEX1";
            this.tabPageEX1.Size = new System.Drawing.Size(580, 517);
            this.tabPageEX1.TabIndex = 3;
            this.tabPageEX1.Text = "Parametri Tastiera";
            // 
            // chkLstTastParA600
            // 
            this.chkLstTastParA600.FormattingEnabled = true;
            this.chkLstTastParA600.Location = new System.Drawing.Point(230, 15);
            this.chkLstTastParA600.Name = "chkLstTastParA600";
            this.chkLstTastParA600.Size = new System.Drawing.Size(202, 109);
            this.chkLstTastParA600.TabIndex = 7;
            // 
            // lblTastA600
            // 
            this.lblTastA600.AutoSize = true;
            this.lblTastA600.Location = new System.Drawing.Point(227, 0);
            this.lblTastA600.Name = "lblTastA600";
            this.lblTastA600.Size = new System.Drawing.Size(79, 13);
            this.lblTastA600.TabIndex = 6;
            this.lblTastA600.Text = "Parametri A600";
            // 
            // chkListTastieraParam
            // 
            this.chkListTastieraParam.CheckOnClick = true;
            this.chkListTastieraParam.FormattingEnabled = true;
            this.chkListTastieraParam.Location = new System.Drawing.Point(0, 15);
            this.chkListTastieraParam.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chkListTastieraParam.Name = "chkListTastieraParam";
            this.chkListTastieraParam.Size = new System.Drawing.Size(202, 109);
            this.chkListTastieraParam.TabIndex = 5;
            // 
            // label_buzz
            // 
            this.label_buzz.AutoSize = true;
            this.label_buzz.Location = new System.Drawing.Point(2, 0);
            this.label_buzz.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_buzz.Name = "label_buzz";
            this.label_buzz.Size = new System.Drawing.Size(76, 13);
            this.label_buzz.TabIndex = 0;
            this.label_buzz.Text = "Buzzer tastiera";
            // 
            // tabPageEX17
            // 
            this.tabPageEX17.Controls.Add(this.chkLstTastiereSett);
            this.tabPageEX17.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX17.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPageEX17.Name = "tabPageEX17";
            this.tabPageEX17.Size = new System.Drawing.Size(580, 517);
            this.tabPageEX17.TabIndex = 1;
            this.tabPageEX17.Text = "Associa settori";
            // 
            // chkLstTastiereSett
            // 
            this.chkLstTastiereSett.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkLstTastiereSett.CheckOnClick = true;
            this.chkLstTastiereSett.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkLstTastiereSett.FormattingEnabled = true;
            this.chkLstTastiereSett.Location = new System.Drawing.Point(0, 0);
            this.chkLstTastiereSett.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chkLstTastiereSett.Name = "chkLstTastiereSett";
            this.chkLstTastiereSett.Size = new System.Drawing.Size(192, 510);
            this.chkLstTastiereSett.TabIndex = 2;
            // 
            // tabPageEX18
            // 
            this.tabPageEX18.Controls.Add(this.panel9);
            this.tabPageEX18.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX18.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPageEX18.Name = "tabPageEX18";
            this.tabPageEX18.Size = new System.Drawing.Size(580, 517);
            this.tabPageEX18.TabIndex = 2;
            this.tabPageEX18.Text = "Associa LED e Pulsanti";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.groupBox11);
            this.panel9.Controls.Add(this.groupBox12);
            this.panel9.Controls.Add(this.groupBox13);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(580, 517);
            this.panel9.TabIndex = 0;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.numOcLed4);
            this.groupBox11.Controls.Add(this.numOcLed3);
            this.groupBox11.Controls.Add(this.numOcLed2);
            this.groupBox11.Controls.Add(this.numOcLed1);
            this.groupBox11.Controls.Add(this.label12);
            this.groupBox11.Controls.Add(this.label19);
            this.groupBox11.Controls.Add(this.cmbTeastLed1);
            this.groupBox11.Controls.Add(this.label20);
            this.groupBox11.Controls.Add(this.cmbTeastLed2);
            this.groupBox11.Controls.Add(this.label21);
            this.groupBox11.Controls.Add(this.cmbTeastLed3);
            this.groupBox11.Controls.Add(this.label22);
            this.groupBox11.Controls.Add(this.cmbTeastLed4);
            this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox11.Location = new System.Drawing.Point(5, 6);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox11.Size = new System.Drawing.Size(304, 116);
            this.groupBox11.TabIndex = 21;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Associazione LED";
            // 
            // numOcLed4
            // 
            this.numOcLed4.Location = new System.Drawing.Point(249, 89);
            this.numOcLed4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numOcLed4.Name = "numOcLed4";
            this.numOcLed4.Size = new System.Drawing.Size(51, 20);
            this.numOcLed4.TabIndex = 12;
            // 
            // numOcLed3
            // 
            this.numOcLed3.Location = new System.Drawing.Point(249, 67);
            this.numOcLed3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numOcLed3.Name = "numOcLed3";
            this.numOcLed3.Size = new System.Drawing.Size(51, 20);
            this.numOcLed3.TabIndex = 11;
            // 
            // numOcLed2
            // 
            this.numOcLed2.Location = new System.Drawing.Point(249, 46);
            this.numOcLed2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numOcLed2.Name = "numOcLed2";
            this.numOcLed2.Size = new System.Drawing.Size(51, 20);
            this.numOcLed2.TabIndex = 10;
            // 
            // numOcLed1
            // 
            this.numOcLed1.Location = new System.Drawing.Point(249, 24);
            this.numOcLed1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numOcLed1.Name = "numOcLed1";
            this.numOcLed1.Size = new System.Drawing.Size(51, 20);
            this.numOcLed1.TabIndex = 9;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(246, 8);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "Oc/Sett.";
            // 
            // label19
            // 
            this.label19.Image = global::Xtream6.Properties.Resources.ledgreen;
            this.label19.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label19.Location = new System.Drawing.Point(5, 24);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 15);
            this.label19.TabIndex = 0;
            this.label19.Text = "Led 1";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbTeastLed1
            // 
            this.cmbTeastLed1.FormattingEnabled = true;
            this.cmbTeastLed1.Location = new System.Drawing.Point(90, 24);
            this.cmbTeastLed1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbTeastLed1.Name = "cmbTeastLed1";
            this.cmbTeastLed1.Size = new System.Drawing.Size(140, 21);
            this.cmbTeastLed1.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.Image = global::Xtream6.Properties.Resources.ledgreen;
            this.label20.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label20.Location = new System.Drawing.Point(5, 46);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 15);
            this.label20.TabIndex = 2;
            this.label20.Text = "Led 2";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbTeastLed2
            // 
            this.cmbTeastLed2.FormattingEnabled = true;
            this.cmbTeastLed2.Location = new System.Drawing.Point(90, 46);
            this.cmbTeastLed2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbTeastLed2.Name = "cmbTeastLed2";
            this.cmbTeastLed2.Size = new System.Drawing.Size(140, 21);
            this.cmbTeastLed2.TabIndex = 3;
            // 
            // label21
            // 
            this.label21.Image = global::Xtream6.Properties.Resources.ledgreen;
            this.label21.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label21.Location = new System.Drawing.Point(5, 67);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 15);
            this.label21.TabIndex = 4;
            this.label21.Text = "Led 3";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbTeastLed3
            // 
            this.cmbTeastLed3.FormattingEnabled = true;
            this.cmbTeastLed3.Location = new System.Drawing.Point(90, 67);
            this.cmbTeastLed3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbTeastLed3.Name = "cmbTeastLed3";
            this.cmbTeastLed3.Size = new System.Drawing.Size(140, 21);
            this.cmbTeastLed3.TabIndex = 5;
            // 
            // label22
            // 
            this.label22.Image = global::Xtream6.Properties.Resources.ledgreen;
            this.label22.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label22.Location = new System.Drawing.Point(5, 89);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 15);
            this.label22.TabIndex = 6;
            this.label22.Text = "Led 4";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbTeastLed4
            // 
            this.cmbTeastLed4.FormattingEnabled = true;
            this.cmbTeastLed4.Location = new System.Drawing.Point(90, 89);
            this.cmbTeastLed4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbTeastLed4.Name = "cmbTeastLed4";
            this.cmbTeastLed4.Size = new System.Drawing.Size(140, 21);
            this.cmbTeastLed4.TabIndex = 7;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.numOcTasto4);
            this.groupBox12.Controls.Add(this.numOcTasto3);
            this.groupBox12.Controls.Add(this.numOcTasto2);
            this.groupBox12.Controls.Add(this.numOcTasto1);
            this.groupBox12.Controls.Add(this.label29);
            this.groupBox12.Controls.Add(this.label28);
            this.groupBox12.Controls.Add(this.cmbTeastPuls1);
            this.groupBox12.Controls.Add(this.label27);
            this.groupBox12.Controls.Add(this.cmbTeastPuls4);
            this.groupBox12.Controls.Add(this.cmbTeastPuls2);
            this.groupBox12.Controls.Add(this.label25);
            this.groupBox12.Controls.Add(this.label26);
            this.groupBox12.Controls.Add(this.cmbTeastPuls3);
            this.groupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox12.Location = new System.Drawing.Point(5, 127);
            this.groupBox12.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox12.Size = new System.Drawing.Size(304, 116);
            this.groupBox12.TabIndex = 22;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Associazione PULSANTI";
            // 
            // numOcTasto4
            // 
            this.numOcTasto4.Location = new System.Drawing.Point(249, 89);
            this.numOcTasto4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numOcTasto4.Name = "numOcTasto4";
            this.numOcTasto4.Size = new System.Drawing.Size(51, 20);
            this.numOcTasto4.TabIndex = 21;
            // 
            // numOcTasto3
            // 
            this.numOcTasto3.Location = new System.Drawing.Point(249, 68);
            this.numOcTasto3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numOcTasto3.Name = "numOcTasto3";
            this.numOcTasto3.Size = new System.Drawing.Size(51, 20);
            this.numOcTasto3.TabIndex = 20;
            // 
            // numOcTasto2
            // 
            this.numOcTasto2.Location = new System.Drawing.Point(249, 46);
            this.numOcTasto2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numOcTasto2.Name = "numOcTasto2";
            this.numOcTasto2.Size = new System.Drawing.Size(51, 20);
            this.numOcTasto2.TabIndex = 19;
            // 
            // numOcTasto1
            // 
            this.numOcTasto1.Location = new System.Drawing.Point(249, 25);
            this.numOcTasto1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numOcTasto1.Name = "numOcTasto1";
            this.numOcTasto1.Size = new System.Drawing.Size(51, 20);
            this.numOcTasto1.TabIndex = 18;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(246, 9);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(48, 13);
            this.label29.TabIndex = 17;
            this.label29.Text = "Oc/Sett.";
            // 
            // label28
            // 
            this.label28.Image = global::Xtream6.Properties.Resources.khotkeys;
            this.label28.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label28.Location = new System.Drawing.Point(2, 24);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(83, 15);
            this.label28.TabIndex = 9;
            this.label28.Text = "Pulsante A";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbTeastPuls1
            // 
            this.cmbTeastPuls1.FormattingEnabled = true;
            this.cmbTeastPuls1.Location = new System.Drawing.Point(90, 24);
            this.cmbTeastPuls1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbTeastPuls1.Name = "cmbTeastPuls1";
            this.cmbTeastPuls1.Size = new System.Drawing.Size(140, 21);
            this.cmbTeastPuls1.TabIndex = 10;
            // 
            // label27
            // 
            this.label27.Image = global::Xtream6.Properties.Resources.khotkeys;
            this.label27.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label27.Location = new System.Drawing.Point(2, 46);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(83, 15);
            this.label27.TabIndex = 11;
            this.label27.Text = "Pulsante B";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbTeastPuls4
            // 
            this.cmbTeastPuls4.FormattingEnabled = true;
            this.cmbTeastPuls4.Location = new System.Drawing.Point(90, 89);
            this.cmbTeastPuls4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbTeastPuls4.Name = "cmbTeastPuls4";
            this.cmbTeastPuls4.Size = new System.Drawing.Size(140, 21);
            this.cmbTeastPuls4.TabIndex = 16;
            // 
            // cmbTeastPuls2
            // 
            this.cmbTeastPuls2.FormattingEnabled = true;
            this.cmbTeastPuls2.Location = new System.Drawing.Point(90, 46);
            this.cmbTeastPuls2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbTeastPuls2.Name = "cmbTeastPuls2";
            this.cmbTeastPuls2.Size = new System.Drawing.Size(140, 21);
            this.cmbTeastPuls2.TabIndex = 12;
            // 
            // label25
            // 
            this.label25.Image = ((System.Drawing.Image)(resources.GetObject("label25.Image")));
            this.label25.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label25.Location = new System.Drawing.Point(2, 89);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(83, 15);
            this.label25.TabIndex = 15;
            this.label25.Text = "Pulsante D";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.Image = ((System.Drawing.Image)(resources.GetObject("label26.Image")));
            this.label26.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label26.Location = new System.Drawing.Point(2, 67);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(83, 15);
            this.label26.TabIndex = 13;
            this.label26.Text = "Pulsante C";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbTeastPuls3
            // 
            this.cmbTeastPuls3.FormattingEnabled = true;
            this.cmbTeastPuls3.Location = new System.Drawing.Point(90, 67);
            this.cmbTeastPuls3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbTeastPuls3.Name = "cmbTeastPuls3";
            this.cmbTeastPuls3.Size = new System.Drawing.Size(140, 21);
            this.cmbTeastPuls3.TabIndex = 14;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.chkTastiereQ_PE);
            this.groupBox13.Controls.Add(this.chkTastiereQ_HO);
            this.groupBox13.Controls.Add(this.chkTastiereQ_AR);
            this.groupBox13.Controls.Add(this.chkTastiereQ_ON);
            this.groupBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox13.Location = new System.Drawing.Point(2, 248);
            this.groupBox13.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox13.Size = new System.Drawing.Size(233, 111);
            this.groupBox13.TabIndex = 23;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Associazione QUICK ARM";
            // 
            // chkTastiereQ_PE
            // 
            this.chkTastiereQ_PE.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkTastiereQ_PE.Location = new System.Drawing.Point(5, 81);
            this.chkTastiereQ_PE.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chkTastiereQ_PE.Name = "chkTastiereQ_PE";
            this.chkTastiereQ_PE.Size = new System.Drawing.Size(109, 25);
            this.chkTastiereQ_PE.TabIndex = 3;
            this.chkTastiereQ_PE.Text = "PERIMETRO";
            this.chkTastiereQ_PE.UseVisualStyleBackColor = true;
        }
    }
}
