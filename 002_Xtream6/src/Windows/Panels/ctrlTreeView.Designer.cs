namespace Xtream6.Windows.Panels
{
    partial class ctrlTreeView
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
            this.tree = new System.Windows.Forms.TreeView();
            this.lblInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tree
            // 
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.Location = new System.Drawing.Point(0, 20);
            this.tree.Name = "tree";
            this.tree.Size = new System.Drawing.Size(600, 480);
            this.tree.TabIndex = 0;
            this.tree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tree_BeforeExpand);
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Location = new System.Drawing.Point(0, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(600, 20);
            this.lblInfo.TabIndex = 1;
            // 
            // ctrlTreeView
            // 
            this.Controls.Add(this.tree);
            this.Controls.Add(this.lblInfo);
            this.Name = "ctrlTreeView";
            this.Size = new System.Drawing.Size(600, 500);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView tree;
        private System.Windows.Forms.Label lblInfo;
    }
}
