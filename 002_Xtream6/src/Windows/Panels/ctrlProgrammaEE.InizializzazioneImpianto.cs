/*
 * Loads the installation panels of the control from the shared eeprom object: inserters,
 * satellites, zones, sectors, outputs, access keys and network settings, followed by the
 * daylight-saving and keypad handlers. Each Init method follows the same pattern. It unsets the
 * list's handlers through gestEventi, clears and refills the items from eeprom, sets the handlers
 * again, and then assigns SelectedIndex so the restored SelectedIndexChanged handler loads the
 * detail of the first or remembered item. The handlers further down write edits back into eeprom
 * fields and pass a field to AddToSync only when its value actually differs from the stored one.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Xtream6.MyUserControls;

using static CoreLib.Class.Utils;
using CoreLib.EEProm;
using Xtream6.Class;
using static Xtream6.EEprom.CustomBitmaps;
using static Xtream6.Class.GestoreZone;

namespace Xtream6.Windows.Panels
{
	/// <summary>
	/// Descrizione di riepilogo per ctrlProgramma.
	/// </summary>
	public partial class ctrlProgrammaEE : System.Windows.Forms.UserControl
	{
		///////////////////////////////////////////////////////////////////////////////
		#region INSERITORI

		private void InitInseritori()
		{
			Xtream6Class.mainP.GestoreLog.WriteLine("Carico GUI Inseritori");
			// The list handlers are unset before the list is rebuilt and set again right after, so
			// the refill goes through gestEventi the same way on every call.
			gestEventi.UnSet_SelectedIndexChanged(chkLstInseritori);
			gestEventi.UnSet_ItemCheckEventHandler(chkLstInseritori);
			gestEventi.Set_SelectedIndexChanged(chkLstInseritori,	new System.EventHandler(this.chkLstInseritori_SelectedIndexChanged));
			gestEventi.Set_ItemCheckEventHandler(chkLstInseritori,  new ItemCheckEventHandler(this.chkLstInseritori_ItemCheck));
			chkLstInseritori.SuspendLayout();
			chkLstInseritori.Items.Clear();
			for (int i = 0; i < 16; i++)
			{
				// ni is the running number, N the number on the bus and B the bus, each 1-based.
				// Single-digit numbers get two spaces appended so that short and long labels line
				// up: i = 2 gives ni "3  ", N "3  ", B "1", and the label reads "Inseritore 3    |
				// N° 3   BUS 1 ".
				string ni = (i + 1).ToString();
				string N = (i + 1).ToString();
				if (i > 15)
					N = (i - 15).ToString();
				string B = "1";
				if (i > 15)
					B = "2";

				if (ni.Length == 1)
					ni += "  ";

				if (N.Length == 1)
					N += "  ";
				
				string s = String.Format(_TL("Inseritore")+ " {0}" + 
					"  |  N° {1} BUS {2} ",
					ni, N, B);

				chkLstInseritori.Items.Add(s);

				//Carico il bitmap dell'inserwcpu
				if (((BITMAP_N)eeprom.param_gen.bmp_inswcpu).GetAt(i))
					chkLstInseritori.SetItemChecked(i, true);
			}
			chkLstInseritori.ResumeLayout();
			// After Clear the selection is -1, so assigning 0 raises SelectedIndexChanged for the
			// first inserter.
			chkLstInseritori.SelectedIndex = 0;

			//Carico il comboBox degli attivatori delle zone di accesso
			FillComboBox(cmbAttivatoriZoneAcc, eeprom.param_chiavi, eeprom.FLAG_PARAM_CHIAVI, true, 1);

			//Carico il checkbox Attiza Andata solo dopo Attiva Zone Acc
			FillCheckBox(chkAttZoneAccPO, eeprom.param_chiavi, 1);


			//Carico le LCD
			gestEventi.UnSet_SelectedIndexChanged(lstAttA600);
			// Only keypads whose bit is set in bmp_tastiere_lcd are listed, so list positions can
			// differ from keypad numbers. The CmbItem keeps i as its key: with bits 0 and 3 set,
			// the second entry has key 3 and reads "Tastiera 4".
			lstAttA600.Items.Clear();
			for (int i = 0; i < eeprom.tastiere_lcd.Length; i++)
			{
				if (((BITMAP_N)eeprom.param_gen.bmp_tastiere_lcd).GetAt(i))
				{
					string ni = (i + 1).ToString();
					string N = (i + 1).ToString();
					// From i = 16 on, the keypad counts on bus 2 restarting at 1: i = 16 gives N
					// "1" and B "2".
					if (i > 15)
						N = (i - 15).ToString();
					string B = "1";
					if (i > 15)
						B = "2";

					if (ni.Length == 1)
						ni += "  ";

					if (N.Length == 1)
						N += "  ";
				
					object chiave = null;
					string s = String.Format(_TL("Tastiera")+ " {0}" + 
						"  |  N° {1} BUS {2} ",
						ni, N, B);
					chiave = new CoreLib.Class.Utils.CmbItem(i, s);
					lstAttA600.Items.Add(chiave);
				}
			}
			gestEventi.Set_SelectedIndexChanged(lstAttA600,	new System.EventHandler(this.lstAttA600_SelectedIndexChanged));
			// If no keypad is enabled the list stays empty and is left with no selection.
			if (lstAttA600.Items.Count > 0)
				lstAttA600.SelectedIndex = 0;
		}

		#endregion

		#region SATELLITI

		private void InitSatelliti()
		{
			Xtream6Class.mainP.GestoreLog.WriteLine("Carico GUI Satelliti");

			gestEventi.UnSet_SelectedIndexChanged(chkSatellitiABilitati);
			gestEventi.UnSet_ItemCheckEventHandler(chkSatellitiABilitati);
			// Each satellite is described by a BITMAP32 with only bit i set plus its label, so
			// satellite 3 is the mask with bit 2. FillCheckListBox receives these masks together
			// with bmp_satelliti.
			BITMAP32[] satelliti = new BITMAP32[8];
			for (int i = 0; i < 8; i++)
			{
				string ni = (i + 1).ToString();
				string N = (i + 1).ToString();
				if (i > 15)
					N = (i - 15).ToString();
				string B = "1";
				if (i > 15)
					B = "2";
				if (ni.Length == 1)
					ni += "  ";
				if (N.Length == 1)
					N += "  ";
				string nome = String.Format(_TL("Satellite")+ " {0}" + 
					"  |  N° {1} BUS {2} ",
					ni, N, B);

				satelliti[i] = new BITMAP32("", nome);
				satelliti[i].SetAt(i, true);
			}
			
			FillCheckListBox(chkSatellitiABilitati, eeprom.param_gen.bmp_satelliti, satelliti);
			gestEventi.Set_SelectedIndexChanged(chkSatellitiABilitati,	new System.EventHandler(this.chkSatellitiABilitati_SelectedIndexChanged));
			gestEventi.Set_ItemCheckEventHandler(chkSatellitiABilitati,  new ItemCheckEventHandler(this.chkSatellitiABilitati_ItemCheck));		
			chkSatellitiABilitati.SelectedIndex = 0;
		}

		#endregion

		///////////////////////////////////////////////////////////////////////////////
		#region ZONE

		private void InitZone()
		{
			Xtream6Class.mainP.GestoreLog.WriteLine("Carico GUI Zone");

			// STOP_EVENTI is set to true on cmbPosizioneZona while the position list is rebuilt
			// and its three combo handlers are set, and back to false afterwards.
			gestEventi.AddParametro(cmbPosizioneZona, "STOP_EVENTI", true);
			cmbPosizioneZona.Items.Clear();
			// Every zone position except SATELLITE is offered. The item key is the enum value and
			// the label is its translated name.
			foreach(PosizioniZona obj in Enum.GetValues(typeof(PosizioniZona)))
			{
				if (obj != PosizioniZona.SATELLITE)
					cmbPosizioneZona.Items.Add(new CoreLib.Class.Utils.CmbItem(obj, _TL(obj.ToString())));
			}
			cmbNumeroSat.Hide();
			cmbMorsettoZona.Hide();

			gestEventi.Set_SelectedIndexChanged(cmbPosizioneZona, new System.EventHandler(this.cmbPosizioneZona_SelectedIndexChanged));
			gestEventi.Set_SelectedIndexChanged(cmbNumeroSat, new System.EventHandler(this.cmbNumeroSat_SelectedIndexChanged));
			gestEventi.Set_SelectedIndexChanged(cmbMorsettoZona, new System.EventHandler(this.cmbMorsettoZona_SelectedIndexChanged));			
			
			gestEventi.AddParametro(cmbPosizioneZona, "STOP_EVENTI", false);

			gestEventi.UnSet_SelectedIndexChanged(lstZoneLogiche);
			// The current zone is read before Clear so a reload keeps it selected. -1, as on a
			// first load with nothing selected, becomes 0.
			int zIndex = lstZoneLogiche.SelectedIndex;
			//Miglioria di usabilità della OC
			if(zIndex < 0 )
			zIndex  = 0;
			lstZoneLogiche.SuspendLayout();
			lstZoneLogiche.Items.Clear();
			// Ten logical zones are listed. Each item's key is the dati_zona[i] object and its
			// text is the zone name from eeprom.
			for (int i = 0; i < 10; i++)
			{
				CmbItem item = new CmbItem(eeprom.dati_zona[i], eeprom.GetNomeZona(i));
				lstZoneLogiche.Items.Add(item);
			}
			lstZoneLogiche.ResumeLayout();
			gestEventi.Set_SelectedIndexChanged(lstZoneLogiche,	new System.EventHandler(this.lstZoneLogiche_SelectedIndexChanged));
			// The list was just cleared, so this assignment raises the restored handler for the
			// remembered zone.
			lstZoneLogiche.SelectedIndex = zIndex;



			//ASSOCIAZIONI VARIE ALLE ZONE-----------------------------
			FillCheckBox(chkZoneEsclusioneTamper, eeprom.param_gen.param[0], 6);
			// The coding value is shown with a range of 0 to 10.
			FillNumericUD(numZoneCodifica, eeprom.codifica, 0, 10);
			

			//LAYOUT VARI----------------------------------------------
			string[] descr = new string[16];
			for (int i = 0; i < descr.Length; i++)
				descr[i] = _TL("And Zone numero") + " " + (i + 1).ToString();
			// Column 0 holds 16 row labels, and columns 1 and 2 are the two zone combos of each
			// AND pair, both filled with the mask 32767 (0x7FFF).
			FillDataGridLabel(dgZoneAnd, 0, descr);
			FillDataGridComboBox(dgZoneAnd, 1, eeprom._PRIMA_CMB_ZONE_DOPPIA, eeprom._FLAG_TIPO_ZONE_DOPPIE, 32767);
			FillDataGridComboBox(dgZoneAnd, 2, eeprom._SECONDA_CMB_ZONE_DOPPIA, eeprom._FLAG_TIPO_ZONE_DOPPIE, 32767);

			// CellValueChanged is subscribed directly rather than through gestEventi. The
			// CUSTOM_EVT flag, which defaults to false, makes the subscription happen only on the
			// first InitZone call.
			if (!(bool)gestEventi.GetParametro(dgZoneAnd, "CUSTOM_EVT", false))
			{
				gestEventi.AddParametro(dgZoneAnd, "CUSTOM_EVT", true);
				dgZoneAnd.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgZoneAnd_CellValueChanged);
			}
		
			// Each row of the AND grid is then loaded with LoadZonaDirezionale.
			for (int i = 0; i < dgZoneAnd.Rows.Count; i++)
				LoadZonaDirezionale(i);
		}

		#endregion

		///////////////////////////////////////////////////////////////////////////////
		#region SETTORI

		private void InitSettori()
		{
			Xtream6Class.mainP.GestoreLog.WriteLine("Carico GUI Settori");

            #region --------Settori---------------------------------------
			gestEventi.UnSet_SelectedIndexChanged(chkLstSettori);
			chkLstSettori.Items.Clear();
			// Eight BITMAP64 masks are built, each with only the bit of its sector set, and
			// matched against settori_attivi.
			BITMAP64[] bmpContenitore = new BITMAP64[8];
			for (int i = 0; i < bmpContenitore.Length; i++)
			{
				bmpContenitore[i] = new BITMAP64("", _TL("Settore") + " " + (i + 1).ToString());
				bmpContenitore[i].SetAt(i, true);
			}
			FillCheckListBox(chkLstSettori, eeprom.param_gen.settori_attivi, bmpContenitore);
			gestEventi.Set_SelectedIndexChanged(chkLstSettori, new System.EventHandler(this.chkLstSettori_SelectedIndexChanged));
			chkLstSettori.SelectedIndex = 0;
            #endregion --------------------------------------------------

            #region --------Settori Ronde     -----------------------------
            gestEventi.UnSet_SelectedIndexChanged(lstSettRonde);
			lstSettRonde.SuspendLayout();
			lstSettRonde.Items.Clear();
			// Two patrol rounds are listed by number only.
			for (int i = 0; i < 2; i++)
			{
				lstSettRonde.Items.Add(_TL("Ronda") + " " + (i + 1).ToString());
			}
			lstSettRonde.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(lstSettRonde, new System.EventHandler(this.lstSettRonde_SelectedIndexChanged));
			lstSettRonde.SelectedIndex = 0;
#region --------MACROACCENSIONI ---------------------------------------
			BITMAP8[] labels = new BITMAP8[64];
			BITMAP8[] tipi = new BITMAP8[6];
			tipi[0] = new BITMAP8("", _TL("on"));
			tipi[1] = new BITMAP8("", _TL("home"));
			tipi[2] = new BITMAP8("", _TL("area"));
			tipi[3] = new BITMAP8("", _TL("Perimetro"));
			tipi[4] = new BITMAP8("", _TL("spento"));
			tipi[5] = new BITMAP8("", _TL("Nessuna"));
			// Each type code repeats its digit in both nibbles, so the same entry matches
			// whichever nibble a column reads. For example, "area" 0x22 masked with 0x0F gives
			// 0x02 and masked with 0xF0 gives 0x20.
			tipi[0].FromInt(0);
			tipi[1].FromInt(0x11);
			tipi[2].FromInt(0x22);
			tipi[3].FromInt(0x33);
			tipi[4].FromInt(0x44);
			tipi[5].FromInt(0x55);
			BITMAP8[] tasti1 = new BITMAP8[64];
			BITMAP8[] tasti2 = new BITMAP8[64];
			BITMAP8[] tasti3 = new BITMAP8[64];
			BITMAP8[] tasti4 = new BITMAP8[64];
			BITMAP8[] tasti5 = new BITMAP8[64];
			BITMAP8[] tasti6 = new BITMAP8[64];
			BITMAP8[] tasti7 = new BITMAP8[64];
			BITMAP8[] tasti8 = new BITMAP8[64];
			for (int i = 0; i < 64; i++)
			{
				// There are 64 macro rows labelled "01" to "64". tasti1 to tasti8 collect byte 0
				// to byte 7 of each row's macro_accensioni entry.
				labels[i] = new BITMAP8("", (i + 1).ToString("00"));
				tasti1[i] = eeprom.macro_accensioni[i][0];
				tasti2[i] = eeprom.macro_accensioni[i][1];
				tasti3[i] = eeprom.macro_accensioni[i][2];
				tasti4[i] = eeprom.macro_accensioni[i][3];
				tasti5[i] = eeprom.macro_accensioni[i][4];
				tasti6[i] = eeprom.macro_accensioni[i][5];
				tasti7[i] = eeprom.macro_accensioni[i][6];
				tasti8[i] = eeprom.macro_accensioni[i][7];
			}
			FillDataGridLabel(dgSettMacro, 0, labels);
			// Each byte feeds two grid columns, the low nibble (0x0F) and then the high nibble
			// (0xF0). Columns 1 to 8 therefore come from bytes 0 to 3.
			FillDataGridComboBox(dgSettMacro, 1, tasti1, tipi, 0x0F);
			FillDataGridComboBox(dgSettMacro, 2, tasti1, tipi, 0xF0);
			FillDataGridComboBox(dgSettMacro, 3, tasti2, tipi, 0x0F);
			FillDataGridComboBox(dgSettMacro, 4, tasti2, tipi, 0xF0);
			FillDataGridComboBox(dgSettMacro, 5, tasti3, tipi, 0x0F);
			FillDataGridComboBox(dgSettMacro, 6, tasti3, tipi, 0xF0);
			FillDataGridComboBox(dgSettMacro, 7, tasti4, tipi, 0x0F);
			FillDataGridComboBox(dgSettMacro, 8, tasti4, tipi, 0xF0);
#endregion ------------------------------------------------------------
            #endregion --------------------------------------------------
		}

		#endregion

		#region USCITE

		private void InitUscite()
		{
			Xtream6Class.mainP.GestoreLog.WriteLine("Carico GUI Uscite");

			// The handlers of both the output list and the satellite relay combo are unset before
			// either is refilled.
			gestEventi.UnSet_SelectedIndexChanged(lstUsciteOC);
			gestEventi.UnSet_SelectedIndexChanged(cmbUsciteReleSatt);
            #region Uscite centrale - open collector ----------
            lstUsciteOC.SuspendLayout();
			lstUsciteOC.Items.Clear();
			for (int i = 0; i < 8; i++)
			{
				// The eight central open-collector outputs are listed by the names eeprom returns.
				lstUsciteOC.Items.Add(eeprom.GetNomeOc(i));
			}
			lstUsciteOC.ResumeLayout();
			gestEventi.Set_SelectedIndexChanged(lstUsciteOC, new System.EventHandler(this.lstUsciteOC_SelectedIndexChanged));
			lstUsciteOC.SelectedIndex = 0;
#endregion --------------------------------------------
            #region OPERAZIONI SPECIALI E USCITE MOD RELE----------
            // Bit 0 of the tamper and fire parameter bytes drives the two central relay
            // checkboxes, and the time control is bound to the central relay timing.
            FillCheckBox(chkUsciteReleCentraleTamper, eeprom.param_tamper.param, 0);
			FillCheckBox(chkUsciteReleCentraleFire, eeprom.param_fire.param, 0);
			qTime1UsciteReleCentrale.AssignBitmap(eeprom.tempi_uscite.rele_cen);

			cmbUsciteReleSatt.Items.Clear();
			for (int i = 0; i < 8; i++)
			{
				// Eight satellites are listed. Selecting index 0 after setting the handler loads
				// the relay settings of satellite 1.
				cmbUsciteReleSatt.Items.Add(_TL("Satellite") + " " + (i + 1).ToString());
			}
			gestEventi.Set_SelectedIndexChanged(cmbUsciteReleSatt, new System.EventHandler(this.cmbUsciteReleSatt_SelectedIndexChanged));
			cmbUsciteReleSatt.SelectedIndex = 0;
#endregion ------
        }

		#endregion

		///////////////////////////////////////////////////////////////////////////////
		#region ACCESSI

		private void InitAccessi()
		{
			Xtream6Class.mainP.GestoreLog.WriteLine("Carico GUI Accessi");

			gestEventi.UnSet_SelectedIndexChanged(chkLstTouch);
			gestEventi.UnSet_ItemCheckEventHandler(chkLstTouch);
			chkLstTouch.SuspendLayout();
			chkLstTouch.Items.Clear();
			// 64 keys are stored as eight bytes of eight bits each, so key i's enable flag is bit
			// i % 8 of attuatEnable[i / 8]. Key 19 (i = 18), for example, is bit 2 of byte 2.
			for (int i = 0; i < 64; i++)
			{
				string chiave = _TL("Chiave") + " "  + (i + 1).ToString();
				CmbItem item = new CmbItem(i, chiave);
				chkLstTouch.Items.Add(item, eeprom.attuatEnable[i / 8].GetAt(i % 8));
			}
			gestEventi.Set_SelectedIndexChanged(chkLstTouch, new System.EventHandler(this.chkLstTouch_SelectedIndexChanged));
			gestEventi.Set_ItemCheckEventHandler(chkLstTouch, new ItemCheckEventHandler(this.chkLstTouch_ItemCheck));
			chkLstTouch.SelectedIndex = 0;
			chkLstTouch.ResumeLayout();
        }

		#endregion

		///////////////////////////////////////////////////////////////////////////////
		#region xWeb
		private void InitXweb()
		{
			Xtream6Class.mainP.GestoreLog.WriteLine("Carico GUI XWeb");

			gestEventi.UnSet_CheckedChanged(chkDhcp);

			// IP addresses, ports in the range 1 to 65535 and the password and DDNS strings are
			// copied straight from the xethernet block.
			FillIp4Address(txtIP, eeprom.xethernet.ipaddr);
			FillIp4Address(txtSubNet, eeprom.xethernet.netmask);
			FillIp4Address(txtGW, eeprom.xethernet.gatewayip);
			FillIp4Address(txtDns1, eeprom.xethernet.dnsip);
			FillIp4Address(txtDns2, eeprom.xethernet.dnsip2);

			FillNumericUD(numPortWeb, eeprom.xethernet.port_web, 1, 65535);
			FillNumericUD(numPortSock, eeprom.xethernet.port_sock, 1, 65535);

			FillStringTextBox(txtPwInst, eeprom.xethernet.pw_inst);
			FillStringTextBox(txtPwUser, eeprom.xethernet.pw_user);



			FillStringTextBox(txtDnsHost, eeprom.xethernet.ddns_website);
			FillStringTextBox(txtDnsUser, eeprom.xethernet.ddns_username);
			FillStringTextBox(txtDnsPass, eeprom.xethernet.ddns_password);
			//---------------------------
			gestEventi.Set_CheckedChanged(chkDhcp, new EventHandler(chkXWeb_DhcpChecked));
			//--------------------------
			chkDhcp.Checked = eeprom.xethernet.dhcp.IntValue == 1;

			// The two DDNS provider entries get IntValue 0 and 1, and FillComboBox matches them
			// against ddns_type.
			BITMAP8[] ddn_provider = new BITMAP8[2];
			ddn_provider[0] = new BITMAP8("", _TL("<Non attivo>"));
			ddn_provider[1] = new BITMAP8("", _TL("Provider NO-IP"));
			for (int i = 0; i < ddn_provider.Length; i++)
				ddn_provider[i].IntValue = i;
			FillComboBox(cmbDsnProvider, eeprom.xethernet.ddns_type, ddn_provider);

		}
		#endregion

		#region Manutenzione/Installazione Codici appr.
		/// <summary>
		/// The three radio buttons choose how the daylight-saving change works. Bit 0x04 of
		/// param[0] is the automatic flag. The manual dates are written only while ENABLE_EVT on
		/// dateInstallazioneLegSol is true. Disabling zeroes all four day and month fields.
		/// Automatic mode only sets the flag. Manual mode re-enables the panel and saves the
		/// pickers' current dates at once. Every AddToSync call names rdbInstCambioOraDiabilita as
		/// its source.
		/// </summary>
		void rdbInstCambioOraDiabilita_CheckedChanged(object sender, EventArgs e)
		{
            // ENABLE_EVT is turned off first so picker changes in the disabled or automatic modes
            // do not write dates. Only the manual branch turns it back on.
            gestEventi.AddParametro(dateInstallazioneLegSol, "ENABLE_EVT", false);
			pnlInstCambioOraMan.Enabled = false;
			// The flag is read before any branch changes it: switching from automatic (true) to
			// disabled (false) makes the final comparison differ.
			bool automatico = eeprom.param_gen.param[0].GetAt(0x04);
			if (rdbInstCambioOraDiabilita.Checked)
			{
				eeprom.param_gen.param[0].SetAt(0x04, false);
				// Each day or month field is cleared and synced only if it is not already 0, so
				// repeated clicks queue nothing new.
				if (eeprom.cambio_sol_leg.giorno.IntValue != 0)
				{
					eeprom.cambio_sol_leg.giorno.IntValue = 0;
					this.AddToSync(eeprom.cambio_sol_leg.giorno, rdbInstCambioOraDiabilita);
				}
				if (eeprom.cambio_sol_leg.mese.IntValue != 0)
				{
					eeprom.cambio_sol_leg.mese.IntValue = 0;
					this.AddToSync(eeprom.cambio_sol_leg.mese, rdbInstCambioOraDiabilita);
				}
				if (eeprom.cambio_leg_sol.giorno.IntValue != 0)
				{
					eeprom.cambio_leg_sol.giorno.IntValue = 0;
					this.AddToSync(eeprom.cambio_leg_sol.giorno, rdbInstCambioOraDiabilita);
				}
				if (eeprom.cambio_leg_sol.mese.IntValue != 0)
				{
					eeprom.cambio_leg_sol.mese.IntValue = 0;
					this.AddToSync(eeprom.cambio_leg_sol.mese, rdbInstCambioOraDiabilita);
				}
			}
			if (rdbInstCambioOraAuto.Checked)
			{
				eeprom.param_gen.param[0].SetAt(0x04, true);
			}
			if (rdbInstCambioOraManuale.Checked)
			{
				eeprom.param_gen.param[0].SetAt(0x04, false);
				pnlInstCambioOraMan.Enabled = true;
                gestEventi.AddParametro(dateInstallazioneLegSol, "ENABLE_EVT", true);
				this.SalvaInstallCambioOraManuale();
			}
			// The mode flag is queued, like the dates, only when it changed.
			if (eeprom.param_gen.param[0].GetAt(0x04) != automatico)
				this.AddToSync(eeprom.param_gen.param[0], rdbInstCambioOraDiabilita);
		}

		/// <summary>
		/// Returns at once unless ENABLE_EVT is true, with false as the default when it was never
		/// set, so the dates are saved only in manual mode. dateInstallazioneSolLeg feeds
		/// cambio_sol_leg and dateInstallazioneLegSol feeds cambio_leg_sol. Each field is synced
		/// only when it changes: a picker set to 27 March over stored 0/0 writes and syncs both
		/// giorno 27 and mese 3.
		/// </summary>
		private void SalvaInstallCambioOraManuale()
		{
            if (!(bool)gestEventi.GetParametro(dateInstallazioneLegSol, "ENABLE_EVT", false))
                return;

			if (eeprom.cambio_sol_leg.giorno.IntValue != dateInstallazioneSolLeg.Value.Day)
			{
				eeprom.cambio_sol_leg.giorno.IntValue = dateInstallazioneSolLeg.Value.Day;
				this.AddToSync(eeprom.cambio_sol_leg.giorno, rdbInstCambioOraDiabilita);
			}
			if (eeprom.cambio_sol_leg.mese.IntValue != dateInstallazioneSolLeg.Value.Month)
			{
				eeprom.cambio_sol_leg.mese.IntValue = dateInstallazioneSolLeg.Value.Month;
				this.AddToSync(eeprom.cambio_sol_leg.mese, rdbInstCambioOraDiabilita);
			}
			if (eeprom.cambio_leg_sol.giorno.IntValue != dateInstallazioneLegSol.Value.Day)
			{
				eeprom.cambio_leg_sol.giorno.IntValue = dateInstallazioneLegSol.Value.Day;
				this.AddToSync(eeprom.cambio_leg_sol.giorno, rdbInstCambioOraDiabilita);
			}
			if (eeprom.cambio_leg_sol.mese.IntValue != dateInstallazioneLegSol.Value.Month)
			{
				eeprom.cambio_leg_sol.mese.IntValue = dateInstallazioneLegSol.Value.Month;
				this.AddToSync(eeprom.cambio_leg_sol.mese, rdbInstCambioOraDiabilita);
			}
		}

		void dateInstallazioneSolLeg_ValueChanged(object sender, EventArgs e)
		{
			this.SalvaInstallCambioOraManuale();
		}

		//------------
		void chkListTastiere_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The keypad tab is enabled first and disabled again unless a selected keypad is also
			// checked. Only a checked keypad has its settings loaded.
			tbcTastiera.Enabled = true;
			if ( chkListTastiere.SelectedIndex >= 0 &&
				chkListTastiere.GetItemChecked(chkListTastiere.SelectedIndex) == true)
			{
				this.LoadCurrentTastiera();
			}
			else
			{
				tbcTastiera.Enabled = false;
			}
		}

		void chkListTastiere_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck is raised before the check state changes, so e.NewValue rather than
			// GetItemChecked gives the state being set. The list position e.Index is used directly
			// as the bit of bmp_tastiere_lcd.
			if (e.Index >= 0 )
			{
				if (e.NewValue == CheckState.Checked)
				{
					((BITMAP_N)eeprom.param_gen.bmp_tastiere_lcd).SetAt(e.Index, true);
				}
				else
				{
					((BITMAP_N)eeprom.param_gen.bmp_tastiere_lcd).SetAt(e.Index, false);
					tbcTastiera.Enabled = false;
				}
				// Outside monitor mode the bit changes only in the eeprom object. In monitor mode
				// the row is coloured as modified and the bitmap is passed to AddToSync.
				if (monitor_mode)
				{
					((QCheckedListBox)sender).SetColoreRiga(e.Index, brush_modify);
					this.AddToSync(eeprom.param_gen.bmp_tastiere_lcd, chkListTastiere);
				}
			}
		}

		private void LoadCurrentTastiera()
		{
			if (chkListTastiere.SelectedItem != null)
			{
				// The selected item's key must be a Tastiere_lcd, or the cast throws. The flag
				// lists for both enable checklists come from keypad 0 whatever keypad is shown.
				CmbItem item = (CmbItem)chkListTastiere.SelectedItem;
				Tastiere_lcd tastiera = (Tastiere_lcd)item.chiave;
				//1)Carico i flag di abilitazione settori
				FillCheckListBox(chkListTastieraParam, tastiera.abil[0], eeprom.tastiere_lcd[0].FLAG_ABIL_0);
				FillCheckListBox(chkLstTastParA600, tastiera.abil[1], eeprom.tastiere_lcd[0].FLAG_ABIL_1);
				//2)Carico i setori abilitati
				ArrayList bmpSettoriArray = new ArrayList();
				for (int i = 0; i < 8; i++)
				{
					string label = _TL("Settore") + " " + (i + 1).ToString();

					// A sector that is not active in settori_attivi still appears but is marked
					// with an asterisk, as in "Settore 5*".
					if (!eeprom.param_gen.settori_attivi.GetAt(i))
						label += "*";

					BITMAP64 sett = new BITMAP64("", label);
					sett.SetAt(i, true);
					bmpSettoriArray.Add(sett);
				}
				FillCheckListBox(chkLstTastiereSett, tastiera.settori, (BITMAP64[])bmpSettoriArray.ToArray(typeof(BITMAP64)));
				
				// The keypad being edited is stored as the CURR_TASTIERA parameter on
				// cmbTeastLed1. The EVENTI_CUSTOM flag makes the eight LED and button combos
				// subscribe their shared handlers only once across keypad changes.
				gestEventi.AddParametro(cmbTeastLed1, "CURR_TASTIERA", tastiera);

				if (!(bool)gestEventi.GetParametro(cmbTeastLed1, "EVENTI_CUSTOM", false))
				{
					cmbTeastLed1.SelectedIndexChanged += new System.EventHandler(this.cmbTeastLed_SelectedIndexChanged);
					cmbTeastLed2.SelectedIndexChanged += new System.EventHandler(this.cmbTeastLed_SelectedIndexChanged);
					cmbTeastLed3.SelectedIndexChanged += new System.EventHandler(this.cmbTeastLed_SelectedIndexChanged);
					cmbTeastLed4.SelectedIndexChanged += new System.EventHandler(this.cmbTeastLed_SelectedIndexChanged);
					cmbTeastPuls1.SelectedIndexChanged += new System.EventHandler(this.cmbTeastPuls_SelectedIndexChanged);
					cmbTeastPuls2.SelectedIndexChanged += new System.EventHandler(this.cmbTeastPuls_SelectedIndexChanged);
					cmbTeastPuls3.SelectedIndexChanged += new System.EventHandler(this.cmbTeastPuls_SelectedIndexChanged);
					cmbTeastPuls4.SelectedIndexChanged += new System.EventHandler(this.cmbTeastPuls_SelectedIndexChanged);
					gestEventi.AddParametro(cmbTeastLed1, "EVENTI_CUSTOM", true);
				}

				// All four LED combos and all four button combos are filled with the mask 0xF000.
				FillComboBox(cmbTeastLed1, tastiera.associazioneLed[0], tastiera.FLAG_ASSOCIAZIONE_LED, true, 0xF000);
				FillComboBox(cmbTeastLed2, tastiera.associazioneLed[1], tastiera.FLAG_ASSOCIAZIONE_LED, true, 0xF000);
				FillComboBox(cmbTeastLed3, tastiera.associazioneLed[2], tastiera.FLAG_ASSOCIAZIONE_LED, true, 0xF000);
				FillComboBox(cmbTeastLed4, tastiera.associazioneLed[3], tastiera.FLAG_ASSOCIAZIONE_LED, true, 0xF000);
				FillComboBox(cmbTeastPuls1, tastiera.operazioneTasti[0], tastiera.FLAG_OPERAZIONE_TASTI, true, 0xF000);
				FillComboBox(cmbTeastPuls2, tastiera.operazioneTasti[1], tastiera.FLAG_OPERAZIONE_TASTI, true, 0xF000);
				FillComboBox(cmbTeastPuls3, tastiera.operazioneTasti[2], tastiera.FLAG_OPERAZIONE_TASTI, true, 0xF000);
				FillComboBox(cmbTeastPuls4, tastiera.operazioneTasti[3], tastiera.FLAG_OPERAZIONE_TASTI, true, 0xF000);
				
				// The quick-arm bits are ON 0, HO 1, AR 2 and PE 3, which is not the order of
				// these calls.
				FillCheckBox(chkTastiereQ_ON, tastiera.accensioniQuickArm, 0);
				FillCheckBox(chkTastiereQ_AR, tastiera.accensioniQuickArm, 2);
				FillCheckBox(chkTastiereQ_HO, tastiera.accensioniQuickArm, 1);
				FillCheckBox(chkTastiereQ_PE, tastiera.accensioniQuickArm, 3);

			}
		}
		#endregion
	}
}
