/*
 * Lists customers with the description of their panel, reloading the grid from the database on
 * every change to the filter text. The selected row's code is handed to the main window's state
 * manager before the state changes to view, edit or load the panel. A new customer needs no
 * selection.
 */
using System;
using System.Windows.Forms;
using QSoft;
using QSoft.QDB3;
using Xwin.Class;

namespace Xwin.Forms
{
    /// <summary>
    /// The customers (with the description of their panel), filtered by the text typed; from the
    /// selected one to its view, edit or panel, or to a new customer.
    /// </summary>
    public partial class FrmListaClienti : Form
    {
        static string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        public FrmListaClienti()
        {
            InitializeComponent();
        }

        private void FrmListaClienti_Load(object sender, EventArgs e)
        {
            Carica();
        }

        private void Carica()
        {
            using (QDB q = new QDB())
            {
                QParam param = new QParam();
                // The text is wrapped in % on both sides, so an empty filter matches every
                // customer and "ros" matches any field containing it.
                param.Add("filtro", "%" + txtFiltro.Text.Trim() + "%");
                // LEFT JOIN keeps customers with no matching panel, whose centrale column is then
                // null; a match needs both codice and versione. CAST lets the numeric code be
                // searched as text.
                q.SetQuery("SELECT c.codice, c.Nome, c.Citta, c.indirizzo, c.telefono, z.descrizione AS centrale " +
                    "FROM clienti c LEFT JOIN centrali z ON z.codice=c.codice_centrale AND z.versione=c.versione " +
                    "WHERE c.Nome LIKE @filtro OR c.Citta LIKE @filtro OR c.indirizzo LIKE @filtro OR c.telefono LIKE @filtro OR CAST(c.codice AS CHAR) LIKE @filtro " +
                    "ORDER BY c.Nome", "clienti", param);
                // The designer's DataPropertyName values match these column aliases, and
                // AutoGenerateColumns is off, so only those six columns appear.
                dgClienti.DataSource = q.GetDataTable("clienti");
            }
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            Carica();
        }

        private void VaiAlCliente(GestioneStato.STATI stato)
        {
            if (dgClienti.CurrentRow == null)
            {
                MessageBox.Show(_TL("Selezionare un cliente"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The code is stored before CambiaStato so the new state can read which customer was
            // chosen.
            FrmMain.gestoreStato.codiceCliente = QConvert.GetIntOrZero(dgClienti.CurrentRow.Cells[colCodice.Index].Value);
            FrmMain.gestoreStato.CambiaStato(stato);
        }

        private void btnNuovo_Click(object sender, EventArgs e)
        {
            FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.NUOVO_CLIENTE);
        }

        private void btnMostra_Click(object sender, EventArgs e)
        {
            VaiAlCliente(GestioneStato.STATI.MOSTRA_CLIENTE);
        }

        private void btnModifica_Click(object sender, EventArgs e)
        {
            VaiAlCliente(GestioneStato.STATI.MODIFICA_CLIENTE);
        }

        private void btnCentrale_Click(object sender, EventArgs e)
        {
            VaiAlCliente(GestioneStato.STATI.LOAD_CENTRALE);
        }

        private void dgClienti_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header gives RowIndex -1 and is ignored; a row opens its
            // panel, as btnCentrale does.
            if (e.RowIndex >= 0)
                VaiAlCliente(GestioneStato.STATI.LOAD_CENTRALE);
        }
    }
}
