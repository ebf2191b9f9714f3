namespace Xwin.Bar
{
    partial class FrmActionBar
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
            this.lbl_Title = new System.Windows.Forms.Label();
            this.pnlPulsanti = new System.Windows.Forms.Panel();
            this.btnClienti = new System.Windows.Forms.Button();
            this.btnSincronizza = new System.Windows.Forms.Button();
            this.btnAccount = new System.Windows.Forms.Button();
            this.btnOpzioni = new System.Windows.Forms.Button();
            this.btnIndietro = new System.Windows.Forms.Button();
            this.btnEsci = new System.Windows.Forms.Button();
            this.pnlPulsanti.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Title.Location = new System.Drawing.Point(0, 0);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(860, 42);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPulsanti
            // 
            this.pnlPulsanti.Controls.Add(this.btnClienti);
            this.pnlPulsanti.Controls.Add(this.btnSincronizza);
            this.pnlPulsanti.Controls.Add(this.btnAccount);
            this.pnlPulsanti.Controls.Add(this.btnOpzioni);
            this.pnlPulsanti.Controls.Add(this.btnIndietro);
            this.pnlPulsanti.Controls.Add(this.btnEsci);
            this.pnlPulsanti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPulsanti.Location = new System.Drawing.Point(0, 42);
            this.pnlPulsanti.Name = "pnlPulsanti";
            this.pnlPulsanti.Size = new System.Drawing.Size(860, 48);
            this.pnlPulsanti.TabIndex = 1;
            this.pnlPulsanti.Resize += new System.EventHandler(this.pnlPulsanti_Resize);
            // 
            // btnClienti
            // 
            this.btnClienti.Location = new System.Drawing.Point(6, 4);
            this.btnClienti.Name = "btnClienti";
            this.btnClienti.Size = new System.Drawing.Size(134, 40);
            this.btnClienti.TabIndex = 0;
            this.btnClienti.Text = "Lista clienti";
            this.btnClienti.UseVisualStyleBackColor = true;
            this.btnClienti.Click += new System.EventHandler(this.btnClienti_Click);
            // 
            // btnSincronizza
            // 
            this.btnSincronizza.Location = new System.Drawing.Point(146, 4);
            this.btnSincronizza.Name = "btnSincronizza";
            this.btnSincronizza.Size = new System.Drawing.Size(134, 40);
            this.btnSincronizza.TabIndex = 1;
            this.btnSincronizza.Text = "Sincronizza PC / Server";
            this.btnSincronizza.UseVisualStyleBackColor = true;
            this.btnSincronizza.Click += new System.EventHandler(this.btnSincronizza_Click);
            // 
            // btnAccount
            // 
            this.btnAccount.Location = new System.Drawing.Point(286, 4);
            this.btnAccount.Name = "btnAccount";
            this.btnAccount.Size = new System.Drawing.Size(134, 40);
            this.btnAccount.TabIndex = 2;
            this.btnAccount.Text = "Opzioni account";
            this.btnAccount.UseVisualStyleBackColor = true;
            this.btnAccount.Click += new System.EventHandler(this.btnAccount_Click);
            // 
            // btnOpzioni
            // 
            this.btnOpzioni.Location = new System.Drawing.Point(426, 4);
            this.btnOpzioni.Name = "btnOpzioni";
            this.btnOpzioni.Size = new System.Drawing.Size(134, 40);
            this.btnOpzioni.TabIndex = 3;
            this.btnOpzioni.Text = "Opzioni programma";
            this.btnOpzioni.UseVisualStyleBackColor = true;
            this.btnOpzioni.Click += new System.EventHandler(this.btnOpzioni_Click);
            // 
            // btnIndietro
            // 
            this.btnIndietro.Location = new System.Drawing.Point(566, 4);
            this.btnIndietro.Name = "btnIndietro";
            this.btnIndietro.Size = new System.Drawing.Size(134, 40);
            this.btnIndietro.TabIndex = 4;
            this.btnIndietro.Text = "Indietro";
            this.btnIndietro.UseVisualStyleBackColor = true;
            this.btnIndietro.Click += new System.EventHandler(this.btnIndietro_Click);
            // 
            // btnEsci
            // 
            this.btnEsci.Location = new System.Drawing.Point(706, 4);
            this.btnEsci.Name = "btnEsci";
            this.btnEsci.Size = new System.Drawing.Size(134, 40);
            this.btnEsci.TabIndex = 5;
            this.btnEsci.Text = "Esci";
            this.btnEsci.UseVisualStyleBackColor = true;
            this.btnEsci.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // FrmActionBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 90);
            this.ControlBox = false;
            this.Controls.Add(this.pnlPulsanti);
            this.Controls.Add(this.lbl_Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmActionBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmActionBar";
            this.pnlPulsanti.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Panel pnlPulsanti;
        private System.Windows.Forms.Button btnClienti;
        private System.Windows.Forms.Button btnSincronizza;
        private System.Windows.Forms.Button btnAccount;
        private System.Windows.Forms.Button btnOpzioni;
        private System.Windows.Forms.Button btnIndietro;
        private System.Windows.Forms.Button btnEsci;
    }
}
