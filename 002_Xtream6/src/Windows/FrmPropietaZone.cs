/*
 * The dialog edits a caller-owned bool array in place. The constructor adds one checkbox per array
 * entry, labelled with that zone's name from the eeprom. Ok copies the checked states back into
 * the same array and sets premuto_ok. Annulla closes without touching the array.
 */
using System;
using System.Windows.Forms;
using Xtream6.EEprom;
using Xtream6.Windows.Panels;

namespace Xtream6.Windows
{
    /// <summary>
    /// Sets one property for many zones at once: chkList[n] tells whether zone n has it; on Ok
    /// chkList holds the user's choice.
    /// </summary>
    public partial class FrmPropietaZone : Form
    {
        /// <summary>
        /// Stays false unless btnOk_Click runs, so closing by Annulla, Esc or the window frame
        /// reads as cancelled.
        /// </summary>
        public bool premuto_ok = false;
        private bool[] chkList;

        public FrmPropietaZone(string titolo, string descrizione, bool[] chkList, Xtream6EEprom eeprom, ctrlProgrammaEE ctrlPE)
        {
            InitializeComponent();
            // Runs before Text and the label are assigned, so the caller's titolo and descrizione
            // are what stay shown.
            Xtream6Class.mainP.GestoreLingua.TranslateForm(this, Xtream6Class.IDCentrale);
            this.Text = titolo;
            this.lblDescrizione.Text = descrizione;
            // Keeps the reference, not a copy, so btnOk_Click writes straight into the caller's
            // array.
            this.chkList = chkList;
            for (int n = 0; n < chkList.Length; n++)
                chkLista.Items.Add(eeprom.GetNomeZona(n), chkList[n]);
        }

        private void btnTutti_Click(object sender, EventArgs e)
        {
            for (int n = 0; n < chkLista.Items.Count; n++)
                chkLista.SetItemChecked(n, true);
        }

        private void btnNessuno_Click(object sender, EventArgs e)
        {
            for (int n = 0; n < chkLista.Items.Count; n++)
                chkLista.SetItemChecked(n, false);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Items were added one per array entry in the same order, so index n in the list is
            // zone n.
            for (int n = 0; n < chkList.Length; n++)
                chkList[n] = chkLista.GetItemChecked(n);
            premuto_ok = true;
            Close();
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
