/*
 * Every button click goes through the shared FrmMain.gestoreStato: the four state buttons ask it
 * to change state, Indietro asks it to step back, and Esci closes the main window the bar was
 * built with. After each change MostraPulsanti shows all six buttons again, unless the form is
 * disposed or the new state is LOAD_CENTRALE. SetButtonDistance then spreads whichever buttons are
 * visible across the panel, and it runs again on every panel resize, so hiding or showing buttons
 * must always be followed by it.
 */
using System;
using System.Windows.Forms;
using Xwin.Class;

namespace Xwin.Bar
{
    /// <summary>
    /// The bar at the top of the main window: the title and a button for each state the user
    /// reaches from READY.
    /// </summary>
    public partial class FrmActionBar : Form
    {
        private FrmMain frmMain;

        public FrmActionBar(FrmMain frmMain)
        {
            InitializeComponent();
            this.frmMain = frmMain;
            Program.gestoreLingua.TranslateForm(this);
        }

        /// <summary>
        /// This fixed left-to-right order drives the enable loops, the visibility loops and the
        /// layout; a button missing here is never moved or sized.
        /// </summary>
        private Button[] Pulsanti()
        {
            return new Button[] { btnClienti, btnSincronizza, btnAccount, btnOpzioni, btnIndietro, btnEsci };
        }

        public void DisableAll()
        {
            foreach (Button b in Pulsanti())
                b.Enabled = false;
        }

        public void EnableAll()
        {
            foreach (Button b in Pulsanti())
                b.Enabled = true;
        }

        /// <summary>While a panel is open only the ways out of it stay: the customer list and exit.</summary>
        public void HideBAR()
        {
            foreach (Button b in Pulsanti())
                b.Visible = (b == btnClienti || b == btnEsci);
            SetButtonDistance();
        }

        /// <summary>
        /// Splits the panel width evenly among the visible buttons, with a 6-pixel gap at both ends
        /// and between them; for example, 860 wide with six visible gives (860 - 42) / 6 = 136, so
        /// the lefts are 6, 148, 290 and so on, while the two left by HideBAR get 421 each, at 6
        /// and 433.
        /// </summary>
        public void SetButtonDistance()
        {
            int visibili = 0;
            foreach (Button b in Pulsanti())
                if (b.Visible) visibili++;
            // With nothing visible there is nothing to place, and returning also avoids dividing
            // by zero.
            if (visibili == 0)
                return;
            int spazio = 6;
            int larghezza = (pnlPulsanti.ClientSize.Width - spazio * (visibili + 1)) / visibili;
            // The 40-pixel floor keeps buttons usable on a narrow panel, so they can then run past
            // its right edge.
            if (larghezza < 40)
                larghezza = 40;
            int x = spazio;
            foreach (Button b in Pulsanti())
            {
                if (!b.Visible)
                    continue;
                b.Left = x;
                b.Width = larghezza;
                x += larghezza + spazio;
            }
        }

        /// <summary>
        /// The state changes first so that MostraPulsanti checks the new state, not the old one.
        /// </summary>
        private void Vai(GestioneStato.STATI stato)
        {
            FrmMain.gestoreStato.CambiaStato(stato);
            MostraPulsanti();
        }

        private void MostraPulsanti()
        {
            // In LOAD_CENTRALE the bar keeps whatever visibility it already had.
            if (IsDisposed || FrmMain.gestoreStato.StatoCorrente == GestioneStato.STATI.LOAD_CENTRALE)
                return;
            foreach (Button b in Pulsanti())
                b.Visible = true;
            SetButtonDistance();
        }

        private void btnClienti_Click(object sender, EventArgs e)
        {
            Vai(GestioneStato.STATI.MOSTRA_CLIENTI);
        }

        private void btnSincronizza_Click(object sender, EventArgs e)
        {
            Vai(GestioneStato.STATI.SYNC_PC_SERVER);
        }

        private void btnAccount_Click(object sender, EventArgs e)
        {
            Vai(GestioneStato.STATI.OPZIONI_ACCOUNT);
        }

        private void btnOpzioni_Click(object sender, EventArgs e)
        {
            Vai(GestioneStato.STATI.OPZIONI_PROGRAMMA);
        }

        private void btnIndietro_Click(object sender, EventArgs e)
        {
            // Back goes through the state manager's Preview, not a fixed state, and then restores
            // the buttons the same way Vai does.
            FrmMain.gestoreStato.Preview();
            MostraPulsanti();
        }

        private void btnEsci_Click(object sender, EventArgs e)
        {
            frmMain.Close();
        }

        private void pnlPulsanti_Resize(object sender, EventArgs e)
        {
            SetButtonDistance();
        }
    }
}
