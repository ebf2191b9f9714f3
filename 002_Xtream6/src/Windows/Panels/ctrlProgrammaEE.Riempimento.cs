/*
 * Fills WinForms controls (text boxes, grid columns) from BITMAP_N and BITMAP8 buffers and writes
 * user edits back into those same buffer objects. Each Fill method detaches the control's change
 * handler, loads values, stores the buffers and column settings on the control through gestEventi,
 * and then reattaches the handler so that loading does not count as an edit. A per-column
 * "COLUMN_LOADED_n" flag separates the first fill, which sets up rows and cells, from later calls
 * that only refresh values. Each handler fetches the buffer attached to its sender, updates the
 * bits, and when monitor_mode is on passes the changed bitmaps to AddToSync and marks the control
 * with color_modify or a row colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using static CoreLib.Class.Utils;
using CoreLib.EEProm;
using Xtream6.MyUserControls;
using Xtream6.Class;

namespace Xtream6.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl
    {
        #region Funzioni di riempimento galattiche da copiare e incollare nei ctrl specifici

        #region GENERICHE

        private void FillIp4Address(TextBox txt, BITMAP8[] buff) 
        {
            // The handler is detached before Text is set so that loading the value is not handled
            // as a user edit. The "bitmap" parameter is stored before the handler is reattached
            // because the handler looks it up.
            gestEventi.UnSet_LostFocus(txt);
            txt.ForeColor = SystemColors.ControlText;
            txt.MaxLength = 15;
            gestEventi.AddParametro(txt, "bitmap", buff);
            txt.Text = BITMAP8.GetIP4AddressString(buff);
            gestEventi.Set_LostFocus(txt, txt_TextChanged_ip4_address);
            gestEventi.Set_Click(txt, new EventHandler(txt_Click));
        }

        /// <summary>
        /// Selects the whole text on click, so typing replaces the value instead of inserting into
        /// it.
        /// </summary>
        private void txt_Click(object sender, EventArgs e) 
        {
            if (sender is TextBox)
            {
                ((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
            }
        }

        /// <summary>
        /// Collects each bitmap's Descrizione in order and passes the strings to the string
        /// overload, so row i gets the label of labelName[i].
        /// </summary>
        private void FillDataGridLabel(DataGridView dgv, int numeroColonna, BITMAP_N[] labelName)
        {
            List<String> lsl = new List<string>();
            foreach (BITMAP_N bmp in labelName)
            {
                lsl.Add(bmp.Descrizione);
            }
            FillDataGridLabel(dgv, numeroColonna, lsl.ToArray());
        }

        /// <summary>
        /// Runs its setup only once per column. After "COLUMN_LOADED_n" is 1, later calls do
        /// nothing, even with different labels. Rows are only added, never removed, so rows beyond
        /// labelName keep whatever they held.
        /// </summary>
        private void FillDataGridLabel(DataGridView dgv, int numeroColonna, String[] labelName)
        {
            // A missing parameter falls back to 0, which means "not loaded yet".
            if((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
            {
                dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.AllowDrop = false;
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.RowHeadersVisible = false;
                dgv.AllowUserToResizeColumns = false;
                dgv.AllowUserToResizeRows = false;
                dgv.Columns[numeroColonna].ReadOnly = true;
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                // Layout is suspended and the change handler detached while cells are written, so
                // filling the label column does not raise the grid's edit handling.
                dgv.SuspendLayout();
                gestEventi.UnSet_CellValueChanged(dgv);
                try
                {
                    int currentRow = dgv.Rows.Count;
                    int missingRow = labelName.Length - currentRow;
                    // Grows the grid to one row per label; for example, 2 existing rows and 5
                    // labels add 3 rows, while 6 existing rows and 5 labels add none.
                    if (missingRow > 0) dgv.Rows.Add(missingRow); //L'equivalente per modificare il numero di righe in una 
                    for (int i = 0; i < labelName.Length; i++)   //label:
                    {
                        dgv[numeroColonna, i].Value = labelName[i];
                    }
                }
                catch { }
                // These steps sit after the swallowed catch, so the handler comes back and the
                // column counts as loaded even if filling threw.
                gestEventi.Set_CellValueChanged(dgv, dgv_CellValueChanged);
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgv.ResumeLayout(true);
                gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
            }
        }

        /// <summary>
        /// Builds one single-bit mask per byte of the bitmap, each as wide as the whole bitmap,
        /// with bit i set in mask i. For example, a 2-byte bitmap gives two 16-bit masks with bit 0
        /// and bit 1 set, so the grid gets 2 rows.
        /// </summary>
        private void FillDataGridChekBox(DataGridView dgv, int numeroColonna, BITMAP_N bitmap)
        {
            BITMAP_N[] flag = new BITMAP_N[bitmap.ByteCount];
            for (int i = 0; i < bitmap.ByteCount; i++)
            {
                flag[i] = new BITMAP_N(bitmap.ByteCount * 8);
                flag[i].SetAt(i, true);
            }
            FillDataGridChekBox(dgv, numeroColonna, bitmap, flag);
        }

        /// <summary>
        /// Row i is checked when bitmap and flag[i] share at least one set bit. On first load the
        /// rows are created and rows past flag.Length are locked and greyed. On later calls only
        /// rows below flag.Length are refreshed and whitened. The TIPO, BITMAP and FLAG[]
        /// parameters are rewritten on every call, so the latest arrays replace earlier ones.
        /// </summary>
        private void FillDataGridChekBox(DataGridView dgv, int numeroColonna, BITMAP_N bitmap, BITMAP_N[] flag)
        {
            dgv.SuspendLayout();
            gestEventi.UnSet_CellValueChanged(dgv);
            try
            {
                if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
                {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                    int currentRow = dgv.Rows.Count;
                    int missingRow = flag.Length - currentRow;
                    if (missingRow > 0) dgv.Rows.Add(missingRow); //L'equivalente per modificare il numero di righe in una 
                    for (int i = 0; i < flag.Length; i++)   //label:
                    {
						// Example: bitmap 0101 and flag[i] 0100 give an AND of 0100, which is 4,
						// so the box is checked; a flag of 1000 gives 0 and stays unchecked.
						if ((bitmap.GetAND(flag[i])).ToInt() > 0)
						{
                            dgv[numeroColonna, i].Value = true;
                        }
                        else
                        {
                            dgv[numeroColonna, i].Value = false;
                        }
                    }
                    // Rows left over from a longer label list have no flag behind them, so they
                    // are made read-only and grey.
                    for (int i = flag.Length; i < dgv.Rows.Count; i++)
                    {
                        dgv[numeroColonna, i].ReadOnly = true;
                        dgv[numeroColonna, i].Style.BackColor = Color.LightGray;
                    }
                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
                }
                else
                {
                    // Refresh path: the number of rows is unchanged; each row is set back to a
                    // white background and its value reloaded.
                    for (int i = 0; i < flag.Length; i++)
                    {
                        dgv[numeroColonna, i].Style.BackColor = Color.White;
						if ((bitmap.GetAND(flag[i])).ToInt() > 0)
						{
                            dgv[numeroColonna, i].Value = true;
                        }
                        else
                        {
                            dgv[numeroColonna, i].Value = false;
                        }
                    }
                }

                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "CHKBOX");
                gestEventi.AddParametro(dgv, "BITMAP_" + numeroColonna.ToString(), bitmap);
                gestEventi.AddParametro(dgv, "FLAG[]_" + numeroColonna.ToString(), flag);

                // This is inside the try, so an exception above leaves the grid without its change
                // handler until a later fill succeeds.
                gestEventi.Set_CellValueChanged(dgv, dgv_CellValueChanged);
            }
            catch { }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }

        /// <summary>
        /// One row per bitmap, each showing the same bit, numero_bit, of its own bitmap. For
        /// example, with numero_bit 3, row 2 is checked when bitmaps[2] has bit 3 set. The arrays
        /// and bit index are stored as "CHKBOX2" parameters.
        /// </summary>
        private void FillDataGridChekBox(DataGridView dgv, int numeroColonna, BITMAP_N[] bitmap, int numero_bit)
        {
            dgv.SuspendLayout();
            gestEventi.UnSet_CellValueChanged(dgv);
            try
            {
                if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
                {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                    int currentRow = dgv.Rows.Count;
                    int missingRow = bitmap.Length - currentRow;
                    if (missingRow > 0) dgv.Rows.Add(missingRow); //L'equivalente per modificare il numero di righe in una 
                    for (int i = 0; i < bitmap.Length; i++)   //label:
                    {
                        if (bitmap[i].GetAt(numero_bit))
                        {
                            dgv[numeroColonna, i].Value = true;
                        }
                        else
                        {
                            dgv[numeroColonna, i].Value = false;
                        }
                    }
                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
                }
                else
                {
                    for (int i = 0; i < bitmap.Length; i++)
                    {
                        dgv[numeroColonna, i].Style.BackColor = Color.White;
                        if (bitmap[i].GetAt(numero_bit))
                        {
                            dgv[numeroColonna, i].Value = true;
                        }
                        else
                        {
                            dgv[numeroColonna, i].Value = false;
                        }
                    }
                }

                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "CHKBOX2");
                gestEventi.AddParametro(dgv, "BITMAP[]_" + numeroColonna.ToString(), bitmap);
                gestEventi.AddParametro(dgv, "NBIT_" + numeroColonna.ToString(), numero_bit);

                gestEventi.Set_CellValueChanged(dgv, dgv_CellValueChanged);
            }
            catch { }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }

        /// <summary>
        /// A mask of -1 selects whole-value matching in the overload below.
        /// </summary>
        private void FillDataGridComboBox(DataGridView dgv, int numeroColonna, BITMAP_N[] bitmaps, BITMAP_N[] flags)
        {
            FillDataGridComboBox(dgv, numeroColonna, bitmaps, flags, -1);
        }

        /// <summary>
        /// flags must not be empty, because flags[0] is read before the try, where an exception
        /// would leave the handler detached and layout suspended. The mask bitmap takes its width
        /// from flags[0], so every flag is expected to have that size.
        /// </summary>
        private void FillDataGridComboBox(DataGridView dgv, int numeroColonna, BITMAP_N[] bitmaps, BITMAP_N[] flags, int flag_mask)
        {
            dgv.SuspendLayout();
            gestEventi.UnSet_CellValueChanged(dgv);
            BITMAP_N maskBMP = new BITMAP_N(flags[0].ByteCount * 8).FromInt(flag_mask);
            
            try
            {
                if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
                {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                    int currentRow = dgv.Rows.Count;
                    int missingRow = bitmaps.Length - currentRow;
                    if (missingRow > 0) dgv.Rows.Add(missingRow); //L'equivalente per modificare il numero di righe in una 

                    for (int i = 0; i < bitmaps.Length; i++)   //label:
                    {
                        // The cast assumes the column is a combo box column; any other cell type
                        // throws and is swallowed by the catch.
                        DataGridViewComboBoxCell cbc = (DataGridViewComboBoxCell)dgv[numeroColonna, i];
                        cbc.Items.Clear();
                        
                        foreach (BITMAP_N b_flag in flags)
                        {
                            cbc.Items.Add(b_flag.Descrizione);
                            // On first load every flag is added as an item and Value is set on
                            // each match, so if several flags match, the last one wins. With a
                            // mask, only masked bits are compared; for example, mask 0x0F, bitmap
                            // 0x35 and flag 0x05 both give 0x05, so that flag is selected.
                            if(flag_mask < 0 && bitmaps[i].ToInt() == b_flag.ToInt()) cbc.Value = b_flag.Descrizione;
                            if (flag_mask >= 0 && bitmaps[i].GetAND(maskBMP).IntValue == b_flag.GetAND(maskBMP).IntValue) cbc.Value = b_flag.Descrizione;
                        }
                    }
                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
                }
                else
                {
                    for (int i = 0; i < bitmaps.Length; i++)
                    {
                            // Refresh path: items are not rebuilt, so flags must list the same
                            // descriptions as on first load. Here the first matching flag wins
                            // because of the break.
                            dgv[numeroColonna, i].Style.ForeColor = SystemColors.ControlText;
                        DataGridViewComboBoxCell cbc = (DataGridViewComboBoxCell)dgv[numeroColonna, i];

                        foreach (BITMAP_N b_flag in flags)
                        {
                            if (flag_mask < 0 && bitmaps[i].ToInt() == b_flag.ToInt())
                            {
                                cbc.Value = b_flag.Descrizione;
                                break;
                            }
                            if (flag_mask >= 0 && bitmaps[i].GetAND(maskBMP).IntValue == b_flag.GetAND(maskBMP).IntValue)
                            {
                                cbc.Value = b_flag.Descrizione;
                                break;
                            }
                        }
                    }
                }

                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "CMBBOX");
                gestEventi.AddParametro(dgv, "BITMAP[]_" + numeroColonna.ToString(), bitmaps);
                gestEventi.AddParametro(dgv, "FLAG[]_" + numeroColonna.ToString(), flags);
                gestEventi.AddParametro(dgv, "MASK_" + numeroColonna.ToString(), flag_mask);

                gestEventi.Set_CellValueChanged(dgv, dgv_CellValueChanged);
            }
            catch { }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }

        /// <summary>
        /// Each row shows one byte array as a numeric string of two characters per byte; for
        /// example, a 3-byte code allows at most 6 characters. Each element of bitmaps must
        /// actually be a BITMAP8[]; otherwise the cast throws and the rest of the fill is skipped.
        /// </summary>
        private void FillDataGridCodeString(DataGridView dgv, int numeroColonna, BITMAP_N[][] bitmaps)
        {
            dgv.SuspendLayout();
            gestEventi.UnSet_CellValueChanged(dgv);

            try
            {
                if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
                {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                    int currentRow = dgv.Rows.Count;
                    int missingRow = bitmaps.Length - currentRow;
                    if (missingRow > 0) dgv.Rows.Add(missingRow); //L'equivalente per modificare il numero di righe in una 
                    for (int i = 0; i < bitmaps.Length; i++)   //label:
                    {
                        DataGridViewTextBoxCell tbc = (DataGridViewTextBoxCell)dgv[numeroColonna, i];
                        if(bitmaps.Length > 0)
                            tbc.MaxInputLength = bitmaps[0].Length * 2;
                        tbc.Value = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmaps[i]); 
                    }
                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
                }
                else
                {
                    for (int i = 0; i < bitmaps.Length; i++)
                    {
                        dgv[numeroColonna, i].Style.ForeColor = SystemColors.ControlText;
                        DataGridViewTextBoxCell tbc = (DataGridViewTextBoxCell)dgv[numeroColonna, i];
                        tbc.Value = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmaps[i]);
                    }
                }
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "TXT_CODE_BOX");
                gestEventi.AddParametro(dgv, "BITMAP[][]_" + numeroColonna.ToString(), bitmaps);

                gestEventi.Set_CellValueChanged(dgv, dgv_CellValueChanged);
            }
            catch { }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }

        #endregion

        #region SPECIFICHE
        /// <summary>
        /// Treats the bitmap as one-of-many. Only a radio that becomes checked and whose bit is not
        /// already set writes: the whole bitmap is cleared and that single bit set. For example,
        /// 0010 becomes 0001 when the bit-0 radio is chosen. The unchecking event of the previous
        /// radio is ignored because Checked is false.
        /// </summary>
        private void rdb_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton)
            {
                RadioButton rdb = (RadioButton)sender;
                BITMAP_N bitmap = (BITMAP_N)gestEventi.GetParametro(rdb, "bitmap", null);
                int numero_bit = (int)gestEventi.GetParametro(rdb, "numero_bit", -1);
                if (bitmap != null && numero_bit >= 0 && rdb.Checked && !bitmap.GetAt(numero_bit))
                {
                    bitmap.SetZERO();
                    bitmap.SetAt(numero_bit, true);
                    if (monitor_mode)
                    {
                        AddToSync(bitmap, rdb);
                        ((RadioButton)sender).ForeColor = color_modify;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors one bit of the bitmap. Comparing first means that setting the check to the value
        /// the bitmap already holds neither writes nor queues a sync.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e) 
        {
            if (sender is CheckBox)
            {
                CheckBox chk = (CheckBox)sender;
                BITMAP_N bitmap = (BITMAP_N)gestEventi.GetParametro(chk, "bitmap", null);
                int numero_bit = (int)gestEventi.GetParametro(chk, "numero_bit", -1);
                if (bitmap != null && numero_bit >= 0)
                {
                    if (bitmap.GetAt(numero_bit) != chk.Checked)
                    {
                        bitmap.SetAt(numero_bit, chk.Checked);
                        if (monitor_mode)
                        {
                            AddToSync(bitmap, chk);
                            ((CheckBox)sender).ForeColor = color_modify;
                        }
                    }
                }
            } 
        }
        
        /// <summary>
        /// ItemCheck is raised before the check state changes, so the new state comes from
        /// e.NewValue rather than from the list. Every item must be a FlagContainer. In monitor
        /// mode the item's bitmap is synced on each event, with no old/new comparison.
        /// </summary>
        private void chkList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                ((FlagContainer)((CheckedListBox)sender).Items[e.Index]).Set();
            }
            else
            {
                ((FlagContainer)((CheckedListBox)sender).Items[e.Index]).UnSet();
            }

            if (monitor_mode)
            {
                BITMAP_N bitmap = ((FlagContainer)((CheckedListBox)sender).Items[e.Index]).bitmap;
                AddToSync(bitmap, (Control)sender);
                if (sender is QCheckedListBox)
                    ((QCheckedListBox)sender).SetColoreRiga(e.Index, Brushes.Blue);
            }
        }
        

        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // USE_MASK defaults to false, so MASK is only used when a mask mode has been stored on
            // the combo.
            bool use_mask = (bool)gestEventi.GetParametro((Control)sender, "USE_MASK", false);
            int mask = (int)gestEventi.GetParametro((Control)sender, "MASK", 0xFFFF);
            if (((ComboBox)sender).SelectedItem != null)
            {
                // non_modificarmi holds Get() from before any write; when it is true outside mask
                // mode, the sync and recolour below are skipped.
                bool non_modificarmi = ((FlagContainer)((ComboBox)sender).SelectedItem).Get();
                if (!use_mask)
                {
                    ((FlagContainer)((ComboBox)sender).SelectedItem).Zero();
                    ((FlagContainer)((ComboBox)sender).SelectedItem).Set();
                }
                else
                {
                    // Mask mode copies only the bits set in MASK from the selected flag into the
                    // bitmap and leaves the others alone. For example, mask 0x0C and flag 0100 set
                    // bit 2 and clear bit 3. This path always syncs.
                    int fLen = ((FlagContainer)((ComboBox)sender).SelectedItem).bitmap.ByteCount * 8;
                    BITMAP_N bitmap = ((FlagContainer)((ComboBox)sender).SelectedItem).bitmap;
                    BITMAP_N flag = ((FlagContainer)((ComboBox)sender).SelectedItem).flag;

                    BITMAP_N mask_bmp = new BITMAP_N(fLen);
                    mask_bmp.FromInt(mask);
                    non_modificarmi = false;
                    for(int i=0;i<fLen;i++)
                    {
                        if (mask_bmp.GetAt(i))
                        {
                            bitmap.SetAt(i, flag.GetAt(i));
                        }
                    }
                }
                if (monitor_mode && !non_modificarmi)
                {
                    BITMAP_N bitmap = ((FlagContainer)((ComboBox)sender).SelectedItem).bitmap;
                    AddToSync(bitmap, (Control)sender);
                    ((ComboBox)sender).ForeColor = color_modify;
                }
            }
        }
        
        /// <summary>
        /// Writes the bar position into its bitmap only when they differ, so setting Value to the
        /// stored number during loading does not mark the bar as modified.
        /// </summary>
        private void QTrackBar_ValueChange(object sender, EventArgs e)
        {
            QTrackBar bar = (QTrackBar)sender;
            if (bar.Bitmap != null && bar.Bitmap.ToInt() != bar.Value)
            {
                bar.Bitmap.FromInt(bar.Value);
                if (monitor_mode)
                {
                    AddToSync(bar.Bitmap, bar);
                    bar.ForeColor = color_modify;
                }
            }
        }

        /// <summary>
        /// Packs the control's value into a bit field of dest through the stored "oc_style", "mask"
        /// and "l_shift" parameters. In oc_style, 0 is stored as 0xFFFF and any other value as
        /// value minus 1. Example with a 16-bit dest of 0x12A4, mask 0x00F0, l_shift 4 and value 3:
        /// new_val is 0x30, clearing the masked bits gives 0x1204, and the OR gives 0x1234.
        /// </summary>
        private void NumericUpDown_ValueChange(object sender, EventArgs e)
        {
            NumericUpDown cnt = (NumericUpDown)sender;
            BITMAP_N dest = (BITMAP_N)gestEventi.GetParametro(cnt, "bitmap", null);
            bool oc_value_style = (bool)gestEventi.GetParametro(cnt, "oc_style", false);
            int mask = (int)gestEventi.GetParametro(cnt, "mask", 0xFFFF);
            int l_shift = (int)gestEventi.GetParametro(cnt, "l_shift", 0);
            if (dest != null)
            {
                int old_int = dest.ToInt();
                int val = (int)cnt.Value;
                if (oc_value_style)
                {
                    if (val == 0) val = 0xFFFF;
                    else val -= 1;
                }
                // 0xFFFF means no masking. The mask covers the stored bits, as FillNumericUD reads
                // them, so it applies after the shift.
                int new_val = val << l_shift;
                if (mask != 0xFFFF) new_val &= mask;
                // new_val is re-read through a bitmap of dest's bit width before it is merged.
                BITMAP_N bmp_int = new BITMAP_N(dest.ByteCount * 8);
                bmp_int.IntValue = new_val;

                new_val = bmp_int.IntValue;
                // not_mask is the complement of mask at dest's width, so the AND clears only the
                // field about to be written. With the default 0xFFFF and a 16-bit dest, it clears
                // every bit and the new value replaces the whole word.
                BITMAP_N not_mask = new BITMAP_N(dest.ByteCount * 8);
                not_mask.FromInt(mask);
                not_mask.CopyFrom(not_mask.GetNOT());
                dest.CopyFrom(dest.GetAND(not_mask));
                dest.FromInt((new_val)| dest.ToInt());
                int new_int = dest.ToInt();
                // The sync is driven by the stored integer, not by the control, so a new value
                // that packs to the same bits is not synced.
                if (monitor_mode && old_int != new_int)
                {
                    AddToSync(dest, cnt);
                    ((NumericUpDown)sender).ForeColor = color_modify;
                }
            }
        }

        /// <summary>
        /// Writes the text into the byte buffer as ASCII only when it differs from what the buffer
        /// already holds, ignoring surrounding spaces. It then reads the buffer back and, if the
        /// buffer could not hold the text as typed, puts the stored form into the box with the
        /// caret at the end. If this runs on TextChanged, that assignment re-enters, and the second
        /// pass finds text and buffer equal and stops.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            BITMAP8[] dest = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (dest != null)
            {
                string old_value = txt.Text;
                string orig_value = BITMAP8.GetAsciiString(dest);
                if (orig_value.Trim() != old_value.Trim())
                {
                    BITMAP8.SetAsciiString(dest, old_value);
                }
                string nuovo_value  = BITMAP8.GetAsciiString(dest);
                if (old_value.Trim() != nuovo_value.Trim())
                {
                    txt.Text = nuovo_value.Trim() ;
                    txt.SelectionStart = txt.Text.Length;
                    txt.SelectionLength = 0;
                }
                // Sync is based on the text differing from the buffer before the write, so a
                // change that only adds spaces is not synced. Every byte of the buffer is queued,
                // not just the changed ones.
                if (monitor_mode && orig_value.Trim() != old_value.Trim())
                {
                    foreach (BITMAP_N b in dest)
                    {
                        AddToSync(b, txt);
                    }

                    ((TextBox)sender).ForeColor = color_modify;
                }
            }
        }

        /// <summary>
        /// On leaving the box the text is left-padded with zeros to 6 characters, for example "1A"
        /// becomes "00001A". It is then stored as digit/A–F nibbles and replaced by the form read
        /// back from the buffer.
        /// </summary>
        private void txt_lost_focus_code_af(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            txt.Text = txt.Text.PadLeft(6, '0');
            BITMAP8[] dest = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (dest != null)
            {
                BITMAP8.SetCrossNibbleNumericAnd_A_F_String(dest, txt.Text);
                string new_value = BITMAP8.GetCrossNibbleNumericAnd_A_F_String(dest);
                txt.Text = new_value;
            }
            if (monitor_mode)
            {
                foreach (BITMAP_N b in dest)
                {
                    AddToSync(b, txt);
                }
                ((TextBox)sender).ForeColor = color_modify;
            }
        }

        /// <summary>
        /// Same write-then-read-back pattern as the ASCII handler, but through the nibble numeric
        /// conversion of BITMAP8.
        /// </summary>
        private void txt_TextChanged_numeric(object sender, EventArgs e) //Solo Decimale
        {
            TextBox txt = (TextBox)sender;
            BITMAP8[] dest = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (dest != null)
            {
                string old_value = txt.Text;
                string orig_value = BITMAP8.GetNibbleNumericString(dest);
                if (orig_value.Trim() != old_value.Trim())
                {
                    BITMAP8.SetNibbleNumericString(dest, old_value);
                }
                string nuovo_value = BITMAP8.GetNibbleNumericString(dest);
                if (old_value.Trim() != nuovo_value.Trim())
                {
                    txt.Text = nuovo_value.Trim();
                    txt.SelectionStart = txt.Text.Length;
                    txt.SelectionLength = 0;
                }
                if (monitor_mode && orig_value.Trim() != old_value.Trim())
                {
                    foreach (BITMAP_N b in dest)
                    {
                        AddToSync(b, txt);
                    }
                    ((TextBox)sender).ForeColor = color_modify;
                }
            }
        }

        /// <summary>
        /// Same pattern through the cross-nibble conversion used by the code-string grid column.
        /// With "ZEROPAD", input is padded to two characters per byte; for example, "123" in a
        /// 3-byte buffer becomes "000123". "NOFILL" selects the NoPAd setter instead.
        /// </summary>
        private void txt_TextChanged_numeric_cross(object sender, EventArgs e) //Decimale-Esadecimale
        {
            TextBox txt = (TextBox)sender;
            BITMAP8[] dest = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (dest != null)
            {
                string old_value = txt.Text;
                string orig_value = BITMAP8.GetCrossNibbleNumericString(dest);
                if (orig_value.Trim() != old_value.Trim())
                {
                    if((bool)gestEventi.GetParametro(txt, "ZEROPAD", false))
                    {
                        old_value = old_value.PadLeft(dest.Length * 2, '0');
                    }
                    if((bool)gestEventi.GetParametro(txt, "NOFILL", false))
                    {
                        BITMAP8.SetCrossNibbleNoPAdNumericString(dest, old_value);
                    }
                    else
                    {
                        BITMAP8.SetCrossNibbleNumericString(dest, old_value);
                    } 
                }
                string nuovo_value = BITMAP8.GetCrossNibbleNumericString(dest);
                // Leading zeros are ignored here, so a buffer that reads back as "123" does not
                // overwrite a box showing "000123" or the reverse.
                if (old_value.TrimStart('0') != nuovo_value.TrimStart('0'))
                {
                    txt.Text = nuovo_value.Trim();
                    txt.SelectionStart = txt.Text.Length;
                    txt.SelectionLength = 0;
                }
                // old_value may be the padded text at this point, so the comparison is made
                // against the padded form.
                if (monitor_mode && orig_value.Trim() != old_value.Trim())
                {
                    foreach (BITMAP_N b in dest)
                    {
                        AddToSync(b, txt);
                    }
                    ((TextBox)sender).ForeColor = color_modify;
                }
            }
        }

        /// <summary>
        /// Runs on LostFocus from FillIp4Address. The typed text is parsed into the buffer only
        /// when it differs from the buffer's dotted form, and the box is rewritten when the stored
        /// form differs other than by leading zeros.
        /// </summary>
        private void txt_TextChanged_ip4_address(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            BITMAP8[] dest = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (dest != null)
            {
                string old_value = txt.Text;
                string orig_value = BITMAP8.GetIP4AddressString(dest);
                if (orig_value.Trim() != old_value.Trim())
                {
                    BITMAP8.SetIP4AddressString(dest, old_value);
                }
                string nuovo_value = BITMAP8.GetIP4AddressString(dest);
                if (old_value.TrimStart('0') != nuovo_value.TrimStart('0'))
                {
                    txt.Text = nuovo_value.Trim();
                    txt.SelectionStart = txt.Text.Length;
                    txt.SelectionLength = 0;
                }
                if (monitor_mode && orig_value.Trim() != old_value.Trim())
                {
                    foreach (BITMAP_N b in dest)
                    {
                        AddToSync(b, txt);
                    }
                    ((TextBox)sender).ForeColor = color_modify;
                }
            }
        }

        #endregion

        #endregion
    }
}
