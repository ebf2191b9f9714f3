/*
 * Fills three panel combo boxes from the same centrali rows. Each list is headed by an empty entry
 * whose code and version are 0. For an existing customer it copies the clienti row into the text
 * boxes and selects, in each combo, the entry whose code and version both match. Saving checks the
 * name, gathers the fields and the three code/version pairs into one parameter set, and then
 * either inserts under the next code or updates the row. Control then returns to the main form's
 * state manager, and cancelling asks that manager for Preview.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QSoft;
using QSoft.QDB3;
using Xwin.Class;

namespace Xwin.Forms
{
    /// <summary>
    /// A customer's record: new (), shown read-only (codice, false) or edited (codice, true). The
    /// panels and their EEPROM versions are chosen among the rows of centrali; a new or changed
    /// customer is marked clienti_exported_=0, to be sent at the next synchronization.
    /// </summary>
    public partial class FrmNewCli : Form
    {
        /// <summary>
        /// One combo entry. The entry with codice 0 stands for no panel and shows only its text, so
        /// one type carries both the empty choice and a real panel. Save writes the chosen entry's
        /// code and version to the row, which is 0 and 0 for the empty one.
        /// </summary>
        private class VoceCentrale
        {
            public int codice;
            public int versione;
            public string descrizione;

            public override string ToString()
            {
                // For example, codice 12, versione 3 and descrizione "X" give "X (12 / 3)", while
                // the empty entry shows just its translated text.
                return codice == 0 ? descrizione : descrizione + " (" + codice + " / " + versione + ")";
            }
        }

        /// <summary>
        /// 0 means a customer not yet saved. btnSalva_Click then inserts and stores the new code
        /// here, so a second save from the same form updates that row instead of inserting again.
        /// </summary>
        private int codice = 0;

        static string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        /// <summary>
        /// Chains to editable mode with code 0, so nothing is read from clienti.
        /// </summary>
        public FrmNewCli() : this(0, true)
        {
        }

        public FrmNewCli(int codice, bool modificabile)
        {
            InitializeComponent();
            this.codice = codice;
            ComboBox[] combo = Centrali();
            using (QDB q = new QDB())
            {
                // The query runs once. Each combo still gets its own VoceCentrale objects built
                // from those rows, so a selection in one combo never moves another.
                q.SetQuery("SELECT codice, versione, descrizione FROM centrali ORDER BY descrizione, codice, versione", "centrali");
                foreach (ComboBox cmb in combo)
                {
                    cmb.Items.Add(new VoceCentrale { descrizione = _TL("(nessuna)") });
                    foreach (DataRow r in q.GetDataTable("centrali").Rows)
                    {
                        cmb.Items.Add(new VoceCentrale { codice = QConvert.GetIntOrZero(r["codice"]), versione = QConvert.GetIntOrZero(r["versione"]), descrizione = r["descrizione"].ToString() });
                    }
                    // Index 0 is the empty entry. It stays selected when no stored pair matches.
                    cmb.SelectedIndex = 0;
                }

                if (codice != 0)
                {
                    QParam param = new QParam();
                    param.Add("codice", codice);
                    q.SetQuery("SELECT * FROM clienti WHERE codice=@codice", param);
                    txtCodice.Text = codice.ToString();
                    txtNome.Text = q.GetRecordString(0, "Nome");
                    txtCitta.Text = q.GetRecordString(0, "Citta");
                    txtIndirizzo.Text = q.GetRecordString(0, "indirizzo");
                    txtTelefono.Text = q.GetRecordString(0, "telefono");
                    for (int i = 0; i < combo.Length; i++)
                    {
                        // The first panel's columns have no suffix, while the second and third end
                        // in 2 and 3. For example, i = 1 gives codice_centrale2 and versione2, and
                        // save builds the same names.
                        string n = i == 0 ? "" : (i + 1).ToString();
                        Seleziona(combo[i], QConvert.GetIntOrZero(q.GetRecordString(0, "codice_centrale" + n)), QConvert.GetIntOrZero(q.GetRecordString(0, "versione" + n)));
                    }
                }
            }

            // Read-only mode only reaches text boxes and combo boxes that are direct children of
            // the form, because Controls lists top-level children only. Controls placed inside
            // panels or group boxes keep their state.
            if (!modificabile)
            {
                foreach (Control c in Controls)
                {
                    if (c is TextBox || c is ComboBox)
                        c.Enabled = false;
                }
                btnSalva.Visible = false;
                btnAnnulla.Text = "Chiudi";
            }
        }

        /// <summary>
        /// This is the one place that fixes the order of the three combos. The constructor and save
        /// both index it and derive the column suffix from the position, so reordering here moves
        /// data between columns.
        /// </summary>
        private ComboBox[] Centrali()
        {
            return new ComboBox[] { cmbCentrale, cmbCentrale2, cmbCentrale3 };
        }

        /// <summary>
        /// Walks every item and selects the last one whose code and version both match. If none
        /// matches, the current selection, the empty entry set by the constructor, stays.
        /// </summary>
        private static void Seleziona(ComboBox cmb, int codice_centrale, int versione)
        {
            foreach (VoceCentrale v in cmb.Items)
            {
                if (v.codice == codice_centrale && v.versione == versione)
                    cmb.SelectedItem = v;
            }
        }

        private void btnSalva_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name stops the save before anything is written.
            if (txtNome.Text.Trim() == "")
            {
                MessageBox.Show(_TL("Inserire il nome del cliente"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            QParam param = new QParam();
            param.Add("Nome", txtNome.Text.Trim());
            param.Add("Citta", txtCitta.Text.Trim());
            param.Add("indirizzo", txtIndirizzo.Text.Trim());
            param.Add("telefono", txtTelefono.Text.Trim());
            ComboBox[] combo = Centrali();
            for (int i = 0; i < combo.Length; i++)
            {
                string n = i == 0 ? "" : (i + 1).ToString();
                // Every item added to these combos is a VoceCentrale, so this cast holds.
                VoceCentrale v = (VoceCentrale)combo[i].SelectedItem;
                param.Add("codice_centrale" + n, v.codice);
                param.Add("versione" + n, v.versione);
            }
            param.Add("clienti_exported_", 0);

            using (QDB q = new QDB())
            {
                if (codice == 0)
                {
                    // The new code is the largest existing code plus 1. For example, codes 1, 2
                    // and 7 give 8, and gaps left by missing codes are not reused.
                    q.SetQuery("SELECT MAX(codice) AS ultimo FROM clienti");
                    codice = QConvert.GetIntOrZero(q.GetRecordString(0, "ultimo")) + 1;
                    param.Add("codice", codice);
                    q.Insert("clienti", param);
                    Program.gestoreLog.WriteLine("Inserito il cliente " + codice);
                }
                else
                {
                    // The same parameter set supplies the new column values and the @codice used
                    // by the WHERE clause.
                    param.Add("codice", codice);
                    q.Update("clienti", param, "WHERE codice=@codice");
                    Program.gestoreLog.WriteLine("Modificato il cliente " + codice);
                }
            }
            // The form is not closed here. Both branches hand over to the main form's state
            // manager, asking it to show the customer list.
            FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.MOSTRA_CLIENTI);
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            // Cancelling writes nothing and asks the state manager for Preview.
            FrmMain.gestoreStato.Preview();
        }
    }
}
