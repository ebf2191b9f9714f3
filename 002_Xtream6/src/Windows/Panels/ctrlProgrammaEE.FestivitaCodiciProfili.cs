/*
 * Binds the EEPROM image held in eeprom to the panel's editing controls, one handler per list or
 * picker. Each selection handler reads the list's SelectedIndex or item key, picks the matching
 * record (holiday, user code, user profile, TCM profile or telephone number) and hands its fields
 * to the shared Fill* helpers, which tie each control to a field or bit. Handlers share state
 * through gestEventi parameters keyed by control and name: the holiday being edited, the selected
 * TCM profile number and flags that record whether the custom handlers are already attached. The
 * holiday pickers and the TCM function combos only write back after their list's selection handler
 * has stored those parameters.
 */
using System;
using System.Windows.Forms;

using CoreLib;
using CoreLib.EEProm;
using static CoreLib.Class.Utils;

using static Xtream6.EEprom.CustomBitmaps;

namespace Xtream6.Windows.Panels
{
    public partial class ctrlProgrammaEE : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Copies all 32 operations of the day selected in lstProgOrarioGiorni into each of the 7
        /// days of eeprom.progr_orario. It does nothing when no day is selected.
        /// </summary>
        private void btnCopyLunDo_Click(object sender, System.EventArgs e)
        {
            CmbItem cmbi = (CmbItem)lstProgOrarioGiorni.SelectedItem;
            if (cmbi != null)
            {
                // The list item's chiave holds the Giorno record itself, so the copy reads
                // straight from that record's operations.
                Progr_orario.Giorno gg = (Progr_orario.Giorno)cmbi.chiave;
                for (int gn = 0; gn < 7; gn++)
                    for (int ngg = 0; ngg < 32; ngg++)
                    {
                        // Each field (ora, minuto, tipo, sett_oc, filler) is copied with CopyFrom
                        // into the operation objects the target day already holds. The operation
                        // objects themselves are not replaced.
                        eeprom.progr_orario.giorno[gn].operazione[ngg].ora.CopyFrom(gg.operazione[ngg].ora);
                        eeprom.progr_orario.giorno[gn].operazione[ngg].minuto.CopyFrom(gg.operazione[ngg].minuto);
                        eeprom.progr_orario.giorno[gn].operazione[ngg].tipo.CopyFrom(gg.operazione[ngg].tipo);
                        eeprom.progr_orario.giorno[gn].operazione[ngg].sett_oc.CopyFrom(gg.operazione[ngg].sett_oc);
                        eeprom.progr_orario.giorno[gn].operazione[ngg].filler.CopyFrom(gg.operazione[ngg].filler);
                     }
                
            }
        }
        /// <summary>
        /// ItemCheck fires before the check state changes, so e.NewValue is used. Only checked
        /// holidays can be edited, so the date group follows the new state. Unchecking writes 0
        /// into giorno_inf of the holiday at SelectedIndex.
        /// </summary>
        private void chkLstFestivita_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            grpFestivita.Enabled = (e.NewValue == CheckState.Checked);
            if (e.NewValue == CheckState.Unchecked && chkLstFestivita.SelectedIndex >= 0)
            {
                eeprom.festivita[chkLstFestivita.SelectedIndex].giorno_inf.FromInt(0);
                // In monitor mode the cleared field is queued with AddToSync, and the row is
                // painted with brush_modify to show it was changed.
                if (this.monitor_mode)
                {
                    AddToSync(eeprom.festivita[chkLstFestivita.SelectedIndex].giorno_inf, chkLstFestivita);
                    chkLstFestivita.SetColoreRiga(e.Index, this.brush_modify);
                }
             }
        }
        /// <summary>
        /// Loads the selected holiday into the start and end date pickers. An unchecked entry only
        /// disables the group and returns, so nothing is loaded for it.
        /// </summary>
        private void chkLstFestivita_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int elemento = chkLstFestivita.SelectedIndex;
            if (elemento >= 0)
            {
                grpFestivita.Enabled = true;
                if (!chkLstFestivita.GetItemChecked(elemento))
                {
                    grpFestivita.Enabled = false;
                    return;
                }
                Festivita fest = eeprom.festivita[elemento];

                // mese packs both months into one byte: the low nibble is the start month and the
                // high nibble the end month. For example, mese 0x3C gives mm_a = 12 and mm_b = 3.
                int gg_a = fest.giorno_inf.IntValue;
                int gg_b = fest.giorno_sup.IntValue;
                int mm_a = fest.mese.ToInt() & 0x0F;
                int mm_b = (fest.mese.ToInt() & 0xF0) >> 4;

                // The record stores only day and month, so the current year is used to build the
                // dates.
                int aa = DateTime.Now.Year;
                DateTime dt1 = DateTime.Today, dt2 = DateTime.Today;
                // An impossible date, such as day or month 0 or day 31 in a 30-day month, makes
                // the DateTime constructor throw. The empty catch then leaves that picker (and any
                // not yet built) on today.
                try
                {
                    dt1 = new DateTime(aa, mm_a, gg_a);
                    dt2 = new DateTime(aa, mm_b, gg_b);
                }
                catch { }

                // The record is cleared while Value is assigned and stored afterwards, so loading
                // the pickers writes nothing back. Once the handlers are hooked, a later change of
                // Value raises ValueChanged, which writes the shown day and month into this record.
                gestEventi.AddParametro(dt_inizio_fest, "FEST", null);
                dt_inizio_fest.Value = dt1;
                dt_fine_fest.Value = dt2;
                gestEventi.AddParametro(dt_inizio_fest, "FEST", fest);
                // The CUSTOM_EVENT flag on dt_inizio_fest attaches the two ValueChanged handlers
                // only on the first selection. Without it, every selection would add another
                // subscription, and one change would run the handler several times.
                if (!(bool)gestEventi.GetParametro(dt_inizio_fest, "CUSTOM_EVENT", false))
                {
                    gestEventi.AddParametro(dt_inizio_fest, "CUSTOM_EVENT", true);
                    dt_inizio_fest.ValueChanged += new EventHandler(dt_inizio_fest_ValueChanged);
                    dt_fine_fest.ValueChanged += new EventHandler(dt_fine_fest_ValueChanged);
                }
            }
        }
        /// <summary>
        /// Writes the end picker back into the holiday stored under FEST. The day goes to
        /// giorno_sup and the month into the high nibble of mese, keeping the start month in the
        /// low nibble. For example, mese 0x3C and 15 May give (0x0C) + (5 &lt;&lt; 4) = 0x5C. While
        /// FEST is null during loading, nothing is written.
        /// </summary>
        private void dt_fine_fest_ValueChanged(object sender, EventArgs e)
        {
            Festivita fest = (Festivita)gestEventi.GetParametro(dt_inizio_fest, "FEST", null);
            DateTime dt_sender = ((DateTimePicker)sender).Value;

            if (fest != null)
            {
                DateTime dt = ((DateTimePicker)sender).Value;
                int gg = dt.Day;
                int mm = ((DateTimePicker)sender).Value.Month;

                fest.giorno_sup.FromInt(gg);

                int val = fest.mese.IntValue;
                val = (val & 0x0F) + (mm << 4);
                fest.mese.FromInt(val);
            }
        }
        /// <summary>
        /// Counterpart for the start picker: the day goes to giorno_inf and the month replaces the
        /// low nibble of mese, keeping the end month. For example, mese 0x5C and a date in January
        /// give 0x50 + 1 = 0x51.
        /// </summary>
        private void dt_inizio_fest_ValueChanged(object sender, EventArgs e)
        {
            Festivita fest = (Festivita)gestEventi.GetParametro(dt_inizio_fest, "FEST", null);
            DateTime dt_sender = ((DateTimePicker)sender).Value;

            if (fest != null)
            {
                DateTime dt = ((DateTimePicker)sender).Value;
                int gg = dt.Day;
                int mm = ((DateTimePicker)sender).Value.Month;

                fest.giorno_inf.FromInt(gg);

                int val = fest.mese.IntValue;
                val = (val & 0xF0) + mm;
                fest.mese.FromInt(val);
            }
        }
        /// <summary>
        /// Loads the user code at the selected index. The same index selects the parameters in
        /// parametriUtente, the code digits in codici_utente.utente and the string in
        /// stringhe_person.utente.
        /// </summary>
        private void lstNumCodiceCliente_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int codice = lstNumCodiceCliente.SelectedIndex;
            if (codice >= 0)
            {
                ParametriUtente parametri = eeprom.parametriUtente[codice];
                Strutt_codice stru = eeprom.codici_utente.utente[codice];

                // Builds 8 masks with one bit each: bit i, labelled with the translated "Settore"
                // and i + 1. FillCheckListBox uses them to tie each list row to one bit of
                // parametri.settori.
                BITMAP64[] bit = new BITMAP64[8];
                for (int i = 0; i < bit.Length; i++)
                {
                    bit[i] = new BITMAP64("", this._TL("Settore") + " " + (i + 1).ToString());
                    bit[i].SetAt(i, true);
                }

                FillCheckListBox(chkLstSettUtente, parametri.settori, bit);
                FillNumericUD(numProfiloCodiceUtente, parametri.profilo, 1, 32, true);
                FillCheckListBox(chkLstAttributiCodiceCliente, parametri.attributi, parametri.FLAG_ATTRIBUTI);
                FillStringTextBox(txtStringaUtente, eeprom.stringhe_person.utente[codice]);
                FillCodeStringTextBox(txtStringaCodiceUtente, stru.cifre);

                // Each of the four macro_accensioni bytes is bound twice: to a numeric box here,
                // and with bit 7 to a checkbox below.
                FillNumericUD(numKeyMacroA, parametri.macro_accensioni[0], 0, 64, 127, 0, false);
                FillNumericUD(numKeyMacroB, parametri.macro_accensioni[1], 0, 64, 127, 0, false);
                FillNumericUD(numKeyMacroC, parametri.macro_accensioni[2], 0, 64, 127, 0, false);
                FillNumericUD(numKeyMacroD, parametri.macro_accensioni[3], 0, 64, 127, 0, false);

                FillCheckBox(chkA300OnA, parametri.macro_accensioni[0], 7);
                FillCheckBox(chkA300HoB, parametri.macro_accensioni[1], 7);
                FillCheckBox(chkA300ArC, parametri.macro_accensioni[2], 7);
                FillCheckBox(chkA300PeD, parametri.macro_accensioni[3], 7);
            }
        }

        /// <summary>
        /// Loads the user profile at the selected index. Each of the four option bytes is bound to
        /// its own check list using that byte's flag set.
        /// </summary>
        private void lstProfiloUtente_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int profilo_cod = lstProfiloUtente.SelectedIndex;
            if (profilo_cod >= 0)
            {
                ParametriProfiloUtente parametri = eeprom.parametriProfiloUtente[profilo_cod];

                FillCheckListBox(chkLstProfiliUtenteOpzioni1, parametri.opzioni[0], parametri.FLAG_OPZIONI_0);
                FillCheckListBox(chkLstProfiliUtenteOpzioni2, parametri.opzioni[1], parametri.FLAG_OPZIONI_1);
                FillCheckListBox(chkLstProfiliUtenteOpzioni3, parametri.opzioni[2], parametri.FLAG_OPZIONI_2);
                FillCheckListBox(chkLstProfiliUtenteOpzioni4, parametri.opzioni[3], parametri.FLAG_OPZIONI_3);
                // The combo offers two choices, FLAT with value 0x0000 and COMPACT with 0x0002,
                // passed with 0x0002. It reads opzioni[3], the same byte the fourth check list
                // edits.
                BITMAP8[] bit = new BITMAP8[2];
                bit[0] = (BITMAP8)new BITMAP8("", "FLAT").FromInt(0x0000);
                bit[1] = (BITMAP8)new BITMAP8("", "COMPACT").FromInt(0x0002);
                FillComboBox(cmbCodiciStatoStettori, parametri.opzioni[3], bit, true, 0x0002);
                // oc and oc_emerg are bound with the arguments 0 and 8.
                FillNumericUD(numOcParUtente, parametri.oc, 0, 8, true);
                FillNumericUD(numOcEmergParUtente, parametri.oc_emerg, 0, 8, true);
            }
        }

        /// <summary>
        /// Loads the eight TCM function keys of the profile at the selected index. The profile
        /// number is stored under NUMERO_PROFILO on lstProfiloTcm so that
        /// cmbTcmF_SelectedIndexChanged knows which profile to update.
        /// </summary>
        private void lstProfiloTcm_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int profilo_cod = lstProfiloTcm.SelectedIndex;
            if (profilo_cod >= 0)
            {
                ParametriProfiloUtente parametri = eeprom.parametriProfiloUtente[profilo_cod];
                gestEventi.AddParametro(lstProfiloTcm, "NUMERO_PROFILO", profilo_cod);
                // All eight combos share one handler, attached only once thanks to the
                // EVENTO_CUSTOM_1 flag on cmbTcmF1. It is attached before the combos are filled,
                // so any selection change made while filling them also runs the handler.
                if (!(bool)gestEventi.GetParametro(cmbTcmF1, "EVENTO_CUSTOM_1", false))
                {
                    cmbTcmF1.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    cmbTcmF2.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    cmbTcmF3.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    cmbTcmF4.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    cmbTcmF51.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    cmbTcmF52.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    cmbTcmF53.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    cmbTcmF54.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    gestEventi.AddParametro(cmbTcmF1, "EVENTO_CUSTOM_1", true);
                }
                // Each f_tcm word is bound to its combo, passed with 0x7F00, and its bit 15 is
                // bound to the matching checkbox below. Every function code the handler checks,
                // from 0x0200 to 0x1A00, lies inside 0x7F00.
                FillComboBox(cmbTcmF1, parametri.f_tcm[0], parametri.FLAG_FUNZIONI, true, 0x7F00);
                FillComboBox(cmbTcmF2, parametri.f_tcm[1], parametri.FLAG_FUNZIONI, true, 0x7F00);
                FillComboBox(cmbTcmF3, parametri.f_tcm[2], parametri.FLAG_FUNZIONI, true, 0x7F00);
                FillComboBox(cmbTcmF4, parametri.f_tcm[3], parametri.FLAG_FUNZIONI, true, 0x7F00);
                FillComboBox(cmbTcmF51, parametri.f_tcm[4], parametri.FLAG_FUNZIONI, true, 0x7F00);
                FillComboBox(cmbTcmF52, parametri.f_tcm[5], parametri.FLAG_FUNZIONI, true, 0x7F00);
                FillComboBox(cmbTcmF53, parametri.f_tcm[6], parametri.FLAG_FUNZIONI, true, 0x7F00);
                FillComboBox(cmbTcmF54, parametri.f_tcm[7], parametri.FLAG_FUNZIONI, true, 0x7F00);
                FillCheckBox(chkTcmE1, parametri.f_tcm[0], 15);
                FillCheckBox(chkTcmE2, parametri.f_tcm[1], 15);
                FillCheckBox(chkTcmE3, parametri.f_tcm[2], 15);
                FillCheckBox(chkTcmE4, parametri.f_tcm[3], 15);
                FillCheckBox(chkTcmE51, parametri.f_tcm[4], 15);
                FillCheckBox(chkTcmE52, parametri.f_tcm[5], 15);
                FillCheckBox(chkTcmE53, parametri.f_tcm[6], 15);
                FillCheckBox(chkTcmE54, parametri.f_tcm[7], 15);
            }

        }
        /// <summary>
        /// Runs when a TCM function is chosen. It finds the combo's position 0 to 7 (cmbTcmF1 keeps
        /// the starting 0). From the selected flag value it sets the caption and upper limit of the
        /// parameter box next to the combo. It then rebinds that box to the same f_tcm word of the
        /// stored profile.
        /// </summary>
        private void cmbTcmF_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // The stored number is -1 until a TCM profile has been selected, and then the whole
            // update is skipped.
            int profilo_cod = (int)gestEventi.GetParametro(this.lstProfiloTcm, "NUMERO_PROFILO", -1);
            int n_combo = 0;
            if (cmb == cmbTcmF2)
                n_combo = 1;
            else if (cmb == cmbTcmF2)
                n_combo = 1;
            else if (cmb == cmbTcmF3)
                n_combo = 2;
            else if (cmb == cmbTcmF4)
                n_combo = 3;
            else if (cmb == cmbTcmF51)
                n_combo = 4;
            else if (cmb == cmbTcmF52)
                n_combo = 5;
            else if (cmb == cmbTcmF53)
                n_combo = 6;
            else if (cmb == cmbTcmF54)
                n_combo = 7;
            if (profilo_cod >= 0 && n_combo >= 0 && cmb.SelectedItem != null)
            {
                int i = 0;

                // i becomes the upper limit of the parameter box: 8 for the OC functions 0x0200 to
                // 0x0400, 9 for the Settore functions, and 64 for macro function 0x0E00. Any other
                // value leaves i at 0 and desr empty.
                BITMAP_N bit = ((FlagContainer)cmb.SelectedItem).flag;
                string desr = "";
                if (bit.IntValue == 0x0200)
                {
                    i = 8;
                    desr = this._TL("OC");
                }
                else if (bit.IntValue == 0x0300)
                {
                    i = 8;
                    desr = this._TL("OC");
                }
                else if (bit.IntValue == 0x0400)
                {
                    i = 8;
                    desr = this._TL("OC");
                }
                else if (bit.IntValue == 0x0800)
                {
                    i = 9;
                    desr = this._TL("Settore");
                }
                else if (bit.IntValue == 0x0900)
                {
                    i = 9;
                    desr = this._TL("Settore");
                }
                else if (bit.IntValue == 0x0A00)
                {
                    i = 9;
                    desr = this._TL("Settore");
                }
                else if (bit.IntValue == 0x0B00)
                {
                    i = 9;
                    desr = this._TL("Settore");
                }
                else if (bit.IntValue == 0x0C00)
                {
                    i = 9;
                    desr = this._TL("Settore");
                }
                else if (bit.IntValue == 0x0E00)
                {
                    i = 64;
                    desr = this._TL("N. macro");
                }
                else if (bit.IntValue == 0x1800)
                {
                    i = 9;
                    desr = this._TL("Settore");
                }
                else if (bit.IntValue == 0x1900)
                {
                    i = 9;
                    desr = this._TL("Settore");
                }
                else if (bit.IntValue == 0x1A00)
                {
                    i = 9;
                    desr = this._TL("Settore");
                }

                // Each combo has its own caption label, chosen here by the combo's position.
                if (n_combo == 0)
                    label112.Text = desr;
                else if (n_combo == 1)
                    label122.Text = desr;
                else if (n_combo == 2)
                    label114.Text = desr;
                else if (n_combo == 3)
                    label124.Text = desr;
                else if (n_combo == 4)
                    label110.Text = desr;
                else if (n_combo == 5)
                    label120.Text = desr;
                else if (n_combo == 6)
                    label116.Text = desr;
                else if (n_combo == 7)
                    label118.Text = desr;

                NumericUpDown num = null;
                if (cmb == cmbTcmF1) num = numTcmF1;
                if (cmb == cmbTcmF2) num = numTcmF2;
                if (cmb == cmbTcmF3) num = numTcmF3;
                if (cmb == cmbTcmF4) num = numTcmF4;
                if (cmb == cmbTcmF51) num = numTcmF51;
                if (cmb == cmbTcmF52) num = numTcmF52;
                if (cmb == cmbTcmF53) num = numTcmF53;
                if (cmb == cmbTcmF54) num = numTcmF54;
                if (num != null)
                {
                    // When i is 0 the box is disabled. For example, function 0x0800 gives i = 9
                    // and calls FillNumericUD with 1 and 9 and true, while 0x0E00 calls it with 0
                    // and 64 and false.
                    num.Enabled = i != 0x00;
                    if (bit.IntValue == 0x0E00)
                        FillNumericUD(num, this.eeprom.parametriProfiloUtente[profilo_cod].f_tcm[n_combo], 0, i, 255, 0, false);
                    else
                        FillNumericUD(num, this.eeprom.parametriProfiloUtente[profilo_cod].f_tcm[n_combo], 1, i, 255, 0, true);
                }
            }
        }
        /// <summary>
        /// Loads the telephone number whose Ntel record is the chiave of the selected item. It
        /// binds the number, attempts, user and four sector/account pairs. It then sets the
        /// interface and protocol combos from intf_prot, adapts the layout to the protocol, and
        /// binds zones and event flags.
        /// </summary>
        private void lstNTel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int selezione = lstNTel.SelectedIndex;
            if (selezione >= 0)
            {
                CmbItem cmb = (CmbItem)lstNTel.Items[selezione];
                Ntel stru = (Ntel)cmb.chiave;

                FillNumericStringTextBox(txtNumTelNTel, stru.numero, true);
                FillNumericUD(numNTelTentativi, stru.tentativi, 1, 16);
                FillNumericUD(numNTelUtente, stru.utente, 0, 64, true);
                FillNumericUD(numNtelSett1, stru.settore_account[0].settore, 0, 9, true);
                FillNumericUD(numNtelSett2, stru.settore_account[1].settore, 0, 9, true);
                FillNumericUD(numNtelSett3, stru.settore_account[2].settore, 0, 9, true);
                FillNumericUD(numNtelSett4, stru.settore_account[3].settore, 0, 9, true);
                FillCode_AF_TextBoxZeroPad(txtNTelAcc1, stru.settore_account[0].account);
                FillCode_AF_TextBoxZeroPad(txtNTelAcc2, stru.settore_account[1].account);
                FillCode_AF_TextBoxZeroPad(txtNTelAcc3, stru.settore_account[2].account);
                FillCode_AF_TextBoxZeroPad(txtNTelAcc4, stru.settore_account[3].account);

                ShowAccountVocale(stru);

                FillCheckBox(chkNtelAbilitaEstA, stru.param, 0);
                FillCheckBox(chkNtelAbilitaEstB, stru.param, 1);
                // The combo handlers are detached while the combos are filled and selected for
                // this record. They are attached again after the BITMAP parameter points to this
                // record's intf_prot.
                gestEventi.UnSet_SelectedIndexChanged(cmbNetlProto);
                gestEventi.UnSet_SelectedIndexChanged(cmbNtelInter);
                // Items are built once, on first use. Each interface is inserted at the position
                // equal to its value, so the combo index equals the interface code; each value
                // must not exceed the count already inserted. Protocol items keep their code in
                // chiave.
                if (cmbNtelInter.Items.Count == 0)
                {
                    foreach (BITMAP_N bit in stru.FLAG_INTERFACCE)
                    {
                        cmbNtelInter.Items.Insert(bit.ToInt(), bit.Descrizione);
                    }
                }
                if (cmbNetlProto.Items.Count == 0)
                {
                    foreach (BITMAP_N bit in stru.FLAG_PROTOCOLLI)
                    {
                        cmbNetlProto.Items.Add(new CmbItem(bit.ToInt(), bit.Descrizione));

                    }
                }
                
                    // intf_prot packs the interface in the high nibble and the protocol in the low
                    // nibble. For example, 0x25 gives interface 2 and protocol 5.
                    int indexinterf = (((BITMAP_N)stru.intf_prot).ToInt() & 0xF0) >> 4;
                    int indexprot = ((BITMAP_N)stru.intf_prot).ToInt() & 0x0F;
                    // Reset first, so a protocol code with no matching item leaves nothing
                    // selected instead of the previous record's choice.
                    cmbNetlProto.SelectedIndex = -1;
                    foreach (CmbItem cmbit in cmbNetlProto.Items)
                    {
                        if ((int)cmbit.chiave == indexprot)
                        {
                            cmbNetlProto.SelectedItem = cmbit;
                        }
                    }
                    // An interface code beyond the item count leaves the combo with no selection.
                    if (indexinterf < cmbNtelInter.Items.Count)
                        cmbNtelInter.SelectedIndex = indexinterf;
                    else
                        cmbNtelInter.SelectedIndex = -1;
                    gestEventi.AddParametro(cmbNetlProto, "BITMAP", stru.intf_prot);
                    gestEventi.AddParametro(cmbNtelInter, "BITMAP", stru.intf_prot);
                    gestEventi.Set_SelectedIndexChanged(cmbNetlProto, new System.EventHandler(this.cmbNetlProto_SelectedIndexChanged));
                    gestEventi.Set_SelectedIndexChanged(cmbNtelInter, new System.EventHandler(this.cmbNtelInter_SelectedIndexChanged));
                
                // Protocol code 7 forces interface index 1 and code 4 forces index 0, each locking
                // the combo. Every other code, or no selection, leaves it enabled.
                if (cmbNetlProto.SelectedItem != null
                    && (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 7)
                {
                    cmbNtelInter.SelectedIndex = 1;
                    cmbNtelInter.Enabled = false;
                }
                else
                    cmbNtelInter.Enabled = true;
                if (cmbNetlProto.SelectedItem != null
                     && (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 4)
                {
                    cmbNtelInter.SelectedIndex = 0;
                    cmbNtelInter.Enabled = false;
                }
                else if (cmbNetlProto.SelectedItem != null
                     && (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 1)
                {
                    // SetEventiFast receives false only for protocol code 1. It receives true for
                    // any other code and when no protocol is selected.
                    this.SetEventiFast(false);
                }
                else
                {
                    this.SetEventiFast(true);
                }
                if (cmbNetlProto.SelectedItem != null
                     && (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 1)
                {
                    this.SetEventiFast(false);
                }
                else
                {
                    this.SetEventiFast(true);
                }
                // Sizes the account table by protocol. Code 5 hides column 1, sets columns 2 and 3
                // to 145 and the width to 420. Code 7 hides columns 1 to 3 and shows the voice
                // account again. Code 0 only disables groupBox31, leaving the table as it was. Any
                // other code sets column 1 to 70 and the width to 100.
                int wn = 70, wn2 = 145;
                int wr = 100, wr2 = 420;
                tblTelAccount.AutoScroll = false;
                if (cmbNetlProto.SelectedItem != null
                    && (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 5)
                {
                    tblTelAccount.ColumnStyles[1].Width = 0;
                    tblTelAccount.ColumnStyles[2].Width = wn2;
                    tblTelAccount.ColumnStyles[3].Width = wn2;
                    tblTelAccount.Width = wr2;
                    this.groupBox31.Enabled = true;
                }
                else if (cmbNetlProto.SelectedItem != null
                    && (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 7)
                {
                    tblTelAccount.ColumnStyles[1].Width = 0;
                    tblTelAccount.ColumnStyles[2].Width = 0;
                    tblTelAccount.ColumnStyles[3].Width = 0;
                    tblTelAccount.Width = wr2;
                    this.groupBox31.Enabled = true;
                    this.ShowAccountVocale(stru);
                }
                else if (cmbNetlProto.SelectedItem != null
                    && (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == (int)0)
                {
                    this.groupBox31.Enabled = false;
                }
                else
                {
                    tblTelAccount.ColumnStyles[1].Width = wn;
                    tblTelAccount.Width = wr;
                    this.groupBox31.Enabled = true;
                }
                // Builds ten zone masks, each labelled with the zone name from GetNomeZona. The
                // bit is c % 8, so zones 8 and 9 set bits 0 and 1 in their own BITMAP8.
                BITMAP_N[] bit2 = new BITMAP_N[10];

                for (int c = 0; c < bit2.Length; c++)
                {
                    bit2[c] = new BITMAP8("", this.eeprom.GetNomeZona(c));
                    bit2[c].SetAt(c % 8, true);
                }
                FillCheckListBox(chkLstTelZone, stru.zone, bit2);

                // Event enable flags hold one byte per group of 8 numbers: number nn uses byte nn
                // / 8 and bit nn % 8. For example, number 10 uses byte 1, bit 2.
                int nn = lstNTel.SelectedIndex;
                int ide = nn / 8;
                int iface = nn % 8;
                FillCheckBox(chkTelEv_wd, eeprom.eventi_ntel.watch_dog[ide], iface);
                FillCheckBox(chkTelEv_tamper, eeprom.eventi_ntel.tamper[ide], iface);
                FillCheckBox(chkTelEv_ac, eeprom.eventi_ntel.rete[ide], iface);
                FillCheckBox(chkTelEv_batteria, eeprom.eventi_ntel.batteria[ide], iface);
                FillCheckBox(chkTelEv_auto, eeprom.eventi_ntel.autotest[ide], iface);
                FillCheckBox(chkTelEv_fire, eeprom.eventi_ntel.linee_fire[ide], iface);
                FillCheckBox(chkTelEv_interf, eeprom.eventi_ntel.interferenza[ide], iface);
                FillCheckBox(chkTelEv_AccOn, eeprom.eventi_ntel.accensione_on[ide], iface);
                FillCheckBox(chkTelEv_AccHome, eeprom.eventi_ntel.accensione_home[ide], iface);
                FillCheckBox(chkTelEv_AccArea, eeprom.eventi_ntel.accensione_area[ide], iface);
                FillCheckBox(chkTelEv_AccPeri, eeprom.eventi_ntel.accensione_peri[ide], iface);
                FillCheckBox(chkTelEv_SpeOn, eeprom.eventi_ntel.spegnimento_on[ide], iface);
                FillCheckBox(chkTelEv_SpeHo, eeprom.eventi_ntel.spegnimento_home[ide], iface);
                FillCheckBox(chkTelEv_SpeArea, eeprom.eventi_ntel.spegnimento_area[ide], iface);
                FillCheckBox(chkTelEv_SpePeri, eeprom.eventi_ntel.spegnimento_peri[ide], iface);
                FillCheckBox(chkTelEv_Esclus, eeprom.eventi_ntel.esclusione_zone[ide], iface);
                FillCheckBox(chkTelEv_Sopravv, eeprom.eventi_ntel.sopravvivenza[ide], iface);
                FillCheckBox(chkTelEv_AntiMasch, eeprom.eventi_ntel.antimask[ide], iface);
                FillCheckBox(chkTelEv_Preallarme, eeprom.eventi_ntel.preallarme[ide], iface);
                FillCheckBox(chkTelEv_Codici, eeprom.eventi_ntel.codice_utente[ide], iface);
                FillCheckBox(chkTelEv_CodiciEm, eeprom.eventi_ntel.codice_emerg[ide], iface);
                FillCheckBox(chkTelEv_Panico, eeprom.eventi_ntel.disp_panico[ide], iface);
                FillCheckBox(chkTelEv_Medico, eeprom.eventi_ntel.disp_medico[ide], iface);
                FillCheckBox(chkTelEv_Fuoco, eeprom.eventi_ntel.disp_fuoco[ide], iface);
                FillCheckBox(chkTelEv_Falso, eeprom.eventi_ntel.chiave_codut_falso[ide], iface);
                FillCheckBox(chkTelEv_Gsm, eeprom.eventi_ntel.eventi_gsm[ide], iface);
                FillCheckBox(chkTelEv_Cx, eeprom.eventi_ntel.eventi_cx[ide], iface);
              }
        }
    }
}
