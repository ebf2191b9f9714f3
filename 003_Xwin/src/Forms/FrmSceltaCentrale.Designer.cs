namespace Xwin.Forms
{
    partial class FrmSceltaCentrale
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
            this.lblScelta = new System.Windows.Forms.Label();
            this.pnlPulsanti = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblScelta
            // 
            this.lblScelta.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblScelta.Location = new System.Drawing.Point(0, 0);
            this.lblScelta.Name = "lblScelta";
            this.lblScelta.Padding = new System.Windows.Forms.Padding(6);
            this.lblScelta.Size = new System.Drawing.Size(334, 30);
            this.lblScelta.TabIndex = 0;
            this.lblScelta.Text = "Scegliere la centrale da aprire";
            // 
            // pnlPulsanti
            // 
            this.pnlPulsanti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPulsanti.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlPulsanti.Location = new System.Drawing.Point(0, 30);
            this.pnlPulsanti.Name = "pnlPulsanti";
            this.pnlPulsanti.Padding = new System.Windows.Forms.Padding(6);
            this.pnlPulsanti.Size = new System.Drawing.Size(334, 100);
            this.pnlPulsanti.TabIndex = 1;
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnAnnulla.Location = new System.Drawing.Point(0, 130);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(334, 30);
            this.btnAnnulla.TabIndex = 2;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // FrmSceltaCentrale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnnulla;
            this.ClientSize = new System.Drawing.Size(334, 160);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSceltaCentrale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scelta centrale";
            this.Controls.Add(this.pnlPulsanti);
            this.Controls.Add(this.btnAnnulla);
            this.Controls.Add(this.lblScelta);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblScelta;
        private System.Windows.Forms.FlowLayoutPanel pnlPulsanti;
        private System.Windows.Forms.Button btnAnnulla;
    }
}
