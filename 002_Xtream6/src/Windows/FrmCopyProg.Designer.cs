namespace Xtream6.Windows
{
    partial class FrmCopyProg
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
            this.lblDescrizione = new System.Windows.Forms.Label();
            this.chkLista = new System.Windows.Forms.CheckedListBox();
            this.btnTutti = new System.Windows.Forms.Button();
            this.btnNessuno = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDescrizione
            // 
            this.lblDescrizione.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescrizione.Location = new System.Drawing.Point(12, 9);
            this.lblDescrizione.Name = "lblDescrizione";
            this.lblDescrizione.Size = new System.Drawing.Size(270, 30);
            this.lblDescrizione.TabIndex = 0;
            // 
            // chkLista
            // 
            this.chkLista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLista.CheckOnClick = true;
            this.chkLista.IntegralHeight = false;
            this.chkLista.Location = new System.Drawing.Point(12, 42);
            this.chkLista.Name = "chkLista";
            this.chkLista.Size = new System.Drawing.Size(270, 280);
            this.chkLista.TabIndex = 1;
            // 
            // btnTutti
            // 
            this.btnTutti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTutti.Location = new System.Drawing.Point(12, 330);
            this.btnTutti.Name = "btnTutti";
            this.btnTutti.Size = new System.Drawing.Size(64, 23);
            this.btnTutti.TabIndex = 2;
            this.btnTutti.Text = "Tutti";
            this.btnTutti.Click += new System.EventHandler(this.btnTutti_Click);
            // 
            // btnNessuno
            // 
            this.btnNessuno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNessuno.Location = new System.Drawing.Point(80, 330);
            this.btnNessuno.Name = "btnNessuno";
            this.btnNessuno.Size = new System.Drawing.Size(64, 23);
            this.btnNessuno.TabIndex = 3;
            this.btnNessuno.Text = "Nessuno";
            this.btnNessuno.Click += new System.EventHandler(this.btnNessuno_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(156, 330);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(60, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnnulla.Location = new System.Drawing.Point(222, 330);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(60, 23);
            this.btnAnnulla.TabIndex = 5;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // FrmCopyProg
            // 
            this.CancelButton = this.btnAnnulla;
            this.ClientSize = new System.Drawing.Size(294, 365);
            this.Controls.Add(this.lblDescrizione);
            this.Controls.Add(this.chkLista);
            this.Controls.Add(this.btnTutti);
            this.Controls.Add(this.btnNessuno);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAnnulla);
            this.MinimizeBox = false;
            this.Name = "FrmCopyProg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copia programmazione";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblDescrizione;
        private System.Windows.Forms.CheckedListBox chkLista;
        private System.Windows.Forms.Button btnTutti;
        private System.Windows.Forms.Button btnNessuno;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnnulla;
    }
}
