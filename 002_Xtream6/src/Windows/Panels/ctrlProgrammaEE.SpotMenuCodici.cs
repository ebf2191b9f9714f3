/*
 * Turns edits to the panel's controls into changes on the in-memory EEPROM bitmaps. While
 * monitor_mode is on, each changed bitmap is queued in need_to_sync and pushed through onLineC;
 * the Spot_ callbacks drain that queue and refresh last_sync_eeprom. FinalizeSpotMode flushes what
 * is left, compares the panel's global CRC with the one read from the device, and saves to the
 * database when they match. It then stops the online thread and closes the connection. The file
 * also starts tab setup when a tab is selected and holds the context-menu actions for checked
 * lists, code entry with a duplicate check, the grid editors and a DataSet name helper.
 */
using Dotnetrix.Controls;
using QDB3;
using QSoft;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Xtream6.Class;
using Xtream6.MyUserControls;
using CoreLib.EEProm;

namespace Xtream6.Windows.Panels
{
	public partial class ctrlProgrammaEE : UserControl
	{
		# region Codice addizionale

		/// <summary>
		/// Reads the per-column settings stored in gestEventi for this grid and writes the new cell
		/// value into the matching bitmaps. In monitor mode, a real change queues the bitmap for
		/// sync and colours the cell.
		/// </summary>
		private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				DataGridView dgv = (DataGridView)sender;
				
				GestoreEventi gEv = this.gestEventi;
				Control c = (Control)sender;

				// Setting keys are the prefix plus the column index, so column 3 reads "TIPO_3",
				// "BITMAP_3", "FLAG[]_3" and so on.
				string k = $"TIPO_";
				int col = e.ColumnIndex;

				string tipo = (string)gEv.GetParametro(c, k + col, "");
				switch (tipo)
				{
					case "CHKBOX":
					{
						// One bitmap is shared by the whole column, and each row owns a mask from
						// the FLAG[] array. Checking a row sets that row's bits and unchecking
						// clears them, leaving the other rows' bits alone.
						CoreLib.EEProm.BITMAP_N btm = (CoreLib.EEProm.BITMAP_N)
						gestEventi.GetParametro((Control)sender, "BITMAP_" + e.ColumnIndex.ToString(),
						  null);
						CoreLib.EEProm.BITMAP_N[] maschere = (CoreLib.EEProm.BITMAP_N[])
						gestEventi.GetParametro((Control)sender, "FLAG[]_" + e.ColumnIndex.ToString(),
						  null);
						// Rows beyond the mask array are ignored, so extra grid rows never touch
						// the bitmap.
						if (e.RowIndex < maschere.Length)
						{
							CoreLib.EEProm.BITMAP_N ms = maschere[e.RowIndex];
							int n1 = btm.ToInt();
							if ((bool)dgv[e.ColumnIndex, e.RowIndex].Value)	// Aggiunto in or
							{
								// Example: a bitmap of 0101 with a row mask of 0010 becomes 0111
								// when checked. Unchecking ANDs with 1101, which brings it back to
								// 0101.
								btm.CopyFrom(btm.GetOR(ms));
							}
							else	// Tolto in and
							{
								btm.CopyFrom(btm.GetAND(ms.GetNOT()));
							}
							int n2 = btm.ToInt();
							// Comparing the integer values before and after keeps a no-op edit,
							// such as re-checking a bit that is already set, out of the sync
							// queue.
							if (monitor_mode && n1 != n2)
							{
								AddToSync(btm, dgv);
								dgv[e.ColumnIndex, e.RowIndex].Style.BackColor = color_modify;
							}
						}
						break;
					}
					case "CHKBOX2":
					{
						// Each row has its own bitmap, and the column sets the single bit NBIT in
						// it. A missing NBIT falls back to -1, which skips the edit.
						CoreLib.EEProm.BITMAP_N[] btm = (CoreLib.EEProm.BITMAP_N[])
						gestEventi.GetParametro((Control)sender,
						  "BITMAP[]_" + e.ColumnIndex.ToString(), null);
						int nbit = (int)gestEventi.GetParametro((Control)sender, "NBIT_" + e.ColumnIndex.ToString(),
						  -1);

						if (e.RowIndex < btm.Length && nbit >= 0)
						{
							bool b1 = btm[e.RowIndex].GetAt(nbit);
							btm[e.RowIndex].SetAt(nbit, (bool)dgv[e.ColumnIndex, e.RowIndex].Value);
							bool b2 = btm[e.RowIndex].GetAt(nbit);
							if (monitor_mode && b1 != b2)
							{
								AddToSync(btm[e.RowIndex], dgv);
								dgv[e.ColumnIndex, e.RowIndex].Style.BackColor = color_modify;
							}

						}
						break;
					}
					case "CMBBOX":
					{
						CoreLib.EEProm.BITMAP_N[] btm = (CoreLib.EEProm.BITMAP_N[])
						gestEventi.GetParametro((Control)sender,
						  "BITMAP[]_" + e.ColumnIndex.ToString(), null);
						// The combo text is matched against the Descrizione of the FLAG[] bitmaps.
						// The first match supplies the new bit pattern for this row.
						CoreLib.EEProm.BITMAP_N[] btmFLag = (CoreLib.EEProm.BITMAP_N[])
						gestEventi.GetParametro((Control)sender,
						  "FLAG[]_" + e.ColumnIndex.ToString(), null);
						int mask = (int)gestEventi.GetParametro((Control)sender, "MASK_" + e.ColumnIndex.ToString(),
						  -1);

						// The MASK setting is widened to the same bit count as the row bitmaps.
						// The default of -1 means the whole bitmap is replaced.
						CoreLib.EEProm.BITMAP_N mask_bitmap = new CoreLib.EEProm.BITMAP_N((btm[0]).ByteCount * 8).FromInt(mask);

						DataGridViewComboBoxCell dgvCell = (DataGridViewComboBoxCell)(dgv[e.ColumnIndex, e.RowIndex]);
						string s = dgvCell.Value.ToString();
						if (e.RowIndex < btm.Length)
						{
							CoreLib.EEProm.BITMAP_N currBitmap = btm[e.RowIndex];

							int n1 = currBitmap.ToInt();
							foreach (CoreLib.EEProm.BITMAP_N flag in btmFLag)
								if (flag.Descrizione == s)
								{
									if (mask < 0)
									{
										currBitmap.CopyFrom(flag);
										break;
									}
									else
									{
										// With a mask, only the bits set in the mask are copied
										// from the flag. Example: a mask of 0x0C copies bits 2 and
										// 3 and keeps every other bit of the row.
										for (int y = 0; y < currBitmap.ByteCount * 8; y++)
											if (mask_bitmap.GetAt(y))
												currBitmap.SetAt(y, flag.GetAt(y));
										break;
									}
								}
							int n2 = currBitmap.ToInt();
							if (monitor_mode && n1 != n2)
							{
								AddToSync(currBitmap, dgv);
								dgv[e.ColumnIndex, e.RowIndex].Style.ForeColor = color_modify;
							}
						}
						break;
					}
					case "TXT_CODE_BOX":
					{
						// Each row maps to an array of BITMAP8 cells that together hold one digit
						// code. The text is encoded into that array, and the string is read back
						// before and after to detect a change.
						CoreLib.EEProm.BITMAP_N[][] btmArray = (CoreLib.EEProm.BITMAP_N[][])
						gestEventi.GetParametro((Control)sender, "BITMAP[][]_" + e.ColumnIndex.ToString(),
						  null);
						DataGridViewTextBoxCell dgvCell = (DataGridViewTextBoxCell)(dgv[e.ColumnIndex, e.RowIndex]);
						if (e.RowIndex < btmArray.Length)
						{
							string s1 = CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericString(
							  (CoreLib.EEProm.BITMAP8[])btmArray[e.RowIndex]);
							CoreLib.EEProm.BITMAP8.SetCrossNibbleNumericString(
							  (CoreLib.EEProm.BITMAP8[])btmArray[e.RowIndex],
							  dgvCell.Value.ToString());
							string s2 = CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericString(
							  (CoreLib.EEProm.BITMAP8[])btmArray[e.RowIndex]);
							// A changed code queues every byte of the row's array, because any of
							// them may have changed.
							if (monitor_mode && s2 != s1)
								foreach (CoreLib.EEProm.BITMAP_N bitmapCode in (CoreLib.EEProm.BITMAP8[])btmArray[e.RowIndex])
								{
									AddToSync(bitmapCode, dgv);
									dgv[e.ColumnIndex, e.RowIndex].Style.ForeColor = color_modify;
								}
						}
						break;
					}
					// Works like TXT_CODE_BOX, but uses the encoder that also accepts the letters
					// A–F.
					case "TXT_CODE_BOX_AF":
					{

						CoreLib.EEProm.BITMAP_N[][] btmArray = (CoreLib.EEProm.BITMAP_N[][])
						gestEventi.GetParametro((Control)sender, "BITMAP[][]_" + e.ColumnIndex.ToString(),
						  null);
						DataGridViewTextBoxCell dgvCell = (DataGridViewTextBoxCell)(dgv[e.ColumnIndex, e.RowIndex]);
						if (e.RowIndex < btmArray.Length)
						{
							string s1 = CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericAnd_A_F_String(
							  (CoreLib.EEProm.BITMAP8[])btmArray[e.RowIndex]);
							CoreLib.EEProm.BITMAP8.SetCrossNibbleNumericAnd_A_F_String(
							  (CoreLib.EEProm.BITMAP8[])btmArray[e.RowIndex],
							  dgvCell.Value.ToString());
							string s2 =
							  CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericAnd_A_F_String(
								(CoreLib.EEProm.BITMAP8[])btmArray[e.RowIndex]);
							if (monitor_mode && s2 != s1)
								foreach (CoreLib.EEProm.BITMAP_N bitmapCode in (CoreLib.EEProm.BITMAP8[])btmArray[e.RowIndex])
								{
									AddToSync(bitmapCode, dgv);
									dgv[e.ColumnIndex, e.RowIndex].Style.ForeColor = color_modify;
								}
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Ends a SPOT session. Unsent changes can be flushed first, the CRC is then checked
		/// against the device, and the online connection is always closed at the end.
		/// </summary>
		public void FinalizeSpotMode()
		{
			Cursor.Current = Cursors.WaitCursor;
			if (monitor_mode && pa4 != null)
			{
				// Riguardo il need_to_sync:
				// Se ci sono ancora parametri da controllare chiedo se vuole salvarli
				if (need_to_sync.Count > 0 && pa4.isConnected())
				{
					DialogResult dr = MessageBox.Show(_TL("Ci sono modifiche SPOT non ancora allineate.\nSi vuole procedere ora?"),
						_TL("Modifiche non salvate in centrale"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (dr == DialogResult.Yes)
					{
						// request_finalize is cleared by Spot_onEnd or Spot_OnError, and that is
						// what stops the wait loop below.
						request_finalize = true;
						// Ma poi le trasferisco (con timeout di 30 secondi...)
						SyncNow();
						// Runs 600 steps of 50 ms, so it waits at most 30 seconds. DoEvents keeps
						// the UI message loop running during the wait.
						for (int i = 600; request_finalize && i > 0; i--)
						{
							Application.DoEvents();
							System.Threading.Thread.Sleep(50);
						}
					}
				}
				#region Controllo conderenza
				// Verifico che il crc globale della centrale e il mio siano uguali...
				if (!pa4.isConnected())
				{
					MessageBox.Show(_TL("La centrale non risulta connessa.\nSi consiglia di salvare la programmazione corrente e riprovare."),
						_TL("Errore sincronizzazione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					Cursor.Current = Cursors.WaitCursor;
					ushort crcCentraleGlobale, crcClientGlobale;
					bool b = pa4.RequestGlobalCRC(out crcCentraleGlobale);
					Cursor.Current = Cursors.Default;
					// The client CRC is taken from last_sync_eeprom, the snapshot of what has been
					// sent. Changes that were never sent therefore do not count as matching.
					crcClientGlobale = last_sync_eeprom.GetGCRC();
					if (b && crcClientGlobale == crcCentraleGlobale)
					{
						// The database copy is written only when the device answered and both CRCs
						// agree. Any other case shows the error message.
						last_sync_eeprom.SaveToDB(Xtream6Class.mainP.CodiceCliente, Xtream6Class.IDCentrale, Xtream6Class.VersioneEE, _TL("Salvataggio automatico a seguito di programmazione SPOT conclusa"));
						Xtream6Class.last_save_crc = crcClientGlobale;

						ActiveForm.LoadLabelEEprom(eeprom);

						MessageBox.Show(_TL("Procedura di sincronizzazione SPOT conclusa correttamente.\nLa programmazione è stata salvata automaticamente su database."),
							_TL("Programmazione SPOT conclusa"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						MessageBox.Show(_TL("Si sono verificati degli errori durante la finalizzazione della procedura SPOT.\nSi consiglia di salvare la programmazione corrente e riprovare."),
							_TL("Errore procedura SPOT"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				#endregion
				CloseOnLineConnection();
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Sets FINE_THREAD and blocks, pumping messages every 125 ms, until the online thread
		/// reports THREAD_ENDED. Only then does it leave monitor mode and close the device link.
		/// </summary>
		private void CloseOnLineConnection()
		{
			if (onLineC == null)
				return;
			onLineC.FINE_THREAD = true;
			while (!onLineC.THREAD_ENDED)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(125);
			}
			monitor_mode = false;
			if (pa4 != null)
			{
				// BYE is sent only while connected, and the connection is checked again before it
				// is ended.
				if (pa4.isConnected())
					pa4.SendCmdBYE();
				if (pa4.isConnected())
					pa4.EndConnection();
				if (pa4 != null) pa4.IamConnected = false;
			}
		}

		/// <summary>
		/// Progress callback. Each bitmap the device has acknowledged is dropped from need_to_sync,
		/// so the queue holds only what is still pending.
		/// </summary>
		public void Spot_OnProgress(int bitmap_rimanenti, CoreLib.EEProm.BITMAP_N last_bitmap_send)
		{
			if (need_to_sync.ContainsKey(last_bitmap_send))
				need_to_sync.Remove(last_bitmap_send);
		}

		/// <summary>
		/// Completion callback. It clears the queue and the highlights and turns the panel back on.
		/// </summary>
		public void Spot_onEnd()
		{
			errMonitor.Clear();
			need_to_sync.Clear();
			tabControlMain.Enabled = true;
			ResetControlli();  // Qui tolgo il colore di sfondo e rileggo gli ErrorText delle caselle per vedere se non è rimasto sfondo colorato
			// Copies the current EEPROM into last_sync_eeprom so that the next SyncNow compares
			// against what was just sent.
			last_sync_eeprom.FromByteArray(eeprom.ToByteArray(), 0);
			Cursor.Current = Cursors.Default;
			request_finalize = false;
		}

		/// <summary>
		/// Error callback. It stops the online thread first and remembers whether the stop had
		/// already been requested, so a shutdown that is already under way shows no message box.
		/// </summary>
		public void Spot_OnError(CoreLib.EEProm.BITMAP_N bitmap)
		{
			bool isInterrupted = !onLineC.FINE_THREAD;
			onLineC.FINE_THREAD = true;
			while (!onLineC.THREAD_ENDED)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(125);
			}
			bool isConnected = false;
			try
			{
				// When reading bitmap.Nome throws, the lost-connection message is chosen.
				// Otherwise the generic sync error is shown.
				string dummy = bitmap.Nome; // uso una funzione che non fa niente ma lancia eccezioni se non sono connesso
			}
			catch
			{
				isConnected = true;
			}
			string errore = "";
			if (isConnected)
				errore = _TL("E' stata perduta la connessione con la centrale.\nNon sarà possibile inviare le modifiche in modalità SPOT.");
			else
				errore = _TL("Si è verificato un errore durante la sincronizzazione SPOT.");
			errore += _TL("\nSi consiglia di salvare le modifiche eventualmente apportate e riprovare.");
			if (isInterrupted)
				MessageBox.Show(errore, _TL("Errore sincronizzazione SPOT"), MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			ResetControlli();
			// The tab control ends up disabled here, after ResetControlli has turned it back on.
			tabControlMain.Enabled = false;
			CloseOnLineConnection();
			Cursor.Current = Cursors.Default;
			request_finalize = false;

		}

		/// <summary>
		/// Clears the error provider and the sync queue, repaints each tab with the SPOT
		/// background, and resets the colours of the controls on each tab.
		/// </summary>
		private void ResetControlli()
		{
			errMonitor.Clear();
			need_to_sync.Clear();
			foreach (TabPage tab in tabControlMain.TabPages)
			{
				tab.BackColor = spot_background;
				foreach (Control c in tab.Controls)
					ResetControlli(c);
			}
			tabControlMain.Enabled = true;
		}

		/// <summary>
		/// A QCheckedListBox resets itself and is not searched further. Any other control resets
		/// the foreground colour of each of its children, recursively, but not its own.
		/// </summary>
		private void ResetControlli(Control c)
		{
			if (c is Xtream6.MyUserControls.QCheckedListBox)
			{
				((Xtream6.MyUserControls.QCheckedListBox)c).ResetCustomProperty();
			}
			else
			{
				foreach (Control cc in c.Controls)
				{
					cc.ForeColor = SystemColors.ControlText;
					ResetControlli(cc);
				}
			}
		}

		/// <summary>
		/// Compares the live EEPROM with the last-synced snapshot bitmap by bitmap, by index, and
		/// queues every differing one. The two arrays are expected to have the same layout.
		/// </summary>
		public void SyncNow()
		{
			if (!monitor_mode)
				return;
			Cursor.Current = Cursors.WaitCursor;
			CoreLib.EEProm.BITMAP_N[] bmpN = eeprom.ToBitMapArray();
			CoreLib.EEProm.BITMAP_N[] bmpNOld = last_sync_eeprom.ToBitMapArray();
			for (int i = 0; i < bmpN.Length; i++)
			{
				if (bmpN[i].IntValue != bmpNOld[i].IntValue)
					if (!need_to_sync.ContainsKey(bmpN[i]))
						need_to_sync.Add(bmpN[i], null);
			}
			if (need_to_sync.Count == 0)
			{
				Cursor.Current = Cursors.Default;
				return;
			}
			// The panel stays disabled until Spot_onEnd or Spot_OnError re-enables it, which
			// blocks edits during transfer.
			tabControlMain.Enabled = false;
			Application.DoEvents();
			foreach (CoreLib.EEProm.BITMAP_N bitmap in need_to_sync.Keys)
				onLineC.AddToSync(bitmap);
			// The queue size is recorded before any progress callback removes entries.
			numero_bitmap_to_sync = need_to_sync.Count;
		}

		/// <summary>
		/// Queues a bitmap only while monitoring is on and the online thread is not stopping. For a
		/// duplicate, the first control recorded is kept.
		/// </summary>
		private void AddToSync(CoreLib.EEProm.BITMAP_N bmp, Control c)
		{
			if (monitor_mode && !onLineC.FINE_THREAD)
				if (!need_to_sync.ContainsKey(bmp))
					need_to_sync.Add(bmp, c);
		}

		/// <summary>
		/// Turns on AutoScroll for every Panel and TabPage in the subtree.
		/// </summary>
		private void ShowScrollBar(Control c)
		{
			if (c is Panel)
				(c as Panel).AutoScroll = true;
			if (c is TabPage)
				(c as TabPage).AutoScroll = true;
			foreach (Control cc in c.Controls)
				ShowScrollBar(cc);
		}

		/// <summary>
		/// Fires before the tab switches and fills only the page about to be shown. Any tab not
		/// listed falls through to InitAll.
		/// </summary>
		private void tabControlMain_SelectedIndexChanging(object sender, TabPageChangeEventArgs e)
		{
			System.Console.WriteLine("Cambio in..." + e.NextTab.Name);
			ShowScrollBar(e.NextTab);
			if (e.NextTab.Name == tabPageInstall.Name)
			{
				InitInstallazione();
			}
			else if (e.NextTab.Name == tabPageTastiera.Name)
			{
				InitTastiere();
			}
			else if (e.NextTab.Name == tabPageA600.Name)
			{
				InitA600();
			}
			else if (e.NextTab.Name == tabPageSatelliti.Name)
			{
				InitSatelliti();
			}
			else if (e.NextTab.Name == tabPageInseritori.Name)
			{
				InitInseritori();
			}
			else if (e.NextTab.Name == tabPageZone.Name)
			{
				InitZone();
			}
			else if (e.NextTab.Name == tabPageSettori.Name)
			{
				InitSettori();
			}
			else if (e.NextTab.Name == tabPageUscite.Name)
			{
				InitUscite();
			}
			else if (e.NextTab.Name == tabPageTemporizzazioni.Name)
			{
				InitTemporizzazioni();
			}
			else if (e.NextTab.Name == tabPageCodici.Name)
			{
				InitCodici();
			}
			else if (e.NextTab.Name == tabPageTelefonico.Name)
			{
				InitTelefonico();
			}
			else if (e.NextTab.Name == tabPageProgOrario.Name)
			{
				InitProgOrario();
			}
			else if (e.NextTab.Name == tabPageParUtenti.Name)
			{
				InitParUtente();
			}
			else if (e.NextTab.Name == tabPageAccessi.Name)
			{
				InitAccessi();
			}
			else if (e.NextTab.Name == tabPageXWeb.Name)
			{
				InitXweb();
			}
			else
			{
				InitAll();
			}
		}

		/// <summary>
		/// The context-menu actions act on the checked list that was last right-clicked, which
		/// Memorizza_MouseDown records.
		/// </summary>
		private void selezionaTuttoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (last_mouse_down_control != null && last_mouse_down_control is System.Windows.Forms.CheckedListBox)
			{
				CheckedListBox chk = (CheckedListBox)last_mouse_down_control;
				for (int i = 0; i < chk.Items.Count; i++)
					chk.SetItemChecked(i, true);
			}
		}

		private void Memorizza_MouseDown(object sender, MouseEventArgs e)
		{
			if ((e.Button == MouseButtons.Right) && sender is Control)
				last_mouse_down_control = (Control)sender;
		}

		private void selezionaNessunoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (last_mouse_down_control != null && last_mouse_down_control is System.Windows.Forms.CheckedListBox)
			{
				CheckedListBox chk = (CheckedListBox)last_mouse_down_control;
				for (int i = 0; i < chk.Items.Count; i++)
					chk.SetItemChecked(i, false);
			}
		}

		private void invertiSelezioneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (last_mouse_down_control != null && last_mouse_down_control is System.Windows.Forms.CheckedListBox)
			{
				CheckedListBox chk = (CheckedListBox)last_mouse_down_control;
				for (int i = 0; i < chk.Items.Count; i++)
					chk.SetItemChecked(i, !chk.GetItemChecked(i));
			}
		}

		/// <summary>
		/// The From/To boxes are 1-based and inclusive. For example, 3 and 5 check items at indices
		/// 2 to 4. A From of 0 or less starts at the first item, and the range is cut at the end of
		/// the list.
		/// </summary>
		private void selezionaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (last_mouse_down_control != null && last_mouse_down_control is System.Windows.Forms.CheckedListBox)
			{
				int da = QConvert.GetIntOrZero(toolStripTextBoxDa.Text) - 1;
				int a = QConvert.GetIntOrZero(toolStripTextBoxA.Text) - 1;
				if (da < 0)
					da = 0;
				CheckedListBox chk = (CheckedListBox)last_mouse_down_control;
				for (int i = da; i < chk.Items.Count && i <= a; i++)
					chk.SetItemChecked(i, true);
			}
		}

		private void deselezionaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (last_mouse_down_control != null && last_mouse_down_control is System.Windows.Forms.CheckedListBox)
			{
				int da = QConvert.GetIntOrZero(toolStripTextBoxDa.Text) - 1;
				int a = QConvert.GetIntOrZero(toolStripTextBoxA.Text) - 1;
				if (da < 0)
					da = 0;
				CheckedListBox chk = (CheckedListBox)last_mouse_down_control;
				for (int i = da; i < chk.Items.Count && i <= a; i++)
					chk.SetItemChecked(i, false);
			}
		}

		private void btnSetCodeCliente_Click(object sender, EventArgs e)
		{
			int n_utente = lstNumCodiceCliente.SelectedIndex;
			if (n_utente >= 0)
				SetCodice(eeprom.codici_utente.utente[n_utente], txtStringaCodiceUtente, false);
		}

		/// <summary>
		/// Shows the code entry dialog and, on OK, writes the digits and their length into the
		/// given code structure. A code is accepted when its first byte is marked no_chk or when it
		/// passes the duplicate check.
		/// </summary>
		private void SetCodice(Xtream6.EEprom.CustomBitmaps.Strutt_codice s_code, TextBox txtBox, bool consenti_lettere_af)
		{
			CoreLib.EEProm.BITMAP8[] bCod = s_code.cifre;
			FrmInsertCode f = new FrmInsertCode(consenti_lettere_af);
			f.ShowDialog();
			if (f.premuto_ok)
			{
				// The current address is passed in so that the code's own stored digits are not
				// compared with themselves.
				if ((bCod[0]).Nome.EndsWith("struct_code_no_chk_cifre.[0]") || VerificaCodiceDoppio((bCod[0]).Address, f.txtCode1.Text))
				{
					if (consenti_lettere_af)
					{
						// The length is taken from the text as typed, before any padding.
						s_code.lungh.FromInt(f.txtCode1.Text.Length);
						CoreLib.EEProm.BITMAP8.SetCrossNibbleNumericAnd_A_F_String(bCod, f.txtCode1.Text);
						txtBox.Text = CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericAnd_A_F_String(bCod);
					}
					else
					{
						s_code.lungh.FromInt(f.txtCode1.Text.Length);
						// The digits are padded with 'F' to two characters per byte. For example,
						// with 3 bytes "1234" is written as "1234FF".
						CoreLib.EEProm.BITMAP8.SetCrossNibbleNumericString(bCod, f.txtCode1.Text.PadRight(2 * bCod.Length, 'F'));
						txtBox.Text = CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericString(bCod);
					}

				}
				else
				{
					MessageBox.Show(_TL("Il codice inserito è già in uso oppure è un codice riservato.\nSi prega di sceglierne un altro."),
						_TL("Codice non impostato"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// Every digit byte is queued after OK, whether or not the code was accepted.
				// Unchanged bytes are queued as well.
				for (int ii = 0; ii < s_code.cifre.Length; ii++)
					AddToSync(s_code.cifre[ii], txtBox);
			}
		}

		/// <summary>
		/// Returns false when the candidate clashes with a stored code, true otherwise, and also
		/// true for an empty candidate.
		/// </summary>
		private bool VerificaCodiceDoppio(int curr_address, String codiceCorrente)
		{

			List<String> list = new List<string>();
			List<CoreLib.EEProm.BITMAP8> listB = new List<CoreLib.EEProm.BITMAP8>();
			bool bStart = false;
			foreach (CoreLib.EEProm.BITMAP_N btmP in this.eeprom.ToBitMapArray())
			{
				// Walks all bitmaps in order. A struct_code_cifre.[0] entry starts collecting
				// bytes, and the next struct_code_lungh closes the group and cuts its decoded
				// string to that length.
				if (curr_address != btmP.Address)
					if (btmP.Nome.EndsWith("struct_code_cifre.[0]"))
					{
						bStart = true;
						listB.Clear();
					}
					else if (bStart && btmP.Nome.EndsWith("struct_code_lungh"))
					{
						int l = btmP.IntValue;
						bStart = false;
						string s = CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericString(listB.ToArray());
						string s2 = "";
						int j = 0;
						while (s2.Length < l && j < s.Length)
							s2 += s[j++];
						list.Add(s2);
					}
				// This add sits outside the address check, so bytes after the starting one are
				// collected even at the current address.
				if (bStart && btmP is CoreLib.EEProm.BITMAP8)
					listB.Add((CoreLib.EEProm.BITMAP8)btmP);
			}
			if (codiceCorrente != "")
			{
				int lungh = codiceCorrente.Length;
				string c1 = codiceCorrente.Substring(0, lungh - 1);
				string c2 = codiceCorrente.Substring(lungh - 1, 1);
				// A clash needs the same length and the same characters except the last, and then
				// a last digit that is equal, one apart, or 9 against 0. Example: with "1234"
				// stored, "1234", "1233" and "1235" are rejected, and "1237" is accepted.
				for (int i = 0; i < list.Count; i++)
					if (list[i].Trim() != "")
					{

						int lungh2 = list[i].Length;
						if (lungh == lungh2)
						{
							string cc1 = list[i].Substring(0, lungh - 1);
							string cc2 = list[i].Substring(lungh - 1, 1);
							if (c1 == cc1)
							{
								if (c2 == cc2)
									return false;
								if (Math.Abs(QConvert.GetIntOrZero(c2) - QConvert.GetIntOrZero(cc2)) == 1)
									return false;
								if ((c2 == "9" && cc2 == "0") || (c2 == "0" && cc2 == "9"))
									return false;
							}
						}
					}
			}
			return true;
		}

		private void btnSetCodeInstallatore_Click(object sender, EventArgs e)
		{
			SetCodice(eeprom.codici_servizio.installatore, txtCodiceInstallatore, false);
		}

		private void btnSetCodeComunicazione_Click(object sender, EventArgs e)
		{
			SetCodice(eeprom.codici_servizio.comunicazione, txtCodiceComunicazione, false);
		}

		private void btnSetCodeAccesso_Click(object sender, EventArgs e)
		{
			SetCodice(eeprom.codici_servizio.accesso, txtCodiceAccesso, true);
		}

		private void btnSetCodeProgr_Click(object sender, EventArgs e)
		{
			SetCodice(eeprom.codici_servizio.programmazione, txtCodiceProgrammazione, true);
		}




		/// <summary>
		/// The grid editors below work on the same eeprom object modally. The matching page is
		/// initialised again after the dialog closes so that it shows the edits.
		/// </summary>
		private void mostraInModalitàGRIGLIAToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FrmFastGui f = new FrmFastGui(this.eeprom, FrmFastGui.TipoGriglia.ZONE);

			f.WindowState = FormWindowState.Maximized;
			f.ShowDialog();
			InitZone();
		}

		private void btnFastCodici_Click(object sender, EventArgs e)
		{
			FrmFastGui f = new FrmFastGui(this.eeprom, FrmFastGui.TipoGriglia.CODICI);
			f.WindowState = FormWindowState.Maximized;
			f.ShowDialog();
			InitCodici();
		}

		private void btnFastGuiOC_Click(object sender, EventArgs e)
		{
			FrmFastGui f = new FrmFastGui(this.eeprom, FrmFastGui.TipoGriglia.OC);
			f.WindowState = FormWindowState.Maximized;
			f.ShowDialog();
			InitUscite();
		}


		/// <summary>
		/// Creates or fills the table named by tipologia with "numero" and "nome" columns, then
		/// sets the name on every row whose numero equals ns, or adds a new row when there is none.
		/// </summary>
		private System.Data.DataSet ImpostaNome(System.Data.DataSet ds, string tipologia, int ns, string nome)
		{
			try
			{
				// La tabella, l'ho già creata prima...
				System.Data.DataTable dt;
				if (ds.Tables.Contains(tipologia))
					dt = ds.Tables[tipologia];
				else
					dt = ds.Tables.Add(tipologia);
				if (!dt.Columns.Contains("numero"))
					dt.Columns.Add("numero");
				if (!dt.Columns.Contains("nome"))
					dt.Columns.Add("nome");
				bool bAgg = false;

				foreach (System.Data.DataRow row in dt.Rows)
					if (row["numero"].ToString() == ns.ToString())
					{
						row["nome"] = nome;
						bAgg = true;
					}
				if (!bAgg)
				{
					System.Data.DataRow newRow = dt.Rows.Add();
					newRow["numero"] = ns.ToString();
					newRow["nome"] = nome;
				}
				return ds;
			}
			catch
			{
				// Any exception gives back a new empty DataSet instead of the one passed in.
				return new System.Data.DataSet();
			}
		}





		#endregion

	}
}
