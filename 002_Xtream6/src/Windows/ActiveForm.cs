using System;
using System.Windows.Forms;
using Xtream6.EEprom;

namespace Xtream6.Windows
{
    /// <summary>
    /// Main form of the panel library: one button per job, and the panel of the job in progress
    /// (one at a time) below them.
    /// </summary>
    public partial class ActiveForm : Form
    {
        private static ActiveForm istanza = null;
        private Xtream6EEprom eeprom;
        private Control pannello = null;

        private static string _TL(string s) { return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s); }

        public ActiveForm(Xtream6EEprom eeprom)
        {
            InitializeComponent();
            this.eeprom = eeprom;
            istanza = this;
            InitJobButtons();
            LoadLabelEEprom(eeprom);
        }

        /// <summary>Wires the buttons of the jobs kept in ActiveForm.Jobs.cs.</summary>
        partial void InitJobButtons();

        /// <summary>Shows which image is loaded, and from which save.</summary>
        public static void LoadLabelEEprom(Xtream6EEprom eeprom)
        {
            if (istanza == null || eeprom == null)
                return;
            string descr = eeprom.__DESCRIZIONE.Trim();
            istanza.lblEEprom.Text = _TL("EEprom caricata") + ": " + (descr != "" ? descr : _TL("valori predefiniti"));
        }

        /// <summary>
        /// Shows c in place of the current panel (null shows none); with blocca_pulsanti the job
        /// buttons stay disabled until the next ShowPanel or ClosePanel.
        /// </summary>
        public void ShowPanel(Control c, bool blocca_pulsanti)
        {
            ClosePanel();
            pnlPulsanti.Enabled = !blocca_pulsanti;
            if (c == null)
                return;
            pannello = c;
            c.Dock = DockStyle.Fill;
            Xtream6Class.mainP.GestoreLingua.TranslateForm(c, Xtream6Class.IDCentrale);
            pnlContenitore.Controls.Add(c);
        }

        /// <summary>Closes the panel shown: disposing it ends its SPOT mode and its connection.</summary>
        public void ClosePanel()
        {
            pnlPulsanti.Enabled = true;
            // a panel may have put another control in its place (the image tree view)
            Control[] figli = new Control[pnlContenitore.Controls.Count];
            pnlContenitore.Controls.CopyTo(figli, 0);
            pnlContenitore.Controls.Clear();
            foreach (Control c in figli)
                c.Dispose();
            if (pannello != null && !pannello.IsDisposed)
                pannello.Dispose();
            pannello = null;
            // SPOT mode has ended with its panel
            Label titolo = Xtream6Class.mainP.LblTitleBar;
            titolo.Text = titolo.Text.Replace("\n--- SPOT MODE ---", "");
        }
    }
}
