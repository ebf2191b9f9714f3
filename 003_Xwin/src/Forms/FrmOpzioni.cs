/*
 * Options window: it shows the running version, starts an online update through the UPDATE_APP
 * state, or copies a chosen zip into .\Sync\IN\ and restarts. It also lists the subfolders of
 * .\Skins\ and saves the chosen one under the "Skin" config key, then offers a restart.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Xwin.Forms
{
    public partial class FrmOpzioni : Form
    {
        string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        /// <summary>
        /// The version an update file is named for, compared by its numbers, so 1.10.0 comes after
        /// 1.9.0. A name that is no version gives 0.0.
        /// </summary>
        internal static Version VersioneAggiornamento(string filename)
        {
            Version v;
            // The extension is dropped first, so "1.10.0.zip" parses as 1.10.0. A single number
            // such as "5" does not parse and falls back to 0.0, which is never greater than the
            // product version.
            return Version.TryParse(Path.GetFileNameWithoutExtension(filename), out v) ? v : new Version();
        }

        public FrmOpzioni()
        {
            InitializeComponent();
            // Shown in a disabled text box, so it can be read but not edited.
            txtVersion.Text = Application.ProductVersion;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // UPDATE_APP replaces this form in the main window with the sync form limited to
            // application updates.
            FrmMain.gestoreStato.CambiaStato(Class.GestioneStato.STATI.UPDATE_APP);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Clears settings left from an earlier use of the same dialog, so each click starts
            // from the values set below.
            openFileDialog.Reset();
            openFileDialog.Title = _TL("Carica aggiornamento da file");
            openFileDialog.InitialDirectory = Application.StartupPath;
            openFileDialog.Filter = "ZIP files (*.zip)|*.zip";
            openFileDialog.FilterIndex = 0;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {                
                string filename = openFileDialog.FileName;
                
                // Accepted when the file name without extension is a higher version than
                // ProductVersion, or when it starts with "enable" or "fix", which skip the
                // version check.
                if ( VersioneAggiornamento(filename) > new Version(Application.ProductVersion)
                                 || (Path.GetFileNameWithoutExtension(filename).StartsWith("enable"))
                                 || (Path.GetFileNameWithoutExtension(filename).StartsWith("fix")))
                {
                    try
                    {
                        string sourceFile = filename;//origine
                        string destFile = @".\Sync\IN\" + System.IO.Path.GetFileName(sourceFile);
                        // File.Copy does not overwrite here: if a file with that name is already
                        // in .\Sync\IN\, it throws. The catch then shows the error box and no
                        // restart happens.
                        System.IO.File.Copy(sourceFile, destFile);

                        MessageBox.Show(_TL("Aggiornamento caricato con successo.\nL'applicazione verrà riavviata"), "Update OK", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // RESTART closes the active form and calls Application.Restart.
                        FrmMain.gestoreStato.CambiaStato(Class.GestioneStato.STATI.RESTART);
                    }
                    catch
                    {
                        MessageBox.Show(_TL("Si è verificato un errore durante l'installazione dell'aggiornamento."), _TL("Errore update"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(_TL("Il file non rappresenta un'aggiornamento rispetto alla versione corrente"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void FrmOpzioni_Load(object sender, EventArgs e)
        {
            LoadSkins();
        }

        void LoadSkins()
        {
            string vSkin = Program.mainXML.GetXmlValue("Skin");

            // An unset skin is treated as "default", so a folder with that name gets selected.
            if (vSkin == "") vSkin = "default";

            // Each subfolder becomes one entry, shown by its folder name only.
            string[] dirs = Directory.GetDirectories(@".\Skins\");

            cmbSkin.Items.Clear();
            foreach (string dir in dirs)
            {
                string vDir = Path.GetFileName(dir);
                cmbSkin.Items.Add(vDir);

                // If no folder matches the saved name, nothing is selected, and button3 does
                // nothing until the user picks an entry.
                if(vSkin == vDir) cmbSkin.SelectedItem = vDir;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (cmbSkin.SelectedItem != null)
            {
                // Saved before asking, so answering No still applies the new skin at the next
                // start.
                Program.mainXML.SetXmlValue("Skin", cmbSkin.SelectedItem.ToString());

                DialogResult result = MessageBox.Show(_TL("Per rendere effettive le modifiche è necessario riavviare l'aplicazione.\nProcedere ora?"), _TL("Conferma riavvio"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    FrmMain.gestoreStato.CambiaStato(Class.GestioneStato.STATI.RESTART);
                }
            }
        }
    }
}
