/*
 * Handles the EEPROM programming panel's name-export, debug-view and copy buttons. The export
 * collects the non-blank zone and OC output names from the EEPROM string area and saves them to an
 * XML file tied to the panel ID and customer code. Each copy button opens FrmCopyProg with the
 * shared eeprom object, the list index and the selected entry. Only when that dialog reports OK
 * does it pass one member of the entry and the clicked button to AddToSync. The debug label swaps
 * this panel for a tree view of the same eeprom.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using CoreLib;
using static CoreLib.Class.Utils;

using QDB3;
using QSoft;


using static Xtream6.EEprom.CustomBitmaps;

namespace Xtream6.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl
    {
        #region evento selezione esportazione nomi
        private void label11_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is relative to the working directory, so with panel ID 5 and customer
                // code 12 it becomes .\Languages\IT.5.12.realtimeString.xml.
                string filename = @".\Languages\IT." + Xtream6Class.IDCentrale.ToString() + @"." + Xtream6Class.mainP.CodiceCliente + @".realtimeString.xml";

                DataSet ds = new DataSet();
                // A missing file leaves the DataSet empty and WriteXml creates it later. An
                // existing file is loaded first, so tables and rows not passed to ImpostaNome are
                // written back unchanged.
                if (File.Exists(filename))
                    ds.ReadXml(filename);

                for (int i = 0; i < 10; i++)
                {
                    string nome = CoreLib.EEProm.BITMAP8.GetAsciiString(eeprom.stringhe_person.zona[i]).Trim();
                    // Blank names are skipped, so whatever the loaded file held for that slot is
                    // kept.
                    if (nome != "")
                    {
                        // Keys are 1-based. Zone index 2 named Kitchen gets key 3 and the text
                        // "Kitchen [Zona 3]", with the label translated by _TL.
                        ImpostaNome(ds, "zone", i + 1, nome + @" [" + _TL("Zona").Trim() + @" " + (i + 1).ToString() + @"]");
                    }
                }

                for (int i = 0; i < 8; i++)
                {
                    string nome = CoreLib.EEProm.BITMAP8.GetAsciiString(eeprom.stringhe_person.oc[i]).Trim();
                    if (nome != "")
                    {
                        ImpostaNome(ds, "oc", i + 1, nome + @" [" + _TL("OC").Trim() + @" " + (i + 1).ToString() + @"]");
                    }
                }

                // Any exception from reading, converting or writing ends in the catch below, which
                // shows its message.
                ds.WriteXml(filename);
                MessageBox.Show(_TL("Esportazione nomi avvenuta con successo"), _TL("Esportazione ok"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                MessageBox.Show(_TL("Esportazione nomi avvenuta con errori:\n") + ex.Message, _TL("Errore Esportazione"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        #endregion

        private void tabPageEX13_Click(object sender, EventArgs e)
        {

        }
        private void lblDebugEEprom_Click(object sender, System.EventArgs e)
        {
            // The new tree view gets the same eeprom reference and is added before this panel
            // removes itself, while this.Parent is still set.
            this.Parent.Controls.Add(new ctrlTreeView(eeprom));
            this.Parent.Controls.Remove(this);
        }

        private void btnCopyZona_Click(object sender, System.EventArgs e)
        {
            if (lstZoneLogiche.SelectedItem != null)
            {
                CmbItem si_z = (CmbItem)lstZoneLogiche.SelectedItem;
                Dati_zona dz = (Dati_zona)si_z.chiave;
                int i = lstZoneLogiche.SelectedIndex;

                FrmCopyProg f = new FrmCopyProg(eeprom, i, dz);
                f.ShowDialog();
                // If the dialog was not confirmed, nothing is queued for sync.
                if (f.premuto_ok)
                {
                    AddToSync(dz.accensioni, btnCopyZona);
                }
            }
        }

        private void btnCopyOc_Click(object sender, System.EventArgs e)
        {
            if (lstUsciteOC.SelectedItem != null)
            {
                // The selected index reads eeprom.oc directly, so the list order must match the
                // array order.
                Oc o = eeprom.oc[lstUsciteOC.SelectedIndex];
                int i = lstUsciteOC.SelectedIndex;

                FrmCopyProg f = new FrmCopyProg(eeprom, i, o);
                f.ShowDialog();
                if (f.premuto_ok)
                {
                    AddToSync(o.categoria, btnCopyOc);
                }

            }

        }

        private void btnCopyParU_Click(object sender, System.EventArgs e)
        {
            if (lstNumCodiceCliente.SelectedItem != null)
            {
                ParametriUtente pu = eeprom.parametriUtente[lstNumCodiceCliente.SelectedIndex];
                int i = lstNumCodiceCliente.SelectedIndex;

                FrmCopyProg f = new FrmCopyProg(eeprom, i, pu);
                f.ShowDialog();

                if (f.premuto_ok)
                {
                    AddToSync(pu.attributi, btnCopyParU);
                }
            }

        }

        private void btnCopyTel_Click(object sender, System.EventArgs e)
        {
            if (lstNTel.SelectedItem != null)
            {
                int i = lstNTel.SelectedIndex;

                // The phone entry comes from the list item's chiave instead of an eeprom array, as
                // the zone handler does.
                Ntel n = (Ntel)((CmbItem)lstNTel.Items[i]).chiave;

                FrmCopyProg f = new FrmCopyProg(eeprom, i, n);
                f.ShowDialog();
                if (f.premuto_ok)
                {
                    AddToSync(n.param, btnCopyTel);
                }
            }
        }
    }
}
