/*
 * Checks a code typed twice before handing it to the caller: Ok trims and upper-cases both
 * entries, rejects an empty or badly charactered first entry, then requires the second to match,
 * and only then sets premuto_ok and closes.
 */
using System;
using System.Windows.Forms;

namespace Xtream6.Windows
{
    /// <summary>
    /// Asks a code twice. Digits only, or digits and A-F when consenti_lettere_af; at most
    /// Xtream6EEprom.MAX_CIFRE_CODICE characters. The caller reads txtCode1 when premuto_ok.
    /// </summary>
    public partial class FrmInsertCode : Form
    {
        public bool premuto_ok = false;
        private bool consenti_lettere_af;

        private string _TL(string s) { return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s); }

        public FrmInsertCode(bool consenti_lettere_af)
        {
            InitializeComponent();
            this.consenti_lettere_af = consenti_lettere_af;
            txtCode1.MaxLength = EEprom.Xtream6EEprom.MAX_CIFRE_CODICE;
            txtCode2.MaxLength = EEprom.Xtream6EEprom.MAX_CIFRE_CODICE;
            Xtream6Class.mainP.GestoreLingua.TranslateForm(this, Xtream6Class.IDCentrale);
        }

        /// <summary>
        /// Empty input is invalid, and upper-casing lets lowercase a-f pass as A-F. Example: "1a2"
        /// passes only with consenti_lettere_af, while "12G" never passes.
        /// </summary>
        private bool CodiceValido(string s)
        {
            if (s.Length == 0)
                return false;
            foreach (char c in s.ToUpper())
                if (!char.IsDigit(c) && !(consenti_lettere_af && c >= 'A' && c <= 'F'))
                    return false;
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Writing the normalized text back means the caller reads the trimmed upper-case form
            // from txtCode1.
            txtCode1.Text = txtCode1.Text.Trim().ToUpper();
            if (!CodiceValido(txtCode1.Text))
            {
                MessageBox.Show(consenti_lettere_af ? _TL("Il codice può contenere solo cifre e lettere da A a F.") : _TL("Il codice può contenere solo cifre."),
                    _TL("Codice non valido"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The second entry is normalized the same way only for the comparison, so " 12ab" and
            // "12AB" match.
            if (txtCode1.Text != txtCode2.Text.Trim().ToUpper())
            {
                MessageBox.Show(_TL("I due codici inseriti sono diversi."), _TL("Codice non valido"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            premuto_ok = true;
            Close();
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
