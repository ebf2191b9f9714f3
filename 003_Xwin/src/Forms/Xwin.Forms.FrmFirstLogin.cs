/*
 * Asks at first login whether to enter as administrator or user. Either button stores the choice
 * in tipologia_scelta, sets premuto_ok and closes the form, so premuto_ok stays false if the form
 * is closed any other way.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Xwin.Properties;

namespace Xwin.Forms
{
	public class FrmFirstLogin : Form
	{
		private  IContainer components ;
		public enum TIPO_UTENTE
		{
			ADMIN,
			USER
		}
		/// <summary>
		/// Meaningful only when premuto_ok is true; otherwise it holds the enum default, ADMIN.
		/// </summary>
		public TIPO_UTENTE tipologia_scelta;
		public bool premuto_ok;
		public FrmFirstLogin()
		{
			InitializeComponent();
		}

		private void FrmFirstLogin_Load(object sender, System.EventArgs e)
		{
			
		}
		private void btn_admin_Click(object sender, System.EventArgs e)
		{
			tipologia_scelta = TIPO_UTENTE.ADMIN;
			premuto_ok = true;			
			Close();
		}

		private void btn_user_Click(object sender, System.EventArgs e)
		{
			tipologia_scelta = TIPO_UTENTE.USER;
			premuto_ok = true;
			Close();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.chkPrjManager = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btn_user = new System.Windows.Forms.Button();
            this.btn_admin = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkPrjManager
            // 
            this.chkPrjManager.AutoSize = true;
            this.chkPrjManager.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPrjManager.Location = new System.Drawing.Point(12, 180);
            this.chkPrjManager.Name = "chkPrjManager";
            this.chkPrjManager.Size = new System.Drawing.Size(224, 20);
            this.chkPrjManager.TabIndex = 2;
            this.chkPrjManager.Text = "Abilita  modalità Manager Project";
            this.chkPrjManager.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPrjManager.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Image = global::Xwin.Properties.Resources.help;
            this.btnHelp.Location = new System.Drawing.Point(231, 178);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(33, 23);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // btn_user
            // 
            this.btn_user.Image = global::Xwin.Properties.Resources.kdmconfig;
            this.btn_user.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_user.Location = new System.Drawing.Point(12, 90);
            this.btn_user.Name = "btn_user";
            this.btn_user.Size = new System.Drawing.Size(291, 75);
            this.btn_user.TabIndex = 1;
            this.btn_user.Text = "UTENTE";
            this.btn_user.UseVisualStyleBackColor = true;
            this.btn_user.Click += new System.EventHandler(this.btn_user_Click);
            // 
            // btn_admin
            // 
            this.btn_admin.Image = global::Xwin.Properties.Resources.kgpg_identity;
            this.btn_admin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_admin.Location = new System.Drawing.Point(12, 12);
            this.btn_admin.Name = "btn_admin";
            this.btn_admin.Size = new System.Drawing.Size(291, 75);
            this.btn_admin.TabIndex = 0;
            this.btn_admin.Text = "AMMINISTRATORE";
            this.btn_admin.UseVisualStyleBackColor = true;
            this.btn_admin.Click += new System.EventHandler(this.btn_admin_Click);
            // 
            // FrmFirstLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 172);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.chkPrjManager);
            this.Controls.Add(this.btn_user);
            this.Controls.Add(this.btn_admin);
            this.Name = "FrmFirstLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleziona il tipo di accesso";
            this.Load += new System.EventHandler(this.FrmFirstLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#region ~Designer~
        private Button btn_admin;
        private Button btn_user;
        private CheckBox chkPrjManager;
        private Button btnHelp;
		
		#endregion
	}
}
