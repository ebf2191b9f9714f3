namespace Xtream6.Windows.XWeb
{
    partial class FrmMappe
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
            this.pnlSinistra = new System.Windows.Forms.Panel();
            this.lstMappe = new System.Windows.Forms.ListBox();
            this.pnlPulsantiMappe = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAggiungiMappa = new System.Windows.Forms.Button();
            this.btnRimuoviMappa = new System.Windows.Forms.Button();
            this.chkVisibile = new System.Windows.Forms.CheckBox();
            this.btnAggiungiIcona = new System.Windows.Forms.Button();
            this.btnModificaIcona = new System.Windows.Forms.Button();
            this.btnRimuoviIcona = new System.Windows.Forms.Button();
            this.pnlBasso = new System.Windows.Forms.FlowLayoutPanel();
            this.btnChiudi = new System.Windows.Forms.Button();
            this.btnSalva = new System.Windows.Forms.Button();
            this.pnlMappa = new System.Windows.Forms.Panel();
            this.pctMappa = new System.Windows.Forms.PictureBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pnlSinistra.SuspendLayout();
            this.pnlPulsantiMappe.SuspendLayout();
            this.pnlBasso.SuspendLayout();
            this.pnlMappa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctMappa)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSinistra
            // 
            this.pnlSinistra.Controls.Add(this.lstMappe);
            this.pnlSinistra.Controls.Add(this.pnlPulsantiMappe);
            this.pnlSinistra.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSinistra.Name = "pnlSinistra";
            this.pnlSinistra.Size = new System.Drawing.Size(180, 500);
            this.pnlSinistra.TabIndex = 0;
            // 
            // lstMappe
            // 
            this.lstMappe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMappe.Name = "lstMappe";
            this.lstMappe.TabIndex = 0;
            this.lstMappe.SelectedIndexChanged += new System.EventHandler(this.lstMappe_SelectedIndexChanged);
            // 
            // pnlPulsantiMappe
            // 
            this.pnlPulsantiMappe.Controls.Add(this.btnAggiungiMappa);
            this.pnlPulsantiMappe.Controls.Add(this.btnRimuoviMappa);
            this.pnlPulsantiMappe.Controls.Add(this.chkVisibile);
            this.pnlPulsantiMappe.Controls.Add(this.btnAggiungiIcona);
            this.pnlPulsantiMappe.Controls.Add(this.btnModificaIcona);
            this.pnlPulsantiMappe.Controls.Add(this.btnRimuoviIcona);
            this.pnlPulsantiMappe.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPulsantiMappe.Name = "pnlPulsantiMappe";
            this.pnlPulsantiMappe.Size = new System.Drawing.Size(180, 200);
            this.pnlPulsantiMappe.TabIndex = 1;
            // 
            // btnAggiungiMappa
            // 
            this.btnAggiungiMappa.Name = "btnAggiungiMappa";
            this.btnAggiungiMappa.Size = new System.Drawing.Size(170, 28);
            this.btnAggiungiMappa.TabIndex = 0;
            this.btnAggiungiMappa.Text = "Aggiungi mappa";
            this.btnAggiungiMappa.UseVisualStyleBackColor = true;
            this.btnAggiungiMappa.Click += new System.EventHandler(this.btnAggiungiMappa_Click);
            // 
            // btnRimuoviMappa
            // 
            this.btnRimuoviMappa.Name = "btnRimuoviMappa";
            this.btnRimuoviMappa.Size = new System.Drawing.Size(170, 28);
            this.btnRimuoviMappa.TabIndex = 1;
            this.btnRimuoviMappa.Text = "Elimina mappa";
            this.btnRimuoviMappa.UseVisualStyleBackColor = true;
            this.btnRimuoviMappa.Click += new System.EventHandler(this.btnRimuoviMappa_Click);
            // 
            // chkVisibile
            // 
            this.chkVisibile.AutoSize = true;
            this.chkVisibile.Name = "chkVisibile";
            this.chkVisibile.TabIndex = 2;
            this.chkVisibile.Text = "Mappa visibile";
            this.chkVisibile.UseVisualStyleBackColor = true;
            this.chkVisibile.CheckedChanged += new System.EventHandler(this.chkVisibile_CheckedChanged);
            // 
            // btnAggiungiIcona
            // 
            this.btnAggiungiIcona.Name = "btnAggiungiIcona";
            this.btnAggiungiIcona.Size = new System.Drawing.Size(170, 28);
            this.btnAggiungiIcona.TabIndex = 3;
            this.btnAggiungiIcona.Text = "Aggiungi icona";
            this.btnAggiungiIcona.UseVisualStyleBackColor = true;
            this.btnAggiungiIcona.Click += new System.EventHandler(this.btnAggiungiIcona_Click);
            // 
            // btnModificaIcona
            // 
            this.btnModificaIcona.Name = "btnModificaIcona";
            this.btnModificaIcona.Size = new System.Drawing.Size(170, 28);
            this.btnModificaIcona.TabIndex = 4;
            this.btnModificaIcona.Text = "Modifica icona";
            this.btnModificaIcona.UseVisualStyleBackColor = true;
            this.btnModificaIcona.Click += new System.EventHandler(this.btnModificaIcona_Click);
            // 
            // btnRimuoviIcona
            // 
            this.btnRimuoviIcona.Name = "btnRimuoviIcona";
            this.btnRimuoviIcona.Size = new System.Drawing.Size(170, 28);
            this.btnRimuoviIcona.TabIndex = 5;
            this.btnRimuoviIcona.Text = "Elimina icona";
            this.btnRimuoviIcona.UseVisualStyleBackColor = true;
            this.btnRimuoviIcona.Click += new System.EventHandler(this.btnRimuoviIcona_Click);
            // 
            // pnlBasso
            // 
            this.pnlBasso.Controls.Add(this.btnChiudi);
            this.pnlBasso.Controls.Add(this.btnSalva);
            this.pnlBasso.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBasso.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlBasso.Name = "pnlBasso";
            this.pnlBasso.Size = new System.Drawing.Size(900, 40);
            this.pnlBasso.TabIndex = 3;
            // 
            // btnChiudi
            // 
            this.btnChiudi.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnChiudi.Name = "btnChiudi";
            this.btnChiudi.Size = new System.Drawing.Size(100, 30);
            this.btnChiudi.TabIndex = 1;
            this.btnChiudi.Text = "Chiudi";
            this.btnChiudi.UseVisualStyleBackColor = true;
            // 
            // btnSalva
            // 
            this.btnSalva.Name = "btnSalva";
            this.btnSalva.Size = new System.Drawing.Size(100, 30);
            this.btnSalva.TabIndex = 0;
            this.btnSalva.Text = "Salva";
            this.btnSalva.UseVisualStyleBackColor = true;
            this.btnSalva.Click += new System.EventHandler(this.btnSalva_Click);
            // 
            // pnlMappa
            // 
            this.pnlMappa.AutoScroll = true;
            this.pnlMappa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlMappa.Controls.Add(this.pctMappa);
            this.pnlMappa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMappa.Name = "pnlMappa";
            this.pnlMappa.TabIndex = 1;
            // 
            // pctMappa
            // 
            this.pctMappa.Location = new System.Drawing.Point(0, 0);
            this.pctMappa.Name = "pctMappa";
            this.pctMappa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pctMappa.TabStop = false;
            this.pctMappa.Paint += new System.Windows.Forms.PaintEventHandler(this.pctMappa_Paint);
            this.pctMappa.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pctMappa_MouseDown);
            this.pctMappa.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pctMappa_MouseMove);
            this.pctMappa.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pctMappa_MouseUp);
            // 
            // FrmMappe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnChiudi;
            this.ClientSize = new System.Drawing.Size(900, 540);
            this.Controls.Add(this.pnlMappa);
            this.Controls.Add(this.pnlSinistra);
            this.Controls.Add(this.pnlBasso);
            this.Name = "FrmMappe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mappe XWeb";
            this.pnlSinistra.ResumeLayout(false);
            this.pnlPulsantiMappe.ResumeLayout(false);
            this.pnlPulsantiMappe.PerformLayout();
            this.pnlBasso.ResumeLayout(false);
            this.pnlMappa.ResumeLayout(false);
            this.pnlMappa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctMappa)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlSinistra;
        private System.Windows.Forms.ListBox lstMappe;
        private System.Windows.Forms.FlowLayoutPanel pnlPulsantiMappe;
        private System.Windows.Forms.Button btnAggiungiMappa;
        private System.Windows.Forms.Button btnRimuoviMappa;
        private System.Windows.Forms.CheckBox chkVisibile;
        private System.Windows.Forms.Button btnAggiungiIcona;
        private System.Windows.Forms.Button btnModificaIcona;
        private System.Windows.Forms.Button btnRimuoviIcona;
        private System.Windows.Forms.FlowLayoutPanel pnlBasso;
        private System.Windows.Forms.Button btnChiudi;
        private System.Windows.Forms.Button btnSalva;
        private System.Windows.Forms.Panel pnlMappa;
        private System.Windows.Forms.PictureBox pctMappa;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
