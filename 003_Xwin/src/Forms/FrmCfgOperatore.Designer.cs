namespace Xwin.Forms
{
    partial class FrmCfgOperatore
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
            this.lblCodice = new System.Windows.Forms.Label();
            this.txtCodice = new System.Windows.Forms.TextBox();
            this.lblNome = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.lblPw = new System.Windows.Forms.Label();
            this.txtPw = new System.Windows.Forms.TextBox();
            this.lblPw2 = new System.Windows.Forms.Label();
            this.txtPw2 = new System.Windows.Forms.TextBox();
            this.lblLingua = new System.Windows.Forms.Label();
            this.cmbLingua = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCodice
            // 
            this.lblCodice.AutoSize = true;
            this.lblCodice.Location = new System.Drawing.Point(12, 18);
            this.lblCodice.Name = "lblCodice";
            this.lblCodice.Size = new System.Drawing.Size(100, 13);
            this.lblCodice.TabIndex = 0;
            this.lblCodice.Text = "Codice operatore";
            // 
            // txtCodice
            // 
            this.txtCodice.Location = new System.Drawing.Point(130, 15);
            this.txtCodice.Name = "txtCodice";
            this.txtCodice.Size = new System.Drawing.Size(200, 20);
            this.txtCodice.TabIndex = 1;
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Location = new System.Drawing.Point(12, 50);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(100, 13);
            this.lblNome.TabIndex = 2;
            this.lblNome.Text = "Nome";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(130, 47);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(200, 20);
            this.txtNome.TabIndex = 3;
            // 
            // lblPw
            // 
            this.lblPw.AutoSize = true;
            this.lblPw.Location = new System.Drawing.Point(12, 82);
            this.lblPw.Name = "lblPw";
            this.lblPw.Size = new System.Drawing.Size(100, 13);
            this.lblPw.TabIndex = 4;
            this.lblPw.Text = "Password";
            // 
            // txtPw
            // 
            this.txtPw.Location = new System.Drawing.Point(130, 79);
            this.txtPw.Name = "txtPw";
            this.txtPw.Size = new System.Drawing.Size(200, 20);
            this.txtPw.TabIndex = 5;
            this.txtPw.PasswordChar = '*';
            // 
            // lblPw2
            // 
            this.lblPw2.AutoSize = true;
            this.lblPw2.Location = new System.Drawing.Point(12, 114);
            this.lblPw2.Name = "lblPw2";
            this.lblPw2.Size = new System.Drawing.Size(100, 13);
            this.lblPw2.TabIndex = 6;
            this.lblPw2.Text = "Conferma password";
            // 
            // txtPw2
            // 
            this.txtPw2.Location = new System.Drawing.Point(130, 111);
            this.txtPw2.Name = "txtPw2";
            this.txtPw2.Size = new System.Drawing.Size(200, 20);
            this.txtPw2.TabIndex = 7;
            this.txtPw2.PasswordChar = '*';
            // 
            // lblLingua
            // 
            this.lblLingua.AutoSize = true;
            this.lblLingua.Location = new System.Drawing.Point(12, 146);
            this.lblLingua.Name = "lblLingua";
            this.lblLingua.Size = new System.Drawing.Size(100, 13);
            this.lblLingua.TabIndex = 8;
            this.lblLingua.Text = "Lingua";
            // 
            // cmbLingua
            // 
            this.cmbLingua.Location = new System.Drawing.Point(130, 143);
            this.cmbLingua.Name = "cmbLingua";
            this.cmbLingua.Size = new System.Drawing.Size(200, 20);
            this.cmbLingua.TabIndex = 9;
            this.cmbLingua.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(130, 180);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 26);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "Salva";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Location = new System.Drawing.Point(245, 180);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(85, 26);
            this.btnAnnulla.TabIndex = 11;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // FrmCfgOperatore
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 218);
            this.Controls.Add(this.lblCodice);
            this.Controls.Add(this.txtCodice);
            this.Controls.Add(this.lblNome);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.lblPw);
            this.Controls.Add(this.txtPw);
            this.Controls.Add(this.lblPw2);
            this.Controls.Add(this.txtPw2);
            this.Controls.Add(this.lblLingua);
            this.Controls.Add(this.cmbLingua);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAnnulla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfgOperatore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurazione operatore";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label lblCodice;
        protected System.Windows.Forms.TextBox txtCodice;
        protected System.Windows.Forms.Label lblNome;
        protected System.Windows.Forms.TextBox txtNome;
        protected System.Windows.Forms.Label lblPw;
        public System.Windows.Forms.TextBox txtPw;
        protected System.Windows.Forms.Label lblPw2;
        protected System.Windows.Forms.TextBox txtPw2;
        protected System.Windows.Forms.Label lblLingua;
        protected System.Windows.Forms.ComboBox cmbLingua;
        protected System.Windows.Forms.Button btnOk;
        protected System.Windows.Forms.Button btnAnnulla;
    }
}
