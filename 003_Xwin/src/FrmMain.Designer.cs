namespace Xwin
{
    partial class FrmMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblOperazioneCorrente = new System.Windows.Forms.ToolStripStatusLabel();
            this.pgBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lblOperazioneCorrente2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pgBarDetails = new System.Windows.Forms.ToolStripProgressBar();
            this.bgw_import = new System.ComponentModel.BackgroundWorker();
            this.tmr_change_window_state = new System.Windows.Forms.Timer(this.components);
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblOperazioneCorrente,
            this.pgBar,
            this.lblOperazioneCorrente2,
            this.pgBarDetails});
            this.statusStrip.Location = new System.Drawing.Point(0, 712);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1016, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            this.statusStrip.Visible = false;
            // 
            // lblOperazioneCorrente
            // 
            this.lblOperazioneCorrente.Name = "lblOperazioneCorrente";
            this.lblOperazioneCorrente.Size = new System.Drawing.Size(132, 17);
            this.lblOperazioneCorrente.Text = "lbl_operazione_corrente";
            // 
            // pgBar
            // 
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new System.Drawing.Size(150, 16);
            this.pgBar.Step = 1;
            // 
            // lblOperazioneCorrente2
            // 
            this.lblOperazioneCorrente2.Name = "lblOperazioneCorrente2";
            this.lblOperazioneCorrente2.Size = new System.Drawing.Size(22, 17);
            this.lblOperazioneCorrente2.Text = "___";
            // 
            // pgBarDetails
            // 
            this.pgBarDetails.Name = "pgBarDetails";
            this.pgBarDetails.Size = new System.Drawing.Size(200, 16);
            this.pgBarDetails.Step = 1;
            // 
            // bgw_import
            // 
            this.bgw_import.WorkerReportsProgress = true;
            this.bgw_import.WorkerSupportsCancellation = true;
            this.bgw_import.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_import_DoWork);
            this.bgw_import.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_import_ProgressChanged);
            // 
            // tmr_change_window_state
            // 
            this.tmr_change_window_state.Enabled = true;
            this.tmr_change_window_state.Interval = 250;
            this.tmr_change_window_state.Tick += new System.EventHandler(this.tmr_change_window_state_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmMain";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.FrmMain_ResizeEnd);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblOperazioneCorrente;
        private System.Windows.Forms.ToolStripProgressBar pgBar;
        private System.Windows.Forms.ToolStripStatusLabel lblOperazioneCorrente2;
        private System.Windows.Forms.ToolStripProgressBar pgBarDetails;
        public System.ComponentModel.BackgroundWorker bgw_import;
        private System.Windows.Forms.Timer tmr_change_window_state;
    }
}
