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
