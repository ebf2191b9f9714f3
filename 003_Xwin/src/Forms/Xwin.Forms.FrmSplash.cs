/*
 * Splash screen that puts the product name and version into its labels and adds a dot to the
 * status text every 500 ms. It holds back its own closing until MIN_TIME_TO_SHOW has passed since
 * it was created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using QSoft.QDB3;

namespace Xwin.Forms
{
    public class FrmSplash : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set when the form is constructed, not when it is shown, so construction time counts
        /// toward the minimum.
        /// </summary>
        DateTime date_open = DateTime.Now;
        const int MIN_TIME_TO_SHOW = 2000; // 2sec.
        private IContainer components;
        public FrmSplash()
        {
            InitializeComponent();
        }

        private void timer_load_Tick(object sender, EventArgs e)
        {
            lbl_splash.Text += ".";
            this.Refresh();
        }

        private void FrmSplash_Load(object sender, EventArgs e)
        {
            lblVersione.Text = lblVersione.Text.Replace("$VER$", Application.ProductVersion);
            lbl_splash.Text = lbl_splash.Text.Replace("$APP$", Application.ProductName);
            timer_load.Enabled = true;
        }

        private void FrmSplash_FormClosing(object sender, FormClosingEventArgs e)
        {
            DateTime now = DateTime.Now;
            // Turns elapsed time into remaining wait: closing after 700 ms leaves 1300, so the
            // loop below sleeps 13 times for 100 ms. DoEvents between sleeps keeps the form
            // painting and its timer ticking.
            int tempo_trascorso = (int)(now.Subtract(date_open).TotalSeconds * 1000);
            if (tempo_trascorso < MIN_TIME_TO_SHOW)
                tempo_trascorso = MIN_TIME_TO_SHOW - tempo_trascorso;
            else
                tempo_trascorso = 0;
            while (tempo_trascorso > 0)
            {   
                Application.DoEvents();
                Thread.Sleep(100);
                tempo_trascorso -= 100;
            }
        }     

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_splash = new System.Windows.Forms.Label();
            this.timer_load = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblVersione = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_splash
            // 
            this.lbl_splash.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_splash.BackColor = System.Drawing.Color.Black;
            this.lbl_splash.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_splash.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbl_splash.Location = new System.Drawing.Point(12, 208);
            this.lbl_splash.Name = "lbl_splash";
            this.lbl_splash.Size = new System.Drawing.Size(376, 23);
            this.lbl_splash.TabIndex = 0;
            this.lbl_splash.Tag = ":000001";
            this.lbl_splash.Text = "Avvio di $APP$ in corso";
            this.lbl_splash.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer_load
            // 
            this.timer_load.Enabled = true;
            this.timer_load.Interval = 500;
            this.timer_load.Tick += new System.EventHandler(this.timer_load_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Image = global::Xwin.Properties.Resources.Xtream_128;
            this.pictureBox1.Location = new System.Drawing.Point(123, 55);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(128, 128);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lblVersione
            // 
            this.lblVersione.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersione.BackColor = System.Drawing.Color.Black;
            this.lblVersione.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersione.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblVersione.Location = new System.Drawing.Point(12, 9);
            this.lblVersione.Name = "lblVersione";
            this.lblVersione.Size = new System.Drawing.Size(376, 23);
            this.lblVersione.TabIndex = 2;
            this.lblVersione.Text = "versione $VER$";
            // 
            // FrmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::Xwin.Properties.Resources.sfondo_nero;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(400, 250);
            this.Controls.Add(this.lblVersione);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbl_splash);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSplash";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.FrmSplash_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSplash_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lbl_splash;
        private System.Windows.Forms.Timer timer_load;
        private PictureBox pictureBox1;
        private Label lblVersione;
    }
}
