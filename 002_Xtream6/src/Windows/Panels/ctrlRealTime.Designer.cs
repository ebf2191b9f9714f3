namespace Xtream6.Windows.Panels
{
    partial class ctrlRealTime
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabCtrlMain = new Dotnetrix.Controls.TabControlEX();
            this.tabPageSettori = new Dotnetrix.Controls.TabPageEX();
            this.scrollDatiSettori = new System.Windows.Forms.TrackBar();
            this.lblNuneroPaginaSettore = new System.Windows.Forms.Label();
            this.dgSettori = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuSettori = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.impostaONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impostaHOMEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impostaAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impostaPERIMETROToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impostaDISINSERITOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inserisciTUTTIISettoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inserisciTuttiONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inserisciTuttiHOMEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inserisciTuttiAREAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inserisciTuttiPERIMETROToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tuttiDISINSERITOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impostaEtichettaSettoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageSistema = new Dotnetrix.Controls.TabPageEX();
            this.hScrollBarSys = new System.Windows.Forms.TrackBar();
            this.lblNumeroPaginaSys = new System.Windows.Forms.Label();
            this.dgSys = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageZone = new Dotnetrix.Controls.TabPageEX();
            this.scrollDatiZona = new System.Windows.Forms.TrackBar();
            this.lblNuneroPaginaZona = new System.Windows.Forms.Label();
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuZone = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.escludiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.includiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impostaNomeZonaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageUscite = new Dotnetrix.Controls.TabPageEX();
            this.scrollDatiUscite = new System.Windows.Forms.TrackBar();
            this.lblNumeroPaginaUscite = new System.Windows.Forms.Label();
            this.dgUscite = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuOc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.attivaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disattivaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impostaNomeOCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageEventi = new Dotnetrix.Controls.TabPageEX();
            this.btnPrint = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.numEventi = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDownloadEvent = new System.Windows.Forms.Button();
            this.dgEventi = new System.Windows.Forms.DataGridView();
            this.mnuEventi = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.stampaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stampaTuttiGliEventiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stampaSoloSelezionatiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.esportaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tabCtrlMain.SuspendLayout();
            this.tabPageSettori.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scrollDatiSettori)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSettori)).BeginInit();
            this.mnuSettori.SuspendLayout();
            this.tabPageSistema.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarSys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSys)).BeginInit();
            this.tabPageZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scrollDatiZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.mnuZone.SuspendLayout();
            this.tabPageUscite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scrollDatiUscite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgUscite)).BeginInit();
            this.mnuOc.SuspendLayout();
            this.tabPageEventi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEventi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEventi)).BeginInit();
            this.mnuEventi.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrlMain
            // 
            this.tabCtrlMain.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabCtrlMain.Appearance = Dotnetrix.Controls.TabAppearanceEX.Bispheric;
            this.tabCtrlMain.Controls.Add(this.tabPageSettori);
            this.tabCtrlMain.Controls.Add(this.tabPageSistema);
            this.tabCtrlMain.Controls.Add(this.tabPageZone);
            this.tabCtrlMain.Controls.Add(this.tabPageUscite);
            this.tabCtrlMain.Controls.Add(this.tabPageEventi);
            this.tabCtrlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlMain.Location = new System.Drawing.Point(0, 0);
            this.tabCtrlMain.Multiline = true;
            this.tabCtrlMain.Name = "tabCtrlMain";
            this.tabCtrlMain.SelectedIndex = 4;
            this.tabCtrlMain.SelectedTabColor = System.Drawing.Color.Khaki;
            this.tabCtrlMain.Size = new System.Drawing.Size(828, 571);
            this.tabCtrlMain.TabIndex = 0;
            this.tabCtrlMain.UseVisualStyles = false;
            this.tabCtrlMain.SelectedIndexChanged += new System.EventHandler(this.tabCtrlMain_SelectedIndexChanged);
            // 
            // tabPageSettori
            // 
            this.tabPageSettori.Controls.Add(this.scrollDatiSettori);
            this.tabPageSettori.Controls.Add(this.lblNuneroPaginaSettore);
            this.tabPageSettori.Controls.Add(this.dgSettori);
            this.tabPageSettori.Location = new System.Drawing.Point(27, 4);
            this.tabPageSettori.Name = "tabPageSettori";
            this.tabPageSettori.Size = new System.Drawing.Size(797, 563);
            this.tabPageSettori.TabIndex = 1;
            this.tabPageSettori.Text = "Settori";
            // 
            // scrollDatiSettori
            // 
            this.scrollDatiSettori.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollDatiSettori.LargeChange = 1;
            this.scrollDatiSettori.Location = new System.Drawing.Point(3, 469);
            this.scrollDatiSettori.Name = "scrollDatiSettori";
            this.scrollDatiSettori.Size = new System.Drawing.Size(791, 45);
            this.scrollDatiSettori.TabIndex = 5;
            // 
            // lblNuneroPaginaSettore
            // 
            this.lblNuneroPaginaSettore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNuneroPaginaSettore.AutoSize = true;
            this.lblNuneroPaginaSettore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNuneroPaginaSettore.Location = new System.Drawing.Point(3, 517);
            this.lblNuneroPaginaSettore.Name = "lblNuneroPaginaSettore";
            this.lblNuneroPaginaSettore.Size = new System.Drawing.Size(141, 13);
            this.lblNuneroPaginaSettore.TabIndex = 4;
            this.lblNuneroPaginaSettore.Text = "lblNuneroPaginaSettore";
            // 
            // dgSettori
            // 
            this.dgSettori.AllowUserToAddRows = false;
            this.dgSettori.AllowUserToDeleteRows = false;
            this.dgSettori.AllowUserToResizeColumns = false;
            this.dgSettori.AllowUserToResizeRows = false;
            this.dgSettori.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSettori.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSettori.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSettori.ColumnHeadersVisible = false;
            this.dgSettori.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16});
            this.dgSettori.ContextMenuStrip = this.mnuSettori;
            this.dgSettori.Location = new System.Drawing.Point(0, 0);
            this.dgSettori.MultiSelect = false;
            this.dgSettori.Name = "dgSettori";
            this.dgSettori.ReadOnly = true;
            this.dgSettori.RowHeadersVisible = false;
            this.dgSettori.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgSettori.Size = new System.Drawing.Size(797, 465);
            this.dgSettori.TabIndex = 1;
            this.dgSettori.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgSettori_CellMouseDown);
            this.dgSettori.SelectionChanged += new System.EventHandler(this.dgSettori_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "SETTORE";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "SETTORE";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "SETTORE";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "SETTORE";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.HeaderText = "SETTORE";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "SETTORE";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.HeaderText = "SETTORE";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.HeaderText = "SETTORE";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            // 
            // mnuSettori
            // 
            this.mnuSettori.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.impostaONToolStripMenuItem,
            this.impostaHOMEToolStripMenuItem,
            this.impostaAreaToolStripMenuItem,
            this.impostaPERIMETROToolStripMenuItem,
            this.impostaDISINSERITOToolStripMenuItem,
            this.inserisciTUTTIISettoriToolStripMenuItem,
            this.impostaEtichettaSettoreToolStripMenuItem});
            this.mnuSettori.Name = "mnuSettori";
            this.mnuSettori.Size = new System.Drawing.Size(252, 158);
            // 
            // impostaONToolStripMenuItem
            // 
            this.impostaONToolStripMenuItem.Name = "impostaONToolStripMenuItem";
            this.impostaONToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.impostaONToolStripMenuItem.Text = "INSERIMENTO ON";
            this.impostaONToolStripMenuItem.Click += new System.EventHandler(this.impostaONToolStripMenuItem_Click);
            // 
            // impostaHOMEToolStripMenuItem
            // 
            this.impostaHOMEToolStripMenuItem.Name = "impostaHOMEToolStripMenuItem";
            this.impostaHOMEToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.impostaHOMEToolStripMenuItem.Text = "INSERIMENTO HOME";
            this.impostaHOMEToolStripMenuItem.Click += new System.EventHandler(this.impostaHOMEToolStripMenuItem_Click);
            // 
            // impostaAreaToolStripMenuItem
            // 
            this.impostaAreaToolStripMenuItem.Name = "impostaAreaToolStripMenuItem";
            this.impostaAreaToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.impostaAreaToolStripMenuItem.Text = "INSERIMENTO AREA";
            this.impostaAreaToolStripMenuItem.Click += new System.EventHandler(this.impostaAreaToolStripMenuItem_Click);
            // 
            // impostaPERIMETROToolStripMenuItem
            // 
            this.impostaPERIMETROToolStripMenuItem.Name = "impostaPERIMETROToolStripMenuItem";
            this.impostaPERIMETROToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.impostaPERIMETROToolStripMenuItem.Text = "INSERIMENTO PERIMETRO";
            this.impostaPERIMETROToolStripMenuItem.Click += new System.EventHandler(this.impostaPERIMETROToolStripMenuItem_Click);
            // 
            // impostaDISINSERITOToolStripMenuItem
            // 
            this.impostaDISINSERITOToolStripMenuItem.Name = "impostaDISINSERITOToolStripMenuItem";
            this.impostaDISINSERITOToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.impostaDISINSERITOToolStripMenuItem.Text = "DISINSERIMENTO";
            this.impostaDISINSERITOToolStripMenuItem.Click += new System.EventHandler(this.impostaDISINSERITOToolStripMenuItem_Click);
            // 
            // inserisciTUTTIISettoriToolStripMenuItem
            // 
            this.inserisciTUTTIISettoriToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inserisciTuttiONToolStripMenuItem,
            this.inserisciTuttiHOMEToolStripMenuItem,
            this.inserisciTuttiAREAToolStripMenuItem,
            this.inserisciTuttiPERIMETROToolStripMenuItem,
            this.tuttiDISINSERITOToolStripMenuItem});
            this.inserisciTUTTIISettoriToolStripMenuItem.Name = "inserisciTUTTIISettoriToolStripMenuItem";
            this.inserisciTUTTIISettoriToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.inserisciTUTTIISettoriToolStripMenuItem.Text = "GESTIONE SIMULTANEA SETTORI";
            // 
            // inserisciTuttiONToolStripMenuItem
            // 
            this.inserisciTuttiONToolStripMenuItem.Name = "inserisciTuttiONToolStripMenuItem";
            this.inserisciTuttiONToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.inserisciTuttiONToolStripMenuItem.Text = "INSERIMENTO ON";
            this.inserisciTuttiONToolStripMenuItem.Click += new System.EventHandler(this.inserisciTuttiONToolStripMenuItem_Click);
            // 
            // inserisciTuttiHOMEToolStripMenuItem
            // 
            this.inserisciTuttiHOMEToolStripMenuItem.Name = "inserisciTuttiHOMEToolStripMenuItem";
            this.inserisciTuttiHOMEToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.inserisciTuttiHOMEToolStripMenuItem.Text = "INSERIMENTO HOME";
            this.inserisciTuttiHOMEToolStripMenuItem.Click += new System.EventHandler(this.inserisciTuttiHOMEToolStripMenuItem_Click);
            // 
            // inserisciTuttiAREAToolStripMenuItem
            // 
            this.inserisciTuttiAREAToolStripMenuItem.Name = "inserisciTuttiAREAToolStripMenuItem";
            this.inserisciTuttiAREAToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.inserisciTuttiAREAToolStripMenuItem.Text = "INSERIMENTO AREA";
            this.inserisciTuttiAREAToolStripMenuItem.Click += new System.EventHandler(this.inserisciTuttiAREAToolStripMenuItem_Click);
            // 
            // inserisciTuttiPERIMETROToolStripMenuItem
            // 
            this.inserisciTuttiPERIMETROToolStripMenuItem.Name = "inserisciTuttiPERIMETROToolStripMenuItem";
            this.inserisciTuttiPERIMETROToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.inserisciTuttiPERIMETROToolStripMenuItem.Text = "INSERIMENTO PERIMETRO";
            this.inserisciTuttiPERIMETROToolStripMenuItem.Click += new System.EventHandler(this.inserisciTuttiPERIMETROToolStripMenuItem_Click);
            // 
            // tuttiDISINSERITOToolStripMenuItem
            // 
            this.tuttiDISINSERITOToolStripMenuItem.Name = "tuttiDISINSERITOToolStripMenuItem";
            this.tuttiDISINSERITOToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.tuttiDISINSERITOToolStripMenuItem.Text = "DISINSERIMENTO";
            this.tuttiDISINSERITOToolStripMenuItem.Click += new System.EventHandler(this.tuttiDISINSERITOToolStripMenuItem_Click);
            // 
            // impostaEtichettaSettoreToolStripMenuItem
            // 
            this.impostaEtichettaSettoreToolStripMenuItem.Name = "impostaEtichettaSettoreToolStripMenuItem";
            this.impostaEtichettaSettoreToolStripMenuItem.Size = new System.Drawing.Size(251, 22);
            this.impostaEtichettaSettoreToolStripMenuItem.Text = "INSERISCI STRINGA SETTORE";
            this.impostaEtichettaSettoreToolStripMenuItem.Click += new System.EventHandler(this.impostaEtichettaSettoreToolStripMenuItem_Click);
            // 
            // tabPageSistema
            // 
            this.tabPageSistema.Controls.Add(this.hScrollBarSys);
            this.tabPageSistema.Controls.Add(this.lblNumeroPaginaSys);
            this.tabPageSistema.Controls.Add(this.dgSys);
            this.tabPageSistema.Location = new System.Drawing.Point(27, 4);
            this.tabPageSistema.Name = "tabPageSistema";
            this.tabPageSistema.Size = new System.Drawing.Size(797, 563);
            this.tabPageSistema.TabIndex = 0;
            this.tabPageSistema.Text = "Sistema";
            // 
            // hScrollBarSys
            // 
            this.hScrollBarSys.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBarSys.LargeChange = 1;
            this.hScrollBarSys.Location = new System.Drawing.Point(3, 469);
            this.hScrollBarSys.Name = "hScrollBarSys";
            this.hScrollBarSys.Size = new System.Drawing.Size(791, 45);
            this.hScrollBarSys.TabIndex = 9;
            // 
            // lblNumeroPaginaSys
            // 
            this.lblNumeroPaginaSys.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNumeroPaginaSys.AutoSize = true;
            this.lblNumeroPaginaSys.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroPaginaSys.Location = new System.Drawing.Point(3, 517);
            this.lblNumeroPaginaSys.Name = "lblNumeroPaginaSys";
            this.lblNumeroPaginaSys.Size = new System.Drawing.Size(100, 13);
            this.lblNumeroPaginaSys.TabIndex = 7;
            this.lblNumeroPaginaSys.Text = "lblNuneroPagina";
            // 
            // dgSys
            // 
            this.dgSys.AllowUserToAddRows = false;
            this.dgSys.AllowUserToDeleteRows = false;
            this.dgSys.AllowUserToResizeColumns = false;
            this.dgSys.AllowUserToResizeRows = false;
            this.dgSys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSys.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSys.ColumnHeadersVisible = false;
            this.dgSys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24,
            this.dataGridViewTextBoxColumn25,
            this.dataGridViewTextBoxColumn26});
            this.dgSys.Location = new System.Drawing.Point(0, 0);
            this.dgSys.MultiSelect = false;
            this.dgSys.Name = "dgSys";
            this.dgSys.ReadOnly = true;
            this.dgSys.RowHeadersVisible = false;
            this.dgSys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgSys.Size = new System.Drawing.Size(797, 465);
            this.dgSys.TabIndex = 6;
            this.dgSys.SelectionChanged += new System.EventHandler(this.dgSys_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.HeaderText = "";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.HeaderText = "";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.HeaderText = "";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.HeaderText = "";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.HeaderText = "";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.HeaderText = "";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.HeaderText = "";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.HeaderText = "";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            // 
            // tabPageZone
            // 
            this.tabPageZone.Controls.Add(this.scrollDatiZona);
            this.tabPageZone.Controls.Add(this.lblNuneroPaginaZona);
            this.tabPageZone.Controls.Add(this.dgZone);
            this.tabPageZone.Location = new System.Drawing.Point(27, 4);
            this.tabPageZone.Name = "tabPageZone";
            this.tabPageZone.Size = new System.Drawing.Size(797, 563);
            this.tabPageZone.TabIndex = 3;
            this.tabPageZone.Text = "Zone";
            // 
            // scrollDatiZona
            // 
            this.scrollDatiZona.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollDatiZona.LargeChange = 1;
            this.scrollDatiZona.Location = new System.Drawing.Point(3, 469);
            this.scrollDatiZona.Name = "scrollDatiZona";
            this.scrollDatiZona.Size = new System.Drawing.Size(788, 45);
            this.scrollDatiZona.TabIndex = 3;
            // 
            // lblNuneroPaginaZona
            // 
            this.lblNuneroPaginaZona.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNuneroPaginaZona.AutoSize = true;
            this.lblNuneroPaginaZona.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNuneroPaginaZona.Location = new System.Drawing.Point(3, 522);
            this.lblNuneroPaginaZona.Name = "lblNuneroPaginaZona";
            this.lblNuneroPaginaZona.Size = new System.Drawing.Size(100, 13);
            this.lblNuneroPaginaZona.TabIndex = 2;
            this.lblNuneroPaginaZona.Text = "lblNuneroPagina";
            // 
            // dgZone
            // 
            this.dgZone.AllowUserToAddRows = false;
            this.dgZone.AllowUserToDeleteRows = false;
            this.dgZone.AllowUserToResizeColumns = false;
            this.dgZone.AllowUserToResizeRows = false;
            this.dgZone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgZone.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgZone.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgZone.ColumnHeadersVisible = false;
            this.dgZone.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            this.dgZone.ContextMenuStrip = this.mnuZone;
            this.dgZone.Location = new System.Drawing.Point(0, 0);
            this.dgZone.MultiSelect = false;
            this.dgZone.Name = "dgZone";
            this.dgZone.ReadOnly = true;
            this.dgZone.RowHeadersVisible = false;
            this.dgZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgZone.Size = new System.Drawing.Size(797, 465);
            this.dgZone.TabIndex = 0;
            this.dgZone.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgZone_CellMouseDown);
            this.dgZone.SelectionChanged += new System.EventHandler(this.dgZone_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "ZONA";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "ZONA";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "ZONA";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "ZONA";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "ZONA";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "ZONA";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "ZONA";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "ZONA";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // mnuZone
            // 
            this.mnuZone.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.escludiToolStripMenuItem,
            this.includiToolStripMenuItem,
            this.impostaNomeZonaToolStripMenuItem});
            this.mnuZone.Name = "mnuZone";
            this.mnuZone.Size = new System.Drawing.Size(184, 70);
            // 
            // escludiToolStripMenuItem
            // 
            this.escludiToolStripMenuItem.Name = "escludiToolStripMenuItem";
            this.escludiToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.escludiToolStripMenuItem.Text = "Escludi";
            this.escludiToolStripMenuItem.Click += new System.EventHandler(this.escludiToolStripMenuItem_Click);
            // 
            // includiToolStripMenuItem
            // 
            this.includiToolStripMenuItem.Name = "includiToolStripMenuItem";
            this.includiToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.includiToolStripMenuItem.Text = "Includi";
            this.includiToolStripMenuItem.Click += new System.EventHandler(this.includiToolStripMenuItem_Click);
            // 
            // impostaNomeZonaToolStripMenuItem
            // 
            this.impostaNomeZonaToolStripMenuItem.Name = "impostaNomeZonaToolStripMenuItem";
            this.impostaNomeZonaToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.impostaNomeZonaToolStripMenuItem.Text = "Imposta Nome Zona";
            this.impostaNomeZonaToolStripMenuItem.Click += new System.EventHandler(this.impostaNomeZonaToolStripMenuItem_Click);
            // 
            // tabPageUscite
            // 
            this.tabPageUscite.Controls.Add(this.scrollDatiUscite);
            this.tabPageUscite.Controls.Add(this.lblNumeroPaginaUscite);
            this.tabPageUscite.Controls.Add(this.dgUscite);
            this.tabPageUscite.Location = new System.Drawing.Point(27, 4);
            this.tabPageUscite.Name = "tabPageUscite";
            this.tabPageUscite.Size = new System.Drawing.Size(797, 563);
            this.tabPageUscite.TabIndex = 2;
            this.tabPageUscite.Text = "Uscite";
            // 
            // scrollDatiUscite
            // 
            this.scrollDatiUscite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollDatiUscite.LargeChange = 1;
            this.scrollDatiUscite.Location = new System.Drawing.Point(3, 469);
            this.scrollDatiUscite.Name = "scrollDatiUscite";
            this.scrollDatiUscite.Size = new System.Drawing.Size(788, 45);
            this.scrollDatiUscite.TabIndex = 5;
            // 
            // lblNumeroPaginaUscite
            // 
            this.lblNumeroPaginaUscite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNumeroPaginaUscite.AutoSize = true;
            this.lblNumeroPaginaUscite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroPaginaUscite.Location = new System.Drawing.Point(3, 517);
            this.lblNumeroPaginaUscite.Name = "lblNumeroPaginaUscite";
            this.lblNumeroPaginaUscite.Size = new System.Drawing.Size(138, 13);
            this.lblNumeroPaginaUscite.TabIndex = 4;
            this.lblNumeroPaginaUscite.Text = "lblNumeroPaginaUscite";
            // 
            // dgUscite
            // 
            this.dgUscite.AllowUserToAddRows = false;
            this.dgUscite.AllowUserToDeleteRows = false;
            this.dgUscite.AllowUserToResizeColumns = false;
            this.dgUscite.AllowUserToResizeRows = false;
            this.dgUscite.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgUscite.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgUscite.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgUscite.ColumnHeadersVisible = false;
            this.dgUscite.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8});
            this.dgUscite.ContextMenuStrip = this.mnuOc;
            this.dgUscite.Location = new System.Drawing.Point(0, 0);
            this.dgUscite.MultiSelect = false;
            this.dgUscite.Name = "dgUscite";
            this.dgUscite.ReadOnly = true;
            this.dgUscite.RowHeadersVisible = false;
            this.dgUscite.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgUscite.Size = new System.Drawing.Size(797, 465);
            this.dgUscite.TabIndex = 1;
            this.dgUscite.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgUscite_CellMouseDown);
            this.dgUscite.SelectionChanged += new System.EventHandler(this.dgUscite_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "USCITA";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "USCITA";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "USCITA";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "USCITA";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "USCITA";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "USCITA";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "USCITA";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "USCITA";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // mnuOc
            // 
            this.mnuOc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.attivaToolStripMenuItem,
            this.disattivaToolStripMenuItem,
            this.impostaNomeOCToolStripMenuItem});
            this.mnuOc.Name = "mnuOc";
            this.mnuOc.Size = new System.Drawing.Size(174, 70);
            // 
            // attivaToolStripMenuItem
            // 
            this.attivaToolStripMenuItem.Name = "attivaToolStripMenuItem";
            this.attivaToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.attivaToolStripMenuItem.Text = "Attiva";
            this.attivaToolStripMenuItem.Click += new System.EventHandler(this.attivaToolStripMenuItem_Click);
            // 
            // disattivaToolStripMenuItem
            // 
            this.disattivaToolStripMenuItem.Name = "disattivaToolStripMenuItem";
            this.disattivaToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.disattivaToolStripMenuItem.Text = "Disattiva";
            this.disattivaToolStripMenuItem.Click += new System.EventHandler(this.disattivaToolStripMenuItem_Click);
            // 
            // impostaNomeOCToolStripMenuItem
            // 
            this.impostaNomeOCToolStripMenuItem.Name = "impostaNomeOCToolStripMenuItem";
            this.impostaNomeOCToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.impostaNomeOCToolStripMenuItem.Text = "Imposta Nome OC";
            this.impostaNomeOCToolStripMenuItem.Click += new System.EventHandler(this.impostaNomeOCToolStripMenuItem_Click);
            // 
            // tabPageEventi
            // 
            this.tabPageEventi.Controls.Add(this.btnPrint);
            this.tabPageEventi.Controls.Add(this.label2);
            this.tabPageEventi.Controls.Add(this.numEventi);
            this.tabPageEventi.Controls.Add(this.label1);
            this.tabPageEventi.Controls.Add(this.btnDownloadEvent);
            this.tabPageEventi.Controls.Add(this.dgEventi);
            this.tabPageEventi.Location = new System.Drawing.Point(27, 4);
            this.tabPageEventi.Name = "tabPageEventi";
            this.tabPageEventi.Size = new System.Drawing.Size(797, 563);
            this.tabPageEventi.TabIndex = 4;
            this.tabPageEventi.Text = "Scarico memoria";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Location = new System.Drawing.Point(3, 507);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(128, 23);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "Stampa / Esporta";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(652, 512);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "eventi";
            // 
            // numEventi
            // 
            this.numEventi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numEventi.Location = new System.Drawing.Point(582, 510);
            this.numEventi.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numEventi.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numEventi.Name = "numEventi";
            this.numEventi.Size = new System.Drawing.Size(64, 20);
            this.numEventi.TabIndex = 4;
            this.numEventi.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(504, 512);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Scarica i primi";
            // 
            // btnDownloadEvent
            // 
            this.btnDownloadEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownloadEvent.Location = new System.Drawing.Point(719, 507);
            this.btnDownloadEvent.Name = "btnDownloadEvent";
            this.btnDownloadEvent.Size = new System.Drawing.Size(75, 23);
            this.btnDownloadEvent.TabIndex = 1;
            this.btnDownloadEvent.Text = "Scarica eventi";
            this.btnDownloadEvent.UseVisualStyleBackColor = true;
            this.btnDownloadEvent.Click += new System.EventHandler(this.btnDownloadEvent_Click);
            // 
            // dgEventi
            // 
            this.dgEventi.AllowUserToAddRows = false;
            this.dgEventi.AllowUserToDeleteRows = false;
            this.dgEventi.AllowUserToResizeRows = false;
            this.dgEventi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgEventi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEventi.ContextMenuStrip = this.mnuEventi;
            this.dgEventi.Location = new System.Drawing.Point(3, 3);
            this.dgEventi.Name = "dgEventi";
            this.dgEventi.ReadOnly = true;
            this.dgEventi.RowHeadersVisible = false;
            this.dgEventi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgEventi.Size = new System.Drawing.Size(791, 498);
            this.dgEventi.TabIndex = 0;
            this.dgEventi.SelectionChanged += new System.EventHandler(this.dgEventi_SelectionChanged);
            this.dgEventi.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgEventi_CellContentClick);
            // 
            // mnuEventi
            // 
            this.mnuEventi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stampaToolStripMenuItem,
            this.esportaToolStripMenuItem});
            this.mnuEventi.Name = "mnuEventi";
            this.mnuEventi.Size = new System.Drawing.Size(157, 48);
            // 
            // stampaToolStripMenuItem
            // 
            this.stampaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stampaTuttiGliEventiToolStripMenuItem,
            this.stampaSoloSelezionatiToolStripMenuItem});
            this.stampaToolStripMenuItem.Image = global::Xtream6.Properties.Resources.printer1;
            this.stampaToolStripMenuItem.Name = "stampaToolStripMenuItem";
            this.stampaToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.stampaToolStripMenuItem.Text = "Stampa";
            // 
            // stampaTuttiGliEventiToolStripMenuItem
            // 
            this.stampaTuttiGliEventiToolStripMenuItem.Image = global::Xtream6.Properties.Resources.rotate_cw;
            this.stampaTuttiGliEventiToolStripMenuItem.Name = "stampaTuttiGliEventiToolStripMenuItem";
            this.stampaTuttiGliEventiToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.stampaTuttiGliEventiToolStripMenuItem.Text = "Stampa tutti gli eventi";
            this.stampaTuttiGliEventiToolStripMenuItem.Click += new System.EventHandler(this.stampaTuttiGliEventiToolStripMenuItem_Click);
            // 
            // stampaSoloSelezionatiToolStripMenuItem
            // 
            this.stampaSoloSelezionatiToolStripMenuItem.Image = global::Xtream6.Properties.Resources.korganizer_todo;
            this.stampaSoloSelezionatiToolStripMenuItem.Name = "stampaSoloSelezionatiToolStripMenuItem";
            this.stampaSoloSelezionatiToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.stampaSoloSelezionatiToolStripMenuItem.Text = "Stampa solo selezionati";
            this.stampaSoloSelezionatiToolStripMenuItem.Click += new System.EventHandler(this.stampaSoloSelezionatiToolStripMenuItem_Click);
            // 
            // esportaToolStripMenuItem
            // 
            this.esportaToolStripMenuItem.Image = global::Xtream6.Properties.Resources.bottom;
            this.esportaToolStripMenuItem.Name = "esportaToolStripMenuItem";
            this.esportaToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.esportaToolStripMenuItem.Text = "Esporta su file...";
            this.esportaToolStripMenuItem.Click += new System.EventHandler(this.esportaToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 549);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(828, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripStatusLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStripStatusLabel1.Image = global::Xtream6.Properties.Resources.kgpg_import;
            this.toolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(25, 3, 0, 2);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(126, 17);
            this.toolStripStatusLabel1.Text = "Cambia info LOGIN";
            this.toolStripStatusLabel1.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.toolStripStatusLabel.Margin = new System.Windows.Forms.Padding(100, 3, 0, 2);
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(516, 17);
            this.toolStripStatusLabel.Spring = true;
            this.toolStripStatusLabel.Text = "Inizializzazione modalità ON-LINE";
            this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.toolStripStatusLabel2.Image = global::Xtream6.Properties.Resources.krec_record;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(46, 17);
            this.toolStripStatusLabel2.Text = "ESCI";
            this.toolStripStatusLabel2.Click += new System.EventHandler(this.toolStripStatusLabel2_Click);
            // 
            // ctrlRealTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabCtrlMain);
            this.Name = "ctrlRealTime";
            this.Size = new System.Drawing.Size(828, 571);
            this.tabCtrlMain.ResumeLayout(false);
            this.tabPageSettori.ResumeLayout(false);
            this.tabPageSettori.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scrollDatiSettori)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSettori)).EndInit();
            this.mnuSettori.ResumeLayout(false);
            this.tabPageSistema.ResumeLayout(false);
            this.tabPageSistema.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hScrollBarSys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSys)).EndInit();
            this.tabPageZone.ResumeLayout(false);
            this.tabPageZone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scrollDatiZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.mnuZone.ResumeLayout(false);
            this.tabPageUscite.ResumeLayout(false);
            this.tabPageUscite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scrollDatiUscite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgUscite)).EndInit();
            this.mnuOc.ResumeLayout(false);
            this.tabPageEventi.ResumeLayout(false);
            this.tabPageEventi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEventi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEventi)).EndInit();
            this.mnuEventi.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Dotnetrix.Controls.TabControlEX tabCtrlMain;
        private Dotnetrix.Controls.TabPageEX tabPageSistema;
        private Dotnetrix.Controls.TabPageEX tabPageSettori;
        private Dotnetrix.Controls.TabPageEX tabPageUscite;
        private Dotnetrix.Controls.TabPageEX tabPageZone;
        private System.Windows.Forms.DataGridView dgZone;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.Label lblNuneroPaginaZona;
        private System.Windows.Forms.Label lblNumeroPaginaUscite;
        private System.Windows.Forms.DataGridView dgUscite;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.Label lblNuneroPaginaSettore;
        private System.Windows.Forms.DataGridView dgSettori;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Label lblNumeroPaginaSys;
        private System.Windows.Forms.DataGridView dgSys;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ContextMenuStrip mnuSettori;
        private System.Windows.Forms.ToolStripMenuItem impostaONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem impostaHOMEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem impostaAreaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem impostaPERIMETROToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem impostaDISINSERITOToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip mnuZone;
        private System.Windows.Forms.ToolStripMenuItem escludiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem includiToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip mnuOc;
        private System.Windows.Forms.ToolStripMenuItem attivaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disattivaToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripMenuItem inserisciTUTTIISettoriToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inserisciTuttiONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inserisciTuttiHOMEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inserisciTuttiAREAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inserisciTuttiPERIMETROToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tuttiDISINSERITOToolStripMenuItem;
        private Dotnetrix.Controls.TabPageEX tabPageEventi;
        private System.Windows.Forms.Button btnDownloadEvent;
        private System.Windows.Forms.DataGridView dgEventi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numEventi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip mnuEventi;
        private System.Windows.Forms.ToolStripMenuItem stampaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stampaTuttiGliEventiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stampaSoloSelezionatiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem esportaToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.TrackBar scrollDatiZona;
        private System.Windows.Forms.TrackBar scrollDatiSettori;
        private System.Windows.Forms.TrackBar hScrollBarSys;
        private System.Windows.Forms.TrackBar scrollDatiUscite;
        private System.Windows.Forms.ToolStripMenuItem impostaEtichettaSettoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem impostaNomeZonaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem impostaNomeOCToolStripMenuItem;
        private System.Windows.Forms.Button btnPrint;
    }
}
