namespace Xwin.Forms
{
    partial class FrmListaClienti
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblFiltro = new System.Windows.Forms.Label();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.btnNuovo = new System.Windows.Forms.Button();
            this.btnMostra = new System.Windows.Forms.Button();
            this.btnModifica = new System.Windows.Forms.Button();
            this.btnCentrale = new System.Windows.Forms.Button();
            this.dgClienti = new System.Windows.Forms.DataGridView();
            this.colCodice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCitta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIndirizzo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTelefono = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCentrale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgClienti)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFiltro
            // 
            this.lblFiltro.AutoSize = true;
            this.lblFiltro.Location = new System.Drawing.Point(12, 17);
            this.lblFiltro.Name = "lblFiltro";
            this.lblFiltro.Size = new System.Drawing.Size(32, 13);
            this.lblFiltro.TabIndex = 0;
            this.lblFiltro.Text = "Cerca";
            // 
            // txtFiltro
            // 
            this.txtFiltro.Location = new System.Drawing.Point(60, 14);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(220, 20);
            this.txtFiltro.TabIndex = 1;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            // 
            // btnNuovo
            // 
            this.btnNuovo.Location = new System.Drawing.Point(300, 10);
            this.btnNuovo.Name = "btnNuovo";
            this.btnNuovo.Size = new System.Drawing.Size(110, 28);
            this.btnNuovo.TabIndex = 2;
            this.btnNuovo.Text = "Nuovo cliente";
            this.btnNuovo.UseVisualStyleBackColor = true;
            this.btnNuovo.Click += new System.EventHandler(this.btnNuovo_Click);
            // 
            // btnMostra
            // 
            this.btnMostra.Location = new System.Drawing.Point(416, 10);
            this.btnMostra.Name = "btnMostra";
            this.btnMostra.Size = new System.Drawing.Size(110, 28);
            this.btnMostra.TabIndex = 3;
            this.btnMostra.Text = "Visualizza";
            this.btnMostra.UseVisualStyleBackColor = true;
            this.btnMostra.Click += new System.EventHandler(this.btnMostra_Click);
            // 
            // btnModifica
            // 
            this.btnModifica.Location = new System.Drawing.Point(532, 10);
            this.btnModifica.Name = "btnModifica";
            this.btnModifica.Size = new System.Drawing.Size(110, 28);
            this.btnModifica.TabIndex = 4;
            this.btnModifica.Text = "Modifica";
            this.btnModifica.UseVisualStyleBackColor = true;
            this.btnModifica.Click += new System.EventHandler(this.btnModifica_Click);
            // 
            // btnCentrale
            // 
            this.btnCentrale.Location = new System.Drawing.Point(648, 10);
            this.btnCentrale.Name = "btnCentrale";
            this.btnCentrale.Size = new System.Drawing.Size(110, 28);
            this.btnCentrale.TabIndex = 5;
            this.btnCentrale.Text = "Apri centrale";
            this.btnCentrale.UseVisualStyleBackColor = true;
            this.btnCentrale.Click += new System.EventHandler(this.btnCentrale_Click);
            // 
            // dgClienti
            // 
            this.dgClienti.AllowUserToAddRows = false;
            this.dgClienti.AllowUserToDeleteRows = false;
            this.dgClienti.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodice,
            this.colNome,
            this.colCitta,
            this.colIndirizzo,
            this.colTelefono,
            this.colCentrale});
            this.dgClienti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgClienti.AutoGenerateColumns = false;
            this.dgClienti.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgClienti.Location = new System.Drawing.Point(12, 48);
            this.dgClienti.MultiSelect = false;
            this.dgClienti.Name = "dgClienti";
            this.dgClienti.ReadOnly = true;
            this.dgClienti.RowHeadersVisible = false;
            this.dgClienti.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgClienti.Size = new System.Drawing.Size(936, 460);
            this.dgClienti.TabIndex = 6;
            this.dgClienti.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgClienti_CellDoubleClick);
            // 
            // colCodice
            // 
            this.colCodice.DataPropertyName = "codice";
            this.colCodice.HeaderText = "Codice";
            this.colCodice.Name = "colCodice";
            this.colCodice.ReadOnly = true;
            this.colCodice.Width = 60;
            // 
            // colNome
            // 
            this.colNome.DataPropertyName = "Nome";
            this.colNome.HeaderText = "Nome";
            this.colNome.Name = "colNome";
            this.colNome.ReadOnly = true;
            this.colNome.Width = 200;
            // 
            // colCitta
            // 
            this.colCitta.DataPropertyName = "Citta";
            this.colCitta.HeaderText = "Città";
            this.colCitta.Name = "colCitta";
            this.colCitta.ReadOnly = true;
            this.colCitta.Width = 140;
            // 
            // colIndirizzo
            // 
            this.colIndirizzo.DataPropertyName = "indirizzo";
            this.colIndirizzo.HeaderText = "Indirizzo";
            this.colIndirizzo.Name = "colIndirizzo";
            this.colIndirizzo.ReadOnly = true;
            this.colIndirizzo.Width = 200;
            // 
            // colTelefono
            // 
            this.colTelefono.DataPropertyName = "telefono";
            this.colTelefono.HeaderText = "Telefono";
            this.colTelefono.Name = "colTelefono";
            this.colTelefono.ReadOnly = true;
            this.colTelefono.Width = 110;
            // 
            // colCentrale
            // 
            this.colCentrale.DataPropertyName = "centrale";
            this.colCentrale.HeaderText = "Centrale";
            this.colCentrale.Name = "colCentrale";
            this.colCentrale.ReadOnly = true;
            this.colCentrale.Width = 180;
            // 
            // FrmListaClienti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 520);
            this.Name = "FrmListaClienti";
            this.Text = "Lista clienti";
            this.Load += new System.EventHandler(this.FrmListaClienti_Load);
            this.Controls.Add(this.dgClienti);
            this.Controls.Add(this.btnCentrale);
            this.Controls.Add(this.btnModifica);
            this.Controls.Add(this.btnMostra);
            this.Controls.Add(this.btnNuovo);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.lblFiltro);
            ((System.ComponentModel.ISupportInitialize)(this.dgClienti)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFiltro;
        private System.Windows.Forms.TextBox txtFiltro;
        private System.Windows.Forms.Button btnNuovo;
        private System.Windows.Forms.Button btnMostra;
        private System.Windows.Forms.Button btnModifica;
        private System.Windows.Forms.Button btnCentrale;
        private System.Windows.Forms.DataGridView dgClienti;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCitta;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndirizzo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTelefono;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCentrale;
    }
}
