/*
 * Loads a word list from a language file into two list views and several combo boxes, and lets the
 * user put a word into cmbTelParolaOC1 by drag-and-drop or double-click. Selection handlers for
 * keyboards, touch devices, inserters and LCD keyboards read bits and fields of the loaded eeprom
 * object into the panel's controls. The Fill* helpers do that binding. Each one unsets the
 * control's change handler through gestEventi, fills the control from a bitmap, stores the bitmap
 * and its options as gestEventi parameters, and then sets the handler again. This order lets the
 * shared change handlers later find which bitmap and bit to write back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Xml;

using QSoft;
using QDB3;

using CoreLib.EEProm;
using Xtream6.MyUserControls;
using Xtream6.Class;
using Xtream6.Windows;

using ICSharpCode.SharpZipLib.Zip;

namespace Xtream6.Windows.Panels
{
	public partial class ctrlProgrammaEE : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Clearing the selection on click lets the user pick again; together with the Leave
		/// handler, the box ends up blank unless a list item is chosen.
		/// </summary>
		private void cmbTelParolaOC1_Click(object sender, EventArgs e)
		{
			((ComboBox)sender).SelectedItem = null;
		}

		private void cmbTelParolaOC1_DragDrop(object sender, DragEventArgs e)
		{
			// The payload is the boxed int key that lstTelParoleOC_ItemDrag passes to DoDragDrop.
			int chiave = (int)e.Data.GetData(typeof(int));
			TrovaParola(((ComboBox)sender), chiave);

		}

		private void cmbTelParolaOC1_DragEnter(object sender, DragEventArgs e)
		{
			// Copy is always offered, matching the Copy effect requested in
			// lstTelParoleOC_ItemDrag.
			e.Effect = DragDropEffects.Copy;
		}

		private void cmbTelParolaOC1_Leave(object sender, EventArgs e)
		{
			// Typed text that did not select a list item is cleared, so the box only shows words
			// from the list.
			if (((ComboBox)sender).SelectedItem == null)
			{
				((ComboBox)sender).Text = "";
			}
		}

		/// <summary>
		/// Only the first selected item is used, and only while cmbTelParolaOC1 has no selection,
		/// so a word already chosen is not replaced.
		/// </summary>
		private void lstTelParoleOC_DoubleClick(object sender, EventArgs e)
		{
			if (lstTelParoleOC.SelectedItems != null && lstTelParoleOC.SelectedItems.Count > 0)
			{
				string messaggio = lstTelParoleOC.SelectedItems[0].Text;
				int chiave = (int)lstTelParoleOC.SelectedItems[0].Tag;
				ComboBox cmb = null;
				if (cmbTelParolaOC1.SelectedItem == null) cmb = cmbTelParolaOC1;

				if (cmb != null)
				{
					TrovaParola(cmb, chiave);
				}
			}

		}
		private void lstTelParoleOC_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if (lstTelParoleOC.SelectedItems != null && lstTelParoleOC.SelectedItems.Count > 0)
			{
				// Tag holds the positive word key stored by LoadWordList.
				lstTelParoleOC.DoDragDrop((int)lstTelParoleOC.SelectedItems[0].Tag, DragDropEffects.Copy);
			}

		}

		/// <summary>
		/// Same behaviour as cmbTelParolaOC1_Click: the selection is cleared on each click.
		/// </summary>
		private void cmbTelParolaOC1_Click_1(object sender, EventArgs e)
		{
			((ComboBox)sender).SelectedItem = null;
		}
		private void label143_Click(object sender, EventArgs e)
		{
			lstTelParoleOC.View = View.List;
		}

		private void label142_Click(object sender, EventArgs e)
		{
			lstTelParoleOC.View = View.Tile;
		}

		private void LoadWordList()
		{
            // Path is relative to the working directory, e.g. language_id "it" gives
            // ".\Languages\it.117.wordlist.lng".
            String wordListPath = ".\\Languages\\" + Xtream6Class.mainP.GestoreLingua.language_id + "." + 117.ToString() + ".wordlist.lng";
			lstTelParole.ShowItemToolTips = true;
			lstTelParoleOC.ShowItemToolTips = true;

			
			// Any exception while reading ends the load silently, and lists filled up to that
			// point stay as they are.
			try
			{
				// When the file is missing nothing is cleared, so the previous lists remain.
				if (File.Exists(wordListPath))
				{
					lstTelParole.Items.Clear();
					lstTelParole.Groups.Clear();
					cmbTelParola1.Items.Clear();
					cmbTelParola2.Items.Clear();
					cmbTelParola3.Items.Clear();
					cmbTelParola4.Items.Clear();

					// Adds 26 groups, A to Z, at indices 0 to 25, so a word's group index is its
					// first letter minus 'A'.
					for (char ch = 'A'; ch <= 'Z'; ch++)
					{
						ListViewGroup grp = new ListViewGroup(ch.ToString());
						lstTelParole.Groups.Add(grp);
					}
					// Add returns the new group's index, 26 here because the groups were cleared
					// first.
					int group_other = lstTelParole.Groups.Add(new ListViewGroup(_TL("-- SPECIALI --")));
						

					using (StreamReader sr = new StreamReader(wordListPath, Encoding.UTF8))
					{
						string line;
						while ((line = sr.ReadLine()) != null)
						{
							int chiave;
							string descrizione;
							
							// Each line is normalised before parsing, e.g. "12\tciao" becomes "12
							// CIAO".
							line = line.Trim().Replace("\t", " ").ToUpper();
							if (line != "")
							{
								// Only the first two space-separated tokens are used, so "12 BUON
								// GIORNO" yields key 12 and word "BUON".
								if (line.Split(' ').Length >= 2)
								{
									chiave = QConvert.GetIntOrZero(line.Split(' ')[0]);
									descrizione = line.Split(' ')[1].Trim();
									// Only positive keys become entries.
									if (chiave > 0)
									{
                                        int iGroup;
                                        // Words starting with a letter go to that letter's group:
                                        // 65 is 'A', so "CIAO" gives 'C' - 65 = 2.
                                        if (descrizione[0] >= 'A' && descrizione[0] <= 'Z')
                                        {
                                            iGroup = descrizione[0] - 65;
                                        }
                                        else
                                        {
                                            iGroup = group_other;
                                            // Words not starting with a letter go to the special
                                            // group with their first character removed, e.g.
                                            // "#ZONA" is shown as "ZONA".
                                            descrizione = descrizione.Substring(1);
                                        }
										ListViewItem it = new ListViewItem(descrizione, lstTelParole.Groups[iGroup]);
										// Keys 376 to 415 (40 keys) get a tooltip from row key -
										// 376 of the description file, e.g. key 380 reads row 4.
										if (chiave >= 376 && chiave <= 415)
										{
											it.ToolTipText = GetDescrizioneFonia((chiave - 376));
										}
										it.Tag = chiave;
										lstTelParole.Items.Add(it);
										// A ListViewItem can belong to only one ListView, so the
										// second list gets a clone with the same text, group and
										// Tag.
										lstTelParoleOC.Items.Add((ListViewItem)it.Clone());
										
										// Aggiunge anche alle combobox
										CoreLib.Class.Utils.CmbItem cit = new CoreLib.Class.Utils.CmbItem(chiave, descrizione);
										// The same CmbItem instance is shared by all five combo
										// boxes.
										cmbTelParola1.Items.Add(cit);
										cmbTelParola2.Items.Add(cit);
										cmbTelParola3.Items.Add(cit);
										cmbTelParola4.Items.Add(cit);
										cmbTelParolaOC1.Items.Add(cit);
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
		}

		/// <summary>
		/// Returns column 1 of row n of the first table in ".\Fonie\Desc_" + customer code padded
		/// to six digits + ".xml", e.g. code 42 gives Desc_000042.xml. It returns "" for negative
		/// n, a missing file, too few rows or any read error. The file is parsed again on every
		/// call.
		/// </summary>
		private string GetDescrizioneFonia(int n)
		{
			if (n < 0) return "";
			
			string basepath = @".\Fonie\";
			string filePath = basepath + "Desc_" +  Xtream6Class.mainP.CodiceCliente.ToString("000000") + ".xml";

			if (!File.Exists(filePath))
			{
				return "";
			}

			DataSet ds;
			string descrizione;
			try
			{
				ds = new DataSet();
				XmlReaderSettings settings = new XmlReaderSettings();
				// DTDs are refused and no resolver is set, so the XML reader resolves no external
				// references.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				using (XmlReader xr = XmlReader.Create(filePath, settings))
				{
					ds.ReadXml(xr);
				}
				if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count>n)
				{
					descrizione = ds.Tables[0].Rows[n][1].ToString();
				}
				else
				{
					descrizione = "";
				}
			}
			catch
			{
				return "";
			}
			return descrizione;

		}

		/// <summary>
		/// Bits of byte 0 (0, 3, 4) and byte 1 (0, 1, 2) of the selected keyboard map to the six
		/// checkboxes.
		/// </summary>
		private void lstParTastiere_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstParTastiere.SelectedItem == null) return;

			int NumeroUte = (int)((CoreLib.Class.Utils.CmbItem)lstParTastiere.SelectedItem).chiave;
			FillCheckBox(this.chkParUteRegolazione1,this.eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[0],0);
			FillCheckBox(this.chkParUteRegolazione2,this.eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[0],3);
			FillCheckBox(this.chkParUteRegolazione3,this.eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[0],4);
			FillCheckBox(this.chkParUteRegolazione4,this.eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[1],0);
			FillCheckBox(this.chkParUteRegolazione5,this.eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[1],1);
			FillCheckBox(this.chkParUteRegolazione6,this.eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[1],2);

			#region Controlli Tastiera Web
			// The handler is unset before the value is set so this programmatic change is not
			// written back to the eeprom.
			gestEventi.UnSet_ChangeValueEvent(qtParUtTastiere);
			qtParUtTastiere.MinValue = 0;
			qtParUtTastiere.MaxValue = 3;
			int value_int = 0;
			// Bits 1 and 2 of byte 0 form a 0..3 value: bit 1 adds 1 and bit 2 adds 2, so both set
			// gives 3.
			if (eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[0].GetAt(1)) value_int = 1;
			if (eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[0].GetAt(2)) value_int += 2;
			qtParUtTastiere.Value = value_int;
			// The keyboard number is stored so the change handler knows which keyboard to update.
			gestEventi.AddParametro(qtParUtTastiere, "NUMERO_TASTIERA", NumeroUte);
			gestEventi.Set_ChangeValueEvent(qtParUtTastiere, new EventHandler(qtParUtTastiere_ChangeValueEvent));

			gestEventi.UnSet_ChangeValueEvent(qtParUtTastiereIllum);
			qtParUtTastiereIllum.MinValue = 0;
			qtParUtTastiereIllum.MaxValue = 3;
			int value_int2 = 0;
			// Illumination uses bits 5 and 6 with the same 0..3 encoding.
			if (eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[0].GetAt(5)) value_int2 = 1;
			if (eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[0].GetAt(6)) value_int2 += 2;
			qtParUtTastiereIllum.Value = value_int2;
			gestEventi.AddParametro(qtParUtTastiereIllum, "NUMERO_TASTIERA", NumeroUte);
			gestEventi.Set_ChangeValueEvent(qtParUtTastiereIllum, new EventHandler(qtParUtTastiereIllum_ChangeValueEvent));
			#endregion
		}

		void qtParUtTastiere_ChangeValueEvent(object sender, EventArgs e)
		{
			// -1 is the fallback when no keyboard number was stored; the handler then does
			// nothing.
			int NumeroUte = (int)gestEventi.GetParametro(qtParUtTastiere, "NUMERO_TASTIERA", -1);
			if (NumeroUte < 0) return;

			// Reverses the encoding: value 2 gives bit 1 false and bit 2 true, and value 3 sets
			// both.
			bool val1 = qtParUtTastiere.Value == 1 || qtParUtTastiere.Value == 3;
			bool val2 = qtParUtTastiere.Value == 2 || qtParUtTastiere.Value == 3;

			this.eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[0].SetAt(1, val1);
			this.eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[0].SetAt(2, val2);

			// In monitor mode the changed byte is passed to AddToSync along with the control, and
			// the control is recoloured as modified.
			if (monitor_mode)
			{
				AddToSync(eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[0],qtParUtTastiere);
				qtParUtTastiere.ForeColor = color_modify;
			}

		}

		void qtParUtTastiereIllum_ChangeValueEvent(object sender, EventArgs e)
		{
			int NumeroUte = (int)gestEventi.GetParametro(qtParUtTastiereIllum, "NUMERO_TASTIERA", -1);
			if (NumeroUte < 0) return;


			// Same decoding as the keyboard value, written to bits 5 and 6.
			bool val1 = qtParUtTastiereIllum.Value == 1 || qtParUtTastiereIllum.Value == 3;
			bool val2 = qtParUtTastiereIllum.Value == 2 || qtParUtTastiereIllum.Value == 3;

			this.eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[0].SetAt(5, val1);
			this.eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[0].SetAt(6, val2);

			if (monitor_mode)
			{
				AddToSync(eeprom.regolazioniTastiereLcd[NumeroUte].regolazioniUtente[0], qtParUtTastiereIllum);
				qtParUtTastiereIllum.ForeColor = color_modify;
			}
		}

		private void chkLstTouch_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (chkLstTouch.SelectedItem == null) return;

			// The item key is used both as the index into attuat2user and as the list position
			// passed to GetItemChecked, so keys must match item positions.
			int ckeck = (int)((CoreLib.Class.Utils.CmbItem)chkLstTouch.SelectedItem).chiave;

			// The low 15 bits (mask 32767, no shift) are shown in OC style in 0..64, and bit 15
			// drives the emergency checkbox.
			FillNumericUD(numAccessoUtente, (BITMAP_N)this.eeprom.attuat2user[ckeck],0, 64, 32767, 0,true);
			FillCheckBox(this.chkTouchEmergenza, this.eeprom.attuat2user[ckeck],15);
			
			this.pnlAccessi.Enabled = chkLstTouch.GetItemChecked(ckeck);

		}

		private void chkLstTouch_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (chkLstTouch.SelectedItem == null) return;
			int ckeck = (int)((CoreLib.Class.Utils.CmbItem)chkLstTouch.SelectedItem).chiave;

			// Each enable byte holds 8 devices, e.g. key 11 gives byte 1, bit 3.
			int ibyte = ckeck / 8;
			int ibit = ckeck % 8;
			// ItemCheck fires before the check state changes, so e.NewValue is the state being
			// applied.
			this.eeprom.attuatEnable[ibyte].SetAt(ibit, (e.NewValue == CheckState.Checked));

			this.pnlAccessi.Enabled = (e.NewValue == CheckState.Checked);
		}

		private void chkLstInseritori_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			int ischcpu = chkLstInseritori.SelectedIndex;
			if (ischcpu >= 0)
			{
				// The selected index is the bit position in bmp_inswcpu.
				eeprom.param_gen.bmp_inswcpu.SetAt(ischcpu, (e.NewValue == CheckState.Checked));
				pnlInseritori.Enabled = (e.NewValue == CheckState.Checked);
			}
		}
		private void chkLstInseritori_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (chkLstInseritori.SelectedIndex >= 0)
			{
				int ischcpu = chkLstInseritori.SelectedIndex;
				this.pnlInseritori.Enabled = chkLstInseritori.GetItemChecked(ischcpu);

				
				// Builds eight single-bit flags, bit i for sector i+1, so each sector becomes one
				// checklist item.
				List<BITMAP64> flag_SettoreAttiviList = new List<BITMAP64>();
				for (int i = 0; i < 8; i++)
				{
					string txtSett = string.Format(_TL("Settore {0}") + " ", i + 1);

					// Se il settore non è attivo visualizza comunque la voce evidenziata con un asterisco
					if (!eeprom.param_gen.settori_attivi.GetAt(i))
					{
						// Inactive sectors stay listed with a trailing asterisk, e.g. "Settore 3
						// *".
						txtSett += "*";
					}
					BITMAP64 b = new BITMAP64("", txtSett);
					b.SetAt(i, true);
					flag_SettoreAttiviList.Add(b);
				}
				FillCheckListBox(this.chkLstSettIns, eeprom.sett_inswcpu[ischcpu], flag_SettoreAttiviList.ToArray());
				// Mask 3 makes the combo match only the two low bits of param. The flag
				// definitions are always taken from entry 0.
				FillComboBox(this.cmbOpzIns, eeprom.paramInswcpu[ischcpu].param, eeprom.paramInswcpu[0].FLAG_PARAM_2lsb, true, 3);
				FillCheckListBox(chkLstOpzIns, eeprom.paramInswcpu[ischcpu].param, eeprom.paramInswcpu[0].FLAG_PARAM_MSB);
				FillCheckBox(this.chkAccInsON, eeprom.paramInswcpu[ischcpu].accens, 0);
				FillCheckBox(this.chkAccInsAR, eeprom.paramInswcpu[ischcpu].accens, 2);
				FillCheckBox(this.chkAccInsHO, eeprom.paramInswcpu[ischcpu].accens, 1);
				FillCheckBox(this.chkAccInsPE, eeprom.paramInswcpu[ischcpu].accens, 3);
				FillCheckBox(this.chkAccInsSPEGN, eeprom.paramInswcpu[ischcpu].accens, 4);

				// OC style: 0 means all bits set, otherwise the stored value plus one, in 0..8.
				FillNumericUD(this.numAccInsOC1, eeprom.paramInswcpu[ischcpu].oc1, 0, 8, true);
				FillNumericUD(this.numAccInsOC2, eeprom.paramInswcpu[ischcpu].oc2, 0, 8, true);
			}
		}

		private void lstAttA600_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstAttA600.SelectedItem == null) return;

			int ultraatt = (int)((CoreLib.Class.Utils.CmbItem)lstAttA600.SelectedItem).chiave;
			FillCheckBox(this.chkAttA600ON, eeprom.tastiere_lcd[ultraatt].accensInser, 0);
			FillCheckBox(this.chkAttA600HO, eeprom.tastiere_lcd[ultraatt].accensInser, 1);
			FillCheckBox(this.chkAttA600AR, eeprom.tastiere_lcd[ultraatt].accensInser, 2);
			FillCheckBox(this.chkAttA600PE, eeprom.tastiere_lcd[ultraatt].accensInser, 3);
			FillCheckBox(this.chkAttA600Dis, eeprom.tastiere_lcd[ultraatt].accensInser, 4);

			// Mask 1 makes the mode combo compare only bit 0 of opzInser.
			FillComboBox(this.cmbAttA600Modo, eeprom.tastiere_lcd[ultraatt].opzInser, eeprom.tastiere_lcd[ultraatt].FLAG_OPZ_INSER_MODO_CMD, true, 1);

			FillCheckListBox(this.chkAttA600Opz, eeprom.tastiere_lcd[ultraatt].opzInser, eeprom.tastiere_lcd[ultraatt].FLAG_OPZ_INSER);


			FillNumericUD(this.numA600Codice, eeprom.tastiere_lcd[ultraatt].oc1, 0, 8, true);
			FillNumericUD(this.numA600Em, eeprom.tastiere_lcd[ultraatt].oc2, 0, 8, true);
		}

		private void chkXWeb_DhcpChecked(object sender, EventArgs e)
		{
			// With DHCP on, the manual TCP fields are disabled, and the dhcp field stores 1 or 0.
			grpTcp.Enabled = !chkDhcp.Checked;
			if (chkDhcp.Checked)
			{
				eeprom.xethernet.dhcp.IntValue = 1;
			}
			else
			{
				eeprom.xethernet.dhcp.IntValue = 0;
			}
		}

        private void FillCheckBox(CheckBox chk, BITMAP_N bitmap, int numero_bit)
        {
            // A null bitmap leaves the checkbox, its handler and its stored parameters unchanged.
            if (bitmap != null)
            {
                gestEventi.UnSet_CheckedChanged(chk);
                chk.ForeColor = System.Drawing.SystemColors.ControlText;

                if (bitmap.GetAt(numero_bit))
                {
                    chk.Checked = true;
                }
                else
                {
                    chk.Checked = false;
                }
                // chk_CheckedChanged uses the stored bitmap and bit number to find the bit to
                // update.
                gestEventi.AddParametro(chk,"bitmap", bitmap);
                gestEventi.AddParametro(chk,"numero_bit", numero_bit);
                gestEventi.Set_CheckedChanged(chk, new System.EventHandler(this.chk_CheckedChanged));
            }
        }

        private void FillRadioButton(RadioButton rdb, BITMAP_N bitmap,int numero_bit)
        {
            if (bitmap != null)
            {
                gestEventi.UnSet_CheckedChanged(rdb);
                // Parameters are stored before Checked is set, while the handler is still unset.
                // Unlike FillCheckBox, the colour is not reset.
                gestEventi.AddParametro(rdb, "bitmap", bitmap);
                gestEventi.AddParametro(rdb, "numero_bit", numero_bit);
                if (bitmap.GetAt(numero_bit))
                {
                    rdb.Checked = true;
                }
                else
                {
                    rdb.Checked = false;
                }
                gestEventi.Set_CheckedChanged(rdb, new System.EventHandler(this.rdb_CheckedChanged));
            }

        }

        private void FillCheckListBox(CheckedListBox chkLst, BITMAP_N bitmap,BITMAP_N[] flag)
        {
            // The item-check handler is unset while items are rebuilt, so adding checked items
            // does not write back.
            gestEventi.UnSet_ItemCheckEventHandler(chkLst);
            chkLst.SuspendLayout();
            chkLst.Items.Clear();

            // Ripristina il filtro sulla lista
            if (chkLst is QCheckedListBox) ((QCheckedListBox)chkLst).ResetCustomProperty();

            for (int i = 0; i < flag.Length; i++)
            {
                // Each flag becomes one item pairing the bitmap with that flag, and
                // container.Get() gives its initial check state.
                CoreLib.Class.Utils.FlagContainer container = new CoreLib.Class.Utils.FlagContainer(bitmap, flag[i], flag[i].Descrizione);
                chkLst.Items.Add(container, container.Get());
            }
            gestEventi.Set_ItemCheckEventHandler(chkLst, new ItemCheckEventHandler(this.chkList_ItemCheck));
            chkLst.ResumeLayout();
            // The mouse-down handler and the mnuChek context menu are attached each time the list
            // is filled.
            gestEventi.Set_MouseDown(chkLst, new MouseEventHandler(this.Memorizza_MouseDown));
            gest_context.AddContextToCheckListBox(chkLst, mnuChek);
        }

        /// <summary>
        /// Flags are assigned in order across consecutive bitmaps. With 1-byte bitmaps and 10
        /// flags, flags 0 to 7 use bitmap[0] and flags 8 and 9 use bitmap[1]. The outer loop
        /// stops once every flag has been placed.
        /// </summary>
        private void FillCheckListBox(CheckedListBox chkLst, BITMAP_N[] bitmap, BITMAP_N[] flag)
        {
            gestEventi.UnSet_ItemCheckEventHandler(chkLst);
            chkLst.SuspendLayout();
            chkLst.Items.Clear();
            int count = 0;
            for (int i = 0; count < flag.Length; i++)
            {
                // A bitmap holds ByteCount * 8 bits; count keeps rising past the last flag until
                // the inner loop ends.
                for (int n = 0; n < (bitmap[i].ByteCount * 8); n++)
                {
                    if (count < flag.Length)
                    {
                        CoreLib.Class.Utils.FlagContainer container = new CoreLib.Class.Utils.FlagContainer(bitmap[i], flag[count], flag[count].Descrizione);
                        chkLst.Items.Add(container, container.Get());
                    }
                    count++;
                }
            }
            gestEventi.Set_ItemCheckEventHandler(chkLst, new ItemCheckEventHandler(this.chkList_ItemCheck));
            chkLst.ResumeLayout();
            gestEventi.Set_MouseDown(chkLst, new MouseEventHandler(this.Memorizza_MouseDown));
            gest_context.AddContextToCheckListBox(chkLst, mnuChek);
        }

		private void FillComboBox(ComboBox cmb, BITMAP_N bitmap, BITMAP_N[] flag)
		{
			// The 65535 mask is stored but not used for matching, because use_mask is false.
			FillComboBox(cmb, bitmap, flag, false, 65535);
		}

        private void FillComboBox(ComboBox cmb, BITMAP_N bitmap, BITMAP_N[] flag, bool use_mask, int mask)
        {
            gestEventi.UnSet_SelectedIndexChanged(cmb);
            cmb.SuspendLayout();
            // DropDownList prevents free text, so the value is always one of the flags.
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.ForeColor = System.Drawing.SystemColors.ControlText;
            cmb.Items.Clear();

            for (int i = 0; i < flag.Length; i++)
            {
                CoreLib.Class.Utils.FlagContainer container = new CoreLib.Class.Utils.FlagContainer(bitmap, flag[i], flag[i].Descrizione);
                cmb.Items.Add(container);
                if (use_mask)
                {
                    // Copies bitmap and flag into bitmaps of equal width so that only the masked
                    // bits are compared. E.g. with mask 3, bitmap 0xA6 and flag 0x02 both give 2
                    // and the item is selected.
                    BITMAP_N b3 = new BITMAP_N(bitmap.ByteCount * 8);
                    BITMAP_N b4 = new BITMAP_N(bitmap.ByteCount * 8);
                    BITMAP_N b5 = new BITMAP_N(bitmap.ByteCount * 8).FromInt(mask);

                    b3.CopyFrom(bitmap);
                    b4.CopyFrom(flag[i]);

                    if (b3.GetAND(b5).IntValue == b4.GetAND(b5).IntValue)
                    {
						// If several flags match, the last one stays selected. With no match,
						// SelectedIndex stays -1 after Items.Clear.
						cmb.SelectedIndex = i;
                    }
                }
                else if (container.Uguale())
                {
                    cmb.SelectedIndex = i;
                }
            }
			// cmb_SelectedIndexChanged reads USE_MASK and MASK back from these stored parameters.
			gestEventi.AddParametro(cmb, "USE_MASK", use_mask);
			gestEventi.AddParametro(cmb, "MASK", mask);

            gestEventi.Set_SelectedIndexChanged(cmb, new EventHandler(this.cmb_SelectedIndexChanged));
            cmb.ResumeLayout();
        }

        private void FillQTRackBar(QTrackBar qtb, BITMAP_N bitmap, int minimo, int massimo)
        {
            gestEventi.UnSet_ChangeValueEvent(qtb);
            qtb.SuspendLayout();
            qtb.MinValue = minimo;
            qtb.MaxValue = massimo;
            // The trackbar keeps the bitmap itself, and its value starts from bitmap.ToInt().
            qtb.Bitmap = bitmap;
            qtb.Value = bitmap.ToInt();
            gestEventi.Set_ChangeValueEvent(qtb, new System.EventHandler(this.QTrackBar_ValueChange));
            qtb.ResumeLayout();
        }

        private void FillNumericUD(NumericUpDown nud, BITMAP_N bitmap, int minimo, int massimo)
        {
            FillNumericUD(nud, bitmap, minimo, massimo,false);
        }

        private void FillNumericUD(NumericUpDown nud, BITMAP_N bitmap, int minimo, int massimo, bool oc_style)
        {
			// Tooltip shows the range, e.g. "0...8".
			toolTip.SetToolTip(nud, string.Format("{0}...{1}", minimo, massimo));
			gestEventi.UnSet_ValueChanged(nud);
			gestEventi.AddParametro(nud,"bitmap", bitmap);
			gestEventi.AddParametro(nud, "oc_style", oc_style);
			nud.ForeColor = System.Drawing.SystemColors.ControlText;
			nud.Minimum = minimo;
			nud.Maximum = massimo;
			try
			{
				if (oc_style)
				{
					// OC style: an all-ones bitmap (NOT gives 0, e.g. 0xFF in one byte) shows 0,
					// and any other raw value shows raw + 1, so raw 7 shows 8.
					if (bitmap.GetNOT().IntValue == 0)
					{
						nud.Value = 0;
					}
					else
					{
						nud.Value = (bitmap.ToInt() + 1);
					}
				}
				else
				{
					nud.Value = (decimal)bitmap.ToInt();
				}
			}
			catch
			{
				// Setting NumericUpDown.Value outside Minimum..Maximum throws, so out-of-range
				// data is logged and the control falls back to minimo.
				Xtream6Class.mainP.GestoreLog.WriteLine("Controllo NumericUpDown impostato al valore minimo per inconsistenza dati. Nome controllo=" + nud.Name);
				nud.Value = minimo;
			}
			gestEventi.Set_ValueChanged(nud, new System.EventHandler(this.NumericUpDown_ValueChange));
        }

		private void FillNumericUD(NumericUpDown nud, BITMAP_N bitmap, int minimo, int massimo, int mask, int l_shift, bool oc_style)
		{
			toolTip.SetToolTip(nud, string.Format("{0}...{1}", minimo, massimo));
			gestEventi.UnSet_ValueChanged(nud);
			nud.ForeColor = System.Drawing.SystemColors.ControlText;
			gestEventi.AddParametro(nud, "bitmap", bitmap);
			gestEventi.AddParametro(nud, "oc_style", oc_style);
			gestEventi.AddParametro(nud, "mask", mask);
			gestEventi.AddParametro(nud, "l_shift", l_shift);
			nud.Minimum = minimo;
			nud.Maximum = massimo;
			try
			{
				// Extracts a field, e.g. raw 0x8005 with mask 32767 and shift 0 gives 5.
				int value = (bitmap.ToInt() & mask) >> l_shift;
				if (oc_style)
				{
					// In OC style, if every masked bit is set the value shown is 0; otherwise it
					// is value + 1, so 5 becomes 6.
					if (bitmap.GetNOT().GetAND(mask).IntValue == 0)
					{
						value = 0;
					}
					else
					{
						value++;
					}
				}
				nud.Value = value;
			}
			catch
			{
				Xtream6Class.mainP.GestoreLog.WriteLine("Controllo NumericUpDown impostato al valore minimo per inconsistenza dati. Nome controllo=" + nud.Name);
				// On inconsistent data the control falls back to its Minimum, which was just set
				// to minimo.
				nud.Value = nud.Minimum ;
			}
			gestEventi.Set_ValueChanged(nud, new System.EventHandler(this.NumericUpDown_ValueChange));
		}


        private void FillStringTextBox(TextBox txt, BITMAP8[] buff)
        {
            FillStringTextBox(txt, buff, false);
        }

        private void FillStringTextBox(TextBox txt, BITMAP8[] buff, bool only_numeric)
        {
            gestEventi.UnSet_TextChanged(txt);
            txt.ForeColor = System.Drawing.SystemColors.ControlText;
            // One character per byte, so the text cannot exceed the buffer.
            txt.MaxLength = buff.Length;
            gestEventi.AddParametro(txt, "bitmap", buff);
            txt.Text = BITMAP8.GetAsciiString(buff,only_numeric);
            // ONLY_NUMERIC is stored for txt_TextChanged alongside the bitmap.
            gestEventi.AddParametro(txt, "ONLY_NUMERIC", only_numeric);
            gestEventi.Set_TextChanged(txt, new System.EventHandler(this.txt_TextChanged));
            gestEventi.Set_Click(txt, new System.EventHandler(this.txt_Click));
        }

        private void FillNumericStringTextBox(TextBox txt , BITMAP8[] buff)
        {
            FillNumericStringTextBox(txt, buff, false);
        }

        private void FillNumericStringTextBox(TextBox txt, BITMAP8[] buff, bool cross_nible)
        {
            gestEventi.UnSet_TextChanged(txt);
            txt.ForeColor = System.Drawing.SystemColors.ControlText;
            // Two digits per byte, one per nibble.
            txt.MaxLength = buff.Length * 2;
            gestEventi.AddParametro(txt, "bitmap", buff);
            txt.Text = BITMAP8.GetNibbleNumericString(buff);
            if (!cross_nible)
            {
                gestEventi.Set_TextChanged(txt, new System.EventHandler(this.txt_TextChanged_numeric));
                txt.Text = BITMAP8.GetNibbleNumericString(buff);
            }
            else
            {
                // Cross-nibble boxes get NOFILL and their own handler, and their text uses the
                // cross-nibble format.
                gestEventi.AddParametro(txt, "NOFILL", true);
                gestEventi.Set_TextChanged(txt, new System.EventHandler(this.txt_TextChanged_numeric_cross));
                txt.Text = BITMAP8.GetCrossNibbleNumericString(buff);
            }
            gestEventi.Set_Click(txt, new System.EventHandler(this.txt_Click));
        }

		private void FillCode_AF_TextBoxZeroPad(TextBox txt, BITMAP8[] buff)
		{
			// The text is set before the lost-focus handler is unset, and this box writes back on
			// LostFocus rather than on TextChanged.
			txt.Text = BITMAP8.GetCrossNibbleNumericAnd_A_F_String(buff);
			// Only SHOW_USERCODES turns off password masking; otherwise the box's existing setting
			// stays.
			if (Xtream6Class.SHOW_USERCODES) txt.UseSystemPasswordChar = false;
            gestEventi.UnSet_LostFocus(txt);
            txt.ForeColor = System.Drawing.SystemColors.ControlText;
            txt.MaxLength = buff.Length * 2;
            gestEventi.AddParametro(txt, "bitmap", buff);
			gestEventi.Set_LostFocus(txt, new System.EventHandler(this.txt_lost_focus_code_af));
            gestEventi.Set_Click(txt, new System.EventHandler(this.txt_Click));
		}

		private void FillCodeStringTextBox(TextBox txt, BITMAP8[] buff)
		{
			FillCodeStringTextBox(txt, buff, false);
		}

		private void FillCodeStringTextBoxZeroPad(TextBox txt, BITMAP8[] buff)
		{
			FillCodeStringTextBox(txt, buff, true);
		}

		private void FillCodeStringTextBox(TextBox txt, BITMAP8[] buff, bool zero_pad)
		{
			gestEventi.UnSet_TextChanged(txt);
			txt.ForeColor = System.Drawing.SystemColors.ControlText;
			if (Xtream6Class.SHOW_USERCODES) txt.UseSystemPasswordChar = false;
			// Two digits per byte, shown in cross-nibble order.
			txt.MaxLength = buff.Length * 2;
			gestEventi.AddParametro(txt, "bitmap", buff);
			txt.Text = BITMAP8.GetCrossNibbleNumericString(buff);
			if (zero_pad)
			{
				// ZEROPAD is stored only when true; without it the parameter is simply absent for
				// this box.
				gestEventi.AddParametro(txt, "ZEROPAD", true);
			}
			gestEventi.Set_TextChanged(txt, new System.EventHandler(this.txt_TextChanged_numeric_cross));
			gestEventi.Set_Click(txt, new System.EventHandler(this.txt_Click));
		}
	}
}
