/*
 * Handles three toolbar buttons of the main form: opening the programming panel on the current
 * eeprom, saving that eeprom to the database under a description the user types, and opening the
 * zone tree window, which works on the programming panel.
 */
using System;
using System.Windows.Forms;
using CoreLib.Forms;
using Xtream6.Windows.Panels;

namespace Xtream6.Windows
{
    public partial class ActiveForm : Form
    {
        private void btnProgrammazione_Click(object sender, EventArgs e)
        {
            ShowPanel(new ctrlProgrammaEE(eeprom), false);
        }

        private void btnSalva_Click(object sender, EventArgs e)
        {
            FrmInput fi = new FrmInput(Xtream6Class.mainP.GestoreLingua, _TL("Descrizione del salvataggio"), eeprom.__DESCRIZIONE);
            fi.ShowDialog();
            // Cancelling the description dialog leaves the database and last_save_crc untouched.
            if (!fi.premuto_ok)
                return;
            eeprom.SaveToDB(Xtream6Class.mainP.CodiceCliente, Xtream6Class.IDCentrale, Xtream6Class.VersioneEE, fi.txtInput.Text);
            Xtream6Class.last_save_crc = eeprom.GetGCRC();
            LoadLabelEEprom(eeprom);
            Xtream6Class.mainP.GestoreLog.WriteLine("Xtream6: eeprom salvata nel database per il cliente " + Xtream6Class.mainP.CodiceCliente);
        }

        private void btnAlberoZone_Click(object sender, EventArgs e)
        {
            // The cast below needs pannello to be a ctrlProgrammaEE, so the programming panel is
            // opened first when another panel is shown.
            if (!(pannello is ctrlProgrammaEE))
                btnProgrammazione_Click(sender, e);
            new FrmShowZone((ctrlProgrammaEE)pannello, eeprom).Show(this);
        }
    }
}
