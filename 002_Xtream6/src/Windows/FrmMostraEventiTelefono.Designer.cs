namespace Xtream6.Windows
{
    partial class FrmMostraEventiTelefono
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dgTelefoni = new System.Windows.Forms.DataGridView();
            this.dgc_numero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgc_chiamato = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgTelefoni)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTelefoni
            // 
            this.dgTelefoni.AllowUserToAddRows = false;
            this.dgTelefoni.AllowUserToDeleteRows = false;
            this.dgTelefoni.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgTelefoni.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgc_numero,
            this.dgc_chiamato});
            this.dgTelefoni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTelefoni.Name = "dgTelefoni";
            this.dgTelefoni.ReadOnly = true;
            this.dgTelefoni.RowHeadersVisible = false;
            this.dgTelefoni.TabIndex = 0;
            // 
            // dgc_numero
            // 
            this.dgc_numero.FillWeight = 70F;
            this.dgc_numero.HeaderText = "Numero";
            this.dgc_numero.Name = "dgc_numero";
            this.dgc_numero.ReadOnly = true;
            // 
            // dgc_chiamato
            // 
            this.dgc_chiamato.FillWeight = 30F;
            this.dgc_chiamato.HeaderText = "Chiamato";
            this.dgc_chiamato.Name = "dgc_chiamato";
            this.dgc_chiamato.ReadOnly = true;
            // 
            // FrmMostraEventiTelefono
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 420);
            this.Controls.Add(this.dgTelefoni);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmMostraEventiTelefono";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chiamate dell'evento";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.dgTelefoni)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgTelefoni;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgc_numero;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgc_chiamato;
    }
}
