/*
 * Lets the user manage the voice messages stored on a control panel. It can replace the main set
 * with a raw .pcm file, add single custom messages converted from WAV with sox, list, download,
 * add or remove custom messages in a grid, and erase them all. Each operation picks a link through
 * FrmChooseConnection, wraps it in ProtocolloA4 and a GestioneFonie session kept in gf, and
 * authenticates through EffettuaConnessione using the service codes typed in the panel. Transfers
 * run on BackgroundWorkers whose progress is relayed to pgBar, while the click handler loops on
 * Sleep and Application.DoEvents until the worker ends, trading input and result through an
 * AddFoniaParam. The device header gives one byte per slot (0xFF free, otherwise a length in
 * 1024-byte blocks), and descriptions live in a local XML file per customer code under .\Fonie\.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Xtream6.EEprom;
using CoreLib.Connections;
using System.IO;
using CoreLib.Forms;
using System.Diagnostics;
using System.Data;

namespace Xtream6.Windows.Panels
{
    public class ctrlFonie : UserControl
    {
        #region ***** Controlli *****
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnWriteMain;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnGestFonie;
        private System.Windows.Forms.Button btnAddFonia;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.ComponentModel.BackgroundWorker bgw_add_fonia;
        private System.ComponentModel.BackgroundWorker bgw_write_principali;
        private System.Windows.Forms.ProgressBar pgBar;
        private System.Windows.Forms.GroupBox grpGest;
        private System.ComponentModel.BackgroundWorker bgw_download_fonie;
        private System.Windows.Forms.Button btnReadAllSys;
        private System.Windows.Forms.Button btnAnnulla;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox grpCodici;
        private System.Windows.Forms.TextBox txtCodiceAcc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCodiceProg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpOp;
        private System.Windows.Forms.Label lblOp;
        private System.Windows.Forms.Timer tmr_ask_alive;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button btnRecSound;
        private System.Windows.Forms.Button btnSpeeck;
        private System.Windows.Forms.LinkLabel lblDownload35;
        /// <summary>
        /// Each row's Tag holds a GestRowType: IN_CENTRALE for messages read from the device,
        /// FILE_CARICATO for a WAV loaded but not yet sent, and FILE_NON_CARICATO for the trailing
        /// new row that acts as the add button. The row index of an IN_CENTRALE row doubles as the
        /// header slot index passed to DownloadFoniaPersonalizzata.
        /// </summary>
        private System.Windows.Forms.DataGridView dgGest;
        private System.Windows.Forms.Button btnSaveGest;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgc_nf;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgc_desc;
        private System.Windows.Forms.DataGridViewImageColumn dgc_dw;
        private System.Windows.Forms.Button btnShowCodici;
        #endregion

        #region ***** Variabili di classe *****
        private Xtream6EEprom current_eeprom;
        /// <summary>
        /// Outcome of the last connection attempt: 2 while pending, 1 when connected, 0 when there
        /// is no answer or the user cancelled, and -1 to -5 for the refusals listed in
        /// EffettuaConnessione. It is written by the two connection callbacks and by
        /// btnAnnulla_Click, and read by the wait loop.
        /// </summary>
        private int esitoConnessione;

        /// <summary>
        /// Non-null only while EffettuaConnessione is waiting, so btnAnnulla_Click can abort the
        /// pending attempt.
        /// </summary>
        ProtocolloA4.StabilisciConnessione_Async stabilisciConnessioneAsync;
        /// <summary>
        /// Session for the current link. Every connect path replaces it, and Disconnetti, the grid
        /// actions and the worker parameters all go through it.
        /// </summary>
        private ProtocolloA4.GestioneFonie gf;

        /// <summary>
        /// Filled together with intestazione by GetIntestazioneFonie.
        /// </summary>
        private byte nProg;
        /// <summary>
        /// One byte per custom-message slot: 0xFF marks a free slot, and any other value is that
        /// message's length in 1024-byte blocks, so each slot's offset is the sum of the entries
        /// before it.
        /// </summary>
        private byte[] intestazione; 
        #endregion

        #region ***** Dispose *****
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // Closes any session still open when the panel is disposed, so the device receives
                // the goodbye command rather than a dropped link.
                Disconnetti();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ***** InitializeComponent *****
        /// <summary>
        /// Several group boxes and buttons start hidden; the constructor and the handlers below
        /// show grpGest, grpOp, grpCodici, btnSpeeck or lblDownload35 when they are needed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnWriteMain = new System.Windows.Forms.Button();
            this.pgBar = new System.Windows.Forms.ProgressBar();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAddFonia = new System.Windows.Forms.Button();
            this.btnGestFonie = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.bgw_add_fonia = new System.ComponentModel.BackgroundWorker();
            this.bgw_write_principali = new System.ComponentModel.BackgroundWorker();
            this.grpGest = new System.Windows.Forms.GroupBox();
            this.btnSaveGest = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.dgGest = new System.Windows.Forms.DataGridView();
            this.dgc_nf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgc_desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgc_dw = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnReadAllSys = new System.Windows.Forms.Button();
            this.bgw_download_fonie = new System.ComponentModel.BackgroundWorker();
            this.grpCodici = new System.Windows.Forms.GroupBox();
            this.txtCodiceAcc = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCodiceProg = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grpOp = new System.Windows.Forms.GroupBox();
            this.lblOp = new System.Windows.Forms.Label();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.tmr_ask_alive = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.btnSpeeck = new System.Windows.Forms.Button();
            this.btnRecSound = new System.Windows.Forms.Button();
            this.lblDownload35 = new System.Windows.Forms.LinkLabel();
            this.btnShowCodici = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpGest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGest)).BeginInit();
            this.grpCodici.SuspendLayout();
            this.grpOp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnWriteMain);
            this.groupBox1.Location = new System.Drawing.Point(427, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 116);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fonie  PRINCIPALI";
            this.groupBox1.Visible = false;
            // 
            // btnWriteMain
            // 
            this.btnWriteMain.Image = global::Xtream6.Properties.Resources.amarok;
            this.btnWriteMain.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnWriteMain.Location = new System.Drawing.Point(6, 31);
            this.btnWriteMain.Name = "btnWriteMain";
            this.btnWriteMain.Size = new System.Drawing.Size(188, 52);
            this.btnWriteMain.TabIndex = 0;
            this.btnWriteMain.Text = "Aggiorna fonie \r\nprincipali";
            this.btnWriteMain.UseVisualStyleBackColor = true;
            this.btnWriteMain.Click += new System.EventHandler(this.btnWriteMain_Click);
            // 
            // pgBar
            // 
            this.pgBar.Location = new System.Drawing.Point(9, 120);
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new System.Drawing.Size(155, 12);
            this.pgBar.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnAddFonia);
            this.groupBox2.Controls.Add(this.btnGestFonie);
            this.groupBox2.Location = new System.Drawing.Point(9, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(412, 116);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Fonie  PERSONALIZZATE";
            // 
            // btnAddFonia
            // 
            this.btnAddFonia.Image = global::Xtream6.Properties.Resources.juk;
            this.btnAddFonia.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAddFonia.Location = new System.Drawing.Point(6, 31);
            this.btnAddFonia.Name = "btnAddFonia";
            this.btnAddFonia.Size = new System.Drawing.Size(188, 52);
            this.btnAddFonia.TabIndex = 0;
            this.btnAddFonia.Text = "Aggiungi singola\r\nfonia\r\n";
            this.btnAddFonia.UseVisualStyleBackColor = true;
            this.btnAddFonia.Click += new System.EventHandler(this.btnAddFonia_Click);
            // 
            // btnGestFonie
            // 
            this.btnGestFonie.Image = global::Xtream6.Properties.Resources.artscontrol;
            this.btnGestFonie.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnGestFonie.Location = new System.Drawing.Point(200, 32);
            this.btnGestFonie.Name = "btnGestFonie";
            this.btnGestFonie.Size = new System.Drawing.Size(188, 51);
            this.btnGestFonie.TabIndex = 1;
            this.btnGestFonie.Text = "Gestisci archivio\r\nfonie centrale\r\n";
            this.btnGestFonie.UseVisualStyleBackColor = true;
            this.btnGestFonie.Click += new System.EventHandler(this.btnGestFonie_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // bgw_add_fonia
            // 
            this.bgw_add_fonia.WorkerReportsProgress = true;
            this.bgw_add_fonia.WorkerSupportsCancellation = true;
            this.bgw_add_fonia.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_add_fonia_DoWork);
            this.bgw_add_fonia.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_add_fonia_ProgressChanged);
            // 
            // bgw_write_principali
            // 
            this.bgw_write_principali.WorkerReportsProgress = true;
            this.bgw_write_principali.WorkerSupportsCancellation = true;
            this.bgw_write_principali.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_write_principali_DoWork);
            this.bgw_write_principali.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_write_principali_ProgressChanged);
            // 
            // grpGest
            // 
            this.grpGest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grpGest.Controls.Add(this.btnSaveGest);
            this.grpGest.Controls.Add(this.button1);
            this.grpGest.Controls.Add(this.dgGest);
            this.grpGest.Location = new System.Drawing.Point(9, 125);
            this.grpGest.Name = "grpGest";
            this.grpGest.Size = new System.Drawing.Size(612, 478);
            this.grpGest.TabIndex = 2;
            this.grpGest.TabStop = false;
            this.grpGest.Text = "Gestione archivio fonie personalizzate";
            this.grpGest.Visible = false;
            // 
            // btnSaveGest
            // 
            this.btnSaveGest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveGest.Image = global::Xtream6.Properties.Resources.kaboodleloop;
            this.btnSaveGest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveGest.Location = new System.Drawing.Point(468, 442);
            this.btnSaveGest.Name = "btnSaveGest";
            this.btnSaveGest.Size = new System.Drawing.Size(138, 26);
            this.btnSaveGest.TabIndex = 13;
            this.btnSaveGest.Text = "Salva modifiche";
            this.btnSaveGest.UseVisualStyleBackColor = true;
            this.btnSaveGest.Click += new System.EventHandler(this.btnSaveGest_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Image = global::Xtream6.Properties.Resources.cancel;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(6, 440);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(138, 28);
            this.button1.TabIndex = 10;
            this.button1.Text = "Elimina TUTTE";
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dgGest
            // 
            this.dgGest.AllowUserToDeleteRows = false;
            this.dgGest.AllowUserToResizeColumns = false;
            this.dgGest.AllowUserToResizeRows = false;
            this.dgGest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgGest.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgGest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgc_nf,
            this.dgc_desc,
            this.dgc_dw});
            this.dgGest.Location = new System.Drawing.Point(6, 19);
            this.dgGest.Name = "dgGest";
            this.dgGest.Size = new System.Drawing.Size(600, 417);
            this.dgGest.TabIndex = 12;
            this.dgGest.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgGest_RowsAdded);
            this.dgGest.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGest_CellContentClick);
            // 
            // dgc_nf
            // 
            this.dgc_nf.FillWeight = 20F;
            this.dgc_nf.HeaderText = "#";
            this.dgc_nf.Name = "dgc_nf";
            this.dgc_nf.ReadOnly = true;
            // 
            // dgc_desc
            // 
            this.dgc_desc.HeaderText = "Descrizione";
            this.dgc_desc.Name = "dgc_desc";
            // 
            // dgc_dw
            // 
            this.dgc_dw.FillWeight = 15F;
            this.dgc_dw.HeaderText = "";
            this.dgc_dw.Name = "dgc_dw";
            // 
            // btnReadAllSys
            // 
            this.btnReadAllSys.Location = new System.Drawing.Point(663, 360);
            this.btnReadAllSys.Name = "btnReadAllSys";
            this.btnReadAllSys.Size = new System.Drawing.Size(131, 23);
            this.btnReadAllSys.TabIndex = 5;
            this.btnReadAllSys.Text = "Scarica PRINCIPALI";
            this.btnReadAllSys.UseVisualStyleBackColor = true;
            this.btnReadAllSys.Visible = false;
            this.btnReadAllSys.Click += new System.EventHandler(this.btnReadAllSys_Click);
            // 
            // bgw_download_fonie
            // 
            this.bgw_download_fonie.WorkerReportsProgress = true;
            this.bgw_download_fonie.WorkerSupportsCancellation = true;
            this.bgw_download_fonie.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_download_fonie_DoWork);
            this.bgw_download_fonie.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_download_fonie_ProgressChanged);
            // 
            // grpCodici
            // 
            this.grpCodici.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCodici.Controls.Add(this.txtCodiceAcc);
            this.grpCodici.Controls.Add(this.label1);
            this.grpCodici.Controls.Add(this.txtCodiceProg);
            this.grpCodici.Controls.Add(this.label2);
            this.grpCodici.Location = new System.Drawing.Point(627, 22);
            this.grpCodici.Name = "grpCodici";
            this.grpCodici.Size = new System.Drawing.Size(170, 97);
            this.grpCodici.TabIndex = 17;
            this.grpCodici.TabStop = false;
            this.grpCodici.Text = "Credenziali di accesso";
            this.grpCodici.Visible = false;
            // 
            // txtCodiceAcc
            // 
            this.txtCodiceAcc.Location = new System.Drawing.Point(9, 32);
            this.txtCodiceAcc.MaxLength = 6;
            this.txtCodiceAcc.Name = "txtCodiceAcc";
            this.txtCodiceAcc.PasswordChar = '*';
            this.txtCodiceAcc.Size = new System.Drawing.Size(100, 20);
            this.txtCodiceAcc.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Codice Servizio Accesso:";
            // 
            // txtCodiceProg
            // 
            this.txtCodiceProg.Location = new System.Drawing.Point(9, 71);
            this.txtCodiceProg.MaxLength = 6;
            this.txtCodiceProg.Name = "txtCodiceProg";
            this.txtCodiceProg.PasswordChar = '*';
            this.txtCodiceProg.Size = new System.Drawing.Size(100, 20);
            this.txtCodiceProg.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Codice Servizio Programmazione";
            // 
            // grpOp
            // 
            this.grpOp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOp.Controls.Add(this.pgBar);
            this.grpOp.Controls.Add(this.lblOp);
            this.grpOp.Controls.Add(this.btnAnnulla);
            this.grpOp.Location = new System.Drawing.Point(627, 125);
            this.grpOp.Name = "grpOp";
            this.grpOp.Size = new System.Drawing.Size(170, 138);
            this.grpOp.TabIndex = 18;
            this.grpOp.TabStop = false;
            this.grpOp.Text = "Stato Operazione";
            this.grpOp.Visible = false;
            // 
            // lblOp
            // 
            this.lblOp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOp.Location = new System.Drawing.Point(6, 19);
            this.lblOp.Name = "lblOp";
            this.lblOp.Size = new System.Drawing.Size(178, 36);
            this.lblOp.TabIndex = 0;
            this.lblOp.Text = "Connessione alla centrale in corso...";
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Image = global::Xtream6.Properties.Resources.connect_no;
            this.btnAnnulla.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAnnulla.Location = new System.Drawing.Point(9, 58);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(155, 56);
            this.btnAnnulla.TabIndex = 10;
            this.btnAnnulla.Text = "Annulla operazione";
            this.btnAnnulla.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAnnulla.UseVisualStyleBackColor = true;
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // tmr_ask_alive
            // 
            this.tmr_ask_alive.Enabled = true;
            this.tmr_ask_alive.Interval = 15000;
            this.tmr_ask_alive.Tick += new System.EventHandler(this.tmr_ask_alive_Tick);
            // 
            // btnSpeeck
            // 
            this.btnSpeeck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpeeck.Image = global::Xtream6.Properties.Resources.package_editors;
            this.btnSpeeck.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSpeeck.Location = new System.Drawing.Point(636, 489);
            this.btnSpeeck.Name = "btnSpeeck";
            this.btnSpeeck.Size = new System.Drawing.Size(155, 54);
            this.btnSpeeck.TabIndex = 20;
            this.btnSpeeck.Text = "Crea Fonia";
            this.btnSpeeck.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSpeeck.UseVisualStyleBackColor = true;
            this.btnSpeeck.Visible = false;
            this.btnSpeeck.Click += new System.EventHandler(this.btnSpeeck_Click);
            // 
            // btnRecSound
            // 
            this.btnRecSound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRecSound.Image = global::Xtream6.Properties.Resources.kmixdocked;
            this.btnRecSound.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRecSound.Location = new System.Drawing.Point(636, 549);
            this.btnRecSound.Name = "btnRecSound";
            this.btnRecSound.Size = new System.Drawing.Size(155, 54);
            this.btnRecSound.TabIndex = 19;
            this.btnRecSound.Text = "Registra Fonia";
            this.btnRecSound.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRecSound.UseVisualStyleBackColor = true;
            this.btnRecSound.Click += new System.EventHandler(this.btnRecSound_Click);
            // 
            // lblDownload35
            // 
            this.lblDownload35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownload35.Location = new System.Drawing.Point(617, 458);
            this.lblDownload35.Name = "lblDownload35";
            this.lblDownload35.Size = new System.Drawing.Size(183, 28);
            this.lblDownload35.TabIndex = 21;
            this.lblDownload35.TabStop = true;
            this.lblDownload35.Text = "Scarica .Net 3.5 \r\n(abilita la creazione di fonie da testo)";
            this.lblDownload35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDownload35.Visible = false;
            this.lblDownload35.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDownload35_LinkClicked);
            // 
            // btnShowCodici
            // 
            this.btnShowCodici.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowCodici.Location = new System.Drawing.Point(627, 0);
            this.btnShowCodici.Name = "btnShowCodici";
            this.btnShowCodici.Size = new System.Drawing.Size(131, 23);
            this.btnShowCodici.TabIndex = 22;
            this.btnShowCodici.Text = "Mostra Codici";
            this.btnShowCodici.UseVisualStyleBackColor = true;
            this.btnShowCodici.Click += new System.EventHandler(this.button2_Click);
            // 
            // ctrlFonie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnShowCodici);
            this.Controls.Add(this.lblDownload35);
            this.Controls.Add(this.btnSpeeck);
            this.Controls.Add(this.btnRecSound);
            this.Controls.Add(this.grpOp);
            this.Controls.Add(this.grpCodici);
            this.Controls.Add(this.grpGest);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnReadAllSys);
            this.Controls.Add(this.groupBox1);
            this.Name = "ctrlFonie";
            this.Size = new System.Drawing.Size(800, 606);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.grpGest.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGest)).EndInit();
            this.grpCodici.ResumeLayout(false);
            this.grpCodici.PerformLayout();
            this.grpOp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region ***** _TL *****
        /// <summary>
        /// Every user-visible string passes through here so the main form's language manager can
        /// return its translation.
        /// </summary>
        private string _TL(string s)
        {
           return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s);
        } 
        #endregion

        #region ***** Costruttori *****

        /// <summary>
        /// With this constructor the access-code boxes stay empty, so EffettuaConnessione sends 0
        /// for both codes.
        /// </summary>
        public ctrlFonie()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the two masked code boxes from the eeprom's service codes, which
        /// BITMAP8.GetCrossNibbleNumericString turns into digit strings; each box accepts at most
        /// six characters.
        /// </summary>
        public ctrlFonie(Xtream6EEprom current_eeprom)
        {
            InitializeComponent();

            this.current_eeprom = current_eeprom;

            this.txtCodiceAcc.Text = CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericString(current_eeprom.codici_servizio.accesso.cifre);
            this.txtCodiceProg.Text = CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericString(current_eeprom.codici_servizio.programmazione.cifre);

            try
            {
                // The text-to-speech tool is offered only when the .NET 3.5 folder exists or the
                // runtime has System.Speech; otherwise the download link is shown. If the check
                // throws, both stay hidden.
                string basePath = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\..\Microsoft.NET\Framework\v3.5";
                if (Directory.Exists(basePath) || Type.GetType("System.Speech.Synthesis.SpeechSynthesizer, System.Speech") != null)
                {
                    btnSpeeck.Show();
                }
                else
                {
                    lblDownload35.Show();
                }
            }
            catch 
            {}
        } 
        #endregion

        #region ***** EffettuaConnessione. *****

        /// <summary>
        /// Runs the connection handshake for pa4 and blocks until it ends, while keeping the UI
        /// responsive. It returns 1 on success; any other value has already been reported to the
        /// user, and the session has been closed.
        /// </summary>
        private int EffettuaConnessione(ProtocolloA4 pa4)
        {
            int tipoCentrale = Xtream6Class.IDCentrale;
            int codiceCliente = Convert.ToInt32(Xtream6Class.mainP.CodiceCliente);
            int version_eeprom = Xtream6Class.VersioneEE;
            int codice_accesso_servizio = 0;
            int codice_programmazione_servizio = 0;

            // Empty or non-numeric text becomes 0 through GetIntOrZero, so a blank box sends code
            // 0 instead of failing.
            codice_accesso_servizio = QSoft.QConvert.GetIntOrZero(this.txtCodiceAcc.Text);
            codice_programmazione_servizio = QSoft.QConvert.GetIntOrZero(this.txtCodiceProg.Text);

            // 2 is the pending marker and must be set before the attempt is created, because the
            // callbacks or btnAnnulla_Click overwrite it and the loop below exits only when the
            // value changes.
            esitoConnessione = 2;
            // Both delegates report back through esitoConnessione: OnEnded leads to 1, and OnError
            // stores its error code. The receive timeout is taken from the underlying connection.
            stabilisciConnessioneAsync = new ProtocolloA4.StabilisciConnessione_Async(codiceCliente, tipoCentrale, version_eeprom,
                                                            codice_accesso_servizio, codice_programmazione_servizio,
                                                            pa4, pa4.GetConnection().ReciveTimeout, 
                                                            new ProtocolloA4.StabilisciConnessione_Async.OnEnded(this.onConnessioneStabilita),
                                                            new ProtocolloA4.StabilisciConnessione_Async.OnError(this.onErroreConnessione));

            this.grpOp.Show();
            this.lblOp.Text = _TL("Connessione alla centrale in corso...");

            Cursor.Current = Cursors.WaitCursor;
            // Polls every 150 ms and pumps messages with DoEvents so the cancel button stays
            // clickable; btnAnnulla_Click sets 0, which ends the loop as "no answer".
            while (esitoConnessione == 2)
            {
                System.Threading.Thread.Sleep(150);
                Application.DoEvents();
            }
            // Cleared so that a later cancel click does not abort an attempt that has already
            // finished.
            stabilisciConnessioneAsync = null;
            Cursor.Current = Cursors.Default;

            // For example, an attempt that ends with -4 appends "Autorizzazione negata" to the
            // message, while a code outside 0 and -1 to -5 leaves only the newline.
            if (esitoConnessione != 1)
            {
                string reason = "\n";

                if (esitoConnessione == 0)
                {
                    reason += _TL("La centrale non risponde");
                }
                else if (esitoConnessione == -1)
                {
                    reason += _TL("Tipo centrale non congruo");
                }
                else if (esitoConnessione == -2)
                {
                    reason += _TL("Codice centrale non congruo");
                }
                else if (esitoConnessione == -3)
                {
                    reason += _TL("Versione eeprom non congrua");
                }
                else if (esitoConnessione == -4)
                {
                    reason += _TL("Autorizzazione negata");
                }  
                else if (esitoConnessione == -5)
                {
                    reason += _TL("Connessione non avvenuta");
                }

                // Closes the half-open session before warning the user, so the next operation
                // starts from a closed link.
                Disconnetti();

                this.grpOp.Hide();
                MessageBox.Show(_TL("Impossibile stabilire una connessione con la centrale.") +  reason,
                                _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return esitoConnessione;
        } 
        #endregion 

        #region ***** onErroreConnessione delegate. *****
        /// <summary>
        /// Called by the connection attempt with its error code, which becomes the value
        /// EffettuaConnessione reports.
        /// </summary>
        private void onErroreConnessione(int tipoErrore)
        {
            esitoConnessione = tipoErrore;
        } 
        #endregion

        #region ***** onConnessioneStabilita delegate. *****
        private void onConnessioneStabilita()
        {
            esitoConnessione = 1;
        } 
        #endregion

        #region ***** Disconnetti *****
        /// <summary>
        /// Does nothing when there is no session or its link is already closed; otherwise it sends
        /// BYE before ending the connection. It can be called repeatedly, and most handlers call it
        /// both before and after their work.
        /// </summary>
        private void Disconnetti()
        {
            if (gf != null && gf.Pa4.isConnected())
            {
                gf.Pa4.SendCmdBYE();
                gf.Pa4.EndConnection();
            }
        }
        #endregion

        #region ***** btnWriteMain_Click *****
        /// <summary>
        /// Replaces the main messages with the bytes of a .pcm file, sent exactly as read with no
        /// conversion.
        /// </summary>
        private void btnWriteMain_Click(object sender, EventArgs e)
        {
            // Hides the grid and drops its session first, because this path opens a new connection
            // and stores it in gf.
            grpGest.Hide();
            Disconnetti();

            // While a write is still running, the handler refuses to start a second one on the
            // same session.
            if (this.bgw_write_principali.IsBusy)
                return;

            string fileName = "";
            this.openFileDialog.Reset();

            this.openFileDialog.Title = _TL("Carica file pcm");
            this.openFileDialog.InitialDirectory = Application.StartupPath;
            this.openFileDialog.Filter = "PCM files (*.pcm)|*.pcm";
            this.openFileDialog.FilterIndex = 0;
            this.openFileDialog.RestoreDirectory = true;

            List<byte> fileData = new List<byte>();

            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog.FileName;

                try
                {
                    // Reads the whole file byte by byte into fileData; an error clears fileName so
                    // the check below ends the handler.
                    FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    int val;
                    while ((val = fs.ReadByte()) >= 0)
                    {
                        fileData.Add((byte)val);
                    }
                    fs.Close();
                }
                catch (Exception exc)
                {
                    fileName = "";
                    MessageBox.Show(_TL("Si è verificato un errore durante l'apertura del file:\n") + exc.Message, _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // Also reached when the dialog was cancelled, because fileName then stays empty.
            if (fileName == "" || !File.Exists(fileName))
            {
                return;
            }

            ProtocolloA4 pa4 = null;

            // The user picks the link here; cancelling the chooser ends the handler before
            // anything is opened.
            FrmChooseConnection cc = new FrmChooseConnection(Xtream6Class.mainP);
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(cc);
            cc.ShowDialog();

            if (cc.premuto_ok)
            {
                IConnectable con = cc.Connection;
                pa4 = new ProtocolloA4(con);
                pa4.NoTimeout = true;
            }
            else
                return;

            // gf has to be assigned before EffettuaConnessione runs, because a failed attempt
            // calls Disconnetti, which reads gf.
            gf = new ProtocolloA4.GestioneFonie(pa4);
            if (EffettuaConnessione(pa4) != 1)
                return;

            AddFoniaParam ap = new AddFoniaParam();
            ap.gf = gf;
            ap.data = fileData.ToArray();

            // The worker clears the main area and then sends the data; the loop below waits for it
            // while DoEvents delivers its progress reports to pgBar.
            this.bgw_write_principali.RunWorkerAsync(ap);

            this.grpOp.Show();
            this.lblOp.Text = _TL("Aggiornamento fonie principali....");
            this.grpOp.Refresh();
            this.pgBar.Value = 0;
            Application.DoEvents(); 

            while (bgw_write_principali.IsBusy)
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
            }

            this.grpOp.Hide();

            // esito_ok is written by the worker and read here only after IsBusy has turned false.
            if (ap.esito_ok)
                MessageBox.Show(_TL("Fonie programmate con successo"), _TL("Esito OK"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(_TL("Si è verificato un errore nella programmazione delle fonie."), _TL("ERRORE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);

            Disconnetti();       
        } 
        #endregion 

        #region ***** DoWork di WritePrincipals. *****

        /// <summary>
        /// Runs on the worker thread: it clears all main messages, then sends data, with progress
        /// relayed through onProgressMainFonie; esito_ok records the result of the send.
        /// </summary>
        private void bgw_write_principali_DoWork(object sender, DoWorkEventArgs e)
        {
            AddFoniaParam p = (AddFoniaParam)e.Argument;
            ProtocolloA4.GestioneFonie gestF = p.gf;
            byte[] data = p.data;

            gestF.ClearAllFoniePrincipali();
            p.esito_ok = gestF.InviaFoniePrincipali(data, this.onProgressMainFonie);
        } 
        #endregion 

        #region ***** onProgressMainFonie delegate. *****
        /// <summary>
        /// Called from inside the send on the worker thread; ReportProgress hands the value to the
        /// UI thread, where ProgressChanged updates the bar.
        /// </summary>
        private void onProgressMainFonie(int perc)
        {
            bgw_write_principali.ReportProgress(perc);
        } 
        #endregion 

        #region ***** ProgressChanged di DoWorkEvents di WritePrincipals. *****
        /// <summary>
        /// The percentage must lie within pgBar's 0 to 100 range, or setting Value throws.
        /// </summary>
        private void bgw_write_principali_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!this.pgBar.Visible)
                this.pgBar.Show();
            this.pgBar.Value = e.ProgressPercentage;
        } 
        #endregion

        #region ***** GetWavData *****
        /// <summary>
        /// Asks for a WAV file, converts it with sox to 8000 Hz mono raw .s8 data and returns those
        /// bytes, or returns null after telling the user why. On success fileName holds the bare
        /// file name, which callers use as the message description.
        /// </summary>
        private byte[] GetWavData(out string fileName)
        {
            fileName = "";
            this.openFileDialog.Reset();

            this.openFileDialog.Title = _TL("Carica file audio");
            this.openFileDialog.InitialDirectory = Application.StartupPath;
            this.openFileDialog.Filter = "Wave files (*.wav)|*.wav";
            this.openFileDialog.FilterIndex = 0;
            this.openFileDialog.RestoreDirectory = true;

            List<byte> fileData = new List<byte>();

            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog.FileName;

                try
                {
                    string name = fileName;
                    // Only a .wav extension triggers conversion; any other file picked through the
                    // dialog is read as raw data unchanged.
                    if (Path.GetExtension(name).ToLower().EndsWith("wav"))
                    {
                        // The converted data goes to a fixed scratch file under .\LibSound,
                        // deleted first; if it cannot be deleted, a fresh name in the temp folder
                        // is used instead.
                        name = @".\LibSound\temp_file.s8";
                        try
                        {
                            if (File.Exists(name))
                                File.Delete(name);
                        }
                        catch
                        {
                            name = Path.GetTempFileName() + ".s8";
                        }

                        try
                        {

                            Process p = new Process();
                            // sox resamples the input to 8000 Hz on one channel, and the .s8
                            // extension of the output makes it write headerless signed 8-bit
                            // samples.
                            string par = "-V  \"" + fileName + "\" -r 8000 -c 1  \"" + name + "\"";
                            p.StartInfo = new ProcessStartInfo(@".\LibSound\sox.exe", par);
                            p.StartInfo.CreateNoWindow = true;
                            p.Start();
                            // If sox is still running after 30 seconds, reading ExitCode throws
                            // and the catch below reports the file as invalid audio; a missing
                            // sox.exe ends there too.
                            p.WaitForExit(30000); //30 sec max
                            bool esitoConv = (p.ExitCode == 0);
                            esitoConv &= File.Exists(name);
                        }
                        catch
                        {
                            MessageBox.Show(_TL("Il file selezionato non viene riconosciuto come file audio valido."), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return null;
                        }
                    }

                    // Reads the converted file, or the original file for non-WAV input.
                    FileStream fs = new FileStream(name, FileMode.Open, FileAccess.Read);
                    int val;
                    while ((val = fs.ReadByte()) >= 0)
                    {
                        fileData.Add((byte)val);
                    }
                    fs.Close();

                    //LIMITE DI LUNGHEZZA DEL FILE:
                    const int MAX_FILE_SIZE = 239616;
                    // The limit applies to the bytes as they will be sent: anything over 239616
                    // bytes is refused with the 30-second message.
                    if (fileData.Count > MAX_FILE_SIZE)
                    {
                        MessageBox.Show(_TL("La lunghezza massima inseribile è di 30 sec.\nLa fonia selezionate è troppo lunga e non verrà inserita."), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return null;
                    }
                    // Keeps only the bare name, so "C:\audio\Allarme.wav" becomes "Allarme".
                    fileName = Path.GetFileNameWithoutExtension(fileName);
                    return fileData.ToArray();
                }
                catch (Exception exc)
                {
                    // An unreadable file clears fileName and falls through to return null.
                    fileName = "";
                    MessageBox.Show(_TL("Si è verificato un errore durante l'apertura del file:\n") + exc.Message, _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return null;
        } 
        #endregion 

        #region ***** btnAddFonia_Click *****
        /// <summary>
        /// Adds one custom message in its own session. It loads WAV data, connects, checks for a
        /// free slot, sends the data on bgw_add_fonia, then records the description locally and
        /// disconnects.
        /// </summary>
        private void btnAddFonia_Click(object sender, EventArgs e)
        {
            grpGest.Hide();
            Disconnetti();

            if (bgw_add_fonia.IsBusy)
                return;

            string fileName = "";
            byte[] fileData = GetWavData(out fileName);
            if (fileData == null)
                return;

            ProtocolloA4 pa4 = null;

            FrmChooseConnection cc = new FrmChooseConnection(Xtream6Class.mainP);
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(cc);
            cc.ShowDialog();

            if (cc.premuto_ok)
            {
                IConnectable con = cc.Connection;
                pa4 = new ProtocolloA4(con);
                pa4.NoTimeout = true;
            }
            else
                return;

            gf = new ProtocolloA4.GestioneFonie(pa4);
            if (EffettuaConnessione(pa4) != 1)
                return;
            
            byte myProg;
            byte[] my_intestazione;
            // The header is read into locals here; the intestazione and nProg fields are left as
            // they were.
            gf.GetIntestazioneFonie(out my_intestazione, out myProg);

            //cerco il primo posto libero tra le fonie...
            int pos_index = -1;
            // The first 0xFF entry is reported as the new message's position. For example, a
            // header starting 12, 7, 0xFF gives pos_index 2, shown to the user as position 3.
            for (int i = 0; i < my_intestazione.Length; i++)
            {
                if (my_intestazione[i] == 0xFF)
                {
                    pos_index = i;
                    break;
                }
            }
            // With no free entry the session is closed and nothing is sent.
            if (pos_index < 0)
            {
                MessageBox.Show(_TL("Non vi sono più fonie disponibili nella centrale.\nImpossibile aggiungerne altre."), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Disconnetti();
                return;
            }

            AddFoniaParam ap = new AddFoniaParam();
            ap.gf = gf;
            ap.data = fileData;

            this.bgw_add_fonia.RunWorkerAsync(ap);

            this.grpOp.Show();
            this.lblOp.Text = _TL("Aggiunta fonia personalizzata...");
            this.grpOp.Refresh();
            this.pgBar.Value = 0;
            Application.DoEvents(); 

            while (bgw_add_fonia.IsBusy)
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
            }

            this.grpOp.Hide();

            if (ap.esito_ok)
            {
                MessageBox.Show(_TL("Fonia aggiunta con successo.\nLa nuova fonia ha posizione:") + " " + (pos_index + 1).ToString() , _TL("Esito OK"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Rebuilds the description list: the descriptions of slots 0 to pos_index-1 are
                // read back from the XML file by row position, and the new file name is placed at
                // pos_index.
                Dictionary<int, string> GestSounds = new Dictionary<int, string>();
                for (int k = 0; k < pos_index; k++)
                {
                    GestSounds.Add(k, GetDescrizioneFonia(k));
                }
                GestSounds.Add(pos_index, fileName);

                //proviamo a salvare la descrizione della fonia
                string fileDir = @".\Fonie\";
                // The file name carries the customer code zero-padded to six digits, so code 42
                // gives .\Fonie\Desc_000042.xml; GetDescrizioneFonia and btnSaveGest_Click build
                // the same path.
                string fileDescName = fileDir + "Desc_" + Xtream6Class.mainP.CodiceCliente.ToString("000000") + ".xml";
                if (!Directory.Exists(fileDir))
                {
                    Directory.CreateDirectory(fileDir);
                }

                // Written as DataSet "FoniePersonalizzate" with table "Descrizioni" and columns Id
                // and Desc, the layout GetDescrizioneFonia reads back, taking Desc as the second
                // column.
                DataSet ds = new DataSet("FoniePersonalizzate");
                DataTable dt = ds.Tables.Add("Descrizioni");
                dt.Columns.Add("Id");
                dt.Columns.Add("Desc");

                foreach (int s in GestSounds.Keys)
                {
                    dt.Rows.Add(s, GestSounds[s]);
                }
                // WriteXml replaces the whole file, so only the entries placed in GestSounds are
                // kept.
                ds.WriteXml(fileDescName);
            }
            else
                MessageBox.Show(_TL("Si è verificato un errore nella programmazione della fonia."), _TL("ERRORE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);

            Disconnetti();
        }  
        #endregion 

        #region ***** DoWork di add_fonia. *****

        /// <summary>
        /// Worker body for every custom-message send, started by btnAddFonia_Click, btnAdd_Click
        /// and btnSaveGest_Click.
        /// </summary>
        private void bgw_add_fonia_DoWork(object sender, DoWorkEventArgs e)
        {
            AddFoniaParam p = (AddFoniaParam)e.Argument;
            ProtocolloA4.GestioneFonie gestF = p.gf;
            byte[] data = p.data;

            p.esito_ok = gestF.AggiungiFoniaPersonalizzata(data, this.onProgressAddFonia);
        } 
        #endregion 

        #region ***** onProgressAddFonia delegate. *****
        /// <summary>
        /// Called from inside the send on the worker thread; ReportProgress moves the value to the
        /// UI thread.
        /// </summary>
        private void onProgressAddFonia(int perc)
        {
            bgw_add_fonia.ReportProgress(perc);
        } 
        #endregion

        #region ***** ProgressChanged di add_fonia. *****
        /// <summary>
        /// Runs on the UI thread, and the value must stay within the bar's 0 to 100 range.
        /// </summary>
        private void bgw_add_fonia_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.pgBar.Value = e.ProgressPercentage;
        } 
        #endregion

        #region ***** btnGestFonie_Click *****
        /// <summary>
        /// Opens a session that stays open after this handler returns. The grid's download, send
        /// and delete-all actions reuse gf until Annulla, the save dialog or another handler's
        /// Disconnetti closes it.
        /// </summary>
        private void btnGestFonie_Click(object sender, EventArgs e)
        {
            Disconnetti();
            ProtocolloA4 pa4 = null;

            FrmChooseConnection cc = new FrmChooseConnection(Xtream6Class.mainP);
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(cc);
            cc.ShowDialog();

            if (cc.premuto_ok)
            {
                IConnectable con = cc.Connection;
                pa4 = new ProtocolloA4(con);
            }
            else
                return;

            gf = new ProtocolloA4.GestioneFonie(pa4);

            int esito = EffettuaConnessione(pa4);
            if (esito != 1)
                return;
            
            grpGest.Show();

            // Stores the header in the intestazione and nProg fields; a false result closes the
            // session before the grid is filled.
            bool esitoInt = gf.GetIntestazioneFonie(out intestazione, out nProg);

            if (!esitoInt)
            {
                MessageBox.Show(_TL("Si è verificato un errore nella ricezione delle informazioni relative alle fonie personalizzate"), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Disconnetti();
                return;
            }

            dgGest.Rows.Clear();
            // Mono keeps the grid's new row through Clear and raises no RowsAdded for it.
            if (dgGest.Rows[dgGest.NewRowIndex].Tag == null)
                dgGest_RowsAdded(dgGest, new DataGridViewRowsAddedEventArgs(dgGest.NewRowIndex, 1));

            // Adds one row per used slot in header order. Rows.Add inserts ahead of the trailing
            // new row, so the first used slot lands in row 0, the next in row 1, and so on.
            for (int i = 0; i < intestazione.Length; i++)
            {
                if (intestazione[i] != 0xFF)
                {
                    int index = dgGest.Rows.Add();
                    // The description is taken from the local XML file by slot index, or left
                    // empty when none is stored.
                    dgGest[dgc_desc.Index, index].Value = GetDescrizioneFonia(i);
                    dgGest[dgc_dw.Index, index].Value = global::Xtream6.Properties.Resources.save_all;
                    dgGest[dgc_dw.Index, index].ToolTipText = _TL("Scarica su pc...");
                    // Tagged IN_CENTRALE so that clicking the row's icon downloads the message
                    // rather than adding or removing a row.
                    dgGest.Rows[index].Tag = GestRowType.GetGestRowType(GestRowType.RowType.IN_CENTRALE);
                }
            }
        } 
        #endregion

        #region ***** btnReadAllSys_Click *****
        /// <summary>
        /// Downloads a fixed block from the main-message area, starting at offset 0 and 4,194,304
        /// bytes long (32 × 1024 × 1024 / 8). Success shows only a completion message, and a
        /// failure shows nothing.
        /// </summary>
        private void btnReadAllSys_Click(object sender, EventArgs e)
        {
            if (bgw_download_fonie.IsBusy)
                return;

            ProtocolloA4 pa4 = null;

            FrmChooseConnection cc = new FrmChooseConnection(Xtream6Class.mainP);
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(cc);
            cc.ShowDialog();

            if (cc.premuto_ok)
            {
                IConnectable con = cc.Connection;
                pa4 = new ProtocolloA4(con);
                pa4.NoTimeout = true;
            }
            else
                return;


            gf = new ProtocolloA4.GestioneFonie(pa4);
            if (EffettuaConnessione(pa4) != 1)
                return;
            
            AddFoniaParam ap = new AddFoniaParam();
            ap.gf = gf;
            // par1 is the read offset and par2 the length, both in bytes, as
            // bgw_download_fonie_DoWork passes them on.
            ap.par1 = 0 * 1024;
            ap.par2 = 32 * 1024 * 1024 / 8;
            ap.tipoFonia = ProtocolloA4.GestioneFonie.TipoFonia.FISSE;

            this.bgw_download_fonie.RunWorkerAsync(ap);
            Cursor.Current = Cursors.WaitCursor;
            while (bgw_download_fonie.IsBusy)
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
            }
            Cursor.Current = Cursors.Default;
            if (ap.esito_ok)
            {
                MessageBox.Show(_TL("Download completato"));
            }
            Disconnetti();
        } 
        #endregion 

        #region ***** DoWork di download_fonie. *****

        /// <summary>
        /// Reads par2 bytes from offset par1 in the area chosen by tipoFonia. A null result from
        /// the protocol counts as failure, so esito_ok mirrors whether any data arrived.
        /// </summary>
        private void bgw_download_fonie_DoWork(object sender, DoWorkEventArgs e)
        {
            AddFoniaParam p = (AddFoniaParam)e.Argument;
            p.data = null;

            ProtocolloA4.GestioneFonie gestF = p.gf;
            int posizione = p.par1;
            int lunghezza = p.par2;

            byte[] data = gestF.LetturaFlashFonie(p.tipoFonia, posizione, lunghezza, this.onProgressDownloadFonia);

            p.data = data;        
            p.esito_ok = data != null;
        } 
        #endregion 

        #region ***** onProgressDownloadFonia delegate. *****
        private void onProgressDownloadFonia(int perc)
        {
            bgw_download_fonie.ReportProgress(perc);
        } 
        #endregion

        #region ***** ProgressChanged di download_fonie. *****
        private void bgw_download_fonie_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.pgBar.Value = e.ProgressPercentage;
        } 
        #endregion

        #region ***** DownloadFoniaPersonalizzata *****
        /// <summary>
        /// Saves one custom message as a WAV file. It asks for a target, re-reads the header, works
        /// out the slot's byte range, downloads it on bgw_download_fonie and converts the raw
        /// samples back with sox. It uses the current gf, so a session opened by btnGestFonie_Click
        /// must still be open.
        /// </summary>
        private void DownloadFoniaPersonalizzata(int pos_index)
        {
            // Declines while another download is running, because the worker and its session are
            // shared.
            if (bgw_download_fonie.IsBusy)
                return;
            if (pos_index < 0)
                return;

            string fileName = "";

            saveFileDialog.Reset();
            saveFileDialog.Title = _TL("Memorizza file wav");
            saveFileDialog.InitialDirectory = Application.StartupPath;
            saveFileDialog.Filter = "WAV files (*.wav)|*.wav";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = saveFileDialog.FileName;
            }
            if (fileName == "")
                return;

            // The header is read again, so the range reflects the device's current contents rather
            // than the snapshot taken when the grid was filled.
            gf.GetIntestazioneFonie(out intestazione, out nProg);

            // A grid row beyond the header's last entry has no slot to read.
            if (pos_index >= intestazione.Length)
            {
                MessageBox.Show(_TL("La fonia selezionata non compare tra quelle programmate nella centrale"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand); 
                return;
            }
            // The offset is the sum of the lengths of all earlier slots. A header of 3, 5, 2 with
            // pos_index 2 gives offset (3 + 5) × 1024 = 8192 and length 2 × 1024 = 2048 bytes.
            int posizione = 0;
            for (int i = 0; i < pos_index; i++)
            {
                posizione += intestazione[i] * 1024;
            }

            int lunghezza = intestazione[pos_index] * 1024;


            AddFoniaParam ap = new AddFoniaParam();
            ap.gf = gf;
            ap.par1 = posizione;
            ap.par2 = lunghezza;
            // PERSONALIZZATE reads from the custom-message area; the offsets are relative to it.
            ap.tipoFonia = ProtocolloA4.GestioneFonie.TipoFonia.PERSONALIZZATE;

            this.bgw_download_fonie.RunWorkerAsync(ap);

            this.grpOp.Show();
            this.lblOp.Text = _TL("Salvataggio fonia sul pc....");
            this.grpOp.Refresh();
            this.pgBar.Value = 0;
            Application.DoEvents(); 

            Cursor.Current = Cursors.WaitCursor;
            while (bgw_download_fonie.IsBusy)
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
            }
            Cursor.Current = Cursors.Default;

            this.grpOp.Hide();

            // The ".s8" suffix lets sox identify the downloaded bytes as raw signed 8-bit samples
            // from the extension alone.
            string temp_file = Path.GetTempFileName() + ".s8";
            try
            {
                if (ap.data != null)
                {
                    FileStream fs = new FileStream(temp_file, FileMode.Create, FileAccess.Write);
                    fs.Write(ap.data, 0, ap.data.Length);
                    fs.Close();

                    // Reset so that an exception during the conversion below ends in the failure
                    // message.
                    ap.esito_ok = false;
                    try
                    {
                        // An existing target is deleted before sox writes the new file.
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }

                        Process p = new Process();
                        // The raw input has no header, so its rate and channel count (8000 Hz,
                        // mono) are given before the input name.
                        string par = "-V -r 8000 -c 1  \"" + temp_file + "\"  \"" + fileName + "\"";

                        p.StartInfo = new ProcessStartInfo(@".\LibSound\sox.exe", par);
                        p.StartInfo.CreateNoWindow = true;
                        p.Start();
                        p.WaitForExit(30000); //30 sec max
                        // Exit code 0 counts as success; if sox is still running after 30 seconds,
                        // reading ExitCode throws and the catch reports a conversion error.
                        ap.esito_ok = (p.ExitCode == 0);
                    }
                    catch
                    {
                        MessageBox.Show(_TL("Si è verificato un errore nella conversione della fonia in file Wav."), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch
            {
                MessageBox.Show(_TL("Si è verificatyo un errore nel salvataggio del file."), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ap.esito_ok = false;
            }
            // When the download returned no data the conversion is skipped and esito_ok stays
            // false from the worker, so the error message is shown.
            if (ap.esito_ok)
            {
                MessageBox.Show(_TL("Download completato"), _TL("Conferma download"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(_TL("Si è verificato un errore durante il download della fonia"), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }          
        } 
        #endregion

        #region ***** button1_Click *****
        /// <summary>
        /// Deletes every custom message over the open grid session, synchronously on the UI thread.
        /// gf is set here, because this button sits in grpGest, which is shown only after
        /// btnGestFonie_Click has connected.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult dr =
                MessageBox.Show(_TL("Confermare l'eliminazione di tutte le fonie personalizzate?"),
                                _TL("Conferma eliminazione"),
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            // A YesNo box returns only Yes or No, so any answer other than No continues.
            if (dr == DialogResult.No)
                return;

            this.grpOp.Show();
            this.lblOp.Text = _TL("Eliminazione fonie personalizzate...");
            this.grpOp.Refresh();
            Application.DoEvents(); 

            Cursor.Current = Cursors.WaitCursor;
            if (gf.ClearAllFoniePersonalizzate())
            {
                Cursor.Current = Cursors.Default;
                // On success only the grid is cleared; the local description file stays as it is.
                dgGest.Rows.Clear();
                MessageBox.Show(_TL("Eliminazione fonie completata"), _TL("Conferma eliminazione"),
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);                
            }
            else
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(_TL("Si è verificato un errore durante l'eliminazione delle fonie."), _TL("Errore eliminazione"),
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.grpOp.Hide();
        }
        #endregion 

        #region ***** btnAdd_Click *****
        /// <summary>
        /// Adds one message through the session that is already open, without connecting or
        /// disconnecting. The same first-free-slot search as btnAddFonia_Click gives the position
        /// reported on success, and no description is stored.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            grpGest.Hide();

            if (bgw_add_fonia.IsBusy)
                return;

            string fileName = "";
            byte[] fileData = GetWavData(out fileName);
            if (fileData == null)
                return;


            // Refreshes the intestazione and nProg fields before the search.
            gf.GetIntestazioneFonie(out intestazione, out nProg);
            //cerco il primo posto libero tra le fonie...
            int pos_index = -1;
            for (int i = 0; i < intestazione.Length; i++)
            {
                if (intestazione[i] == 0xFF)
                {
                    pos_index = i;
                    break;
                }
            }
            if (pos_index < 0)
            {
                MessageBox.Show(_TL("Non vi sono più fonie disponibili nella centrale.\nImpossibile aggiungerne altre."), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            AddFoniaParam ap = new AddFoniaParam();
            ap.gf = gf;
            ap.data = fileData;

            this.bgw_add_fonia.RunWorkerAsync(ap);

            this.grpOp.Show();
            this.lblOp.Text = _TL("Invio fonia personalizzata...");
            this.grpOp.Refresh();
            this.pgBar.Value = 0;
            Application.DoEvents(); 

            Cursor.Current = Cursors.WaitCursor;
            while (bgw_add_fonia.IsBusy)
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
            }
            Cursor.Current = Cursors.Default;

            this.grpOp.Hide();

            if (ap.esito_ok)
            {
                MessageBox.Show(_TL("Fonia aggiunta con successo.\nLa nuova fonia ha posizione:") + " " + (pos_index + 1).ToString(), _TL("Esito OK"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        } 
        #endregion 

        #region ***** btnAnnulla_Click *****
        /// <summary>
        /// Stops whatever is in progress. Setting esitoConnessione to 0 ends EffettuaConnessione's
        /// wait loop, running workers get a cancellation request, a pending attempt is aborted, and
        /// the session is closed.
        /// </summary>
        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            esitoConnessione = 0;

            if (bgw_download_fonie.IsBusy)
                bgw_download_fonie.CancelAsync();

            if (bgw_add_fonia.IsBusy)
                bgw_add_fonia.CancelAsync();

            if (bgw_write_principali.IsBusy)
                bgw_write_principali.CancelAsync();

            if (stabilisciConnessioneAsync != null)
                this.stabilisciConnessioneAsync.AnnullaAsyncOp();


            this.grpOp.Hide();
            this.grpGest.Hide();

            Disconnetti();
        } 
        #endregion 

        #region ***** tmr_ask_alive_Tick *****
        private void tmr_ask_alive_Tick(object sender, EventArgs e)
        {
        } 
        #endregion

        #region ***** btnErase_Click *****
        private void btnErase_Click(object sender, EventArgs e)
        {
        } 
        #endregion 

        #region ***** btnRecSound_Click *****
        /// <summary>
        /// Starts the sound recorder from the system folder, trying sndrec32.exe first and
        /// SoundRecorder.exe second; if neither exists or the start fails, nothing happens.
        /// </summary>
        private void btnRecSound_Click(object sender, EventArgs e)
        {
            string sndrec32 = @"\sndrec32.exe";
            string sndrec = @"\SoundRecorder.exe";

            string progName = "";
            string windir = Environment.GetFolderPath(Environment.SpecialFolder.System);

            if (File.Exists(windir + sndrec32))
            {
                progName = windir + sndrec32;
            }
            else if (File.Exists(windir + sndrec))
            {
                progName = windir + sndrec;
            }

            try
            {
                if (progName != "")
                    Process.Start(progName);
            }
            catch
            { }
        } 
        #endregion 

        #region ***** btnSpeeck_Click *****
        /// <summary>
        /// Opens FrmSpeech as a modal dialog styled by the main form's skin manager.
        /// </summary>
        private void btnSpeeck_Click(object sender, EventArgs e)
        {
            FrmSpeech frmS = new FrmSpeech();
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(frmS);
            frmS.ShowDialog();
        } 
        #endregion 

        #region ***** lblDownload35_LinkClicked *****
        /// <summary>
        /// Opens the fixed download page through the shell, which passes the address to the default
        /// browser.
        /// </summary>
        private void lblDownload35_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = @"http://www.microsoft.com/downloads/details.aspx?FamilyID=333325FD-AE52-4E35-B531-508D977D32A6&displaylang=en";
            Process.Start(url);

        } 
        #endregion

        #region ***** btnSaveGest_Click *****
        /// <summary>
        /// Saves the grid in three steps. It writes the descriptions to the local XML file, sends
        /// each loaded but unsent WAV row to the device one at a time, then offers to close the
        /// session and writes the XML file again.
        /// </summary>
        private void btnSaveGest_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(_TL("Confermi le modifiche effettaute?"), _TL("Conferma"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr != DialogResult.Yes)
                return;

            string fileDir = @".\Fonie\";
            string fileDescName = fileDir + "Desc_" + Xtream6Class.mainP.CodiceCliente.ToString("000000") +".xml";
            if (!Directory.Exists(fileDir))
            {
                Directory.CreateDirectory(fileDir);
            }

            DataSet ds = new DataSet("FoniePersonalizzate");
            DataTable dt = ds.Tables.Add("Descrizioni");
            dt.Columns.Add("Id");
            dt.Columns.Add("Desc");

            // Each saved row keeps its displayed number ("01", "02", …) as Id, together with its
            // description or an empty string; the trailing new row is skipped.
            for (int i = 0; i < dgGest.Rows.Count; i++)
            {
                if (!dgGest.Rows[i].IsNewRow)
                {
                    string desc = "";
                    if (dgGest[dgc_desc.Index, i].Value != null)
                    {
                        desc = dgGest[dgc_desc.Index, i].Value.ToString();
                    }
                    dt.Rows.Add(dgGest[dgc_nf.Index, i].Value, desc);
                }
            }
            ds.WriteXml(fileDescName);

            int nFonie = 1;
            bool esito = true;
            // Rows are sent in grid order, each send waiting for the previous one to finish.
            // nFonie counts the sends for the status label, and esito stays true only if every
            // send succeeds.
            for (int i = 0; i < dgGest.Rows.Count; i++)
            {
                if (dgGest.Rows[i].Tag == null)
                    continue;

                GestRowType gr = (GestRowType)dgGest.Rows[i].Tag;

                // Only FILE_CARICATO rows that carry data are sent; IN_CENTRALE rows are already
                // on the device, and the new row has no data.
                if (gr.rowType == GestRowType.RowType.FILE_CARICATO && gr.data != null)
                {
                    // Because the loop waits for each worker to finish, this fires only when a
                    // worker started elsewhere is still running; the remaining rows then stay
                    // unsent and the second XML write does not happen.
                    if (bgw_add_fonia.IsBusy)
                    {
                        MessageBox.Show(_TL("Impossibile inviare la fonia alla centrale.\nLa connessione è già utilizzata da un altro processo."), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    AddFoniaParam ap = new AddFoniaParam();
                    ap.gf = gf;
                    ap.data = gr.data;

                    this.bgw_add_fonia.RunWorkerAsync(ap);

                    this.grpOp.Show();
                    this.lblOp.Text = _TL("Invio fonia personalizzata") + " (" + nFonie + _TL("° file)");
                    this.grpOp.Refresh();
                    this.pgBar.Value = 0;
                    Application.DoEvents();

                    Cursor.Current = Cursors.WaitCursor;
                    while (bgw_add_fonia.IsBusy)
                    {
                        System.Threading.Thread.Sleep(250);
                        Application.DoEvents();
                    }
                    esito &= ap.esito_ok;
                    Cursor.Current = Cursors.Default;
                    this.grpOp.Hide();

                    nFonie++;
                    // gr is the same object held in the row's Tag, so this change marks the row as
                    // stored. A failed send leaves it loaded, to be sent again.
                    if (ap.esito_ok)
                    {
                        gr.rowType = GestRowType.RowType.IN_CENTRALE;
                        dgGest[dgc_dw.Index, i].Value = global::Xtream6.Properties.Resources.save_all;
                    }
                    Application.DoEvents();
                }
            }

            if(esito)
                dr = MessageBox.Show(_TL("Salvattaggio eseguito con successo\nChiudere la connessione con la centrale?"), _TL("Conferma"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            else
                dr = MessageBox.Show(_TL("Si sono verificati degli errori durante il salvataggio!\nChiudere comunque la connessione con la centrale?"), _TL("Conferma"), MessageBoxButtons.YesNo, MessageBoxIcon.Hand);

            // Yes hides the grid and closes the session; No keeps both open for further edits.
            if (dr == DialogResult.Yes)
            {
                grpGest.Hide();
                Disconnetti();
            }

            // Writes the descriptions from the grid again, with the same layout as the first
            // write.
            fileDir = @".\Fonie\";
            fileDescName = fileDir + "Desc_" + Xtream6Class.mainP.CodiceCliente.ToString("000000") +".xml";
            if (!Directory.Exists(fileDir))
            {
                Directory.CreateDirectory(fileDir);
            }

            ds = new DataSet("FoniePersonalizzate");
            dt = ds.Tables.Add("Descrizioni");
            dt.Columns.Add("Id");
            dt.Columns.Add("Desc");

            for (int i = 0; i < dgGest.Rows.Count; i++)
            {
                if (!dgGest.Rows[i].IsNewRow)
                {
                    string desc = "";
                    if (dgGest[dgc_desc.Index, i].Value != null)
                    {
                        desc = dgGest[dgc_desc.Index, i].Value.ToString();
                    }
                    dt.Rows.Add(dgGest[dgc_nf.Index, i].Value, desc);
                }
            }
            ds.WriteXml(fileDescName);
        } 
        #endregion

        #region ***** GestRowType class. *****

        /// <summary>
        /// Per-row state for dgGest, kept in the row's Tag: rowType selects what clicking the row's
        /// icon does, and data holds the converted samples of a loaded file.
        /// </summary>
        public class GestRowType
        {
            public enum RowType { IN_CENTRALE, FILE_NON_CARICATO, FILE_CARICATO }
            public RowType rowType = RowType.FILE_NON_CARICATO;
            public byte[] data;


            /// <summary>
            /// Factories for a tag without data (device rows and the new row) and, in the overload
            /// below, for one with data (loaded files).
            /// </summary>
            public static GestRowType GetGestRowType(RowType type)
            {
                GestRowType gr = new GestRowType();
                gr.rowType = type;
                return gr;
            }
            public static GestRowType GetGestRowType(RowType type, byte[] data)
            {
                GestRowType gr = new GestRowType();
                gr.rowType = type;
                gr.data = data;
                return gr;
            }
        } 
        #endregion

        #region ***** AddFoniaParam class. *****

        /// <summary>
        /// Carries a worker's input and result between a click handler and a DoWork method. gf and
        /// either data or par1, par2 and tipoFonia go in; esito_ok and, for downloads, data come
        /// back. The handler reads them only after IsBusy turns false.
        /// </summary>
        public class AddFoniaParam
        {
            public ProtocolloA4.GestioneFonie gf;
            public byte[] data;
            public int par1;
            public int par2;
            public int par3;
            public bool esito_ok;
            public ProtocolloA4.GestioneFonie.TipoFonia tipoFonia;
        } 
        #endregion

        #region ***** GetDescrizioneFonia. *****
        /// <summary>
        /// Returns the stored description for slot n, taken by row position from the first table's
        /// second column. It returns an empty string when the file is missing, unreadable or has
        /// fewer than n + 1 rows, and it parses the file anew on every call.
        /// </summary>
        private string GetDescrizioneFonia(int n)
        {
            string fileDir = @".\Fonie\";
            string fileDescName = fileDir + "Desc_" + Xtream6Class.mainP.CodiceCliente.ToString("000000") +".xml";

            if (!File.Exists(fileDescName))
                return "";

            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(fileDescName);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > n)
                {
                    return ds.Tables[0].Rows[n][1].ToString();
                }
                return "";
            }
            catch
            {
                return "";
            }
        } 
        #endregion

        #region ***** dgGest_RowsAdded. *****
        /// <summary>
        /// Sets up the trailing new row as the add button: empty read-only description, add icon
        /// and a FILE_NON_CARICATO tag. Every addition, including ordinary rows, then renumbers the
        /// grid.
        /// </summary>
        private void dgGest_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (e.RowIndex >= 0 && dgGest.Rows[e.RowIndex].IsNewRow)
            {
                dgGest[dgc_desc.Index, e.RowIndex].Value = "";
                dgGest[dgc_desc.Index, e.RowIndex].ReadOnly = true;
                dgGest[dgc_dw.Index, e.RowIndex].Value = global::Xtream6.Properties.Resources.edit_add;
                dgGest[dgc_dw.Index, e.RowIndex].ToolTipText = _TL("Aggiungi file");
                dgGest.Rows[e.RowIndex].Tag = GestRowType.GetGestRowType(GestRowType.RowType.FILE_NON_CARICATO);
            }
            ReorderRowId();
        } 
        #endregion 

        #region ***** ReorderRowId *****
        /// <summary>
        /// Numbers rows from 1 with two digits, so the third row shows "03"; the trailing new row
        /// gets a number too.
        /// </summary>
        private void ReorderRowId()
        {
            for (int i = 0; i < dgGest.Rows.Count; i++)
            {
                dgGest[dgc_nf.Index, i].Value = ((i + 1).ToString("00"));
            }
        } 
        #endregion 

        #region ***** dgGest_CellContentClick. *****
        /// <summary>
        /// Reacts only to clicks on the icon column and chooses the action from the row's tag.
        /// </summary>
        private void dgGest_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgc_dw.Index && dgGest.Rows[e.RowIndex].Tag != null)
            {
                GestRowType gr = (GestRowType)dgGest.Rows[e.RowIndex].Tag;
                switch (gr.rowType)
                {
                    case GestRowType.RowType.IN_CENTRALE:
                        {
                            if (bgw_add_fonia.IsBusy || bgw_download_fonie.IsBusy)
                            {
                                MessageBox.Show(_TL("Impossibile eseguire l'operazione richiesta. La connessione è già impegnata in un altro processo"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }

                            // The row index serves as the header slot index.
                            this.DownloadFoniaPersonalizzata(e.RowIndex);
                            break;
                        }
                    case GestRowType.RowType.FILE_NON_CARICATO:
                        {
                            // The count includes the trailing new row. With 40 rows (39 files plus
                            // the new row) one more can still be added, after which a count of 41
                            // blocks further additions.
                            if (dgGest.Rows.Count > 40)
                            {
                                MessageBox.Show(_TL("Raggiunto il limite massimo di fonie personalizzate"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                break;
                            }

                            string fileName = "";
                            byte[] data = GetWavData(out fileName);
                            if (data == null)
                                break;

                            // Rows.Add inserts ahead of the new row, and the RowsAdded handler
                            // then renumbers the grid.
                            int ind = dgGest.Rows.Add();
                            dgGest[dgc_desc.Index, ind].ReadOnly = false;
                            dgGest[dgc_desc.Index, ind].Value = fileName;
                            dgGest.Rows[ind].Tag = GestRowType.GetGestRowType(GestRowType.RowType.FILE_CARICATO, data);
                            dgGest[dgc_dw.Index, ind].Value = global::Xtream6.Properties.Resources.cancel;
                            dgGest[dgc_dw.Index, ind].ToolTipText = _TL("Elimina riga");
                            break;
                        }
                    case GestRowType.RowType.FILE_CARICATO:
                        {
                            if (bgw_add_fonia.IsBusy || bgw_download_fonie.IsBusy)
                            {
                                MessageBox.Show(_TL("Impossibile eseguire l'operazione richiesta. La connessione è già impegnata in un altro processo"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }

                            // A loaded file exists only in the grid until it is saved, so removing
                            // its row discards it without touching the device.
                            dgGest.Rows.RemoveAt(e.RowIndex);
                            ReorderRowId();

                            break;
                        }
                }
            }
        } 
        #endregion

        #region ***** button2_Click *****
        /// <summary>
        /// Works one way only: it reveals the service-code boxes and hides the button that revealed
        /// them.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            grpCodici.Show();
            btnShowCodici.Hide();
        } 
        #endregion
    }
}
