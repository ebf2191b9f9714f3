namespace Xtream6.Windows.XWeb
{
    partial class FrmAddIco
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddIco));
            this.label1 = new System.Windows.Forms.Label();
            this.txtDescrizione = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTipo = new System.Windows.Forms.ComboBox();
            this.cmbSottotipo = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbNumero = new System.Windows.Forms.ComboBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lstIco = new System.Windows.Forms.ListView();
            this.label5 = new System.Windows.Forms.Label();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.chkBypassBlocco = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Descrizione";
            // 
            // txtDescrizione
            // 
            this.txtDescrizione.Location = new System.Drawing.Point(81, 113);
            this.txtDescrizione.Name = "txtDescrizione";
            this.txtDescrizione.Size = new System.Drawing.Size(243, 20);
            this.txtDescrizione.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Tipo";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Sottotipo";
            // 
            // cmbTipo
            // 
            this.cmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.Location = new System.Drawing.Point(81, 26);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(243, 21);
            this.cmbTipo.TabIndex = 4;
            // 
            // cmbSottotipo
            // 
            this.cmbSottotipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSottotipo.FormattingEnabled = true;
            this.cmbSottotipo.Location = new System.Drawing.Point(81, 56);
            this.cmbSottotipo.Name = "cmbSottotipo";
            this.cmbSottotipo.Size = new System.Drawing.Size(243, 21);
            this.cmbSottotipo.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Numero";
            // 
            // cmbNumero
            // 
            this.cmbNumero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumero.FormattingEnabled = true;
            this.cmbNumero.Location = new System.Drawing.Point(81, 88);
            this.cmbNumero.Name = "cmbNumero";
            this.cmbNumero.Size = new System.Drawing.Size(243, 21);
            this.cmbNumero.TabIndex = 7;
            this.cmbNumero.SelectedIndexChanged += new System.EventHandler(this.cmbNumero_SelectedIndexChanged);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "agent.png");
            this.imageList.Images.SetKeyName(1, "aim.png");
            this.imageList.Images.SetKeyName(2, "aim_protocol.png");
            this.imageList.Images.SetKeyName(3, "bell.png");
            this.imageList.Images.SetKeyName(4, "camera.png");
            this.imageList.Images.SetKeyName(5, "connect_creating.png");
            this.imageList.Images.SetKeyName(6, "edit_group.png");
            this.imageList.Images.SetKeyName(7, "edit_user.png");
            this.imageList.Images.SetKeyName(8, "find.png");
            this.imageList.Images.SetKeyName(9, "gaimphone.png");
            this.imageList.Images.SetKeyName(10, "irkickflash.png");
            this.imageList.Images.SetKeyName(11, "kcalc.png");
            this.imageList.Images.SetKeyName(12, "keditbookmarks.png");
            this.imageList.Images.SetKeyName(13, "kllckety.png");
            this.imageList.Images.SetKeyName(14, "kmines.png");
            this.imageList.Images.SetKeyName(15, "ktip.png");
            this.imageList.Images.SetKeyName(16, "password.png");
            this.imageList.Images.SetKeyName(17, "search.png");
            this.imageList.Images.SetKeyName(18, "wifi.png");
            // 
            // lstIco
            // 
            this.lstIco.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstIco.HideSelection = false;
            this.lstIco.LargeImageList = this.imageList;
            this.lstIco.Location = new System.Drawing.Point(81, 139);
            this.lstIco.MultiSelect = false;
            this.lstIco.Name = "lstIco";
            this.lstIco.Size = new System.Drawing.Size(468, 199);
            this.lstIco.SmallImageList = this.imageList;
            this.lstIco.TabIndex = 8;
            this.lstIco.UseCompatibleStateImageBehavior = false;
            this.lstIco.View = System.Windows.Forms.View.List;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Icona";
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAnnulla.Location = new System.Drawing.Point(81, 344);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(75, 23);
            this.btnAnnulla.TabIndex = 10;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(474, 344);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkBypassBlocco
            // 
            this.chkBypassBlocco.AutoSize = true;
            this.chkBypassBlocco.Location = new System.Drawing.Point(330, 115);
            this.chkBypassBlocco.Name = "chkBypassBlocco";
            this.chkBypassBlocco.Size = new System.Drawing.Size(150, 17);
            this.chkBypassBlocco.TabIndex = 13;
            this.chkBypassBlocco.Text = "Bypass blocco per timeout";
            this.chkBypassBlocco.UseVisualStyleBackColor = true;
            this.chkBypassBlocco.Visible = false;
            // 
            // FrmAddIco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 376);
            this.Controls.Add(this.chkBypassBlocco);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAnnulla);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lstIco);
            this.Controls.Add(this.cmbNumero);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbSottotipo);
            this.Controls.Add(this.cmbTipo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDescrizione);
            this.Controls.Add(this.label1);
            this.Name = "FrmAddIco";
            this.Text = "Nuova Icona";
            this.Load += new System.EventHandler(this.FrmAddIco_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDescrizione;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTipo;
        private System.Windows.Forms.ComboBox cmbSottotipo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbNumero;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ListView lstIco;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnAnnulla;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox chkBypassBlocco;
    }
}
