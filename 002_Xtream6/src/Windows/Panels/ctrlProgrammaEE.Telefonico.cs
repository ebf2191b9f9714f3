/*
 * Handles the telephone section of the EEPROM programming panel: voice account codes, the protocol
 * and interface nibbles of a BITMAP8, and the voice words assigned to zones and OC outputs. Word
 * combo boxes are filled from a language word-list file, and each item carries a numeric word code
 * as its key. Before controls are filled programmatically, their handlers are detached through
 * gestEventi and then reattached, so filling a control does not count as a user change. The EEPROM
 * object a handler must edit is stored on the control with AddParametro and read back with
 * GetParametro. In monitor_mode, each edited field is also queued with AddToSync, and the control
 * is recoloured with color_modify.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CoreLib.EEProm;
using Xtream6.EEprom;
using QSoft;
using static CoreLib.Class.Utils;
using System.IO;
using static Xtream6.EEprom.CustomBitmaps;

namespace Xtream6.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl
    {
        /// <summary>
        /// Converts each of the four ntel account values to a digit string left-padded to six
        /// characters and splits it into two three-digit halves. The first half selects a word in
        /// cmbTelFPres, and the second half selects a word in cmbTelFSett. A second half of 500 or
        /// more means the account flag is set: the checkbox is ticked and 500 is removed before the
        /// word lookup. telModAccountVocale_Changed rebuilds the same six digits from these
        /// controls.
        /// </summary>
        private void ShowAccountVocale(Ntel ntel)
        {
            String txtN1 = BITMAP8.GetCrossNibbleNumericString(ntel.settore_account[0].account).PadLeft(6,'0');
            String txtN2 = BITMAP8.GetCrossNibbleNumericString(ntel.settore_account[1].account).PadLeft(6, '0');
            String txtN3 = BITMAP8.GetCrossNibbleNumericString(ntel.settore_account[2].account).PadLeft(6, '0');
            String txtN4 = BITMAP8.GetCrossNibbleNumericString(ntel.settore_account[3].account).PadLeft(6, '0');

            // Characters 0–2 of the padded string form the first three-digit code.
            int n1p = QConvert.GetIntOrZero(txtN1.Substring(0, 3));
            int n2p = QConvert.GetIntOrZero(txtN2.Substring(0, 3));
            int n3p = QConvert.GetIntOrZero(txtN3.Substring(0, 3));
            int n4p = QConvert.GetIntOrZero(txtN4.Substring(0, 3));

            // Characters 3–5 form the second three-digit code, which may still include the 500
            // flag offset.
            int n1s = QConvert.GetIntOrZero(txtN1.Substring(3, 3));
            int n2s = QConvert.GetIntOrZero(txtN2.Substring(3, 3));
            int n3s = QConvert.GetIntOrZero(txtN3.Substring(3, 3));
            int n4s = QConvert.GetIntOrZero(txtN4.Substring(3, 3));

            // Worked example: the account string "123578" gives prefix 123 and second part 578, so
            // the flag is true and the word code becomes 78; "045012" gives 45 and 12 with the
            // flag off.
            bool attivaAccount1 = n1s >= 500;
            bool attivaAccount2 = n2s >= 500;
            bool attivaAccount3 = n3s >= 500;
            bool attivaAccount4 = n4s >= 500;
            if (attivaAccount1) n1s -= 500;
            if (attivaAccount2) n2s -= 500;
            if (attivaAccount3) n3s -= 500;
            if (attivaAccount4) n4s -= 500;

            // Handlers are removed first, so the SelectedItem and Checked assignments below do not
            // run telModAccountVocale_Changed and rewrite txtNTelAcc while the values are only
            // being displayed.
            gestEventi.UnSet_SelectedIndexChanged(cmbTelFPres1);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelFPres2);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelFPres3);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelFPres4);
            // The word list is loaded only into an empty combo, so repeated calls do not add the
            // words twice.
            if (cmbTelFPres1.Items.Count == 0) LoadWordList(cmbTelFPres1);
            if (cmbTelFPres2.Items.Count == 0) LoadWordList(cmbTelFPres2);
            if (cmbTelFPres3.Items.Count == 0) LoadWordList(cmbTelFPres3);
            if (cmbTelFPres4.Items.Count == 0) LoadWordList(cmbTelFPres4);
            // The selection is cleared first, so a code with no matching key leaves the combo with
            // nothing selected instead of the previous account's word.
            cmbTelFPres1.SelectedItem = null;
            cmbTelFPres2.SelectedItem = null;
            cmbTelFPres3.SelectedItem = null;
            cmbTelFPres4.SelectedItem = null;
            // Uses a linear search for the first item whose key equals the code; a code of 0
            // matches the blank item that LoadWordList always adds first.
            foreach (CmbItem cmb in cmbTelFPres1.Items)
            {
                if ((int)cmb.chiave == n1p) { cmbTelFPres1.SelectedItem = cmb; break; }
            }
            foreach (CmbItem cmb in cmbTelFPres2.Items)
            {
                if ((int)cmb.chiave == n2p) { cmbTelFPres2.SelectedItem = cmb; break; }
            }
            foreach (CmbItem cmb in cmbTelFPres3.Items)
            {
                if ((int)cmb.chiave == n3p) { cmbTelFPres3.SelectedItem = cmb; break; }
            }
            foreach (CmbItem cmb in cmbTelFPres4.Items)
            {
                if ((int)cmb.chiave == n4p) { cmbTelFPres4.SelectedItem = cmb; break; }
            }
            // Stores ntel on each control under "BITMAP" so the handler can look up the account
            // being edited.
            gestEventi.AddParametro(cmbTelFPres1, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelFPres2,"BITMAP",ntel);
            gestEventi.AddParametro(cmbTelFPres3, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelFPres4,"BITMAP",ntel);
            gestEventi.Set_SelectedIndexChanged(cmbTelFPres1, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelFPres2, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelFPres3, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelFPres4, new EventHandler(telModAccountVocale_Changed));

            gestEventi.UnSet_SelectedIndexChanged(cmbTelFSett1);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelFSett2);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelFSett3);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelFSett4);
            if (cmbTelFSett1.Items.Count == 0) LoadWordList(cmbTelFSett1);
            if (cmbTelFSett2.Items.Count == 0) LoadWordList(cmbTelFSett2);
            if (cmbTelFSett3.Items.Count == 0) LoadWordList(cmbTelFSett3);
            if (cmbTelFSett4.Items.Count == 0) LoadWordList(cmbTelFSett4);
            cmbTelFSett1.SelectedItem = null;
            cmbTelFSett2.SelectedItem = null;
            cmbTelFSett3.SelectedItem = null;
            cmbTelFSett4.SelectedItem = null;
            foreach (CmbItem cmb in cmbTelFSett1.Items)
            {
                if ((int)cmb.chiave == n1s) { cmbTelFSett1.SelectedItem = cmb; break; }
            }
            foreach (CmbItem cmb in cmbTelFSett2.Items)
            {
                if ((int)cmb.chiave == n2s) { cmbTelFSett2.SelectedItem = cmb; break; }
            }
            foreach (CmbItem cmb in cmbTelFSett3.Items)
            {
                if ((int)cmb.chiave == n3s) { cmbTelFSett3.SelectedItem = cmb; break; }
            }
            foreach (CmbItem cmb in cmbTelFSett4.Items)
            {
                if ((int)cmb.chiave == n4s) { cmbTelFSett4.SelectedItem = cmb; break; }
            }
            gestEventi.AddParametro(cmbTelFSett1,"BITMAP",ntel);
            gestEventi.AddParametro(cmbTelFSett2, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelFSett3, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelFSett4,"BITMAP",ntel);
            gestEventi.Set_SelectedIndexChanged(cmbTelFSett1, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelFSett2, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelFSett3, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelFSett4, new EventHandler(telModAccountVocale_Changed));

            // The checkboxes get the same detach, set and reattach sequence, with Checked taken
            // from the 500 flag decoded above.
            gestEventi.UnSet_CheckedChanged(chkTelFNum1);
            gestEventi.UnSet_CheckedChanged(chkTelFNum2);
            gestEventi.UnSet_CheckedChanged(chkTelFNum3);
            gestEventi.UnSet_CheckedChanged(chkTelFNum4);
            chkTelFNum1.Checked = attivaAccount1;
            chkTelFNum2.Checked = attivaAccount2;
            chkTelFNum3.Checked = attivaAccount3;
            chkTelFNum4.Checked = attivaAccount4;
            gestEventi.AddParametro(chkTelFNum1,"BITMAP",ntel);
            gestEventi.AddParametro(chkTelFNum2,"BITMAP",ntel);
            gestEventi.AddParametro(chkTelFNum3,"BITMAP",ntel);
            gestEventi.AddParametro(chkTelFNum4,"BITMAP",ntel);
            gestEventi.Set_CheckedChanged(chkTelFNum1, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_CheckedChanged(chkTelFNum2, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_CheckedChanged(chkTelFNum3, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_CheckedChanged(chkTelFNum4, new EventHandler(telModAccountVocale_Changed));
        }

        /// <summary>
        /// Fills a combo with a blank item of key 0 and then one item per valid word-list line. The
        /// file name combines the current language id with the fixed value 117. Any exception,
        /// including a missing or unreadable file, is swallowed, so the combo may end up holding
        /// only the blank item.
        /// </summary>
        private void LoadWordList(ComboBox cmb)
        {
            cmb.SuspendLayout();
            // Sorted is set before any items are added, so every item goes in sorted order rather
            // than file order.
            cmb.Sorted = true;
            cmb.Items.Add(new CmbItem(0, ""));

            try
            {
                // The path starts with ".", so it is resolved against the process working
                // directory, not the executable's folder.
                String FILE_LNG = "." + "\\Languages\\" + Xtream6Class.mainP.GestoreLingua.language_id + "." + 117 + ".wordlist.lng";
                if (File.Exists(FILE_LNG))
                {                    
                    using (StreamReader TextReader = new StreamReader(FILE_LNG, Encoding.UTF8))
                    {
                        String line;
                        while ((line = TextReader.ReadLine()) != null)
                        {
                            // Lines are normalised before splitting: trimmed, tabs turned into
                            // spaces and upper-cased. Blank lines are skipped.
                            line = line.Trim().Replace("\t", " ").ToUpper();
                            if (line != "")
                            {
                                // Lines are split on single spaces, so the word must be the second
                                // token; any further tokens are ignored.
                                if (line.Split(' ').Length >= 2)
                                {
                                    // Codifica + Parola
                                    int ccc = QConvert.GetIntOrZero(line.Split(' ')[0]);
                                    String parola = line.Split(' ')[1].Trim();
                                    // Non-numeric and zero codes are dropped here, which keeps key
                                    // 0 reserved for the blank item.
                                    if (ccc > 0)
                                    {
                                        // The code is offset by 376 for the GetDescrizioneFonia
                                        // lookup; a non-empty description replaces the word read
                                        // from the file.
                                        String descr_fonia = GetDescrizioneFonia(ccc - 376);
                                        if (descr_fonia != "") parola = descr_fonia;
                                        cmb.Items.Add(new CmbItem(ccc, parola));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            cmb.ResumeLayout();
        }

        /// <summary>
        /// Rebuilds the four account strings from the combos and checkboxes and writes them to
        /// txtNTelAcc1–4. This is the reverse of ShowAccountVocale.
        /// </summary>
        private void telModAccountVocale_Changed(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                Xtream6.EEprom.CustomBitmaps.Ntel ntel = (Xtream6.EEprom.CustomBitmaps.Ntel)gestEventi.GetParametro((CheckBox)sender, "BITMAP", new BITMAP8());
            }
            else if (sender is ComboBox)
            {
                Xtream6.EEprom.CustomBitmaps.Ntel ntel = (Xtream6.EEprom.CustomBitmaps.Ntel)gestEventi.GetParametro((ComboBox)sender, "BITMAP", new BITMAP8());
            }
            // Any failure, such as a key that is not an int, is swallowed, and the text boxes keep
            // their previous text.
            try
            {
                // Combos with no selection contribute 0, which becomes "000" in the output.
                int nf1 = 0;
                int nf2 = 0;
                int nf3 = 0;
                int nf4 = 0;
                int ns1 = 0;
                int ns2 = 0;
                int ns3 = 0;
                int ns4 = 0;
                if (cmbTelFPres1.SelectedItem != null) nf1 = (int)((CmbItem)cmbTelFPres1.SelectedItem).chiave;
                if (cmbTelFPres2.SelectedItem != null) nf2 = (int)((CmbItem)cmbTelFPres2.SelectedItem).chiave;
                if (cmbTelFPres3.SelectedItem != null) nf3 = (int)((CmbItem)cmbTelFPres3.SelectedItem).chiave;
                if (cmbTelFPres4.SelectedItem != null) nf4 = (int)((CmbItem)cmbTelFPres4.SelectedItem).chiave;

                if (cmbTelFSett1.SelectedItem != null) ns1 = (int)((CmbItem)cmbTelFSett1.SelectedItem).chiave;
                if (cmbTelFSett2.SelectedItem != null) ns2 = (int)((CmbItem)cmbTelFSett2.SelectedItem).chiave;
                if (cmbTelFSett3.SelectedItem != null) ns3 = (int)((CmbItem)cmbTelFSett3.SelectedItem).chiave;
                if (cmbTelFSett4.SelectedItem != null) ns4 = (int)((CmbItem)cmbTelFSett4.SelectedItem).chiave;

                // A ticked checkbox adds the 500 flag back into the second half. Example: prefix
                // 12, second word 34, ticked gives "012" + "534" = "012534".
                if (chkTelFNum1.Checked) ns1 += 500;
                if (chkTelFNum2.Checked) ns2 += 500;
                if (chkTelFNum3.Checked) ns3 += 500;
                if (chkTelFNum4.Checked) ns4 += 500;

                String n1 = nf1.ToString("000") + ns1.ToString("000");
                String n2 = nf2.ToString("000") + ns2.ToString("000");
                String n3 = nf3.ToString("000") + ns3.ToString("000");
                String n4 = nf4.ToString("000") + ns4.ToString("000");
                txtNTelAcc1.Text = n1;
                txtNTelAcc2.Text = n2;
                txtNTelAcc3.Text = n3;
                txtNTelAcc4.Text = n4;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the interface choice into the high nibble of the shared BITMAP8 and keeps the low
        /// nibble, which holds the protocol from cmbNetlProto_SelectedIndexChanged.
        /// </summary>
        private void cmbNtelInter_SelectedIndexChanged(object sender, EventArgs e)
        {
            BITMAP8 netl = (BITMAP8)gestEventi.GetParametro(cmbNtelInter, "BITMAP", new BITMAP8());
            // Example: SelectedIndex 2 gives VALORE 0x20.
            int VALORE = cmbNtelInter.SelectedIndex << 4;            

            BITMAP8 netl_set = (BITMAP8)new BITMAP8().FromInt(VALORE);

            // The AND with 0x0F clears the high nibble, and the OR then sets it, so 0x35 becomes
            // 0x05 and then 0x25 for index 2.
            netl.CopyFrom(netl.GetAND(new BITMAP8().FromInt(0x0F)));
            netl.CopyFrom(netl.GetOR(netl_set));

            // The bitmap is changed in place whether or not monitor_mode is on; monitor_mode only
            // adds the sync entry and the colour change.
            if (monitor_mode)
            {
                AddToSync(netl, cmbNtelInter);
                cmbNtelInter.ForeColor = color_modify;
            }
        }

        /// <summary>
        /// Enables or disables all twelve fast-event checkboxes together;
        /// cmbNetlProto_SelectedIndexChanged disables them when protocol key 1 is selected.
        /// </summary>
        private void SetEventiFast(bool enable)
        {
            chkTelEv_Esclus.Enabled = enable;
            chkTelEv_Codici.Enabled = enable;
            chkTelEv_CodiciEm.Enabled = enable;
            chkTelEv_Panico.Enabled = enable;
            chkTelEv_Fuoco.Enabled = enable;
            chkTelEv_Medico.Enabled = enable;
            chkTelEv_Falso.Enabled = enable;
            chkTelEv_interf.Enabled = enable;
            chkTelEv_Sopravv.Enabled = enable;
            chkTelEv_Preallarme.Enabled = enable;
            chkTelEv_Cx.Enabled = enable;
            chkTelEv_Gsm.Enabled = enable;            
        }

        /// <summary>
        /// Applies a protocol change. It locks or frees the interface combo, enables the fast-event
        /// checkboxes, sets the account table layout and shows the voice accounts for protocols 5
        /// and 7. It then writes the protocol key into the low nibble of the shared BITMAP8.
        /// </summary>
        private void cmbNetlProto_SelectedIndexChanged(object sender, EventArgs e)
        {
            Ntel ntel = null;
            // ntel is the item selected in lstNTel, or null when nothing is selected.
            int idx = lstNTel.SelectedIndex;
            if (idx >= 0)
            {
                ntel = (Ntel)((CmbItem)lstNTel.Items[idx]).chiave;
            }
		    	
            BITMAP8 netl = (BITMAP8)gestEventi.GetParametro(cmbNetlProto, "BITMAP", new BITMAP8());
            // Only the low four bits of the protocol key are kept, matching the 0xF0 mask applied
            // further down.
            int VALORE = ((int)((CmbItem)cmbNetlProto.SelectedItem).chiave) & 0x0F;
            
            BITMAP8 netl_set = (BITMAP8)new BITMAP8().FromInt(VALORE);

            // Protocol 7 forces interface index 1 and protocol 4 forces index 0, and both lock the
            // combo. Changing SelectedIndex here can raise cmbNtelInter's own change event, which
            // writes the high nibble.
            if (cmbNetlProto.SelectedItem != null &&  ((int)((CmbItem)cmbNetlProto.SelectedItem).chiave) == 7)
            {
                cmbNtelInter.SelectedIndex = 1;
                cmbNtelInter.Enabled = false;
            }
            else if (cmbNetlProto.SelectedItem != null && ((int)((CmbItem)cmbNetlProto.SelectedItem).chiave) == 4)
            {
                cmbNtelInter.SelectedIndex = 0;
                cmbNtelInter.Enabled = false;
            }
            else
            {
                cmbNtelInter.Enabled = true;
            }
            // Protocol 1 is the only key that turns the fast-event checkboxes off; every other key
            // turns them back on.
            if (cmbNetlProto.SelectedItem != null && ((int)((CmbItem)cmbNetlProto.SelectedItem).chiave) == 1)
            {
                SetEventiFast(false);
            }
            else
            {
                SetEventiFast(true);
            }
            
            // These widths are applied to tblTelAccount's column styles and to the table width for
            // each protocol layout.
            int CW_HIDE = 70;
            int CW_VOC = 145;
            int W1_VOC = 100;
            int W2_VOC = 420;
            tblTelAccount.AutoScroll = false;
            // Protocol 5 hides column 1, widens columns 2 and 3, and loads the voice account
            // controls for ntel.
            if (cmbNetlProto.SelectedItem != null && ((int)((CmbItem)cmbNetlProto.SelectedItem).chiave) == 5)
            {                
                tblTelAccount.ColumnStyles[1].Width = 0;
                tblTelAccount.ColumnStyles[2].Width = CW_VOC;
                tblTelAccount.ColumnStyles[3].Width = CW_VOC;
                tblTelAccount.Width = W2_VOC;
                groupBox31.Enabled = true;
                ShowAccountVocale(ntel);
            }
            else if (cmbNetlProto.SelectedItem != null && ((int)((CmbItem)cmbNetlProto.SelectedItem).chiave) == 7)
            {
                tblTelAccount.ColumnStyles[1].Width = 0;
                tblTelAccount.ColumnStyles[2].Width = 0;
                tblTelAccount.ColumnStyles[3].Width = 0;
                tblTelAccount.Width = W2_VOC;
                groupBox31.Enabled = true;
                ShowAccountVocale(ntel);
            }
            else if (((int)((CmbItem)cmbNetlProto.SelectedItem).chiave) == 0)
            {
                // Protocol 0 only disables groupBox31 and leaves the table layout unchanged.
                groupBox31.Enabled = false;
            }
            else
            {
                // Every other protocol shows column 1 at CW_HIDE width. Columns 2 and 3 keep
                // whatever widths an earlier branch gave them.
                tblTelAccount.ColumnStyles[1].Width = CW_HIDE;
                tblTelAccount.Width = W1_VOC;
                groupBox31.Enabled = true;
            }
            
            
            // The AND with 0xF0 keeps the interface bits, and the OR sets the protocol. Example:
            // 0x25 with key 3 becomes 0x20 and then 0x23.
            netl.CopyFrom(netl.GetAND(new BITMAP8().FromInt(0xF0)));
            netl.CopyFrom(netl.GetOR(netl_set));

            if (monitor_mode)
            {
                AddToSync(netl, cmbNetlProto);
                cmbNetlProto.ForeColor = color_modify;
            }
        }
        
        /// <summary>
        /// Shows the settings of the selected OC output. The two checkboxes are filled from
        /// voc_param with the values 14 and 13, and the word combo is set from the code stored in
        /// the same voc_param.
        /// </summary>
        private void lstTelOC_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = lstTelOC.SelectedIndex;
            if (idx < 0) return;

            FillCheckBox(chkTelOcUscita, eeprom.oc[idx].voc_param, 14);
            FillCheckBox(chkTelOcNumero, eeprom.oc[idx].voc_param, 13);
            // The word handler is detached so that TrovaParola's selection does not write back
            // into voc_param.
            gestEventi.UnSet_SelectedIndexChanged(cmbTelParolaOC1);

            try
            {
                // The word code is the low byte plus 256 when bit 8 is set. Example: low byte 42
                // with bit 8 set gives 298.
                int ccc = eeprom.oc[idx].voc_param.IntValue & 0xFF;
                if (eeprom.oc[idx].voc_param.GetAt(8)) ccc += 256;
                TrovaParola(cmbTelParolaOC1, ccc);
            }
            catch
            {
            }

            // The OC index is stored on the combo under "NUMERO_OC" for
            // cmbTelParolaOC_SelectedIndexChanged to read.
            gestEventi.AddParametro(cmbTelParolaOC1, "NUMERO_OC", idx);
            gestEventi.Set_SelectedIndexChanged(cmbTelParolaOC1, new EventHandler(cmbTelParolaOC_SelectedIndexChanged));

        }

        /// <summary>
        /// Shows the selected zone: its line code and fast value, its voice parameters, its custom
        /// string and its four voice words.
        /// </summary>
        private void lstTelZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = lstTelZone.SelectedIndex;
            if (idx < 0) return;

            // The masks 0x1F and 7 << 5 (0xE0) split the same ch_linee byte between
            // cmbTelZoneCodice and numTelFast.
            FillComboBox(cmbTelZoneCodice, eeprom.fast_sia_def.ch_linee[idx], eeprom.fast_sia_def.FLAG_CODLINEE, true, 0x1F);
            FillNumericUD(numTelFast, eeprom.fast_sia_def.ch_linee[idx], 0, 7, 7 << 5, 5, true);
            FillCheckListBox(chkLstTelVocPar, eeprom.voc_def[idx].voc_param, eeprom.voc_def[idx].FLAG_VOC_PARAM);

            // The string is shown only when the index exists in stringhe_person.zona, which may
            // have fewer entries than the zone list.
            if (idx >= 0 && idx < eeprom.stringhe_person.zona.Length) FillStringTextBox(txtTelefonicoStringaCentrale, eeprom.stringhe_person.zona[idx]);            
            
            gestEventi.UnSet_SelectedIndexChanged(cmbTelParola1);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelParola2);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelParola3);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelParola4);

            try
            {
                // Each word code is a voc_parole value plus 256 when the matching voc_parole_aux
                // bit (0–3) is set.
                int ccc1 = eeprom.voc_def[idx].voc_parole[0].IntValue;
                int ccc2 = eeprom.voc_def[idx].voc_parole[1].IntValue;
                int ccc3 = eeprom.voc_def[idx].voc_parole[2].IntValue;
                int ccc4 = eeprom.voc_def[idx].voc_parole[3].IntValue;
                if (eeprom.voc_def[idx].voc_parole_aux.GetAt(0)) ccc1 += 256;
                if (eeprom.voc_def[idx].voc_parole_aux.GetAt(1)) ccc2 += 256;
                if (eeprom.voc_def[idx].voc_parole_aux.GetAt(2)) ccc3 += 256;
                if (eeprom.voc_def[idx].voc_parole_aux.GetAt(3)) ccc4 += 256;


                TrovaParola(cmbTelParola1, ccc1);
                TrovaParola(cmbTelParola2, ccc2);
                TrovaParola(cmbTelParola3, ccc3);
                TrovaParola(cmbTelParola4, ccc4);
            }
            catch
            {
            }             

            // Only cmbTelParola1 stores "NUMERO_ZONA". The shared handler always reads the zone
            // number from cmbTelParola1, whichever of the four combos raised the event.
            gestEventi.AddParametro(cmbTelParola1, "NUMERO_ZONA", idx);            
            gestEventi.Set_SelectedIndexChanged(cmbTelParola1, new EventHandler(cmbTelParola_SelectedIndexChanged));
            gestEventi.Set_SelectedIndexChanged(cmbTelParola2, new EventHandler(cmbTelParola_SelectedIndexChanged));
            gestEventi.Set_SelectedIndexChanged(cmbTelParola3, new EventHandler(cmbTelParola_SelectedIndexChanged));
            gestEventi.Set_SelectedIndexChanged(cmbTelParola4, new EventHandler(cmbTelParola_SelectedIndexChanged));
        }

        /// <summary>
        /// Selects the first item whose key converts to id and stops. If none matches, the
        /// selection is cleared, so stale words are never left selected.
        /// </summary>
        private void TrovaParola(ComboBox cb, int id)
        {
            foreach (CmbItem cmb in cb.Items)
            {
                if ((QConvert.GetIntOrZero(cmb.chiave) == id))
                {
                    cb.SelectedItem = cmb;
                    return;
                }
            }
            cb.SelectedItem = null;
        }

        /// <summary>
        /// Matches the item's display text exactly; String equality is case-sensitive, and the
        /// loaded words are upper-cased.
        /// </summary>
        private void TrovaParola(ComboBox cb, String parola)
        {
            foreach (CmbItem cmb in cb.Items)
            {
                if ((cmb.valore == parola))
                {
                    cb.SelectedItem = cmb;
                    return;
                }
            }
            cb.SelectedItem = null;
        }

        /// <summary>
        /// Saves the chosen word into the selected OC's voc_param. The default -1 means no OC has
        /// been shown yet, and in that case nothing is written.
        /// </summary>
        private void cmbTelParolaOC_SelectedIndexChanged(object sender, EventArgs e)
        {
            int numOC = (int)gestEventi.GetParametro(cmbTelParolaOC1, "NUMERO_OC", -1);
            if (numOC >= 0)
            {
                int id = 0;
                // No selection writes code 0.
                if (((ComboBox)sender).SelectedItem != null) id = (int)((CmbItem)((ComboBox)sender).SelectedItem).chiave;
                bool canc = false;
                // Codes above 255 are split into a bit-8 flag and a low byte. Example: 298 gives a
                // set flag and 42.
                if (id > 255)
                {
                    canc = true;
                    id -= 256;
                }
                
                BITMAP8 d = new BITMAP8();
                d.FromInt(id);
                
                if ((ComboBox)sender == cmbTelParolaOC1)
                {
                    // Only bits 0–8 of voc_param are rewritten, so the bits behind the two
                    // checkboxes (14 and 13) are left as they were.
                    for (int a = 0; a < 8; a++)
                    {
                        eeprom.oc[numOC].voc_param.SetAt(a, d.GetAt(a));
                    }
                    eeprom.oc[numOC].voc_param.SetAt(8, canc);
                }

                if (monitor_mode)
                {
                    AddToSync(eeprom.oc[numOC].voc_param, (ComboBox)sender);
                    ((ComboBox)sender).ForeColor = color_modify;
                }

            }
        }

        /// <summary>
        /// Saves a zone word: the full code goes into the voc_parole slot that matches the sender,
        /// and bit 8 of the code goes into the matching voc_parole_aux bit.
        /// </summary>
        private void cmbTelParola_SelectedIndexChanged(object sender, EventArgs e)
        {
            int numZona = (int)gestEventi.GetParametro(cmbTelParola1, "NUMERO_ZONA", -1);
            if (numZona >= 0)
            {
                int id = 0;
                // No selection writes code 0, which also clears the aux bit.
                if (((ComboBox)sender).SelectedItem != null) id = (int)((CmbItem)((ComboBox)sender).SelectedItem).chiave;

                BITMAP16 d = new BITMAP16();
                d.FromInt(id);


                if ((ComboBox)sender == cmbTelParola1)
                {
                    eeprom.voc_def[numZona].voc_parole[0].CopyFrom(d);
                }
                if ((ComboBox)sender == cmbTelParola2)
                {
                    eeprom.voc_def[numZona].voc_parole[1].CopyFrom(d);
                }
                if ((ComboBox)sender == cmbTelParola3)
                {
                    eeprom.voc_def[numZona].voc_parole[2].CopyFrom(d);
                }
                if ((ComboBox)sender == cmbTelParola4)
                {
                    eeprom.voc_def[numZona].voc_parole[3].CopyFrom(d);
                }

                // Example: code 298 (0x12A) has bit 8 set, so the aux bit for that slot becomes
                // true.
                if ((ComboBox)sender == cmbTelParola1)
                {
                    eeprom.voc_def[numZona].voc_parole_aux.SetAt(0, d.GetAt(8));
                }
                if ((ComboBox)sender == cmbTelParola2)
                {
                    eeprom.voc_def[numZona].voc_parole_aux.SetAt(1, d.GetAt(8));
                }
                if ((ComboBox)sender == cmbTelParola3)
                {
                    eeprom.voc_def[numZona].voc_parole_aux.SetAt(2, d.GetAt(8));
                }
                if ((ComboBox)sender == cmbTelParola4)
                {
                    eeprom.voc_def[numZona].voc_parole_aux.SetAt(3, d.GetAt(8));
                }



                // All four word slots and the aux byte are queued, not only the slot that changed.
                if (monitor_mode)
                {
                    AddToSync(eeprom.voc_def[numZona].voc_parole[0], (ComboBox)sender);
                    AddToSync(eeprom.voc_def[numZona].voc_parole[1], (ComboBox)sender);
                    AddToSync(eeprom.voc_def[numZona].voc_parole[2], (ComboBox)sender);
                    AddToSync(eeprom.voc_def[numZona].voc_parole[3], (ComboBox)sender);
                    AddToSync(eeprom.voc_def[numZona].voc_parole_aux, (ComboBox)sender);
                    ((ComboBox)sender).ForeColor = color_modify;
                }

            }
        }

        /// <summary>
        /// Switches the word list to tile view; lblShowWord_Click switches it back to list view.
        /// </summary>
        private void label98_Click(object sender, EventArgs e)
        {
            lstTelParole.View = View.Tile;
        }

        private void lblShowWord_Click(object sender, EventArgs e)
        {
            lstTelParole.View = View.List;
        }

        /// <summary>
        /// Starts a drag carrying the int code held in the Tag of the first selected word.
        /// </summary>
        private void lstTelParole_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (lstTelParole.SelectedItems != null && lstTelParole.SelectedItems.Count > 0)
            {
                // Copy to dragged to the DoDragDrop.
                lstTelParole.DoDragDrop(((int)lstTelParole.SelectedItems[0].Tag), DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Accepts every drag as a copy without checking the data type; the drop handler then
        /// expects an int.
        /// </summary>
        private void cmbTelParola1_DragEnter(object sender, DragEventArgs e)
        {
            // Informs the user that a word can be copied to the control.
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Selects the dropped code in the target combo. That selection change raises the combo's
        /// SelectedIndexChanged handler if one is attached.
        /// </summary>
        private void cmbTelParola1_DragDrop(object sender, DragEventArgs e)
        {
                
            int codespeech = ((int)e.Data.GetData(typeof(int)));
            TrovaParola((ComboBox)sender, codespeech);
        }

        /// <summary>
        /// Clears any free text left in the combo when leaving it without a valid selection.
        /// </summary>
        private void cmbTelParola1_Leave(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedItem == null) ((ComboBox)sender).Text = "";
        }

        /// <summary>
        /// A click clears the selection; if a change handler is attached, that writes code 0.
        /// </summary>
        private void cmbTelParola4_Click(object sender, EventArgs e)
        {
            ((ComboBox)sender).SelectedItem = null;
        }

        /// <summary>
        /// Puts the double-clicked word into the first empty zone word slot, checked in order from
        /// 1 to 4. If all four slots are filled, nothing changes.
        /// </summary>
        private void lstTelParole_DoubleClick(object sender, EventArgs e)
        {
            if (lstTelParole.SelectedItems != null && lstTelParole.SelectedItems.Count > 0)
            {
                String parola = lstTelParole.SelectedItems[0].Text;
                int codespeech = ((int)lstTelParole.SelectedItems[0].Tag);

                ComboBox dst_cmb = null;

                if (cmbTelParola1.SelectedItem == null)
                {
                    dst_cmb = cmbTelParola1;
                }
                else if (cmbTelParola2.SelectedItem == null)
                {
                    dst_cmb = cmbTelParola2;
                }
                else if (cmbTelParola3.SelectedItem == null)
                {
                    dst_cmb = cmbTelParola3;
                }
                else if (cmbTelParola4.SelectedItem == null)
                {
                    dst_cmb = cmbTelParola4;
                }
                if (dst_cmb != null)
                {
                    TrovaParola(dst_cmb, codespeech);
                }
            }
        }
    }
}
