namespace Xtream6.Windows
{
    partial class FrmInsertCode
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
            this.lblCodice1 = new System.Windows.Forms.Label();
            this.txtCode1 = new System.Windows.Forms.TextBox();
            this.lblCodice2 = new System.Windows.Forms.Label();
            this.txtCode2 = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCodice1
            // 
            this.lblCodice1.AutoSize = true;
            this.lblCodice1.Location = new System.Drawing.Point(12, 15);
            this.lblCodice1.Name = "lblCodice1";
            this.lblCodice1.Size = new System.Drawing.Size(80, 13);
            this.lblCodice1.TabIndex = 0;
            this.lblCodice1.Text = "Nuovo codice";
            // 
            // txtCode1
            // 
            this.txtCode1.Location = new System.Drawing.Point(120, 12);
            this.txtCode1.Name = "txtCode1";
            this.txtCode1.Size = new System.Drawing.Size(100, 20);
            this.txtCode1.TabIndex = 1;
            this.txtCode1.UseSystemPasswordChar = true;
            // 
            // lblCodice2
            // 
            this.lblCodice2.AutoSize = true;
            this.lblCodice2.Location = new System.Drawing.Point(12, 41);
            this.lblCodice2.Name = "lblCodice2";
            this.lblCodice2.Size = new System.Drawing.Size(90, 13);
            this.lblCodice2.TabIndex = 2;
            this.lblCodice2.Text = "Ripeti il codice";
            // 
            // txtCode2
            // 
            this.txtCode2.Location = new System.Drawing.Point(120, 38);
            this.txtCode2.Name = "txtCode2";
            this.txtCode2.Size = new System.Drawing.Size(100, 20);
            this.txtCode2.TabIndex = 3;
            this.txtCode2.UseSystemPasswordChar = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(64, 72);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Location = new System.Drawing.Point(145, 72);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(75, 23);
            this.btnAnnulla.TabIndex = 5;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // FrmInsertCode
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnAnnulla;
            this.ClientSize = new System.Drawing.Size(234, 107);
            this.Controls.Add(this.lblCodice1);
            this.Controls.Add(this.txtCode1);
            this.Controls.Add(this.lblCodice2);
            this.Controls.Add(this.txtCode2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAnnulla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInsertCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inserimento codice";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCodice1;
        public System.Windows.Forms.TextBox txtCode1;
        private System.Windows.Forms.Label lblCodice2;
        private System.Windows.Forms.TextBox txtCode2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnnulla;
    }
}
