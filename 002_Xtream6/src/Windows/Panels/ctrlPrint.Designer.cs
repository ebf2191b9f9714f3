namespace Xtream6.Windows.Panels
{
    partial class ctrlPrint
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.chkSezioni = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkAnteprima = new System.Windows.Forms.CheckBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPrintPDF = new System.Windows.Forms.Button();
            this.pictore = new System.Windows.Forms.PictureBox();
            this.btnImpostaPagina = new System.Windows.Forms.Button();
            this.pgBar = new System.Windows.Forms.ProgressBar();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictore)).BeginInit();
            this.SuspendLayout();
            // 
            // chkSezioni
            // 
            this.chkSezioni.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSezioni.FormattingEnabled = true;
            this.chkSezioni.Location = new System.Drawing.Point(3, 21);
            this.chkSezioni.Name = "chkSezioni";
            this.chkSezioni.Size = new System.Drawing.Size(248, 469);
            this.chkSezioni.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Sezioni EEprom da stampare";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.chkAnteprima);
            this.groupBox1.Location = new System.Drawing.Point(257, 444);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(134, 44);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Opzioni stampa";
            // 
            // chkAnteprima
            // 
            this.chkAnteprima.AutoSize = true;
            this.chkAnteprima.Checked = true;
            this.chkAnteprima.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAnteprima.Location = new System.Drawing.Point(6, 19);
            this.chkAnteprima.Name = "chkAnteprima";
            this.chkAnteprima.Size = new System.Drawing.Size(107, 17);
            this.chkAnteprima.TabIndex = 1;
            this.chkAnteprima.Text = "Mostra anteprima";
            this.chkAnteprima.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(629, 458);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(110, 30);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "Stampa...";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintPDF
            // 
            this.btnPrintPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintPDF.Location = new System.Drawing.Point(513, 458);
            this.btnPrintPDF.Name = "btnPrintPDF";
            this.btnPrintPDF.Size = new System.Drawing.Size(110, 30);
            this.btnPrintPDF.TabIndex = 4;
            this.btnPrintPDF.Text = "Crea PDF";
            this.btnPrintPDF.UseVisualStyleBackColor = true;
            this.btnPrintPDF.Click += new System.EventHandler(this.btnPrintPDF_Click);
            // 
            // pictore
            // 
            this.pictore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictore.Image = global::Xtream6.Properties.Resources.print_printer;
            this.pictore.Location = new System.Drawing.Point(681, 0);
            this.pictore.Name = "pictore";
            this.pictore.Size = new System.Drawing.Size(58, 55);
            this.pictore.TabIndex = 5;
            this.pictore.TabStop = false;
            // 
            // btnImpostaPagina
            // 
            this.btnImpostaPagina.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImpostaPagina.Location = new System.Drawing.Point(397, 458);
            this.btnImpostaPagina.Name = "btnImpostaPagina";
            this.btnImpostaPagina.Size = new System.Drawing.Size(110, 30);
            this.btnImpostaPagina.TabIndex = 6;
            this.btnImpostaPagina.Text = "Imposta Pagina...";
            this.btnImpostaPagina.UseVisualStyleBackColor = true;
            this.btnImpostaPagina.Click += new System.EventHandler(this.btnImpostaPagina_Click);
            // 
            // pgBar
            // 
            this.pgBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgBar.Location = new System.Drawing.Point(0, 494);
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new System.Drawing.Size(742, 13);
            this.pgBar.TabIndex = 7;
            this.pgBar.Visible = false;
            // 
            // ctrlPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pgBar);
            this.Controls.Add(this.btnImpostaPagina);
            this.Controls.Add(this.pictore);
            this.Controls.Add(this.btnPrintPDF);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkSezioni);
            this.Name = "ctrlPrint";
            this.Size = new System.Drawing.Size(742, 507);
            this.Load += new System.EventHandler(this.ctrlPrint_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictore)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox chkSezioni;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkAnteprima;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPrintPDF;
        private System.Windows.Forms.PictureBox pictore;
        private System.Windows.Forms.Button btnImpostaPagina;
        private System.Windows.Forms.ProgressBar pgBar;
    }
}
