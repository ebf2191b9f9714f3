using System;
using System.Windows.Forms;

namespace Xwin.Forms
{
    /// <summary>Asks the operator's password at the start; the caller checks it.</summary>
    public partial class FrmLogin : Form
    {
        public bool premuto_ok = false;

        public FrmLogin()
        {
            InitializeComponent();
            Program.gestoreLingua.TranslateForm(this);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The dialog is shown again after a wrong password: the password is asked each time.
            if (Visible)
                ActiveControl = txtPw;
            base.OnVisibleChanged(e);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            premuto_ok = true;
            Close();
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            premuto_ok = false;
            Close();
        }
    }
}
