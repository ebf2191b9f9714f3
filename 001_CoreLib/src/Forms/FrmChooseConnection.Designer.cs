namespace CoreLib.Forms
{
    partial class FrmChooseConnection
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
            this.rdbTcp = new System.Windows.Forms.RadioButton();
            this.rdbSeriale = new System.Windows.Forms.RadioButton();
            this.rdbModem = new System.Windows.Forms.RadioButton();
            this.lblHost = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.lblPorta = new System.Windows.Forms.Label();
            this.txtPorta = new System.Windows.Forms.TextBox();
            this.cmbSeriale = new System.Windows.Forms.ComboBox();
            this.cmbModem = new System.Windows.Forms.ComboBox();
            this.lblNumero = new System.Windows.Forms.Label();
            this.txtNumero = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rdbTcp
            // 
            this.rdbTcp.Location = new System.Drawing.Point(12, 12);
            this.rdbTcp.Name = "rdbTcp";
            this.rdbTcp.Size = new System.Drawing.Size(120, 20);
            this.rdbTcp.TabIndex = 0;
            this.rdbTcp.Text = "TCP/IP";
            this.rdbTcp.CheckedChanged += new System.EventHandler(this.AggiornaAbilitazioni);
            // 
            // lblHost
            // 
            this.lblHost.Location = new System.Drawing.Point(30, 38);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(70, 20);
            this.lblHost.Text = "Indirizzo";
            // 
            // txtHost
            // 
            this.txtHost.Location = new System.Drawing.Point(100, 36);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(140, 20);
            this.txtHost.TabIndex = 1;
            // 
            // lblPorta
            // 
            this.lblPorta.Location = new System.Drawing.Point(250, 38);
            this.lblPorta.Name = "lblPorta";
            this.lblPorta.Size = new System.Drawing.Size(40, 20);
            this.lblPorta.Text = "Porta";
            // 
            // txtPorta
            // 
            this.txtPorta.Location = new System.Drawing.Point(290, 36);
            this.txtPorta.Name = "txtPorta";
            this.txtPorta.Size = new System.Drawing.Size(60, 20);
            this.txtPorta.TabIndex = 2;
            // 
            // rdbSeriale
            // 
            this.rdbSeriale.Location = new System.Drawing.Point(12, 70);
            this.rdbSeriale.Name = "rdbSeriale";
            this.rdbSeriale.Size = new System.Drawing.Size(88, 20);
            this.rdbSeriale.TabIndex = 3;
            this.rdbSeriale.Text = "Seriale";
            this.rdbSeriale.CheckedChanged += new System.EventHandler(this.AggiornaAbilitazioni);
            // 
            // cmbSeriale
            // 
            this.cmbSeriale.Location = new System.Drawing.Point(100, 70);
            this.cmbSeriale.Name = "cmbSeriale";
            this.cmbSeriale.Size = new System.Drawing.Size(250, 21);
            this.cmbSeriale.TabIndex = 4;
            // 
            // rdbModem
            // 
            this.rdbModem.Location = new System.Drawing.Point(12, 104);
            this.rdbModem.Name = "rdbModem";
            this.rdbModem.Size = new System.Drawing.Size(88, 20);
            this.rdbModem.TabIndex = 5;
            this.rdbModem.Text = "Modem";
            this.rdbModem.CheckedChanged += new System.EventHandler(this.AggiornaAbilitazioni);
            // 
            // cmbModem
            // 
            this.cmbModem.Location = new System.Drawing.Point(100, 104);
            this.cmbModem.Name = "cmbModem";
            this.cmbModem.Size = new System.Drawing.Size(250, 21);
            this.cmbModem.TabIndex = 6;
            // 
            // lblNumero
            // 
            this.lblNumero.Location = new System.Drawing.Point(30, 134);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(70, 20);
            this.lblNumero.Text = "Numero";
            // 
            // txtNumero
            // 
            this.txtNumero.Location = new System.Drawing.Point(100, 132);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new System.Drawing.Size(250, 20);
            this.txtNumero.TabIndex = 7;
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Location = new System.Drawing.Point(12, 170);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(84, 34);
            this.btnAnnulla.TabIndex = 9;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(266, 170);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(84, 34);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmChooseConnection
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnAnnulla;
            this.ClientSize = new System.Drawing.Size(366, 216);
            this.Controls.Add(this.rdbTcp);
            this.Controls.Add(this.lblHost);
            this.Controls.Add(this.txtHost);
            this.Controls.Add(this.lblPorta);
            this.Controls.Add(this.txtPorta);
            this.Controls.Add(this.rdbSeriale);
            this.Controls.Add(this.cmbSeriale);
            this.Controls.Add(this.rdbModem);
            this.Controls.Add(this.cmbModem);
            this.Controls.Add(this.lblNumero);
            this.Controls.Add(this.txtNumero);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAnnulla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChooseConnection";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connessione alla centrale";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rdbTcp;
        private System.Windows.Forms.RadioButton rdbSeriale;
        private System.Windows.Forms.RadioButton rdbModem;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.Label lblPorta;
        private System.Windows.Forms.TextBox txtPorta;
        private System.Windows.Forms.ComboBox cmbSeriale;
        private System.Windows.Forms.ComboBox cmbModem;
        private System.Windows.Forms.Label lblNumero;
        private System.Windows.Forms.TextBox txtNumero;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnnulla;
    }
}
