namespace Xtream6.Windows
{
    partial class ActiveForm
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
            this.pnlPulsanti = new System.Windows.Forms.FlowLayoutPanel();
            this.btnProgrammazione = new System.Windows.Forms.Button();
            this.btnSalva = new System.Windows.Forms.Button();
            this.btnLeggi = new System.Windows.Forms.Button();
            this.btnScrivi = new System.Windows.Forms.Button();
            this.btnOnline = new System.Windows.Forms.Button();
            this.btnRealTime = new System.Windows.Forms.Button();
            this.btnStampa = new System.Windows.Forms.Button();
            this.btnFonie = new System.Windows.Forms.Button();
            this.btnAggPeriferiche = new System.Windows.Forms.Button();
            this.btnAggFonie = new System.Windows.Forms.Button();
            this.btnXWeb = new System.Windows.Forms.Button();
            this.btnAlberoZone = new System.Windows.Forms.Button();
            this.lblEEprom = new System.Windows.Forms.Label();
            this.pnlContenitore = new System.Windows.Forms.Panel();
            this.pnlPulsanti.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPulsanti
            // 
            this.pnlPulsanti.AutoSize = true;
            this.pnlPulsanti.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnProgrammazione,
            this.btnSalva,
            this.btnLeggi,
            this.btnScrivi,
            this.btnOnline,
            this.btnRealTime,
            this.btnStampa,
            this.btnFonie,
            this.btnAggPeriferiche,
            this.btnAggFonie,
            this.btnXWeb,
            this.btnAlberoZone});
            this.pnlPulsanti.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPulsanti.Location = new System.Drawing.Point(0, 0);
            this.pnlPulsanti.Name = "pnlPulsanti";
            this.pnlPulsanti.Size = new System.Drawing.Size(1000, 66);
            this.pnlPulsanti.TabIndex = 0;
            // 
            // btnProgrammazione
            // 
            this.btnProgrammazione.Image = global::Xtream6.Properties.Resources.kgpg_edit;
            this.btnProgrammazione.Name = "btnProgrammazione";
            this.btnProgrammazione.Size = new System.Drawing.Size(80, 60);
            this.btnProgrammazione.TabIndex = 0;
            this.btnProgrammazione.Text = "Programmazione";
            this.btnProgrammazione.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnSalva
            // 
            this.btnSalva.Image = global::Xtream6.Properties.Resources.kdat;
            this.btnSalva.Name = "btnSalva";
            this.btnSalva.Size = new System.Drawing.Size(80, 60);
            this.btnSalva.TabIndex = 1;
            this.btnSalva.Text = "Salva";
            this.btnSalva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnLeggi
            // 
            this.btnLeggi.Image = global::Xtream6.Properties.Resources.usb;
            this.btnLeggi.Name = "btnLeggi";
            this.btnLeggi.Size = new System.Drawing.Size(80, 60);
            this.btnLeggi.TabIndex = 2;
            this.btnLeggi.Text = "Leggi centrale";
            this.btnLeggi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnScrivi
            // 
            this.btnScrivi.Image = global::Xtream6.Properties.Resources.kcmsystem1;
            this.btnScrivi.Name = "btnScrivi";
            this.btnScrivi.Size = new System.Drawing.Size(80, 60);
            this.btnScrivi.TabIndex = 3;
            this.btnScrivi.Text = "Scrivi centrale";
            this.btnScrivi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnOnline
            // 
            this.btnOnline.Image = global::Xtream6.Properties.Resources.Telefono;
            this.btnOnline.Name = "btnOnline";
            this.btnOnline.Size = new System.Drawing.Size(80, 60);
            this.btnOnline.TabIndex = 4;
            this.btnOnline.Text = "Online SPOT";
            this.btnOnline.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnRealTime
            // 
            this.btnRealTime.Image = global::Xtream6.Properties.Resources.kcmsystem;
            this.btnRealTime.Name = "btnRealTime";
            this.btnRealTime.Size = new System.Drawing.Size(80, 60);
            this.btnRealTime.TabIndex = 5;
            this.btnRealTime.Text = "Tempo reale";
            this.btnRealTime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnStampa
            // 
            this.btnStampa.Image = global::Xtream6.Properties.Resources.printmgr;
            this.btnStampa.Name = "btnStampa";
            this.btnStampa.Size = new System.Drawing.Size(80, 60);
            this.btnStampa.TabIndex = 6;
            this.btnStampa.Text = "Stampa / PDF";
            this.btnStampa.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnFonie
            // 
            this.btnFonie.Image = global::Xtream6.Properties.Resources.playsound;
            this.btnFonie.Name = "btnFonie";
            this.btnFonie.Size = new System.Drawing.Size(80, 60);
            this.btnFonie.TabIndex = 7;
            this.btnFonie.Text = "Messaggi vocali";
            this.btnFonie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnAggPeriferiche
            // 
            this.btnAggPeriferiche.Image = global::Xtream6.Properties.Resources.kcmprocessor;
            this.btnAggPeriferiche.Name = "btnAggPeriferiche";
            this.btnAggPeriferiche.Size = new System.Drawing.Size(80, 60);
            this.btnAggPeriferiche.TabIndex = 8;
            this.btnAggPeriferiche.Text = "Firmware periferiche";
            this.btnAggPeriferiche.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnAggFonie
            // 
            this.btnAggFonie.Image = global::Xtream6.Properties.Resources.noatunloopsong;
            this.btnAggFonie.Name = "btnAggFonie";
            this.btnAggFonie.Size = new System.Drawing.Size(80, 60);
            this.btnAggFonie.TabIndex = 9;
            this.btnAggFonie.Text = "Fonie principali";
            this.btnAggFonie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnXWeb
            // 
            this.btnXWeb.Image = global::Xtream6.Properties.Resources.konqueror;
            this.btnXWeb.Name = "btnXWeb";
            this.btnXWeb.Size = new System.Drawing.Size(80, 60);
            this.btnXWeb.TabIndex = 10;
            this.btnXWeb.Text = "XWeb";
            this.btnXWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnAlberoZone
            // 
            this.btnAlberoZone.Image = global::Xtream6.Properties.Resources.randr;
            this.btnAlberoZone.Name = "btnAlberoZone";
            this.btnAlberoZone.Size = new System.Drawing.Size(80, 60);
            this.btnAlberoZone.TabIndex = 11;
            this.btnAlberoZone.Text = "Albero zone";
            this.btnAlberoZone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // lblEEprom
            // 
            this.lblEEprom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEEprom.Location = new System.Drawing.Point(0, 66);
            this.lblEEprom.Name = "lblEEprom";
            this.lblEEprom.Size = new System.Drawing.Size(1000, 20);
            this.lblEEprom.TabIndex = 1;
            this.lblEEprom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlContenitore
            // 
            this.pnlContenitore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContenitore.Location = new System.Drawing.Point(0, 86);
            this.pnlContenitore.Name = "pnlContenitore";
            this.pnlContenitore.Size = new System.Drawing.Size(1000, 614);
            this.pnlContenitore.TabIndex = 2;
            // 
            // ActiveForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pnlContenitore);
            this.Controls.Add(this.lblEEprom);
            this.Controls.Add(this.pnlPulsanti);
            this.Name = "ActiveForm";
            this.Text = "Xtream6";
            this.pnlPulsanti.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel pnlPulsanti;
        private System.Windows.Forms.Button btnProgrammazione;
        private System.Windows.Forms.Button btnSalva;
        private System.Windows.Forms.Button btnLeggi;
        private System.Windows.Forms.Button btnScrivi;
        private System.Windows.Forms.Button btnOnline;
        private System.Windows.Forms.Button btnRealTime;
        private System.Windows.Forms.Button btnStampa;
        private System.Windows.Forms.Button btnFonie;
        private System.Windows.Forms.Button btnAggPeriferiche;
        private System.Windows.Forms.Button btnAggFonie;
        private System.Windows.Forms.Button btnXWeb;
        private System.Windows.Forms.Button btnAlberoZone;
        private System.Windows.Forms.Label lblEEprom;
        private System.Windows.Forms.Panel pnlContenitore;
    }
}
