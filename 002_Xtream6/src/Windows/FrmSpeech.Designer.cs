namespace Xtream6.Windows
{
    partial class FrmSpeech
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtTesto = new System.Windows.Forms.TextBox();
            this.btnAscolta = new System.Windows.Forms.Button();
            this.btnSalva = new System.Windows.Forms.Button();
            this.btnChiudi = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Testo da pronunciare";
            // 
            // txtTesto
            // 
            this.txtTesto.Location = new System.Drawing.Point(12, 28);
            this.txtTesto.Multiline = true;
            this.txtTesto.Name = "txtTesto";
            this.txtTesto.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTesto.Size = new System.Drawing.Size(400, 120);
            this.txtTesto.TabIndex = 1;
            // 
            // btnAscolta
            // 
            this.btnAscolta.Location = new System.Drawing.Point(12, 160);
            this.btnAscolta.Name = "btnAscolta";
            this.btnAscolta.Size = new System.Drawing.Size(120, 30);
            this.btnAscolta.TabIndex = 2;
            this.btnAscolta.Text = "Ascolta";
            this.btnAscolta.UseVisualStyleBackColor = true;
            this.btnAscolta.Click += new System.EventHandler(this.btnAscolta_Click);
            // 
            // btnSalva
            // 
            this.btnSalva.Location = new System.Drawing.Point(142, 160);
            this.btnSalva.Name = "btnSalva";
            this.btnSalva.Size = new System.Drawing.Size(140, 30);
            this.btnSalva.TabIndex = 3;
            this.btnSalva.Text = "Salva file wav";
            this.btnSalva.UseVisualStyleBackColor = true;
            this.btnSalva.Click += new System.EventHandler(this.btnSalva_Click);
            // 
            // btnChiudi
            // 
            this.btnChiudi.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnChiudi.Location = new System.Drawing.Point(312, 160);
            this.btnChiudi.Name = "btnChiudi";
            this.btnChiudi.Size = new System.Drawing.Size(100, 30);
            this.btnChiudi.TabIndex = 4;
            this.btnChiudi.Text = "Chiudi";
            this.btnChiudi.UseVisualStyleBackColor = true;
            // 
            // FrmSpeech
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnChiudi;
            this.ClientSize = new System.Drawing.Size(424, 202);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTesto);
            this.Controls.Add(this.btnAscolta);
            this.Controls.Add(this.btnSalva);
            this.Controls.Add(this.btnChiudi);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSpeech";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sintesi vocale";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTesto;
        private System.Windows.Forms.Button btnAscolta;
        private System.Windows.Forms.Button btnSalva;
        private System.Windows.Forms.Button btnChiudi;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
