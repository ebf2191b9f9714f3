namespace Xtream6.Windows
{
	partial class FrmShowZone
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShowZone));
            this.tree = new System.Windows.Forms.TreeView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.sempreInPrimoPianoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rendiTrasparenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tree
            // 
            this.tree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tree.Location = new System.Drawing.Point(0, 0);
            this.tree.Name = "tree";
            this.tree.Size = new System.Drawing.Size(364, 539);
            this.tree.TabIndex = 0;
            this.tree.DoubleClick += new System.EventHandler(this.tree_DoubleClick);
            this.tree.MouseEnter += new System.EventHandler(this.tree_MouseEnter);
            this.tree.MouseLeave += new System.EventHandler(this.tree_MouseLeave);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 542);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(364, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.MouseEnter += new System.EventHandler(this.statusStrip1_MouseEnter);
            this.statusStrip1.MouseLeave += new System.EventHandler(this.statusStrip1_MouseLeave);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.rendiTrasparenteToolStripMenuItem,
            this.sempreInPrimoPianoToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(111, 20);
            this.toolStripDropDownButton1.Text = "Opzioni finestra";
            // 
            // sempreInPrimoPianoToolStripMenuItem
            // 
            this.sempreInPrimoPianoToolStripMenuItem.Checked = true;
            this.sempreInPrimoPianoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sempreInPrimoPianoToolStripMenuItem.Name = "sempreInPrimoPianoToolStripMenuItem";
            this.sempreInPrimoPianoToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.sempreInPrimoPianoToolStripMenuItem.Text = "Sempre in primo piano";
            this.sempreInPrimoPianoToolStripMenuItem.Click += new System.EventHandler(this.sempreInPrimoPianoToolStripMenuItem_Click);
            // 
            // rendiTrasparenteToolStripMenuItem
            // 
            this.rendiTrasparenteToolStripMenuItem.Checked = true;
            this.rendiTrasparenteToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rendiTrasparenteToolStripMenuItem.Name = "rendiTrasparenteToolStripMenuItem";
            this.rendiTrasparenteToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.rendiTrasparenteToolStripMenuItem.Text = "Consenti trasparenza";
            this.rendiTrasparenteToolStripMenuItem.Click += new System.EventHandler(this.rendiTrasparenteToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = global::Xtream6.Properties.Resources.kaboodleloop;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // FrmShowZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 564);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tree);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmShowZone";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Visualizzazione rapida zone";
            this.Load += new System.EventHandler(this.FrmShowZone_Load);
            this.MouseEnter += new System.EventHandler(this.FrmShowZone_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.FrmShowZone_MouseLeave);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        private System.Windows.Forms.TreeView tree;
        private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private System.Windows.Forms.ToolStripMenuItem rendiTrasparenteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sempreInPrimoPianoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
	}
}
