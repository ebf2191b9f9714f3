/*
 * Lets the user edit zone, output and time-schedule settings of the panel's EEPROM image, reading
 * from and writing to the shared eeprom object. Right-clicking a zone control opens
 * MostraProprietaZonaBIT with one flag per zone (ten zones) for a single attribute bit, writes the
 * edited flags back, and refreshes through InitZone. Choosing an output in lstUsciteOC rebuilds
 * the type combo, and the type handler shows the matching groups and binds them to that output's
 * bitmaps. Per-control values and flags such as CUR_OC, STOP_EVENT and the one-time hook markers
 * pass through gestEventi. This keeps handlers from being subscribed twice and keeps handlers from
 * acting while the code is loading the controls.
 */
using System;
using System.Windows.Forms;
using CoreLib.EEProm;
using static CoreLib.Class.Utils;
using CoreLib;
using System.Drawing.Drawing2D;
using Xtream6.MyUserControls;
using static Xtream6.EEprom.CustomBitmaps;
namespace Xtream6.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl
    {
        /// <summary>
        /// Right-click opens a per-zone view of which zones currently have the selected profile-2
        /// type, so several zones can be assigned or cleared in one dialog. Nothing happens when no
        /// type is selected.
        /// </summary>
        private void cmbZoneTipoP2_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && (cmbZoneTipoP2.SelectedItem != null))
            {
                // The value of the selected flag entry is what gets compared with and written into
                // each zone's tipoP2.
                int _value = ((FlagContainer)cmbZoneTipoP2.SelectedItem).flag.IntValue;
                bool[] val = new bool[10];
                // val2 keeps the state from before the dialog, because val is overwritten through
                // ref and the write-back must know which zones held this type before.
                bool[] val2 = new bool[10];
                for (int i = 0; i < val.Length; i++)
                {
                    val[i] = (eeprom.dati_zona[i].tipoP2.IntValue == (_value));
                    val2[i] = val[i];
                }
                // Zone edits are applied, and InitZone is called, only when the dialog returns
                // true.
                if (MostraProprietaZonaBIT("Proprietà ZONE", string.Format(_TL("TIPO ZONA {0} - Profilo 2"), cmbZoneTipoP2.Text), ref val))
                {
                    for (int j = 0; j < val.Length; j++)
                    {
                        // Ticked zones receive the type. Zones that held it before and were
                        // unticked fall back to 0. Zones that never held it are left as they were.
                        // Example: zones 2 and 5 held type 3 and the user unticks 5 and ticks 7,
                        // so zone 5 becomes 0, zone 7 becomes 3 and zone 2 is rewritten with 3.
                        if (val[j])
                        {
                            eeprom.dati_zona[j].tipoP2.FromInt(_value);
                        }
                        else if (val2[j])
                        {
                            eeprom.dati_zona[j].tipoP2.FromInt(0);
                        }
                    }
                    InitZone();
                }
            }
        }
        /// <summary>
        /// Same per-zone dialog pattern as the other zone check boxes, bound to bit 0 of
        /// attributi_hw. Every zone's bit is overwritten with the dialog result, whether or not it
        /// changed.
        /// </summary>
        private void chkZoneSegnalaTamper_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool[] val = new bool[10];
                for (int i = 0; i < val.Length; i++)
                {
                    val[i] = eeprom.dati_zona[i].attributi_hw.GetAt(0);
                }
                if (MostraProprietaZonaBIT(_TL("Proprietà ZONE"), chkZoneSegnalaTamper.Text, ref val))
                {
                    for (int i = 0; i < val.Length; i++)
                    {
                        eeprom.dati_zona[i].attributi_hw.SetAt(0, val[i]);
                    }
                    InitZone();
                }
            }
        }
        /// <summary>
        /// Per-zone dialog for bit 1 of attributi_hw, applied to all ten zones when the dialog
        /// returns true.
        /// </summary>
        private void chkZoneTest_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool[] val = new bool[10];
                for (int i = 0; i < val.Length; i++)
                {
                    val[i] = eeprom.dati_zona[i].attributi_hw.GetAt(1);
                }
                if (MostraProprietaZonaBIT(_TL("Proprietà ZONE"), chkZoneTest.Text, ref val))
                {
                    for (int i = 0; i < val.Length; i++)
                    {
                        eeprom.dati_zona[i].attributi_hw.SetAt(1, val[i]);
                    }
                    InitZone();
                }
            }
        }
        /// <summary>
        /// Right-click on a relay grid cell edits, across all zones, the flag for one expansion
        /// relay. The row index is the relay bit and the column chooses the profile.
        /// </summary>
        private void dgZoneRele_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Column 0 and the header row are excluded, so only data cells in columns 1 and up
                // start the dialog.
                if ((e.ColumnIndex > 0) && (e.RowIndex >= 0))
                {
                    int _riga = e.RowIndex;
                    int _colonna = e.ColumnIndex;
                    bool[] val = new bool[10];
                    // Column 1 reads the profile-1 bitmap rele_sat and column 2 reads rele_satP2.
                    // The row number is used directly as the bit index, so row 0 is relay bit 0.
                    if (_colonna == 1)
                    {
                        for (int i = 0; i < val.Length; i++)
                        {
                            val[i] = eeprom.dati_zona[i].rele_sat.GetAt(_riga);
                        }
                    }
                    else if (_colonna == 2)
                    {
                        for (int i = 0; i < val.Length; i++)
                        {
                            val[i] = eeprom.dati_zona[i].rele_satP2.GetAt(_riga);
                        }
                    }
                    string _title = _TL("Proprietà ZONE");
                    // The title shows the relay as 1-based (row 0 reads "Espansione 1") and adds a
                    // P1 or P2 suffix that matches the column.
                    string _name = string.Format(_TL("RELE' Espansione {0}"), _riga + 1);
                    if (_colonna == 1) { _name += " - P1"; }
                    else if (_colonna == 2) { _name += " - P2"; }
                    if (MostraProprietaZonaBIT(_title, _name, ref val))
                    {
                        for (int i = 0; i < val.Length; i++)
                        {
                            // The column check is repeated inside the write loop so the result
                            // goes back into the same bitmap it was read from.
                            if (_colonna == 1)
                            {
                                eeprom.dati_zona[i].rele_sat.SetAt(_riga, val[i]);
                            }
                            else if (_colonna == 2)
                            {
                                eeprom.dati_zona[i].rele_satP2.SetAt(_riga, val[i]);
                            }
                        }
                        InitZone();
                    }
                }
            }
        }
        /// <summary>
        /// Per-zone dialog for bit 2 of attributi_hw, using the check box's own text as the dialog
        /// label.
        /// </summary>
        private void chkZoneAttHw2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool[] val = new bool[10];
                for (int i = 0; i < val.Length; i++)
                {
                    val[i] = eeprom.dati_zona[i].attributi_hw.GetAt(2);
                }
                if (MostraProprietaZonaBIT(_TL("Proprietà ZONE"), chkZoneAttHw2.Text, ref val))
                {
                    for (int i = 0; i < val.Length; i++)
                    {
                        eeprom.dati_zona[i].attributi_hw.SetAt(2, val[i]);
                    }
                    InitZone();
                }
            }
        }
        /// <summary>
        /// Per-zone dialog for bit 8 of the attributi bitmap, which is a different bitmap from
        /// attributi_hw.
        /// </summary>
        private void chkZoneA600_1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool[] val = new bool[10];
                for (int i = 0; i < val.Length; i++)
                {
                    val[i] = eeprom.dati_zona[i].attributi.GetAt(8);
                }
                if (MostraProprietaZonaBIT(_TL("Proprietà ZONE"), chkZoneA600_1.Text, ref val))
                {
                    for (int i = 0; i < val.Length; i++)
                    {
                        eeprom.dati_zona[i].attributi.SetAt(8, val[i]);
                    }
                    InitZone();
                }
            }
        }
        /// <summary>
        /// Per-zone dialog for bit 9 of the attributi bitmap, following the same read-edit-write
        /// pattern.
        /// </summary>
        private void chkZoneA600_2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool[] val = new bool[10];
                for (int i = 0; i < val.Length; i++)
                {
                    val[i] = eeprom.dati_zona[i].attributi.GetAt(9);
                }
                if (MostraProprietaZonaBIT(_TL("Proprietà ZONE"), chkZoneA600_2.Text, ref val))
                {
                    for (int i = 0; i < val.Length; i++)
                    {
                        eeprom.dati_zona[i].attributi.SetAt(9, val[i]);
                    }
                    InitZone();
                }
            }
        }
        /// <summary>
        /// Per-zone dialog for bit 5 of attributi_hw.
        /// </summary>
        private void chkZoneFlagDisq_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool[] val = new bool[10];
                for (int i = 0; i < val.Length; i++)
                {
                    val[i] = eeprom.dati_zona[i].attributi_hw.GetAt(5);
                }
                if (MostraProprietaZonaBIT(_TL("Proprietà ZONE"), chkZoneFlagDisq.Text, ref val))
                {
                    for (int i = 0; i < val.Length; i++)
                    {
                        eeprom.dati_zona[i].attributi_hw.SetAt(5, val[i]);
                    }
                    InitZone();
                }
            }
        }
        /// <summary>
        /// Loads the selected output into the editor. The type combo's handler is detached while
        /// the combo is rebuilt, so adding and selecting items does not run the handler too early.
        /// </summary>
        private void lstUsciteOC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstUsciteOC.SelectedIndex >= 0)
            {
                gestEventi.UnSet_SelectedIndexChanged(cmbUsciteTipo);
                Oc objOC = eeprom.oc[lstUsciteOC.SelectedIndex];
                // CUR_OC is the link that lets cmbUsciteTipo_SelectedIndexChanged know which
                // output object to change. It must be set before the handler is called.
                gestEventi.AddParametro(cmbUsciteTipo, "CUR_OC", objOC);
                FillStringTextBox(txtUsciteStr, eeprom.stringhe_person.oc[lstUsciteOC.SelectedIndex]);
                // The voice check box shows bit 15 of voc_param and the NormA check box shows bit
                // 0 of parametri2.
                FillCheckBox(chkUsciteOCFonia, objOC.voc_param, 15);
                FillCheckBox(chkUsciteOCNormA, objOC.parametri2, 0);
                cmbUsciteTipo.Items.Clear();
                CmbItem _item;
                // The combo is filled from the output's own category list, and the entry whose
                // value matches the stored categoria is preselected.
                foreach (BITMAP_N item in objOC.FLAG_CATEGORIA)
                {
                    _item = new CmbItem(item.IntValue, item.Descrizione);
                    cmbUsciteTipo.Items.Add(_item);
                    if (objOC.categoria.ToInt() == item.ToInt())
                    {
                        cmbUsciteTipo.SelectedItem = _item;
                    }
                }
                gestEventi.Set_SelectedIndexChanged(cmbUsciteTipo, cmbUsciteTipo_SelectedIndexChanged);
                // FLAG_LOAD_SOTTOPAR is false for this direct call, so opening an output only
                // shows its panels and keeps its stored sub-parameters. It is then set to true, so
                // a later type change made by the user resets them.
                gestEventi.AddParametro(cmbUsciteTipo, "FLAG_LOAD_SOTTOPAR", false);
                cmbUsciteTipo_SelectedIndexChanged(cmbUsciteTipo, new EventArgs());
                gestEventi.AddParametro(cmbUsciteTipo, "FLAG_LOAD_SOTTOPAR", true);
            }
        }
        /// <summary>
        /// Applies an output type. It hides every optional group, optionally resets the
        /// sub-parameters, and then shows and binds only the groups that the chosen category uses.
        /// Changing categoria marks the combo as modified.
        /// </summary>
        private void cmbUsciteTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbUsciteTipo.SelectedItem == null)
            {
                return;
            }
            int _value = (int)(((CmbItem)cmbUsciteTipo.SelectedItem).chiave);
            grpUsciteTipoEx1.Hide();
            qTimeUscite.Hide();
            grpUsciteSettori.Hide();
            grpUsciteChk1.Hide();
            grpUsciteChk2.Hide();
            grpUsciteChk3.Hide();
            grpAccensione.Hide();
            Oc objOC = (Oc)gestEventi.GetParametro((Control)sender, "CUR_OC", null);
            // The flag is true only after lstUsciteOC has finished loading, that is, when the user
            // changes the type. The old subtype, parameters and time then no longer apply, so they
            // are cleared.
            bool flagLoadSubParameters = (bool)gestEventi.GetParametro((Control)sender, "FLAG_LOAD_SOTTOPAR", false);
            if (flagLoadSubParameters)
            {
                objOC.sottotipo.FromInt(0);
                objOC.parametri1.FromInt(0);
                objOC.parametri2.FromInt(0);
                objOC.tempo.FromInt(0);
                // voc_param is reset to the fixed value 0xE000 rather than 0. The two check boxes
                // below are refreshed from the reset bitmaps.
                objOC.voc_param.FromInt(0xE000);
                chkUsciteOCFonia.Checked = objOC.voc_param.GetAt(15);
                chkUsciteOCNormA.Checked = objOC.parametri2.GetAt(0);
            }
            BITMAP64[] settori = new BITMAP64[8];
            // The old category is captured before the switch overwrites it, so the change can be
            // detected at the end.
            int _valueOld = objOC.categoria.IntValue;
            // The CUSTOM_EVENT marker makes sure the Ribilanciamento handler is attached only
            // once, however many times the type changes.
            if (!(bool)gestEventi.GetParametro(rdbUsciteRibilanciamento, "CUSTOM_EVENT", false))
            {
                gestEventi.AddParametro(rdbUsciteRibilanciamento, "CUSTOM_EVENT", true);
                rdbUsciteRibilanciamento.CheckedChanged += new EventHandler(rdbUsciteRibilanciamento_CheckedChanged);
            }
            // Hands the time control to the Ribilanciamento handler. Until this runs, that handler
            // finds null and does nothing.
            gestEventi.AddParametro(rdbUsciteRibilanciamento, "qTimeUscite", qTimeUscite);
            rdbUsciteRibilanciamento_CheckedChanged(this, new EventArgs());
            // Each case writes its own number into categoria. A value outside 0 to 13 matches no
            // case, so categoria stays as it was and every group stays hidden. Except for 1 and
            // 10, the cases turn off the time control's BLK mode.
            switch ((_value))
            {
                // Category 0 shows no extra controls and does not show the time control.
                case 0:
                    objOC.categoria.FromInt(0);
                    qTimeUscite.AttivaBLK(false);
                    break;
                case 1:
                    objOC.categoria.FromInt(1);
                    grpUsciteTipoEx1.Show();
                    // The radio buttons map to subtype values 0, 3, 1, 2, 4 and 5, in that order.
                    // The Ribilanciamento handler then runs so BLK follows the radio button that
                    // was just loaded.
                    FillRadioButton(rdbUsciteAllarme, objOC.sottotipo, 0);
                    FillRadioButton(rdbUscitePreallarme, objOC.sottotipo, 3);
                    FillRadioButton(rdbUsciteRibilanciamento, objOC.sottotipo, 1);
                    FillRadioButton(rdbUsciteEsclusione, objOC.sottotipo, 2);
                    FillRadioButton(rdbUsciteSbilanciamento, objOC.sottotipo, 4);
                    FillRadioButton(rdbUsciteTamper, objOC.sottotipo, 5);
                    rdbUsciteRibilanciamento_CheckedChanged(this, new EventArgs());
                    qTimeUscite.Show();
                    qTimeUscite.AssignBitmap(objOC.tempo);
                    break;
                case 2:
                    objOC.categoria.FromInt(2);
                    qTimeUscite.AttivaBLK(false);
                    grpUsciteChk1.Show();
                    // Categories 2, 3 and 4 differ only in which group and which subtype flag list
                    // back the check list.
                    FillCheckListBox(chkLstUsciteAccesso, objOC.sottotipo, objOC.FLAG_SOTTOTIPO_ACCESO);
                    qTimeUscite.Show();
                    qTimeUscite.AssignBitmap(objOC.tempo);
                    break;
                case 3:
                    objOC.categoria.FromInt(3);
                    qTimeUscite.AttivaBLK(false);
                    grpUsciteChk2.Show();
                    FillCheckListBox(chkLstUsciteAlimentazione, objOC.sottotipo, objOC.FLAG_SOTTOTIPO_ALIMENTAZIONE);
                    qTimeUscite.Show();
                    qTimeUscite.AssignBitmap(objOC.tempo);
                    break;
                case 4:
                    objOC.categoria.FromInt(4);
                    qTimeUscite.AttivaBLK(false);
                    grpUsciteChk3.Show();
                    FillCheckListBox(chkLstUsciteTelefonico, objOC.sottotipo, objOC.FLAG_SOTTOTIPO_TELEFONICO);
                    qTimeUscite.Show();
                    qTimeUscite.AssignBitmap(objOC.tempo);
                    break;
                case 5:
                    objOC.categoria.FromInt(5);
                    qTimeUscite.AttivaBLK(false);
                    qTimeUscite.Show();
                    qTimeUscite.AssignBitmap(objOC.tempo);
                    break;
                case 6:
                    objOC.categoria.FromInt(6);
                    qTimeUscite.AttivaBLK(false);
                    qTimeUscite.Show();
                    qTimeUscite.AssignBitmap(objOC.tempo);
                    break;
                case 7:
                    objOC.categoria.FromInt(7);
                    qTimeUscite.AttivaBLK(false);
                    qTimeUscite.Show();
                    qTimeUscite.AssignBitmap(objOC.tempo);
                    break;
                case 8:
                    {
                        objOC.categoria.FromInt(8);
                        qTimeUscite.AttivaBLK(false);
                        qTimeUscite.Show();
                        qTimeUscite.AssignBitmap(objOC.tempo);
                        grpUsciteSettori.Show();
                        // Eight one-bit masks are built so that check list item i (labelled i+1)
                        // toggles bit i of objOC.settori. For example, item "3" is bit 2.
                        settori = new BITMAP64[8];
                        for (int i = 0; i < settori.Length; i++)
                        {
                            settori[i] = new BITMAP64("", (i + 1).ToString());
                            settori[i].SetAt(i, true);
                        }
                        FillCheckListBox(chkLstUsciteSettori, objOC.settori, settori);
                        break;
                    }
                case 9:
                    objOC.categoria.FromInt(9);
                    qTimeUscite.AttivaBLK(false);
                    qTimeUscite.Show();
                    qTimeUscite.AssignBitmap(objOC.tempo);
                    break;
                case 10:
                    objOC.categoria.FromInt(10);
                    // Category 10 combines the category 1 radio-button subtype with the sector
                    // check list of category 8.
                    grpUsciteTipoEx1.Show();
                    FillRadioButton(rdbUsciteAllarme, objOC.sottotipo, 0);
                    FillRadioButton(rdbUscitePreallarme, objOC.sottotipo, 3);
                    FillRadioButton(rdbUsciteRibilanciamento, objOC.sottotipo, 1);
                    FillRadioButton(rdbUsciteEsclusione, objOC.sottotipo, 2);
                    FillRadioButton(rdbUsciteSbilanciamento, objOC.sottotipo, 4);
                    FillRadioButton(rdbUsciteTamper, objOC.sottotipo, 5);
                    rdbUsciteRibilanciamento_CheckedChanged(this, new EventArgs());
                    qTimeUscite.Show();
                    qTimeUscite.AssignBitmap(objOC.tempo);
                    grpUsciteSettori.Show();
                    settori = new BITMAP64[8];
                    for (int i = 0; i < settori.Length; i++)
                    {
                        settori[i] = new BITMAP64("", (i + 1).ToString());
                        settori[i].SetAt(i, true);
                    }
                    FillCheckListBox(chkLstUsciteSettori, objOC.settori, settori);
                    break;
                case 11:
                    objOC.categoria.FromInt(11);
                    qTimeUscite.AttivaBLK(false);
                    grpUsciteSettori.Show();
                    // Uses the array created before the switch and fills the same eight sector
                    // masks as categories 8 and 10.
                    for (int i = 0; i < settori.Length; i++)
                    {
                        settori[i] = new BITMAP64("", (i + 1).ToString());
                        settori[i].SetAt(i, true);
                    }
                    FillCheckListBox(chkLstUsciteSettori, objOC.settori, settori);
                    grpAccensione.Show();
                    // CUR_OC is stored on this check list as well, because its ItemCheck handler
                    // needs the output object.
                    gestEventi.AddParametro(chkLstUsciteAccensione, "CUR_OC", objOC);
                    FillCheckListBox(chkLstUsciteAccensione, objOC.sottotipo, objOC.FLAG_SOTTOTIPO_ACCENSIONE_SPEGNIMENTO);
                    // The EVT_CUSTOM marker keeps the ItemCheck handler from being attached more
                    // than once.
                    if (!(bool)gestEventi.GetParametro(chkLstUsciteAccensione, "EVT_CUSTOM", false))
                    {
                        chkLstUsciteAccensione.ItemCheck += new ItemCheckEventHandler(chkLstUsciteAccensione_ItemCheck);
                        gestEventi.AddParametro(chkLstUsciteAccensione, "EVT_CUSTOM", true);
                    }
                    // Bits 0 and 1 of parametri1 back the two extra check boxes that only this
                    // category shows.
                    FillCheckBox(chkRk32, objOC.parametri1, 0);
                    FillCheckBox(chkOcTimeoutAccRonda, objOC.parametri1, 1);
                    qTimeUscite.Show();
                    qTimeUscite.AssignBitmap(objOC.tempo);
                    break;
                case 12:
                    objOC.categoria.FromInt(12);
                    qTimeUscite.AttivaBLK(false);
                    qTimeUscite.Show();
                    qTimeUscite.AssignBitmap(objOC.tempo);
                    break;
                case 13:
                    objOC.categoria.FromInt(13);
                    qTimeUscite.AttivaBLK(false);
                    qTimeUscite.Show();
                    qTimeUscite.AssignBitmap(objOC.tempo);
                    break;
            }
            int _value2 = objOC.categoria.IntValue;
            // A change is recorded through AddToSync and shown in the modified colour only when
            // the category really changed. Reloading an output with its stored type therefore
            // marks nothing.
            if (_valueOld != _value2)
            {
                AddToSync(objOC.categoria, (Control)sender);
                cmbUsciteTipo.ForeColor = color_modify;
            }
        }
        /// <summary>
        /// Keeps subtype bits 0 to 3 and bit 4 from being set together. If a check would leave both
        /// sides active, the check is cancelled and that item's bit is cleared.
        /// </summary>
        private void chkLstUsciteAccensione_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            Oc objOC = (Oc)gestEventi.GetParametro(chkLstUsciteAccensione, "CUR_OC", null);
            if (objOC == null)
            {
                return;
            }
            // Both sides are computed from the stored bits first. The item being toggled is then
            // replaced by its new value, because ItemCheck fires before the check list applies the
            // change.
            bool _valueA = objOC.sottotipo.GetAt(0) ||
                            objOC.sottotipo.GetAt(1) ||
                            objOC.sottotipo.GetAt(2) ||
                            objOC.sottotipo.GetAt(3);
            bool _valueB = objOC.sottotipo.GetAt(4);
            if ((e.Index == 0) ||
                (e.Index == 1) ||
                (e.Index == 2) ||
                (e.Index == 3))
            { _valueA = (e.NewValue == CheckState.Checked); }
            if (e.Index == 4) { _valueB = (e.NewValue == CheckState.Checked); }
            // Example: bit 4 is set and the user checks item 1. _valueA and _valueB are both true,
            // so item 1 stays unchecked. In the same way, checking item 4 while any of bits 0 to 3
            // is set is refused.
            if (_valueA)
            {
                if (_valueB)
                {
                    e.NewValue = CheckState.Unchecked;
                    objOC.sottotipo.SetAt(e.Index, false);
                }
            }
        }
        /// <summary>
        /// Enables the time control's BLK mode only while Ribilanciamento is selected. It does
        /// nothing until cmbUsciteTipo_SelectedIndexChanged has stored the time control.
        /// </summary>
        private void rdbUsciteRibilanciamento_CheckedChanged(object sender, EventArgs e)
        {
            QTime _q = (QTime)gestEventi.GetParametro(rdbUsciteRibilanciamento, "qTimeUscite", null);
            if (_q != null)
            {
                _q.AttivaBLK(rdbUsciteRibilanciamento.Checked);
            }
        }
        /// <summary>
        /// The selected index is used both as the bit index in the tamper and fire relay bitmaps
        /// and as the index into the relay time array.
        /// </summary>
        private void cmbUsciteReleSatt_SelectedIndexChanged(object sender, EventArgs e)
        {
            int _index = cmbUsciteReleSatt.SelectedIndex;
            FillCheckBox(chkUsciteReleSatTamper, eeprom.param_tamper.rele_sat, _index);
            FillCheckBox(chkUsciteReleSatFire, eeprom.param_fire.rele_sat, _index);
            qTime1UsciteReleSat.AssignBitmap(eeprom.tempi_uscite.rele_sat[_index]);
        }
        /// <summary>
        /// The list entry's key is the day object itself, so it is passed straight to
        /// LoadProgOrario.
        /// </summary>
        private void lstProgOrarioGiorni_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstProgOrarioGiorni.SelectedItem != null)
            {
                LoadProgOrario((Xtream6.EEprom.CustomBitmaps.Progr_orario.Giorno)(((CmbItem)lstProgOrarioGiorni.SelectedItem).chiave));
            }
        }
        /// <summary>
        /// Fills the schedule grid with one day's 32 operations: label, hour, minute, operation
        /// type and sector/output. STOP_EVENT stays true for the whole fill, so CellValueChanged
        /// ignores the changes the fill makes.
        /// </summary>
        private void LoadProgOrario(Xtream6.EEprom.CustomBitmaps.Progr_orario.Giorno giorno)
        {
            gestEventi.AddParametro(dgvProgOrario, "STOP_EVENT", true);
            // The CUSTOM_EVENT marker attaches the cell handler only once, however many days are
            // loaded.
            if (!(bool)gestEventi.GetParametro(dgvProgOrario, "CUSTOM_EVENT", false))
            {
                gestEventi.AddParametro(dgvProgOrario, "CUSTOM_EVENT", true);
                dgvProgOrario.CellValueChanged += new DataGridViewCellEventHandler(dgvProgOrario_CellValueChanged);
            }
            string[] riga = new string[32];
            for (int i = 0; i < 32; i++)
            {
                riga[i] = "N° " + (i + 1);
            }
            BITMAP8[] _ora = new BITMAP8[24];
            // Hour and minute options use the number as both value and label, for example 0 to 23
            // for hours.
            for (int i = 0; i < 24; i++)
            {
                _ora[i] = new BITMAP8("", i.ToString());
                _ora[i].FromInt(i);
            }
            BITMAP8[] _minuto = new BITMAP8[60];
            for (int i = 0; i < 60; i++)
            {
                _minuto[i] = new BITMAP8("", i.ToString());
                _minuto[i].FromInt(i);
            }
            BITMAP8[] _setOc = new BITMAP8[8];
            // Sector/output options are shown 1-based but hold 0-based values, so label "1" stands
            // for value 0.
            for (int i = 0; i < 8; i++)
            {
                _setOc[i] = new BITMAP8("", (i + 1).ToString());
                _setOc[i].FromInt(i);
            }
            BITMAP8[] _Settore = new BITMAP8[8];
            for (int i = 0; i < 8; i++)
            {
                _Settore[i] = new BITMAP8("", (i + 1).ToString());
                _Settore[i].FromInt(i);
            }
            BITMAP8[] _PROG_ORARIO_OPERAZIONE_ORA = new BITMAP8[32];
            BITMAP8[] _PROG_ORARIO_OPERAZIONE_MINUTO = new BITMAP8[32];
            BITMAP8[] _PROG_ORARIO_OPERAZIONE_TIPO = new BITMAP8[32];
            BITMAP8[] _PROG_ORARIO_OPERAZIONE_SETT_OC = new BITMAP8[32];
            // Gathers each operation's four bitmaps into per-column arrays in the order
            // FillDataGridComboBox expects, one entry per grid row.
            for (int i = 0; i < 32; i++)
            {
                _PROG_ORARIO_OPERAZIONE_ORA[i] = giorno.operazione[i].ora;
                _PROG_ORARIO_OPERAZIONE_MINUTO[i] = giorno.operazione[i].minuto;
                _PROG_ORARIO_OPERAZIONE_TIPO[i] = giorno.operazione[i].tipo;
                _PROG_ORARIO_OPERAZIONE_SETT_OC[i] = giorno.operazione[i].sett_oc;
            }
            FillDataGridLabel(dgvProgOrario, 0, riga);
            FillDataGridComboBox(dgvProgOrario, 1, _PROG_ORARIO_OPERAZIONE_ORA, _ora);
            FillDataGridComboBox(dgvProgOrario, 2, _PROG_ORARIO_OPERAZIONE_MINUTO, _minuto);
            FillDataGridComboBox(dgvProgOrario, 3, _PROG_ORARIO_OPERAZIONE_TIPO, giorno.FLAG_OPERAZIONE);
            gestEventi.GetParametro(dgvProgOrario, "COLUMN_LOADED_4", 0);
            FillDataGridComboBox(dgvProgOrario, 4, _PROG_ORARIO_OPERAZIONE_SETT_OC, _setOc);
            // C_GIORNO records which day is being shown in the grid.
            gestEventi.AddParametro(dgvProgOrario, "C_GIORNO", giorno);


            // Trimming the column-4 options depends on the operation types that were just loaded,
            // so it must run after the grid is filled.
            RiduciASettore(_PROG_ORARIO_OPERAZIONE_TIPO);

            // Cell changes are handled again only from this point, after the grid is fully built.
            gestEventi.AddParametro(dgvProgOrario, "STOP_EVENT", false);
        }
        /// <summary>
        /// When the user changes an operation type, the sector/output options of that row are
        /// adjusted. The cell text is matched against the descriptions in day 0's operation list.
        /// </summary>
        private void dgvProgOrario_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            bool flagStop = (bool)gestEventi.GetParametro(dgvProgOrario, "STOP_EVENT", false);
            if ((!flagStop) && (e.ColumnIndex == 3))
            {
                DataGridViewComboBoxCell cella = (DataGridViewComboBoxCell)dgvProgOrario[3, e.RowIndex];
                string _valueDes = cella.Value.ToString();
                foreach (BITMAP_N item in eeprom.progr_orario.giorno[0].FLAG_OPERAZIONE)
                {
                    if (item.Descrizione == _valueDes)
                    {
                        int _value = item.IntValue;
                        // A type from 1 to 79 keeps only the first eight options and resets the
                        // row to "1". A type of 80 or more adds labels up to "8" if fewer than
                        // eight are present. Type 0 leaves the column untouched.
                        if (_value > 0 && _value < 80)
                        {
                            DataGridViewComboBoxCell cella2 = (DataGridViewComboBoxCell)dgvProgOrario[4, e.RowIndex];
                            for (int i2 = cella2.Items.Count - 1; i2 >= 8; i2--)
                            {
                                cella2.Items.RemoveAt(i2);
                            }
                            cella2.Value = "1";
                            break;
                        }
                        else if (_value >= 80)
                        {
                            DataGridViewComboBoxCell cella2 = (DataGridViewComboBoxCell)dgvProgOrario[4, e.RowIndex];
                            for (int i = cella2.Items.Count; i < 8; i++)
                            {
                                cella2.Items.Add((i + 1).ToString());
                            }
                        }
                    }
                }
                Xtream6.EEprom.CustomBitmaps.Progr_orario.Giorno giorno = (Xtream6.EEprom.CustomBitmaps.Progr_orario.Giorno)gestEventi.GetParametro(dgvProgOrario, "C_GIORNO", null);
            }
        }
        /// <summary>
        /// For each grid row whose loaded type is from 1 to 79, removes every column-4 option after
        /// the eighth, the same limit that CellValueChanged applies.
        /// </summary>
        private void RiduciASettore(BITMAP8[] _PROG_ORARIO_OPERAZIONE_TIPO)
        {
            for (int i = 0; i < dgvProgOrario.Rows.Count; i++)
            {
                if ((_PROG_ORARIO_OPERAZIONE_TIPO[i].IntValue > 0) && (_PROG_ORARIO_OPERAZIONE_TIPO[i].IntValue < 80))
                {
                    DataGridViewComboBoxCell cella2 = (DataGridViewComboBoxCell)dgvProgOrario[4, i];
                    for (int i2 = cella2.Items.Count - 1; i2 >= 8; i2--)
                    {
                        cella2.Items.RemoveAt(i2);
                    }

                }
            }
        }
        /// <summary>
        /// Copies the selected day's 32 operations, field by field including filler, into day
        /// entries 0 to 4. If the selected day is one of those, it is copied onto itself as well.
        /// </summary>
        private void btnCopiaLunVen_Click(object sender, EventArgs e)
        {
            if (lstProgOrarioGiorni.SelectedItem != null)
            {
                Progr_orario.Giorno giorno = (Progr_orario.Giorno)((CmbItem)lstProgOrarioGiorni.SelectedItem).chiave;
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 32; j++)
                    {
                        eeprom.progr_orario.giorno[i].operazione[j].ora.CopyFrom(giorno.operazione[j].ora);
                        eeprom.progr_orario.giorno[i].operazione[j].minuto.CopyFrom(giorno.operazione[j].minuto);
                        eeprom.progr_orario.giorno[i].operazione[j].tipo.CopyFrom(giorno.operazione[j].tipo);
                        eeprom.progr_orario.giorno[i].operazione[j].sett_oc.CopyFrom(giorno.operazione[j].sett_oc);
                        eeprom.progr_orario.giorno[i].operazione[j].filler.CopyFrom(giorno.operazione[j].filler);
                    }
                }
            }
        }
    }
}
