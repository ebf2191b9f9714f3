/*
 * Builds a checklist of every slot of one kind in the eeprom except the source slot, and on Ok
 * copies the source object into each checked slot. Each public constructor chains to the private
 * one for the title and label, fills chkLista with CmbItem keys equal to slot indexes, and stores
 * in copia the lambda that does the copy, so btnOk_Click works the same for all four kinds.
 */
using System;
using System.Windows.Forms;
using Xtream6.EEprom;
using static CoreLib.Class.Utils;
using static Xtream6.EEprom.CustomBitmaps;

namespace Xtream6.Windows
{
    /// <summary>
    /// Copies the settings of one zone, output, user or phone number (its CopyFrom) to the others
    /// that the user checks.
    /// </summary>
    public partial class FrmCopyProg : Form
    {
        /// <summary>
        /// Set only by Ok, and true only when at least one slot was checked; Annulla or closing the
        /// window leaves it false.
        /// </summary>
        public bool premuto_ok = false;
        private Action<int> copia;

        private static string _TL(string s) { return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s); }

        private FrmCopyProg(string titolo, string origine)
        {
            InitializeComponent();
            Xtream6Class.mainP.GestoreLingua.TranslateForm(this, Xtream6Class.IDCentrale);
            this.Text = titolo;
            this.lblDescrizione.Text = _TL("Copia la programmazione di") + " " + origine + " " + _TL("in:");
        }

        public FrmCopyProg(Xtream6EEprom eeprom, int n_origine, Dati_zona dz)
            : this(_TL("Copia zona"), eeprom.GetNomeZona(n_origine))
        {
            // Example: with n_origine 2 the list holds indexes 0, 1, 3, 4 and so on up to MAX_ZONE
            // - 1, so list position and slot index differ after the source.
            for (int n = 0; n < Xtream6EEprom.MAX_ZONE; n++)
                if (n != n_origine)
                    chkLista.Items.Add(new CmbItem(n, eeprom.GetNomeZona(n)));
            copia = n => eeprom.dati_zona[n].CopyFrom(dz);
        }

        public FrmCopyProg(Xtream6EEprom eeprom, int n_origine, Oc o)
            : this(_TL("Copia uscita"), eeprom.GetNomeOc(n_origine))
        {
            for (int n = 0; n < Xtream6EEprom.MAX_OC; n++)
                if (n != n_origine)
                    chkLista.Items.Add(new CmbItem(n, eeprom.GetNomeOc(n)));
            copia = n => eeprom.oc[n].CopyFrom(o);
        }

        public FrmCopyProg(Xtream6EEprom eeprom, int n_origine, ParametriUtente pu)
            : this(_TL("Copia parametri utente"), eeprom.GetNomeUtente(n_origine))
        {
            for (int n = 0; n < Xtream6EEprom.MAX_UTENTI; n++)
                if (n != n_origine)
                    chkLista.Items.Add(new CmbItem(n, eeprom.GetNomeUtente(n)));
            copia = n => eeprom.parametriUtente[n].CopyFrom(pu);
        }

        public FrmCopyProg(Xtream6EEprom eeprom, int n_origine, Ntel nt)
            : this(_TL("Copia parametri telefonico"), _TL("Num. tel.") + " " + (n_origine + 1))
        {
            for (int n = 0; n < Xtream6EEprom.MAX_NTEL; n++)
                if (n != n_origine)
                    chkLista.Items.Add(new CmbItem(n, _TL("Num. tel.") + " " + (n + 1)));
            copia = n => eeprom.ntel[n].CopyFrom(nt);
        }

        private void btnTutti_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkLista.Items.Count; i++)
                chkLista.SetItemChecked(i, true);
        }

        private void btnNessuno_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkLista.Items.Count; i++)
                chkLista.SetItemChecked(i, false);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Each copy writes straight into the eeprom passed to the constructor, before the form
            // closes.
            foreach (CmbItem item in chkLista.CheckedItems)
                copia((int)item.chiave);
            premuto_ok = chkLista.CheckedItems.Count > 0;
            Close();
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
