namespace Xwin.Forms
{
    partial class FrmNewCli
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
            this.lblCitta = new System.Windows.Forms.Label();
            this.txtCitta = new System.Windows.Forms.TextBox();
            this.lblIndirizzo = new System.Windows.Forms.Label();
            this.txtIndirizzo = new System.Windows.Forms.TextBox();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.lblCentrale = new System.Windows.Forms.Label();
            this.cmbCentrale = new System.Windows.Forms.ComboBox();
            this.lblCentrale2 = new System.Windows.Forms.Label();
            this.cmbCentrale2 = new System.Windows.Forms.ComboBox();
            this.lblCentrale3 = new System.Windows.Forms.Label();
            this.cmbCentrale3 = new System.Windows.Forms.ComboBox();
            this.btnSalva = new System.Windows.Forms.Button();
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
            this.lblCodice.Text = "Codice";
            // 
            // txtCodice
            // 
            this.txtCodice.Location = new System.Drawing.Point(130, 15);
            this.txtCodice.Name = "txtCodice";
            this.txtCodice.Size = new System.Drawing.Size(360, 20);
            this.txtCodice.TabIndex = 1;
            this.txtCodice.ReadOnly = true;
            this.txtCodice.TabStop = false;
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
            this.txtNome.Size = new System.Drawing.Size(360, 20);
            this.txtNome.TabIndex = 3;
            // 
            // lblCitta
            // 
            this.lblCitta.AutoSize = true;
            this.lblCitta.Location = new System.Drawing.Point(12, 82);
            this.lblCitta.Name = "lblCitta";
            this.lblCitta.Size = new System.Drawing.Size(100, 13);
            this.lblCitta.TabIndex = 4;
            this.lblCitta.Text = "Città";
            // 
            // txtCitta
            // 
            this.txtCitta.Location = new System.Drawing.Point(130, 79);
            this.txtCitta.Name = "txtCitta";
            this.txtCitta.Size = new System.Drawing.Size(360, 20);
            this.txtCitta.TabIndex = 5;
            // 
            // lblIndirizzo
            // 
            this.lblIndirizzo.AutoSize = true;
            this.lblIndirizzo.Location = new System.Drawing.Point(12, 114);
            this.lblIndirizzo.Name = "lblIndirizzo";
            this.lblIndirizzo.Size = new System.Drawing.Size(100, 13);
            this.lblIndirizzo.TabIndex = 6;
            this.lblIndirizzo.Text = "Indirizzo";
            // 
            // txtIndirizzo
            // 
            this.txtIndirizzo.Location = new System.Drawing.Point(130, 111);
            this.txtIndirizzo.Name = "txtIndirizzo";
            this.txtIndirizzo.Size = new System.Drawing.Size(360, 20);
            this.txtIndirizzo.TabIndex = 7;
            // 
            // lblTelefono
            // 
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.Location = new System.Drawing.Point(12, 146);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Size = new System.Drawing.Size(100, 13);
            this.lblTelefono.TabIndex = 8;
            this.lblTelefono.Text = "Telefono";
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new System.Drawing.Point(130, 143);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(360, 20);
            this.txtTelefono.TabIndex = 9;
            // 
            // lblCentrale
            // 
            this.lblCentrale.AutoSize = true;
            this.lblCentrale.Location = new System.Drawing.Point(12, 178);
            this.lblCentrale.Name = "lblCentrale";
            this.lblCentrale.Size = new System.Drawing.Size(100, 13);
            this.lblCentrale.TabIndex = 10;
            this.lblCentrale.Text = "Centrale";
            // 
            // cmbCentrale
            // 
            this.cmbCentrale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCentrale.Location = new System.Drawing.Point(130, 175);
            this.cmbCentrale.Name = "cmbCentrale";
            this.cmbCentrale.Size = new System.Drawing.Size(360, 20);
            this.cmbCentrale.TabIndex = 11;
            // 
            // lblCentrale2
            // 
            this.lblCentrale2.AutoSize = true;
            this.lblCentrale2.Location = new System.Drawing.Point(12, 210);
            this.lblCentrale2.Name = "lblCentrale2";
            this.lblCentrale2.Size = new System.Drawing.Size(100, 13);
            this.lblCentrale2.TabIndex = 12;
            this.lblCentrale2.Text = "Seconda centrale";
            // 
            // cmbCentrale2
            // 
            this.cmbCentrale2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCentrale2.Location = new System.Drawing.Point(130, 207);
            this.cmbCentrale2.Name = "cmbCentrale2";
            this.cmbCentrale2.Size = new System.Drawing.Size(360, 20);
            this.cmbCentrale2.TabIndex = 13;
            // 
            // lblCentrale3
            // 
            this.lblCentrale3.AutoSize = true;
            this.lblCentrale3.Location = new System.Drawing.Point(12, 242);
            this.lblCentrale3.Name = "lblCentrale3";
            this.lblCentrale3.Size = new System.Drawing.Size(100, 13);
            this.lblCentrale3.TabIndex = 14;
            this.lblCentrale3.Text = "Terza centrale";
            // 
            // cmbCentrale3
            // 
            this.cmbCentrale3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCentrale3.Location = new System.Drawing.Point(130, 239);
            this.cmbCentrale3.Name = "cmbCentrale3";
            this.cmbCentrale3.Size = new System.Drawing.Size(360, 20);
            this.cmbCentrale3.TabIndex = 15;
            // 
            // btnSalva
            // 
            this.btnSalva.Location = new System.Drawing.Point(290, 275);
            this.btnSalva.Name = "btnSalva";
            this.btnSalva.Size = new System.Drawing.Size(95, 28);
            this.btnSalva.TabIndex = 16;
            this.btnSalva.Text = "Salva";
            this.btnSalva.UseVisualStyleBackColor = true;
            this.btnSalva.Click += new System.EventHandler(this.btnSalva_Click);
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Location = new System.Drawing.Point(395, 275);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(95, 28);
            this.btnAnnulla.TabIndex = 17;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // FrmNewCli
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 320);
            this.Name = "FrmNewCli";
            this.Text = "Anagrafica cliente";
            this.Controls.Add(this.lblCodice);
            this.Controls.Add(this.txtCodice);
            this.Controls.Add(this.lblNome);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.lblCitta);
            this.Controls.Add(this.txtCitta);
            this.Controls.Add(this.lblIndirizzo);
            this.Controls.Add(this.txtIndirizzo);
            this.Controls.Add(this.lblTelefono);
            this.Controls.Add(this.txtTelefono);
            this.Controls.Add(this.lblCentrale);
            this.Controls.Add(this.cmbCentrale);
            this.Controls.Add(this.lblCentrale2);
            this.Controls.Add(this.cmbCentrale2);
            this.Controls.Add(this.lblCentrale3);
            this.Controls.Add(this.cmbCentrale3);
            this.Controls.Add(this.btnSalva);
            this.Controls.Add(this.btnAnnulla);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCodice;
        private System.Windows.Forms.TextBox txtCodice;
        private System.Windows.Forms.Label lblNome;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label lblCitta;
        private System.Windows.Forms.TextBox txtCitta;
        private System.Windows.Forms.Label lblIndirizzo;
        private System.Windows.Forms.TextBox txtIndirizzo;
        private System.Windows.Forms.Label lblTelefono;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Label lblCentrale;
        private System.Windows.Forms.ComboBox cmbCentrale;
        private System.Windows.Forms.Label lblCentrale2;
        private System.Windows.Forms.ComboBox cmbCentrale2;
        private System.Windows.Forms.Label lblCentrale3;
        private System.Windows.Forms.ComboBox cmbCentrale3;
        private System.Windows.Forms.Button btnSalva;
        private System.Windows.Forms.Button btnAnnulla;
    }
}
