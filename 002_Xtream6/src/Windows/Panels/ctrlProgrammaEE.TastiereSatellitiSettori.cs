/*
 * Event handlers for a configuration panel that keep its keypad, satellite, sector, patrol and
 * double-zone controls in step with the in-memory `eeprom` image. Most handlers read the selected
 * row or item, write the matching bitmap fields, and show, hide or refill dependent controls.
 * Context travels between handlers as named parameters stored on controls through `gestEventi`,
 * such as the current keypad record under "CURR_TASTIERA" and the satellite number under
 * "NUM_SAT". The satellite handlers form a chain: the enable list refreshes the type combo, and
 * the type combo rebuilds the remote-position combo. When `monitor_mode` is set, changed fields
 * are passed to `AddToSync` and their controls are recoloured.
 */
using System;
using System.Windows.Forms;

using CoreLib;
using CoreLib.EEProm;
using static CoreLib.Class.Utils;

using Xtream6.Class;
using Xtream6.EEprom;
using static Xtream6.EEprom.CustomBitmaps;
using Xtream6.MyUserControls;

namespace Xtream6.Windows.Panels
{
	public partial class ctrlProgrammaEE : UserControl
	{
		#region funzioni

		#region tastiere

		#region tastiere LCD

		/*****************************************************************/
		/*                                                               */
		/* Eventi sui tastiere LCD                                       */
		/*                                                               */
		/*****************************************************************/

		void cmbTeastLed_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The current keypad record is stored as a parameter on `cmbTeastLed1` and is shared
			// by all four LED combos, so the one lookup serves whichever combo raised the event.
			// The default is null when no record was stored.
			Tastiere_lcd tastlcd = (Xtream6.EEprom.CustomBitmaps.Tastiere_lcd)
				gestEventi.GetParametro(cmbTeastLed1, "CURR_TASTIERA", null);

			// The sender selects the slot: combos 1 to 4 map to `associazioneLed` indices 0 to 3.
			if (sender == cmbTeastLed1)
			{
				// The numeric box is shown first and hidden only in the LCD_LED case, so its
				// visibility always follows the current selection rather than the previous one.
				numOcLed1.Show();
				// Masking with 0xf000 keeps only the top four bits of the 16-bit flag value, and
				// those bits are compared against the `Dispositivo` kinds. The ZONA, STATO and
				// fallback branches below make identical `FillNumericUD` calls, so only LCD_LED
				// changes the outcome.
				if ((((FlagContainer)
					cmbTeastLed1.SelectedItem).flag.IntValue & 0xf000) == (int)Dispositivo.LCD_LED)
					numOcLed1.Hide();
				else if (
					(((FlagContainer)
					cmbTeastLed1.SelectedItem).flag.IntValue & 0xf000) == (int)Dispositivo.ZONA)
				{
					FillNumericUD(numOcLed1,
						(BITMAP_N)tastlcd.associazioneLed[0], 1,
						8, 4095, 0, true);
				}
				else if (
					(((FlagContainer)
					cmbTeastLed1.SelectedItem).flag.IntValue & 0xf000) == (int)Dispositivo.STATO)
					{
						FillNumericUD(numOcLed1,
							(BITMAP_N)tastlcd.associazioneLed[0], 1,
							8, 4095, 0, true);
					}
					else
					{
						FillNumericUD(numOcLed1,
							(BITMAP_N)tastlcd.associazioneLed[0], 1, 
							8, 4095, 0, true);
					}
			}
			else if (sender == cmbTeastLed2)
			{
				// Same logic as slot 1, using index 1 of `associazioneLed`.
				numOcLed2.Show();
				if ((((FlagContainer)
					cmbTeastLed2.SelectedItem).flag.IntValue & 0xf000) == (int)Dispositivo.LCD_LED)
					numOcLed2.Hide();
				else if ((((FlagContainer)
					cmbTeastLed2.SelectedItem).flag.IntValue & 0xf000) == (int)Dispositivo.ZONA)
				{
					FillNumericUD(numOcLed2,
						(BITMAP_N)tastlcd.associazioneLed[1], 1,
						8, 4095, 0, true);
				}
				else if (
					(((FlagContainer)
					cmbTeastLed2.SelectedItem).flag.IntValue & 0xf000) == (int)Dispositivo.STATO)
					{
						FillNumericUD(numOcLed2,
							(BITMAP_N)tastlcd.associazioneLed[1], 1,
							8, 4095, 0, true);
					}
				else
				{
					FillNumericUD(numOcLed2,
						(BITMAP_N)tastlcd.associazioneLed[1], 1,
						8, 4095, 0, true);
				}
			}
			else if (sender == cmbTeastLed3)
			{
				// Same logic as slot 1, using index 2 of `associazioneLed`.
				numOcLed3.Show();
				if ((((FlagContainer)
					cmbTeastLed3.SelectedItem).flag.IntValue & 0xf000) == (int)Dispositivo.LCD_LED)
					numOcLed3.Hide();
				else if ((((FlagContainer)
					cmbTeastLed3.SelectedItem).flag.IntValue & 0xf000) == (int)Dispositivo.ZONA)
				{
					FillNumericUD(numOcLed3,
						(BITMAP_N)tastlcd.associazioneLed[2], 1,
						8, 4095, 0, true);
				}
				else if (
					(((FlagContainer)
					cmbTeastLed3.SelectedItem).flag.IntValue & 0xf000) == (int)Dispositivo.STATO)
				{
					FillNumericUD(numOcLed3,
						(BITMAP_N)tastlcd.associazioneLed[2], 1,
						8, 4095, 0, true);
				}
				else
				{
					FillNumericUD(numOcLed3,
						(BITMAP_N)tastlcd.associazioneLed[2], 1,
						8, 4095, 0, true);
				}
			}
			else if (sender == cmbTeastLed4)
			{
				// Same logic as slot 1, using index 3 of `associazioneLed`.
				numOcLed4.Show();
				if ((((FlagContainer)
					cmbTeastLed4.SelectedItem).flag.IntValue & 0xf000) == (int)Dispositivo.LCD_LED)
					numOcLed4.Hide();
				else if ((((FlagContainer)
					cmbTeastLed4.SelectedItem).flag.IntValue & 0xf000) == (int)Dispositivo.ZONA)
				{
					FillNumericUD(numOcLed4,
						(BITMAP_N)tastlcd.associazioneLed[3], 1,
						8, 4095, 0, true);
				}
				else if (
					(((FlagContainer)
					cmbTeastLed4.SelectedItem).flag.IntValue & 0xf000) == (int)Dispositivo.STATO)
					{
						FillNumericUD(numOcLed4,
							(BITMAP_N)tastlcd.associazioneLed[3], 1,
							8, 4095, 0, true);
					}
					else
					{
						FillNumericUD(numOcLed4,
							(BITMAP_N)tastlcd.associazioneLed[3], 1,
							8, 4095, 0, true);
					}
			}
		}

		/// <summary>
		/// Sets up the numeric box beside each of the four key combos from the action kind in the
		/// top four bits of the selected flag. PULSANTE, MAPPING, CICLA_SETTORI, CICLA_RONDE and
		/// BLOCCA_CICLO hide the box. ZONA, STATO and IMPIANTO fill it from `operazioneTasti` with
		/// 8 as the fourth argument, and any other action passes 9 instead.
		/// </summary>
		void cmbTeastPuls_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The keypad record is read from `cmbTeastLed1`, the same place the LED handler uses,
			// so both handlers work on one shared record.
			Tastiere_lcd tastlcd = (Xtream6.EEprom.CustomBitmaps.Tastiere_lcd)
				gestEventi.GetParametro(cmbTeastLed1, "CURR_TASTIERA", null);

			if (sender == cmbTeastPuls1)
			{
				// Shown first so that only the hiding cases below leave it invisible.
				numOcTasto1.Show();
				if ((((FlagContainer)cmbTeastPuls1.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.PULSANTE)
					numOcTasto1.Hide();
				else if ((((FlagContainer)cmbTeastPuls1.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.MAPPING)
					numOcTasto1.Hide();
				else if ((((FlagContainer)cmbTeastPuls1.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.CICLA_SETTORI)
					numOcTasto1.Hide();
				else if ((((FlagContainer)cmbTeastPuls1.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.CICLA_RONDE)
					numOcTasto1.Hide();
				else if ((((FlagContainer)cmbTeastPuls1.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.BLOCCA_CICLO)
					numOcTasto1.Hide();
				else if (
					(((FlagContainer)cmbTeastPuls1.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.ZONA)
				{
					FillNumericUD(numOcTasto1,
						(BITMAP_N)tastlcd.operazioneTasti[0], 1,
						8, 4095, 0, true);
				}
				else if (
					(((FlagContainer)cmbTeastPuls1.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.STATO)
				{
					FillNumericUD(numOcTasto1,
						(BITMAP_N)tastlcd.operazioneTasti[0], 1,
						8, 4095, 0, true);
				}
				else if (
					(((FlagContainer)cmbTeastPuls1.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.IMPIANTO)
				{
					FillNumericUD(numOcTasto1,
						(BITMAP_N)tastlcd.operazioneTasti[0], 1, 8, 4095, 0, true);
				}
				else
				{
					// The fallback case is the only one that passes 9 instead of 8.
					FillNumericUD(numOcTasto1,
						(BITMAP_N)tastlcd.operazioneTasti[0], 1,
						9, 4095, 0, true);
				}
			}
			// Each sender test is a separate `if`, not an `else if`. Since the sender can equal
			// only one combo, at most one block runs.
			if (sender == cmbTeastPuls2)
			{
				// Key 2 uses index 1 of `operazioneTasti`, with the same action rules as key 1.
				numOcTasto2.Show();
				if ((((FlagContainer)cmbTeastPuls2.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.PULSANTE)
					numOcTasto2.Hide();
				else if ((((FlagContainer)cmbTeastPuls2.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.MAPPING)
					numOcTasto2.Hide();
				else if ((((FlagContainer)cmbTeastPuls2.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.CICLA_SETTORI)
					numOcTasto2.Hide();
				else if ((((FlagContainer)cmbTeastPuls2.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.CICLA_RONDE)
					numOcTasto2.Hide();
				else if ((((FlagContainer)cmbTeastPuls2.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.BLOCCA_CICLO)
					numOcTasto2.Hide();
				else if (
					(((FlagContainer)cmbTeastPuls2.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.ZONA)
				{
					FillNumericUD(numOcTasto2,
						(BITMAP_N)tastlcd.operazioneTasti[1], 1,
						8, 4095, 0, true);
				}
				else if (
					(((FlagContainer)cmbTeastPuls2.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.STATO)
				{
					FillNumericUD(numOcTasto2,
						(BITMAP_N)tastlcd.operazioneTasti[1], 1,
						8, 4095, 0, true);
				}
				else if (
					(((FlagContainer)cmbTeastPuls2.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.IMPIANTO)
				{
					FillNumericUD(numOcTasto2,
						(BITMAP_N)tastlcd.operazioneTasti[1], 1, 8, 4095, 0, true);
				}
				else
				{
					FillNumericUD(numOcTasto2,
						(BITMAP_N)tastlcd.operazioneTasti[1], 1,
						9, 4095, 0, true);
				}
			}
			if (sender == cmbTeastPuls3)
			{
				// Key 3 uses index 2 of `operazioneTasti`.
				numOcTasto3.Show();
				if ((((FlagContainer)cmbTeastPuls3.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.PULSANTE)
					numOcTasto3.Hide();
				else if ((((FlagContainer)cmbTeastPuls3.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.MAPPING)
					numOcTasto3.Hide();
				else if ((((FlagContainer)cmbTeastPuls3.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.CICLA_SETTORI)
					numOcTasto3.Hide();
				else if ((((FlagContainer)cmbTeastPuls3.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.CICLA_RONDE)
					numOcTasto3.Hide();
				else if ((((FlagContainer)cmbTeastPuls3.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.BLOCCA_CICLO)
					numOcTasto3.Hide();
				else if (
					(((FlagContainer)cmbTeastPuls3.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.ZONA)
				{
					FillNumericUD(numOcTasto3,
						(BITMAP_N)tastlcd.operazioneTasti[2], 1,
						8, 4095, 0, true);
				}
				else if (
					(((FlagContainer)cmbTeastPuls3.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.STATO)
				{
					FillNumericUD(numOcTasto3,
						(BITMAP_N)tastlcd.operazioneTasti[2], 1,
						8, 4095, 0, true);
				}
				else if (
					(((FlagContainer)cmbTeastPuls3.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.IMPIANTO)
				{
					FillNumericUD(numOcTasto3,
						(BITMAP_N)tastlcd.operazioneTasti[2], 1, 8, 4095, 0, true);
				}
				else
				{
					FillNumericUD(numOcTasto3,
						(BITMAP_N)tastlcd.operazioneTasti[2], 1,
						9, 4095, 0, true);
				}
			}
			if (sender == cmbTeastPuls4)
			{
				// Key 4 uses index 3 of `operazioneTasti`.
				numOcTasto4.Show();
				if ((((FlagContainer)cmbTeastPuls4.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.PULSANTE)
					numOcTasto4.Hide();
				else if ((((FlagContainer)cmbTeastPuls4.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.MAPPING)
					numOcTasto4.Hide();
				else if ((((FlagContainer)cmbTeastPuls4.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.CICLA_SETTORI)
					numOcTasto4.Hide();
				else if ((((FlagContainer)cmbTeastPuls4.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.CICLA_RONDE)
					numOcTasto4.Hide();
				else if ((((FlagContainer)cmbTeastPuls4.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.BLOCCA_CICLO)
					numOcTasto4.Hide();
				else if (
					(((FlagContainer)cmbTeastPuls4.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.ZONA)
				{
					FillNumericUD(numOcTasto4,
						(BITMAP_N)tastlcd.operazioneTasti[3], 1,
						8, 4095, 0, true);
				}
				else if (
					(((FlagContainer)cmbTeastPuls4.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.STATO)
				{
					FillNumericUD(numOcTasto4,
						(BITMAP_N)tastlcd.operazioneTasti[3], 1,
						8, 4095, 0, true);
				}
				else if (
					(((FlagContainer)cmbTeastPuls4.SelectedItem).flag.IntValue & 0xf000)
					== (int)Azione.IMPIANTO)
				{
					FillNumericUD(numOcTasto4,
						(BITMAP_N)tastlcd.operazioneTasti[3], 1, 8, 4095, 0, true);
				}
				else
				{
					FillNumericUD(numOcTasto4,
						(BITMAP_N)tastlcd.operazioneTasti[3], 1,
						9, 4095, 0, true);
				}
			}
		}

		#endregion

		#region tastiere LCD

		#region impianto

		/*****************************************************************/
		/*                                                               */
		/* Eventi sull'impianto                                          */
		/*                                                               */
		/*****************************************************************/

		void chkSatellitiABilitati_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// Negative indices are ignored, so no bitmap bit outside the list is touched.
			if (e.Index < 0)
				return;
			
			// `ItemCheck` fires before the list updates its own check state, so the new state is
			// taken from `e.NewValue`. That state is written straight into bit `e.Index` of
			// `bmp_satelliti`.
			if (e.NewValue == System.Windows.Forms.CheckState.Checked)
				((BITMAP_N)eeprom.param_gen.bmp_satelliti).SetAt(e.Index, true);
			else
			{
				((BITMAP_N)eeprom.param_gen.bmp_satelliti).SetAt(e.Index, false);
				// A disabled satellite has no terminals or remote position to show, so their
				// groups are hidden.
				this.grpAssTelecomando.Hide();
				this.grpSatMorsetti.Hide();
				this.grpAssTelecomando.Hide();
			}
			
			// Calling the selection handler directly rebuilds the type combo from the bit just
			// written, enabling or disabling it to match.
			chkSatellitiABilitati_SelectedIndexChanged(this, new EventArgs());
			
			// In monitor mode, the changed row is coloured and the whole satellite bitmap is
			// queued for sync against this list.
			if (monitor_mode)
			{
				((QCheckedListBox)sender).SetColoreRiga(e.Index, brush_modify);
				AddToSync(eeprom.param_gen.bmp_satelliti, chkSatellitiABilitati);
			}
		}

		/// <summary>
		/// The selected row number is used directly as the satellite number, which indexes both
		/// `bmp_satelliti` and `tipo_satelliti`.
		/// </summary>
		void chkSatellitiABilitati_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (chkSatellitiABilitati.SelectedIndex < 0)
				return;
			
			int num_sat = chkSatellitiABilitati.SelectedIndex;
			
			// `Application.DoEvents` processes pending window messages before the combo is
			// rebuilt.
			System.Windows.Forms.Application.DoEvents();

			if (((BITMAP_N)eeprom.param_gen.bmp_satelliti).GetAt(num_sat) == true)
			{
				cmbTipoSatellite.Enabled = true;
				// The handler is detached while the items are cleared and refilled, so the rebuild
				// does not fire the type handler partway through. It is reattached before
				// `SelectedItem` is assigned, so that assignment does fire it, which then shows
				// the terminal and remote groups.
				gestEventi.UnSet_SelectedIndexChanged(cmbTipoSatellite);
				cmbTipoSatellite.Items.Clear();
				CmbItem selected = null;
				foreach (BITMAP_N bmp in eeprom.FLAG_TIPO_SATELLITE)
				{
					CmbItem c = new CmbItem(bmp, bmp.Descrizione);
					cmbTipoSatellite.Items.Add(c);
					// The preselected item is the flag whose value equals the stored type. If none
					// matches, `selected` stays null and the type handler returns early.
					if (bmp.IntValue == ((BITMAP_N)eeprom.tipo_satelliti[num_sat]).IntValue)
						selected = c;
				}
				// Stores which satellite the combo is editing, since the type handler has no other
				// way to know.
				gestEventi.AddParametro(cmbTipoSatellite, "NUM_SAT", num_sat);
				gestEventi.Set_SelectedIndexChanged(cmbTipoSatellite, new EventHandler(cmbTipoSatellite_SelectedIndexChanged));
				cmbTipoSatellite.SelectedItem = selected;
			}
			else
			{
				// The handler is detached before the selection is reset, so clearing the combo
				// writes nothing back to the eeprom.
				gestEventi.UnSet_SelectedIndexChanged(cmbTipoSatellite);
				cmbTipoSatellite.SelectedIndex = -1;
				cmbTipoSatellite.Enabled = false;
				grpAssTelecomando.Hide();
			}
		}

		void cmbTipoSatellite_SelectedIndexChanged(object sender, EventArgs e)
		{
			// questo evento viene invocato sia manualmente dal sottoprogramma 
			// chkSatellitiABilitati_SelectedIndexChanged sia naturalmente quando cambia la combobox,
			// quindi un po' di trucco per scoprire qual'è il satellite in questione
			
			grpAssTelecomando.Hide();
			// Both groups start hidden, and only a recognised satellite type shows them again.
			grpSatMorsetti.Hide();
			
			if (cmbTipoSatellite.SelectedItem == null)
				return;
			
			// Each combo item's key is the `BITMAP_N` flag itself, so its integer value is the new
			// type code.
			int nuovoTipoSatellite = 
				((BITMAP_N)
				     (((CmbItem)cmbTipoSatellite.SelectedItem).chiave)).IntValue;
			
			// The default -1 means no satellite number was stored on the combo.
			int num_sat = (int)gestEventi.GetParametro(cmbTipoSatellite, "NUM_SAT", -1);
			
			if (monitor_mode)
			{				
				if (num_sat >= 0)
				{
					// A sync entry and the highlight colour are added only when the type really
					// differs from the stored one, so reselecting the same type leaves nothing
					// queued.
					if (((BITMAP_N)eeprom.tipo_satelliti[num_sat]).IntValue != nuovoTipoSatellite)
					{
						AddToSync(eeprom.tipo_satelliti[num_sat], cmbTipoSatellite);
						cmbTipoSatellite.ForeColor = this.color_modify;
					}
				}
			}

			// The type is written back only for a known satellite. The lookup below then uses the
			// stored value.
			if (num_sat >= 0)
				((BITMAP_N)eeprom.tipo_satelliti[num_sat]).FromInt(nuovoTipoSatellite);
			
			// adesso in num_sat c'è il numero del satellite che l'utente sta modificando,
			// sappiamo però da che tipo di satellite si sta spostando
			int nuovo_valore = ((BITMAP_N)eeprom.tipo_satelliti[num_sat]).IntValue;

			// `GetSatellite` maps the type code to a satellite description. A null result leaves
			// both groups hidden.
			Satellite sat = Xtream6.Class.Satellite.GetSatellite(nuovo_valore);
			if (sat != null)
			{
				grpSatMorsetti.Show();
				lblMorsetti.Text = "";
				// Lists each enabled terminal's description, one per line.
				foreach (int morsetto in sat.GetMorsettiAbilitati())
					lblMorsetti.Text += sat.GetDescrizioneMorsetto(morsetto) + "\r\n";
				
				// For a wireless satellite, the position combo offers "Non associato" (key 255),
				// every free position (slot value 255) and the position already held by this
				// satellite. Positions held by other satellites are left out. Example: with
				// `sat_tcm` = {255, 3, 0} and `num_sat` 0, the items are Non associato, Posizione
				// 1 and Posizione 3, with Posizione 3 selected.
				if (sat.isWireless())
				{
					grpAssTelecomando.Show();
					// Detached during the rebuild and reattached before `SelectedItem` is set, the
					// same way as the type combo.
					gestEventi.UnSet_SelectedIndexChanged(cmbAssTel);
					cmbAssTel.Items.Clear();
					CmbItem selected = new CmbItem(255, "Non associato");
					cmbAssTel.Items.Add(selected);
					for (int i = 0; i < eeprom.sat_tcm.Length; i++)
					{
						if (((BITMAP_N)eeprom.sat_tcm[i]).IntValue == 255)
							cmbAssTel.Items.Add(new CmbItem(i, "Posizione " + ((int)(i + 1)).ToString()));
						else if (((BITMAP_N)eeprom.sat_tcm[i]).IntValue == num_sat)
						{
							CmbItem c = new CmbItem(i, "Posizione " + ((int)(i + 1)).ToString());
							cmbAssTel.Items.Add(c);
							selected = c;
						}
					}
					// Passes the satellite number on to the position handler.
					gestEventi.AddParametro(cmbAssTel, "NUM_SAT", num_sat);
					gestEventi.Set_SelectedIndexChanged(cmbAssTel, new EventHandler(cmbAssTel_SelectedIndexChanged));
					cmbAssTel.SelectedItem = selected;
				}
				else
				{
					// A satellite that is not wireless gives up any remote position it held. Each
					// freed slot is set to 255 and queued through `AddToSync`, whether or not
					// monitor mode is on.
					for (int i = 0; i < eeprom.sat_tcm.Length; i++)
					{
						if (((BITMAP_N)eeprom.sat_tcm[i]).IntValue == num_sat)
						{
							((BITMAP_N)eeprom.sat_tcm[i]).IntValue = 255;
							AddToSync(eeprom.sat_tcm[i], cmbTipoSatellite);
						}
					}
					grpAssTelecomando.Hide();
				}
			}
		}

		void cmbAssTel_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Reads the satellite number that the type handler stored on this combo.
			int num_sat = (int)gestEventi.GetParametro(cmbAssTel, "NUM_SAT", -1);
			
			// The handler returns when no satellite number is stored (default -1).
			if (num_sat != 255 && num_sat < 0)
				return;
			
			// stesso trucco della combobox sopra per determinare se e stato invocato
			// dall'utente o da codice
			
			if (cmbAssTel.SelectedItem == null)
				return;

			// The key is a position index into `sat_tcm`, or 255 for "Non associato".
			int nuova_associazione = (int)
				(((CmbItem)cmbAssTel.SelectedItem).chiave);
			
			// A snapshot is taken before the edit so that monitor mode can tell whether anything
			// changed.
			int[] oldSat = new int[eeprom.sat_tcm.Length];
			for (int i = 0; i < eeprom.sat_tcm.Length; i++)
				oldSat[i] = ((BITMAP_N)eeprom.sat_tcm[i]).IntValue;
			
			// azzera il dato vecchio poi scrive il nuovo
			for (int i = 0; i < eeprom.sat_tcm.Length; i++)
			{
				// Every slot holding this satellite is cleared first, so after the write the
				// satellite sits in at most one position. Example: choosing Posizione 4 (key 3)
				// while slot 0 holds satellite 2 sets slot 0 to 255 and slot 3 to 2.
				if (((BITMAP_N)eeprom.sat_tcm[i]).IntValue == num_sat)
					((BITMAP_N)eeprom.sat_tcm[i]).IntValue = 255;
			}
			// Key 255 only clears the old position and writes nothing new.
			if (nuova_associazione >= 0 && nuova_associazione != 255)
				((BITMAP_N)eeprom.sat_tcm[nuova_associazione]).FromInt(num_sat);
			
			int[] newSat = new int[eeprom.sat_tcm.Length];
			for (int i = 0; i < eeprom.sat_tcm.Length; i++)
				newSat[i] = ((BITMAP_N)eeprom.sat_tcm[i]).IntValue;
			
			// If any slot changed, all slots are queued for sync against the combo that raised the
			// event.
			if (monitor_mode)
			{
				bool different = false;
				for (int i = 0; i < eeprom.sat_tcm.Length; i++)
				{
					if (oldSat[i] != newSat[i])
					{
						different = true;
						break;
					}
				}
				if (different)
				{
					for (int i = 0; i < eeprom.sat_tcm.Length; i++)
						AddToSync(eeprom.sat_tcm[i], (Control)sender);
				}
			}
		}

		#endregion

		#region settori

		/*****************************************************************/
		/*                                                               */
		/* Eventi sui settori                                            */
		/*                                                               */
		/*****************************************************************/

		void chkLstSettori_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The selected row number is the sector number, which indexes `zone_settori`.
			int index = chkLstSettori.SelectedIndex;
			
			if (index >= 0)
			{
				chkLstSettZone.Enabled = true;
				// The zone list is usable only for a sector that is checked. An unchecked sector
				// disables the list and leaves it unchanged.
				if (chkLstSettori.GetItemChecked(index) == false)
				{
					chkLstSettZone.Enabled = false;
					return;
				}
				
				// in data abbiamo la bitmap attuale
				BITMAP_N[] data = eeprom.zone_settori[index];
				
				// Ten display items are built, one per zone, and each carries the zone's name.
				BITMAP_N[] items = new BITMAP_N[10];
				
				// This loop reuses `index` as its counter, which overwrites the sector number.
				// That is why the sector's bitmap was read into `data` beforehand.
				for (index = 0; index < 10; index++)
				{
					// creo un fantoccio usa e getta
					items[index] = new BITMAP8("", eeprom.GetNomeZona(index));
					// lo imposto al valore esatto per avere il nome giusto
					items[index].SetAt(index % 8, true);
					// in counter mantengo il numero di settori che usano questa zona
					int counter = 0;
					// Zone numbers are split into a bitmap group and a bit within that group.
					// Example: zone 9 gives group 1 and bit 1.
					int zg = index / 8;
					int zs = index % 8;
					// Counts the active sectors that include this zone. Inactive sectors are
					// skipped even if their bitmap bit is set.
					for (int nstt = 0; nstt < eeprom.zone_settori.Length; nstt++)
					{
						if (
							((BITMAP_N)eeprom.param_gen.settori_attivi).GetAt(nstt) &&
							((BITMAP_N)eeprom.zone_settori[nstt][zg]).GetAt(zs)
							)
							counter++;
					}
					// A zone shared by several active sectors gets a count suffix, for example "
					// (x3)". A zone used by one sector or none keeps its plain name.
					if (counter > 1)
						items[index].Descrizione += string.Format(" (x{0})", counter);
				}

				
				// The zone list is filled from the selected sector's bitmaps, using the labelled
				// items built above.
				FillCheckListBox(
					chkLstSettZone,
					data,
					items
				);
				
			}

		}

		#endregion

		#region ronde

		/*****************************************************************/
		/*                                                               */
		/* Eventi sulle ronde                                            */
		/*                                                               */
		/*****************************************************************/

		void lstSettRonde_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Nothing is filled when no patrol row is selected.
			if (lstSettRonde.SelectedIndex >= 0)
			{
				int index = lstSettRonde.SelectedIndex;
				
				// The same `settore` field feeds both the numeric box and the checkbox below,
				// which receives argument 7.
				FillNumericUD(
					numSettRonde, 
					eeprom.ronda[index].settore,
					0, 8, 127, 0, false
				);
				
				FillCheckBox(
					chkSettRondaAccMan, 
					eeprom.ronda[index].settore, 
					7
				);
				
				// The patrol time is loaded into its own numeric box with limits 0 and 255.
				FillNumericUD(
					numSettRondaTempo, 
					eeprom.ronda[index].tempo,
					0, 255
				);
			}

		}

		#endregion

		#region zone

		/*****************************************************************/
		/*                                                               */
		/* Eventi sulle zone                                             */
		/*                                                               */
		/*****************************************************************/

		#region zone and
		void lstZoneLogiche_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The selected logical zone is loaded through `LoadCurrentZona`.
			LoadCurrentZona();
		}

		void dgZoneAnd_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Only edits in column 3 of a real row are handled. Changes in other columns are
			// ignored.
			if (e.RowIndex >= 0 && e.ColumnIndex == 3)
			{
				bool primaZonaDoppia = false;
				bool secondaZonaDoppia = false;

				// The first zone of the row counts as double only when its column 1 text is
				// neither the ANDOR nor the ANDOS description. Column 2 is tested the same way for
				// the second zone.
				if (dgZoneAnd[1, e.RowIndex].Value.ToString() != eeprom._FLAG_TIPO_ZONE_DOPPIE[(int)TipoZonaDoppia.ANDOR].Descrizione
					&&
					dgZoneAnd[1, e.RowIndex].Value.ToString()
					!=
					eeprom._FLAG_TIPO_ZONE_DOPPIE[(int)TipoZonaDoppia.ANDOS].Descrizione)
				{
					primaZonaDoppia = true;
				}
		
				if (dgZoneAnd[2, e.RowIndex].Value.ToString()
					!=
					eeprom._FLAG_TIPO_ZONE_DOPPIE[(int)TipoZonaDoppia.ANDOR].Descrizione
					&&
					dgZoneAnd[2, e.RowIndex].Value.ToString()
					!=
					eeprom._FLAG_TIPO_ZONE_DOPPIE[(int)TipoZonaDoppia.ANDOS].Descrizione)
				{
					secondaZonaDoppia = true;
				}

				// Column 3 stays editable only when both zones count as double. Its boolean is
				// then written to bit 15 of both the first and second combination entries for that
				// row, so the two entries always agree.
				if ((primaZonaDoppia) && (secondaZonaDoppia)
					 &&
					 (e.ColumnIndex == 3))
				{
					dgZoneAnd[3, e.RowIndex].ReadOnly = false;
					bool temp = (bool)dgZoneAnd[3, e.RowIndex].Value;
					int riga = e.RowIndex;
					((BITMAP_N)eeprom._PRIMA_CMB_ZONE_DOPPIA[riga]).SetAt(15, temp);
					((BITMAP_N)eeprom._SECONDA_CMB_ZONE_DOPPIA[riga]).SetAt(15, temp);
				}
				else
				{
					// Otherwise column 3 is locked and nothing is written to the eeprom.
					dgZoneAnd[3, e.RowIndex].ReadOnly = true;
				}
			}
		}
		#endregion

		#region zone direzionali

		/// <summary>
		/// Applies the same double-zone test as the cell handler to row `nz`. When both zones
		/// qualify, it unlocks column 3 and loads it from bit 15 of the first combination entry.
		/// </summary>
		private void LoadZonaDirezionale(int nz)
		{

			bool primaZonaDoppia = false;
			bool secondaZonaDoppia = false;

			if (dgZoneAnd[1, nz].Value.ToString() != eeprom._FLAG_TIPO_ZONE_DOPPIE[(int)TipoZonaDoppia.ANDOR].Descrizione
				&&
				dgZoneAnd[1, nz].Value.ToString()
				!=
				eeprom._FLAG_TIPO_ZONE_DOPPIE[(int)TipoZonaDoppia.ANDOS].Descrizione)
			{
				primaZonaDoppia = true;
			}

			if (dgZoneAnd[2, nz].Value.ToString()
				!=
				eeprom._FLAG_TIPO_ZONE_DOPPIE[(int)TipoZonaDoppia.ANDOR].Descrizione
				&&
				dgZoneAnd[2, nz].Value.ToString()
				!=
				eeprom._FLAG_TIPO_ZONE_DOPPIE[(int)TipoZonaDoppia.ANDOS].Descrizione)
			{
				secondaZonaDoppia = true;
			}

			if ((primaZonaDoppia) && (secondaZonaDoppia))
			{
				dgZoneAnd[3, nz].ReadOnly = false;
				int riga = nz;
				// Only the first entry's bit is read. The cell handler writes the same value to
				// both entries.
				dgZoneAnd[3, nz].Value = ((BITMAP_N)eeprom._PRIMA_CMB_ZONE_DOPPIA[riga]).GetAt(15);


			}
		}
		#endregion

		#endregion


		#endregion

		#endregion

		#endregion
	}
}
