/*
 * Edits the operator's code, name, password and language kept in the main XML, either as a dialog
 * that closes itself or as a panel inside the main window. The constructor fills the fields from
 * the stored keys and the current login password, then lists the language files. btnOk_Click
 * checks the input and writes the keys. In panel mode it also applies name, password and language
 * to the running program and returns the main window to READY. Callers read premuto_ok to learn
 * whether anything was saved.
 */
using System;
using System.IO;
using System.Windows.Forms;
using QSoft;
using Xwin.Class;

namespace Xwin.Forms
{
    /// <summary>
    /// The operator's keys of init.xml (Operatore.codice, nome, password, language), asked as a
    /// dialog at the first start or shown as the account options inside the main window. An empty
    /// password is stored as NOPASSWORD, with which the program starts without asking one.
    /// </summary>
    public partial class FrmCfgOperatore : Form
    {
        /// <summary>
        /// Becomes true only after the keys have been written; cancelling sets it back to false.
        /// </summary>
        public bool premuto_ok = false;
        private readonly bool opzioni_account;

        static string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        /// <summary>
        /// Both amministratore and opzioni_account lock the code field, so the stored code is
        /// rewritten only when neither is set.
        /// </summary>
        protected FrmCfgOperatore(bool amministratore, bool opzioni_account)
        {
            InitializeComponent();
            this.opzioni_account = opzioni_account;
            txtCodice.Text = amministratore ? "ADMIN" : Program.mainXML.GetXmlValue("Operatore.codice");
            txtCodice.Enabled = !amministratore && !opzioni_account;
            txtNome.Text = Program.mainXML.GetXmlValue("Operatore.nome");
            // The NOPASSWORD marker is never shown as text, so without a password both fields stay
            // empty.
            if (opzioni_account && Program.PASSWORD_LOGIN != "NOPASSWORD")
            {
                txtPw.Text = Program.PASSWORD_LOGIN;
                txtPw2.Text = Program.PASSWORD_LOGIN;
            }
            CaricaLingue();
        }

        private void CaricaLingue()
        {
            string corrente = Program.mainXML.GetXmlValue("Operatore.language");
            cmbLingua.Items.Clear();
            if (Directory.Exists(@".\Languages\"))
            {
                foreach (string f in Directory.GetFiles(@".\Languages\"))
                {
                    // Only the language files: the form and panel files have more dots (it.FrmMain.lng).
                    string nome = Path.GetFileName(f);
                    if (Path.GetExtension(nome) != ".lng" || Path.GetFileNameWithoutExtension(nome).Contains("."))
                        continue;
                    cmbLingua.Items.Add(nome);
                    if (nome == corrente)
                        cmbLingua.SelectedItem = nome;
                }
            }
            // When the stored file is not listed, the first one is preselected, so saving writes a
            // language whenever any file exists; with none, the key is left as it was.
            if (cmbLingua.SelectedIndex < 0 && cmbLingua.Items.Count > 0)
                cmbLingua.SelectedIndex = 0;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!opzioni_account)
                Program.gestoreLingua.TranslateForm(this);
            base.OnLoad(e);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtCodice.Text.Trim() == "")
            {
                MessageBox.Show(_TL("Inserire il codice operatore"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txtPw.Text != txtPw2.Text)
            {
                MessageBox.Show(_TL("Le password inserite non coincidono"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An empty password becomes the NOPASSWORD marker, which is then encrypted with
            // PRODUCT_KEY like any real password.
            string pw = txtPw.Text == "" ? "NOPASSWORD" : txtPw.Text;

            if (txtCodice.Enabled)
                Program.mainXML.SetXmlValue("Operatore.codice", txtCodice.Text.Trim());
            Program.mainXML.SetXmlValue("Operatore.nome", txtNome.Text.Trim());
            Program.mainXML.SetXmlValue("Operatore.password", QSecurity.Cifra(pw, Program.PRODUCT_KEY));
            if (cmbLingua.SelectedItem != null)
                Program.mainXML.SetXmlValue("Operatore.language", cmbLingua.SelectedItem.ToString());
            premuto_ok = true;

            // As a dialog the form only closes; the values take effect through whoever reads
            // premuto_ok.
            if (!opzioni_account)
            {
                Close();
                return;
            }
            Program.gestoreLog.WriteLine("Opzioni account salvate per " + Program.CODICE_UTENTE);
            Program.NOME_UTENTE = txtNome.Text.Trim() == "" ? Program.CODICE_UTENTE : txtNome.Text.Trim();
            Program.PASSWORD_LOGIN = pw;
            // Reads the language back from the key just saved, so an empty selection reloads the
            // previous language.
            Program.gestoreLingua.LoadLanguageFile(@".\Languages\" + Program.mainXML.GetXmlValue("Operatore.language"));
            MessageBox.Show(_TL("Impostazioni salvate"), _TL("Opzioni account"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.READY);
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            premuto_ok = false;
            if (opzioni_account)
                FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.READY);
            else
                Close();
        }
    }
}
