namespace Xtream6.Windows.Panels
{
	partial class ctrlSyncEEprom
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DataGridView dgSync;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgv_operazione;
		private CoreLib.Class.DataGridViewProgressColumn dgv_avanzamento;
		private System.Windows.Forms.Button btnSync;
		private System.Windows.Forms.Button btnAnnulla;
		private CoreLib.Class.DataGridViewProgressColumn dataGridViewProgressColumn1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtCodiceAcc;
		private System.Windows.Forms.TextBox txtCodiceProg;
		private System.Windows.Forms.CheckBox chkFullDownload;
		private System.Windows.Forms.GroupBox grpCodici;
		private System.Windows.Forms.Button btnShowCode;
		private System.Windows.Forms.CheckBox chkOverrideUserData;
		private System.Windows.Forms.Timer timer_conn_event;
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dgSync = new System.Windows.Forms.DataGridView();
			this.dgv_operazione = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgv_avanzamento = new CoreLib.Class.DataGridViewProgressColumn();
			this.btnSync = new System.Windows.Forms.Button();
			this.btnAnnulla = new System.Windows.Forms.Button();
			this.dataGridViewProgressColumn1 = new CoreLib.Class.DataGridViewProgressColumn();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCodiceAcc = new System.Windows.Forms.TextBox();
			this.txtCodiceProg = new System.Windows.Forms.TextBox();
			this.chkFullDownload = new System.Windows.Forms.CheckBox();
			this.grpCodici = new System.Windows.Forms.GroupBox();
			this.btnShowCode = new System.Windows.Forms.Button();
			this.chkOverrideUserData = new System.Windows.Forms.CheckBox();
			this.timer_conn_event = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgSync)).BeginInit();
			this.grpCodici.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgSync
			// 
			this.dgSync.AllowUserToAddRows = false;
			this.dgSync.AllowUserToDeleteRows = false;
			this.dgSync.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.dgSync.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgSync.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgSync.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.dgv_operazione,
									this.dgv_avanzamento});
			this.dgSync.Location = new System.Drawing.Point(0, 0);
			this.dgSync.Name = "dgSync";
			this.dgSync.ReadOnly = true;
			this.dgSync.RowHeadersWidth = 5;
			this.dgSync.Size = new System.Drawing.Size(646, 389);
			this.dgSync.TabIndex = 0;
			// 
			// dgv_operazione
			// 
			this.dgv_operazione.FillWeight = 60F;
			this.dgv_operazione.HeaderText = "Operazione corrente";
			this.dgv_operazione.Name = "dgv_operazione";
			this.dgv_operazione.ReadOnly = true;
			// 
			// dgv_avanzamento
			// 
			this.dgv_avanzamento.FillWeight = 40F;
			this.dgv_avanzamento.HeaderText = "Avanzamento %";
			this.dgv_avanzamento.Name = "dgv_avanzamento";
			this.dgv_avanzamento.ReadOnly = true;
			// 
			// btnSync
			// 
			this.btnSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSync.Location = new System.Drawing.Point(537, 440);
			this.btnSync.Name = "btnSync";
			this.btnSync.Size = new System.Drawing.Size(106, 28);
			this.btnSync.TabIndex = 8;
			this.btnSync.Tag = ":108003";
			this.btnSync.Text = "Start";
			this.btnSync.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnSync.UseVisualStyleBackColor = true;
			this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
			// 
			// btnAnnulla
			// 
			this.btnAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulla.Location = new System.Drawing.Point(537, 402);
			this.btnAnnulla.Name = "btnAnnulla";
			this.btnAnnulla.Size = new System.Drawing.Size(106, 28);
			this.btnAnnulla.TabIndex = 9;
			this.btnAnnulla.Tag = ":108003";
			this.btnAnnulla.Text = "Annulla";
			this.btnAnnulla.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnAnnulla.UseVisualStyleBackColor = true;
			this.btnAnnulla.Visible = false;
			this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
			// 
			// dataGridViewProgressColumn1
			// 
			this.dataGridViewProgressColumn1.FillWeight = 40F;
			this.dataGridViewProgressColumn1.HeaderText = "Avanzamento %";
			this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";
			this.dataGridViewProgressColumn1.Width = 256;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(127, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "Codice Servizio Accesso:";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(161, 13);
			this.label2.TabIndex = 11;
			this.label2.Text = "Codice Servizio Programmazione";
			// 
			// txtCodiceAcc
			// 
			this.txtCodiceAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtCodiceAcc.Location = new System.Drawing.Point(183, 19);
			this.txtCodiceAcc.MaxLength = 6;
			this.txtCodiceAcc.Name = "txtCodiceAcc";
			this.txtCodiceAcc.PasswordChar = '*';
			this.txtCodiceAcc.Size = new System.Drawing.Size(100, 20);
			this.txtCodiceAcc.TabIndex = 12;
			this.txtCodiceAcc.TextChanged += new System.EventHandler(this.txtCodiceAcc_TextChanged);
			// 
			// txtCodiceProg
			// 
			this.txtCodiceProg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtCodiceProg.Location = new System.Drawing.Point(183, 42);
			this.txtCodiceProg.MaxLength = 6;
			this.txtCodiceProg.Name = "txtCodiceProg";
			this.txtCodiceProg.PasswordChar = '*';
			this.txtCodiceProg.Size = new System.Drawing.Size(100, 20);
			this.txtCodiceProg.TabIndex = 13;
			this.txtCodiceProg.TextChanged += new System.EventHandler(this.txtCodiceProg_TextChanged);
			// 
			// chkFullDownload
			// 
			this.chkFullDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkFullDownload.AutoSize = true;
			this.chkFullDownload.Location = new System.Drawing.Point(318, 395);
			this.chkFullDownload.Name = "chkFullDownload";
			this.chkFullDownload.Size = new System.Drawing.Size(153, 17);
			this.chkFullDownload.TabIndex = 15;
			this.chkFullDownload.Text = "Esegui download completo";
			this.chkFullDownload.UseVisualStyleBackColor = true;
			this.chkFullDownload.Visible = false;
			// 
			// grpCodici
			// 
			this.grpCodici.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.grpCodici.Controls.Add(this.txtCodiceAcc);
			this.grpCodici.Controls.Add(this.label1);
			this.grpCodici.Controls.Add(this.txtCodiceProg);
			this.grpCodici.Controls.Add(this.label2);
			this.grpCodici.Location = new System.Drawing.Point(0, 402);
			this.grpCodici.Name = "grpCodici";
			this.grpCodici.Size = new System.Drawing.Size(289, 66);
			this.grpCodici.TabIndex = 16;
			this.grpCodici.TabStop = false;
			this.grpCodici.Text = "Modifica credenziali";
			this.grpCodici.Visible = false;
			// 
			// btnShowCode
			// 
			this.btnShowCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnShowCode.Location = new System.Drawing.Point(3, 440);
			this.btnShowCode.Name = "btnShowCode";
			this.btnShowCode.Size = new System.Drawing.Size(143, 28);
			this.btnShowCode.TabIndex = 17;
			this.btnShowCode.Text = "Modifica codici...";
			this.btnShowCode.UseVisualStyleBackColor = true;
			this.btnShowCode.Click += new System.EventHandler(this.button1_Click);
			// 
			// chkOverrideUserData
			// 
			this.chkOverrideUserData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkOverrideUserData.AutoSize = true;
			this.chkOverrideUserData.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkOverrideUserData.Checked = true;
			this.chkOverrideUserData.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkOverrideUserData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkOverrideUserData.Location = new System.Drawing.Point(487, 474);
			this.chkOverrideUserData.Name = "chkOverrideUserData";
			this.chkOverrideUserData.Size = new System.Drawing.Size(156, 17);
			this.chkOverrideUserData.TabIndex = 18;
			this.chkOverrideUserData.Text = "Sovrascrivi dati Utente";
			this.chkOverrideUserData.UseVisualStyleBackColor = true;
			this.chkOverrideUserData.Visible = false;
			// 
			// timer_conn_event
			// 
			this.timer_conn_event.Interval = 1000;
			this.timer_conn_event.Tick += new System.EventHandler(this.timer_conn_event_Tick);
			// 
			// ctrlSyncEEprom
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkOverrideUserData);
			this.Controls.Add(this.btnShowCode);
			this.Controls.Add(this.grpCodici);
			this.Controls.Add(this.chkFullDownload);
			this.Controls.Add(this.btnAnnulla);
			this.Controls.Add(this.btnSync);
			this.Controls.Add(this.dgSync);
			this.Name = "ctrlSyncEEprom";
			this.Size = new System.Drawing.Size(646, 490);
			this.Load += new System.EventHandler(this.ctrlSyncEEprom_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgSync)).EndInit();
			this.grpCodici.ResumeLayout(false);
			this.grpCodici.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
