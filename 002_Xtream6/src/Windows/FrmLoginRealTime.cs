using System;
using System.Windows.Forms;
using Xtream6.EEprom;

namespace Xtream6.Windows
{
    /// <summary>
    /// Login of the real-time panel: the user code and the sector to log in to. The index of
    /// cmbSett is the sector sent to the panel (0 = every sector).
    /// </summary>
    public partial class FrmLoginRealTime : Form
    {
        public bool premuto_ok = false;

        public FrmLoginRealTime(string user)
        {
            InitializeComponent();
            txtUser.Text = user;
            cmbSett.Items.Add(Xtream6Class.mainP.GestoreLingua.GetStaticTranslation("Tutti i settori"));
            for (int i = 1; i <= Xtream6EEprom.DIM_SETTORI; i++)
            {
                cmbSett.Items.Add(Xtream6Class.mainP.GestoreLingua.GetStaticTranslation("Settore") + " " + i);
            }
            cmbSett.SelectedIndex = 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            premuto_ok = true;
            Close();
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
