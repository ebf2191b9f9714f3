/*
 * Loads one logical zone of the panel's EEPROM image into the zone tab and writes edits back into
 * the shared eeprom object. LoadCurrentZona fills the widgets for the zone picked in
 * lstZoneLogiche and stores its index on cmbPosizioneZona. LoadAndSaveZonaFisica reads that index
 * and turns the zone's physical address into position, unit and terminal combos, or rebuilds the
 * address from those combos when they change. Right-click handlers open a dialog listing ten zones
 * so one setting can be applied to several zones at once, then call InitZone to redraw. A
 * STOP_EVENTI flag on cmbPosizioneZona blocks re-entry while the code changes combo selections
 * itself.
 */
namespace Xtream6.Windows.Panels
{
    using CoreLib;
    using CoreLib.Class;
    using static CoreLib.Class.Utils;
    using CoreLib.EEProm;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Xtream6;
    using Xtream6.Class;
    using Xtream6.EEprom;
    using static Xtream6.EEprom.CustomBitmaps;
    using Xtream6.Windows;
    using Xtream6.Windows.Panels;

    public partial class ctrlProgrammaEE : UserControl
    {
        /// <summary>
        /// Carica nell'interfaccia grafica la singola zona
        /// </summary>
        private void LoadCurrentZona()
        {
            // Does nothing when no zone is selected, so every widget keeps the values of the zone
            // shown before.
            if (lstZoneLogiche.SelectedItem != null)
            {
                // The list item's key holds the zone's data; the logical zone number is the list
                // index, not a field of the zone.
                CmbItem cmbi = (CmbItem)lstZoneLogiche.SelectedItem;
                Dati_zona zona = (Dati_zona)cmbi.chiave;
                int idZona = lstZoneLogiche.SelectedIndex;

                // Must run before LoadAndSaveZonaFisica, which reads ZONA_LOGICA back from
                // cmbPosizioneZona and returns early unless it lies in 0..9.
                gestEventi.AddParametro(cmbPosizioneZona, "ZONA_LOGICA", idZona);

                LoadAndSaveZonaFisica(true);

                // Skips the central-unit string when the index falls outside the custom string
                // table.
                if ((idZona >= 0) && (idZona < eeprom.stringhe_person.zona.Length))
                {
                    this.FillStringTextBox(txtZonaStringaCentrale, eeprom.stringhe_person.zona[idZona]);
                }

                // Opzioni
                List<BITMAP_N> byte0_bits = new List<BITMAP_N>();
                // Only flags whose highest bit lies in the first byte (bits 0 to 7) become grid
                // rows; bits 8 and 9 get their own checkboxes below.
                foreach (BITMAP_N bmp in zona.FLAG_OPZIONI)
                    if (bmp.GetMSBLocation() < 8)
                        byte0_bits.Add(bmp);

                FillDataGridLabel(dgOpzioniZona, 0, byte0_bits.ToArray());
                // Column 1 shows profile 1 attributes and column 2 profile 2, both tested against
                // the same first-byte flag list.
                FillDataGridChekBox(dgOpzioniZona, 1, (BITMAP_N)zona.attributi, byte0_bits.ToArray());
                FillDataGridChekBox(dgOpzioniZona, 2, (BITMAP_N)zona.attributiP2, byte0_bits.ToArray());

                FillCheckBox(chkZoneA600_1, zona.attributi, 8);
                FillCheckBox(chkZoneA600_2, zona.attributi, 9);
                // FLAG_OPZIONI must have at least ten entries here; the two checkbox captions come
                // from the descriptions of flags 8 and 9.
                chkZoneA600_1.Text = ((BITMAP_N)zona.FLAG_OPZIONI[8]).Descrizione;
                chkZoneA600_2.Text = ((BITMAP_N)zona.FLAG_OPZIONI[9]).Descrizione;

                // Tipo
                FillComboBox(cmbZoneTipo, (BITMAP_N)zona.tipo, (BITMAP_N[])zona.FLAG_TIPO);
                // Both profiles choose their type from the same FLAG_TIPO list.
                FillComboBox(cmbZoneTipoP2, (BITMAP_N)zona.tipoP2, (BITMAP_N[])zona.FLAG_TIPO);

                // Flag
                BITMAP32[] rele = new BITMAP32[8];
                // Builds eight one-bit masks, mask n having only bit n set, so row n of dgZoneRele
                // maps to expansion relay n+1; for example row 2 tests bit 2 of rele_sat and
                // rele_satP2.
                for (int n = 0; n < rele.Length; n++)
                {
                    rele[n] = new BITMAP32("", _TL("Relè Espansione") + " " + (n + 1));
                    ((BITMAP_N)rele[n]).SetAt(n, true);
                }

                FillDataGridLabel(dgZoneRele, 0, (BITMAP_N[])rele);
                FillDataGridChekBox(dgZoneRele, 1, (BITMAP_N)zona.rele_sat, (BITMAP_N[])rele);
                FillDataGridChekBox(dgZoneRele, 2, (BITMAP_N)zona.rele_satP2, (BITMAP_N[])rele);

                // attributi_hw bits 0, 1, 2 and 5 are plain checkboxes, while bits 3 and 4 are
                // encoded together by cmbZoneSwAll.
                FillCheckBox(chkZoneSegnalaTamper, zona.attributi_hw, 0);
                FillCheckBox(chkZoneTest, zona.attributi_hw, 1);
                FillCheckBox(chkZoneAttHw2, zona.attributi_hw, 2);
                FillCheckBox(chkZoneFlagDisq, zona.attributi_hw, 5);

                FillComboBox(cmbZoneSwAll, (BITMAP_N)zona.attributi_hw, (BITMAP_N[])zona.FLAG_PARAMETRO_SWALLAM, true, 24);
                gestEventi.UnSet_SelectedIndexChanged(cmbZoneSwAll);
                gestEventi.Set_SelectedIndexChanged(cmbZoneSwAll, new EventHandler(cmbZoneSwAll_SelectedIndexChanged));

                // The four oc values share one range; the right-click handlers below treat the
                // displayed number as the stored value plus one, with a display of 0 standing for
                // stored 255.
                FillNumericUD(numZoneOc1, (BITMAP_N)zona.oc[0], 0, 8, true);
                FillNumericUD(numZoneOc2, (BITMAP_N)zona.oc[1], 0, 8, true);
                FillNumericUD(numZoneOc3, (BITMAP_N)zona.oc[2], 0, 8, true);
                FillNumericUD(numZoneOc4, (BITMAP_N)zona.oc[3], 0, 8, true);


                //Accensioni

                FillCheckBox(chkAccOnP1, zona.accensioni, 0);
                // accensioni bits 0 to 3 are On, Home, Area and Perimeter for profile 1, matching
                // the captions of the right-click dialogs below.
                FillCheckBox(chkAccHoP1, zona.accensioni, 1);
                FillCheckBox(chkAccArP1, zona.accensioni, 2);
                FillCheckBox(chkAccPeP1, zona.accensioni, 3);

                // The same four bits for profile 2, kept in accensioniP2.
                FillCheckBox(chkAccOnP2, zona.accensioniP2, 0);
                FillCheckBox(chkAccHoP2, zona.accensioniP2, 1);
                FillCheckBox(chkAccArP2, zona.accensioniP2, 2);
                FillCheckBox(chkAccPeP2, zona.accensioniP2, 3);

                // Called directly after the combo is filled, to apply the current hardware-alarm
                // choice and set the pulse-count range for this zone.
                cmbZoneSwAll_SelectedIndexChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Maps the three combo entries to bits 3 and 4 of attributi_hw and sizes numZonanumImp to
        /// match. Index 0 clears both bits, 1 sets bit 3 only, 2 sets both; any other index, such
        /// as -1, leaves both bits as they are.
        /// </summary>
        private void cmbZoneSwAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstZoneLogiche.SelectedItem != null)
            {
                CmbItem cmbi = (CmbItem)lstZoneLogiche.SelectedItem;
                Dati_zona zona = (Dati_zona)cmbi.chiave;

                if (cmbZoneSwAll.SelectedIndex == 0)
                {
                    ((BITMAP_N)zona.attributi_hw).SetAt(3, false);
                    ((BITMAP_N)zona.attributi_hw).SetAt(4, false);
                }
                if (cmbZoneSwAll.SelectedIndex == 1)
                {
                    ((BITMAP_N)zona.attributi_hw).SetAt(3, true);
                    ((BITMAP_N)zona.attributi_hw).SetAt(4, false);
                }
                if (cmbZoneSwAll.SelectedIndex == 2)
                {
                    ((BITMAP_N)zona.attributi_hw).SetAt(3, true);
                    ((BITMAP_N)zona.attributi_hw).SetAt(4, true);
                }

                // The range follows bit 3 after the update above: with bit 3 set the count runs 1
                // to 120, with it clear 1 to 10.
                if (((BITMAP_N)zona.attributi_hw).GetAt(3))
                {
                    // più zone allarmi
                    FillNumericUD(numZonanumImp, (BITMAP_N)zona.num_impulsi, 1, 120, false);
                }
                else
                {
                    // singla zona
                    FillNumericUD(numZonanumImp, (BITMAP_N)zona.num_impulsi, 1, 10);
                    // A stored count above 10 does not fit single-zone mode and is reset to 1; for
                    // example 25 becomes 1 when the combo moves from index 1 to index 0.
                    if (((BITMAP_N)zona.num_impulsi).IntValue > 10)
                    {
                        ((BITMAP_N)zona.num_impulsi).IntValue = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Right-click on numZoneOc1 assigns the output number it shows to several zones at once as
        /// their oc[0].
        /// </summary>
        private void numZoneOc1_MouseDown(object sender, MouseEventArgs e)
        {
            // The display is one more than the stored value, and a display of 0 means stored 255:
            // display 3 stores 2, display 0 stores 255.
            int valNum = ((int)numZoneOc1.Value) - 1;
            if (valNum < 0)
                valNum = 255;

            if (e.Button == MouseButtons.Right)
            {
                // Pre-checks each of the ten zones whose oc[0] already equals that stored value.
                bool[] chkList = new bool[10];
                for (int n = 0; n < chkList.Length; n++)
                {
                    chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].oc[0]).IntValue == valNum;
                }

                string titolo = _TL("Proprietà ZONE");
                int v = valNum + 1;
                // Turns the stored value back into the displayed number for the caption, so stored
                // 255 shows as 0.
                if (v == 256) v = 0;
                string descrizione = _TL("[OC1] - Zone associate all'uscita") + " " + v;
                if (MostraProprietaZonaBIT(titolo, descrizione, ref chkList))
                {
                    // Only checked zones are written; unchecked zones keep their current value,
                    // even those that held this value before.
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        if (chkList[n])
                        {
                            ((BITMAP_N)eeprom.dati_zona[n].oc[0]).FromInt(valNum);
                        }
                    }
                    // Redraws the zone list so the changes made to other zones become visible.
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Same as numZoneOc1_MouseDown, for numZoneOc2 and oc[1].
        /// </summary>
        private void numZoneOc2_MouseDown(object sender, MouseEventArgs e)
        {
            int valNum = ((int)numZoneOc2.Value) - 1;
            if (valNum < 0)
                valNum = 255;

            if (e.Button == MouseButtons.Right)
            {
                bool[] chkList = new bool[10];
                for (int n = 0; n < chkList.Length; n++)
                {
                    chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].oc[1]).IntValue == valNum;
                }

                string titolo = _TL("Proprietà ZONE");
                int v = valNum + 1;
                if (v == 256) v = 0;
                string descrizione = _TL("[OC2] - Zone associate all'uscita") + " " + v;
                if (MostraProprietaZonaBIT(titolo, descrizione, ref chkList))
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        if (chkList[n])
                        {
                            ((BITMAP_N)eeprom.dati_zona[n].oc[1]).FromInt(valNum);
                        }
                    }
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Same as numZoneOc1_MouseDown, for numZoneOc3 and oc[2].
        /// </summary>
        private void numZoneOc3_MouseDown(object sender, MouseEventArgs e)
        {
            int valNum = ((int)numZoneOc3.Value) - 1;
            if (valNum < 0)
                valNum = 255;

            if (e.Button == MouseButtons.Right)
            {
                bool[] chkList = new bool[10];
                for (int n = 0; n < chkList.Length; n++)
                {
                    chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].oc[2]).IntValue == valNum;
                }

                string titolo = _TL("Proprietà ZONE");
                int v = valNum + 1;
                if (v == 256) v = 0;
                string descrizione = _TL("[OC3] - Zone associate all'uscita") + " " + v;
                if (MostraProprietaZonaBIT(titolo, descrizione, ref chkList))
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        if (chkList[n])
                        {
                            ((BITMAP_N)eeprom.dati_zona[n].oc[2]).FromInt(valNum);
                        }
                    }
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Same as numZoneOc1_MouseDown, for numZoneOc4 and oc[3].
        /// </summary>
        private void numZoneOc4_MouseDown(object sender, MouseEventArgs e)
        {
            int valNum = ((int)numZoneOc4.Value) - 1;
            if (valNum < 0)
                valNum = 255;

            if (e.Button == MouseButtons.Right)
            {
                bool[] chkList = new bool[10];
                for (int n = 0; n < chkList.Length; n++)
                {
                    chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].oc[3]).IntValue == valNum;
                }

                string titolo = _TL("Proprietà ZONE");
                int v = valNum + 1;
                if (v == 256) v = 0;
                string descrizione = _TL("[OC4] - Zone associate all'uscita") + " " + v;
                if (MostraProprietaZonaBIT(titolo, descrizione, ref chkList))
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        if (chkList[n])
                        {
                            ((BITMAP_N)eeprom.dati_zona[n].oc[3]).FromInt(valNum);
                        }
                    }
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Translates both ways between a zone's physical address in zona_fisica and the position,
        /// unit number and terminal combos. With load_from_eeprom true it decodes the stored
        /// address into the combos and never writes the zone; with false it reads the combos,
        /// rebuilds the address through GestoreZone.GetIndirizzoFisico and stores it in the zone.
        /// </summary>
        private void LoadAndSaveZonaFisica(bool load_from_eeprom)
        {
            int idZona = (int)gestEventi.GetParametro(cmbPosizioneZona, "ZONA_LOGICA", -1);
            // Only logical zones 0 to 9 are handled; -1, the default when ZONA_LOGICA was never
            // stored, also returns here.
            if ((idZona < 0) || (idZona >= 10))
            {
                // errore
                return;
            }

            int idFisico = ((BITMAP_N)eeprom.dati_zona[idZona].zona_fisica).ToInt();
            bool non_assegnato = true;
            // An address with all of bits 0 to 15 set means no assignment and becomes -1; the loop
            // stops at the first clear bit, so if bit 0 is clear the stored value is kept as it
            // is.
            for (int n = 0; (n < 16) && (non_assegnato != false); n++)
            {
                if (((BITMAP_N)eeprom.dati_zona[idZona].zona_fisica).GetAt(n) != true)
                {
                    non_assegnato = false;
                }
            }
            if (non_assegnato)
            {
                idFisico = -1;
            }

            // Impedisce l'entrata in ricorsione dell'handler dei cmb combinati
            if ((bool)gestEventi.GetParametro(cmbPosizioneZona, "STOP_EVENTI", false))
            {
                return;
            }
            // Every exit below this point sets the flag back to false; an exit that skipped it
            // would make all later combo changes return at the check above.
            gestEventi.AddParametro(cmbPosizioneZona, "STOP_EVENTI", true);

            // traduzione del codice zona in posizione, id sat, id morsetto
            GestoreZone.PosizioniZona pos = GestoreZone.PosizioniZona.NON_ASSEGNATO;
            int idSat = 0;
            int idMorsetto = 0;
            bool isDoppia = false;

            if (load_from_eeprom)
            {
                // Splits the stored address into position, unit number, terminal and the
                // double-zone flag.
                GestoreZone.ReverseSearch(
                    idFisico  /* in */,
                    out pos   /* out */,
                    out idSat,
                    out idMorsetto,
                    out isDoppia);
            }
            else
            {
                // Lo carico dalla gui
                pos = GestoreZone.PosizioniZona.NON_ASSEGNATO;
                // GUI path: each combo with no selection falls back to NON_ASSEGNATO or to 0.
                if (cmbPosizioneZona.SelectedItem != null)
                {
                    pos = (GestoreZone.PosizioniZona)((CmbItem)cmbPosizioneZona.SelectedItem).chiave;
                }

                idSat = 0;
                if (cmbNumeroSat.SelectedItem != null)
                {
                    idSat = (int)((CmbItem)cmbNumeroSat.SelectedItem).chiave;
                }

                idMorsetto = 0;
                if (cmbMorsettoZona.SelectedItem != null)
                {
                    idMorsetto = (int)((CmbItem)cmbMorsettoZona.SelectedItem).chiave;
                }
            }

            // <--- combo con la posizione
            if (cmbPosizioneZona.Items.Count > (byte)pos)
            {
                // The position combo's items follow the enum order, so the enum's byte value is
                // the index; a value past the end falls back to unassigned at index 0. Changing
                // SelectedIndex here raises the combo's own handler, which returns at the
                // STOP_EVENTI check.
                cmbPosizioneZona.SelectedIndex = (byte)pos;
            }
            else
            {
                pos = GestoreZone.PosizioniZona.NON_ASSEGNATO;
                cmbPosizioneZona.SelectedIndex = 0;
            }

            // --> carica la ocmbobo dei morsetti disponibili
            cmbMorsettoZona.Show();

            int tipoSat = -1;
            Satellite sat = null;
            // The first switch fills cmbNumeroSat for keyboards or satellites and decides which
            // combos are visible; the central unit needs no unit number.
            switch (pos)
            {
                case GestoreZone.PosizioniZona.NON_ASSEGNATO:
                    cmbNumeroSat.Hide();
                    cmbMorsettoZona.Hide();
                    break;

                case GestoreZone.PosizioniZona.CENTRALE:
                    cmbNumeroSat.Hide();
                    cmbMorsettoZona.Show();
                    break;

                case GestoreZone.PosizioniZona.TASTIERA:
                    // Keyboard zones always use terminal 1.
                    idMorsetto = 1;
                    cmbNumeroSat.Items.Clear();
                    cmbNumeroSat.SelectedIndex = -1;
                    for (int n = 0; n < 8; n++)
                    {
                        // Items are keyed 1 to 8, and a trailing " *" marks keyboards whose bit in
                        // bmp_tastiere_lcd is clear; the entry whose key equals idSat is selected,
                        // so idSat 0 selects none.
                        string testo = _TL("Tastiera") + " {0}";
                        if (!((BITMAP_N)eeprom.param_gen.bmp_tastiere_lcd).GetAt(n))
                        {
                            testo += " *";
                        }
                        CmbItem cmbi = new CmbItem(n + 1, String.Format(testo, (n + 1)));
                        cmbNumeroSat.Items.Add(cmbi);
                        if (n == idSat - 1)
                        {
                            cmbNumeroSat.SelectedItem = cmbi;
                        }
                        cmbMorsettoZona.Hide();
                    }
                    cmbNumeroSat.Show();
                    break;

                case GestoreZone.PosizioniZona.SATELLITE:
                    // With idSat 0 no satellite is chosen and tipoSat stays -1; the board returned
                    // for it is checked for null further down.
                    if (idSat > 0)
                    {
                        tipoSat = ((BITMAP_N)eeprom.tipo_satelliti[idSat - 1]).ToInt();
                    }
                    sat = Satellite.GetSatellite(tipoSat);

                    cmbNumeroSat.Items.Clear();
                    cmbNumeroSat.SelectedIndex = -1;

                    for (int n = 0; n < 8; n++)
                    {
                        string stringa = _TL("Sat.") + " {0} [{1}]";
                        // Satellites not enabled in bmp_satelliti get the same " *" mark, and each
                        // label also shows the board name for its configured type, left blank when
                        // GetSatellite returns null.
                        if (!((BITMAP_N)eeprom.param_gen.bmp_satelliti).GetAt(n))
                        {
                            stringa += " *";
                        }
                        Satellite sat_usa = Satellite.GetSatellite(((BITMAP_N)eeprom.tipo_satelliti[n]).IntValue);
                        string nome_sat = "";
                        if (sat_usa != null)
                        {
                            nome_sat = sat_usa.Nome;
                        }

                        CmbItem cmbi = new CmbItem(n + 1, String.Format(stringa, (n + 1), nome_sat));

                        cmbNumeroSat.Items.Add(cmbi);
                        if (n == idSat - 1)
                        {
                            cmbNumeroSat.SelectedItem = cmbi;
                            tipoSat = ((BITMAP_N)eeprom.tipo_satelliti[n]).ToInt();
                        }
                    }
                    cmbNumeroSat.Show();
                    break;
            }

            // morsetti
            switch (pos)
            {
                // The second switch picks where the terminal list comes from: fixed board types
                // for the central unit and keyboards, and the board looked up above for a
                // satellite.
                case GestoreZone.PosizioniZona.CENTRALE:
                    sat = new TIPO_SAT_CENATRALE();
                    break;

                case GestoreZone.PosizioniZona.TASTIERA:
                    sat = new TIPO_SAT_TASTIERA();
                    break;

                case GestoreZone.PosizioniZona.NON_ASSEGNATO:
                    {
                        cmbMorsettoZona.Hide();
                        cmbNumeroSat.Hide();

                        // The flag is cleared here because this branch returns before the common
                        // reset below.
                        gestEventi.AddParametro(cmbPosizioneZona, "STOP_EVENTI", false);

                        if (!load_from_eeprom)
                        {
                            // From the GUI, setting all 16 bits writes the "not assigned" pattern
                            // that is decoded at the top of this method.
                            for (int n = 0; n < 16; n++)
                            {
                                ((BITMAP_N)eeprom.dati_zona[idZona].zona_fisica).SetAt(n, true);
                            }
                        }

                        // In monitor mode the changed address is queued for sync and the combo is
                        // colored as modified.
                        if (monitor_mode && !load_from_eeprom)
                        {
                            AddToSync(eeprom.dati_zona[idZona].zona_fisica, cmbMorsettoZona);
                            cmbMorsettoZona.ForeColor = color_modify;
                        }
                        return;
                    }
            }
            // Reached when no board could be found for the satellite, for example when idSat is 0.
            if (sat == null)
            {
                // Errore tipo scheda non caricabile
                cmbMorsettoZona.Hide();
                gestEventi.AddParametro(cmbPosizioneZona, "STOP_EVENTI", false);
                return;
            }

            cmbMorsettoZona.Items.Clear();
            cmbMorsettoZona.SelectedIndex = -1;
            // Lists only the terminals the board reports as enabled, keyed by terminal number, and
            // selects the one equal to idMorsetto.
            int[] morsettiAbilitati = sat.GetMorsettiAbilitati();

            foreach (int n in morsettiAbilitati)
            {
                CmbItem cmbi = new CmbItem(n, sat.GetDescrizioneMorsetto(n));
                cmbMorsettoZona.Items.Add(cmbi);
                if ((int)cmbi.chiave == idMorsetto)
                {
                    cmbMorsettoZona.SelectedItem = cmbi;
                }
            }

            // A terminal the board reports as unavailable is dropped: idMorsetto becomes 0 and no
            // item stays selected.
            bool morsetto_evidenziato = sat.IsDisponibile(idMorsetto);
            if (!morsetto_evidenziato)
            {
                if (cmbMorsettoZona.Items.Count > 0)
                {
                    idMorsetto = 0;
                    cmbMorsettoZona.SelectedIndex = -1;
                }
                else
                {
                    idMorsetto = 0;
                    cmbMorsettoZona.SelectedIndex = -1;
                }
            }

            // ---> carica la ocmbobo dei morsetti disponibili
            gestEventi.AddParametro(cmbPosizioneZona, "STOP_EVENTI", false);

            // The address is rebuilt in both modes; when loading it is only compared and logged,
            // not stored.
            int idFisicoNew = GestoreZone.GetIndirizzoFisico(pos, idSat, idMorsetto, isDoppia);
            if (monitor_mode && !load_from_eeprom)
            {
                // Sync is queued only when the address actually changed, so picking the same
                // terminal again does not mark the zone as modified.
                if (idFisico != idFisicoNew)
                {
                    AddToSync(eeprom.dati_zona[idZona].zona_fisica, cmbMorsettoZona);
                    cmbMorsettoZona.ForeColor = color_modify;
                }
            }

            // Only GUI edits store the new address, so loading a zone never rewrites its EEPROM
            // data.
            if (!load_from_eeprom)
            {
                ((BITMAP_N)eeprom.dati_zona[idZona].zona_fisica).FromInt(idFisicoNew);
            }
            Console.WriteLine("Id fisico:" + idFisicoNew);
        }

        /// <summary>
        /// Each of the four change handlers rebuilds the address from the current combos; calls
        /// raised by the method's own SelectedIndex changes return at the STOP_EVENTI check.
        /// </summary>
        private void cmbPosizioneZona_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadAndSaveZonaFisica(false);
        }
        private void cmbMorsettoZona_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadAndSaveZonaFisica(false);
        }

        private void cmbNumeroSat_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadAndSaveZonaFisica(false);
        }

        private void chkZonaDoppia_CheckedChanged(object sender, EventArgs e)
        {
            LoadAndSaveZonaFisica(false);
        }

        private void btnShowZone_Click(object sender, EventArgs e)
        {
            // The grid editor receives the same eeprom object, so after the modal dialog closes
            // InitZone redraws the list with its edits.
            FrmFastGui frm = new FrmFastGui(eeprom, FrmFastGui.TipoGriglia.ZONE);
            frm.WindowState = FormWindowState.Maximized;
            frm.ShowDialog();
            InitZone();
        }

        /// <summary>
        /// Shows a given logical zone: switches to the zone tab if needed, then selects that row in
        /// lstZoneLogiche. DoEvents lets the tab switch be processed before the selection changes.
        /// An index outside the list is ignored and the selection stays as it was.
        /// </summary>
        public void GotoZonaLogica(int zonaLogica)
        {
            if (tabControlMain.SelectedTab.Name != tabPageZone.Name)
            {
                tabControlMain.SelectedTab = tabPageZone;
                Application.DoEvents();
            }
            if ((zonaLogica >= 0) && (zonaLogica < lstZoneLogiche.Items.Count))
            {
                lstZoneLogiche.SelectedIndex = zonaLogica;
            }
        }

        /// <summary>
        /// Shows the multi-zone dialog and returns whether it was closed with OK. chkList is never
        /// reassigned here, so callers see the user's choices only through changes the dialog makes
        /// to the array passed in.
        /// </summary>
        private bool MostraProprietaZonaBIT(string titolo, string descrizione, ref bool[] chkList)
        {
            FrmPropietaZone frm = new FrmPropietaZone(titolo, descrizione, chkList, eeprom, this);
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(frm);
            frm.ShowDialog();
            return frm.premuto_ok;
        }

        /// <summary>
        /// Right-click copies the dialog result into bit 0 of accensioni (On, profile 1): checked
        /// zones get the bit set and unchecked zones get it cleared, so all ten zones are written.
        /// </summary>
        private void chkAccOnP1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool[] chkList = new bool[10];
                for (int n = 0; n < chkList.Length; n++)
                {
                    chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].accensioni).GetAt(0);
                }

                string titolo = _TL("Proprietà ZONE");
                string descrizione = _TL("ACCENSIONE ON - PROFILO 1");
                if (MostraProprietaZonaBIT(titolo, descrizione, ref chkList))
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        ((BITMAP_N)eeprom.dati_zona[n].accensioni).SetAt(0, chkList[n]);

                    }
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Same as chkAccOnP1_MouseDown, for bit 1 of accensioni (Home, profile 1).
        /// </summary>
        private void chkAccHoP1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool[] chkList = new bool[10];
                for (int n = 0; n < chkList.Length; n++)
                {
                    chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].accensioni).GetAt(1);
                }

                string titolo = _TL("Proprietà ZONE");
                string descrizione = _TL("ACCENSIONE HOME - PROFILO 1");
                if (MostraProprietaZonaBIT(titolo, descrizione, ref chkList))
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        ((BITMAP_N)eeprom.dati_zona[n].accensioni).SetAt(1, chkList[n]);

                    }
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Same as chkAccOnP1_MouseDown, for bit 2 of accensioni (Area, profile 1).
        /// </summary>
        private void chkAccArP1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool[] chkList = new bool[10];
                for (int n = 0; n < chkList.Length; n++)
                {
                    chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].accensioni).GetAt(2);
                }

                string titolo = _TL("Proprietà ZONE");
                string descrizione = _TL("ACCENSIONE AREA - PROFILO 1");
                if (MostraProprietaZonaBIT(titolo, descrizione, ref chkList))
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        ((BITMAP_N)eeprom.dati_zona[n].accensioni).SetAt(2, chkList[n]);

                    }
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Same as chkAccOnP1_MouseDown, for bit 3 of accensioni (Perimeter, profile 1).
        /// </summary>
        private void chkAccPeP1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool[] chkList = new bool[10];
                for (int n = 0; n < chkList.Length; n++)
                {
                    chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].accensioni).GetAt(3);
                }

                string titolo = _TL("Proprietà ZONE");
                string descrizione = _TL("ACCENSIONE PERIMETRO - PROFILO 1");
                if (MostraProprietaZonaBIT(titolo, descrizione, ref chkList))
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        ((BITMAP_N)eeprom.dati_zona[n].accensioni).SetAt(3, chkList[n]);

                    }
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Same as chkAccOnP1_MouseDown, for bit 0 of accensioniP2 (On, profile 2).
        /// </summary>
        private void chkAccOnP2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool[] chkList = new bool[10];
                for (int n = 0; n < chkList.Length; n++)
                {
                    chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].accensioniP2).GetAt(0);
                }

                string titolo = _TL("Proprietà ZONE");
                string descrizione = _TL("ACCENSIONE ON - PROFILO 2");
                if (MostraProprietaZonaBIT(titolo, descrizione, ref chkList))
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        ((BITMAP_N)eeprom.dati_zona[n].accensioniP2).SetAt(0, chkList[n]);

                    }
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Same as chkAccOnP1_MouseDown, for bit 3 of accensioniP2 (Perimeter, profile 2).
        /// </summary>
        private void chkAccPeP2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool[] chkList = new bool[10];
                for (int n = 0; n < chkList.Length; n++)
                {
                    chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].accensioniP2).GetAt(3);
                }

                string titolo = _TL("Proprietà ZONE");
                string descrizione = _TL("ACCENSIONE PERIMETRO - PROFILO 2");
                if (MostraProprietaZonaBIT(titolo, descrizione, ref chkList))
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        ((BITMAP_N)eeprom.dati_zona[n].accensioniP2).SetAt(3, chkList[n]);

                    }
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Same as chkAccOnP1_MouseDown, for bit 2 of accensioniP2 (Area, profile 2).
        /// </summary>
        private void chkAccArP2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool[] chkList = new bool[10];
                for (int n = 0; n < chkList.Length; n++)
                {
                    chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].accensioniP2).GetAt(2);
                }

                string titolo = _TL("Proprietà ZONE");
                string descrizione = _TL("ACCENSIONE AREA - PROFILO 2");
                if (MostraProprietaZonaBIT(titolo, descrizione, ref chkList))
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        ((BITMAP_N)eeprom.dati_zona[n].accensioniP2).SetAt(2, chkList[n]);

                    }
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Same as chkAccOnP1_MouseDown, for bit 1 of accensioniP2 (Home, profile 2).
        /// </summary>
        private void chkAccHoP2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool[] chkList = new bool[10];
                for (int n = 0; n < chkList.Length; n++)
                {
                    chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].accensioniP2).GetAt(1);
                }

                string titolo = _TL("Proprietà ZONE");
                string descrizione = _TL("ACCENSIONE HOME - PROFILO 2");
                if (MostraProprietaZonaBIT(titolo, descrizione, ref chkList))
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        ((BITMAP_N)eeprom.dati_zona[n].accensioniP2).SetAt(1, chkList[n]);

                    }
                    InitZone();
                }
            }
        }

        /// <summary>
        /// Right-click on an option cell applies that option to the ten zones: column 1 edits
        /// attributi (profile 1) and column 2 edits attributiP2 (profile 2). Any other column
        /// leaves every box unchecked and writes nothing.
        /// </summary>
        private void dgOpzioniZona_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int row = e.RowIndex;
                int col = e.ColumnIndex;
                // The label column and the header row, whose index is negative, open no dialog.
                if (col == 0 || row < 0)
                    return;

                bool[] chkList = new bool[10];
                if (col == 1)
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        // The bit position comes from zone 0's flag for this row, through its
                        // lowest bit location; a flag at bit 4, for example, reads and writes bit
                        // 4 of every zone.
                        chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].attributi).GetAt(((BITMAP_N)eeprom.dati_zona[0].FLAG_OPZIONI[row]).GetLSBLocation());
                    }
                }
                else if (col == 2)
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].attributiP2).GetAt(((BITMAP_N)eeprom.dati_zona[0].FLAG_OPZIONI[row]).GetLSBLocation());
                    }
                }

                string titolo = _TL("Proprietà ZONE");
                // The caption is the flag's description with " - P1" or " - P2" added for the
                // column clicked.
                string descrizione = ((BITMAP_N)eeprom.dati_zona[0].FLAG_OPZIONI[row]).Descrizione;
                if (col == 1)
                {
                    descrizione = descrizione + " - P1";
                }
                else if (col == 2)
                {
                    descrizione = descrizione + " - P2";
                }

                if (MostraProprietaZonaBIT(titolo, descrizione, ref chkList))
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        // Every zone's bit is set or cleared to match the dialog, not only the
                        // checked ones.
                        if (col == 1)
                        {
                            ((BITMAP_N)eeprom.dati_zona[n].attributi).SetAt(((BITMAP_N)eeprom.dati_zona[0].FLAG_OPZIONI[row]).GetLSBLocation(), chkList[n]);
                        }
                        else if (col == 2)
                        {
                            ((BITMAP_N)eeprom.dati_zona[n].attributiP2).SetAt(((BITMAP_N)eeprom.dati_zona[0].FLAG_OPZIONI[row]).GetLSBLocation(), chkList[n]);
                        }
                    }
                    InitZone();
                }

            }
        }

        /// <summary>
        /// Right-click on the profile 1 type combo assigns the selected type to several zones at
        /// once; nothing happens when no type is selected.
        /// </summary>
        private void cmbZoneTipo_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && (cmbZoneTipo.SelectedItem != null))
            {
                int valTipo = ((FlagContainer)cmbZoneTipo.SelectedItem).flag.IntValue;
                bool[] chkList = new bool[10];
                // origList keeps the starting state so zones that lose the type can be told apart
                // from zones that never had it.
                bool[] origList = new bool[10];
                for (int n = 0; n < chkList.Length; n++)
                {
                    chkList[n] = ((BITMAP_N)eeprom.dati_zona[n].tipo).IntValue == valTipo;
                    origList[n] = chkList[n];
                }

                string titolo = _TL("Proprietà ZONE");
                string descrizione = String.Format(_TL("TIPO ZONA {0} - Profilo 1"), cmbZoneTipo.Text);
                if (MostraProprietaZonaBIT(titolo, descrizione, ref chkList))
                {
                    for (int n = 0; n < chkList.Length; n++)
                    {
                        // Checked zones get the type, unchecked zones that had it drop to type 0,
                        // and the rest are left alone. For example, if zones 2 and 5 had type 3
                        // and the user unchecks 5 and checks 7, zones 2 and 7 end with type 3 and
                        // zone 5 with type 0.
                        if (chkList[n])
                        {
                            ((BITMAP_N)eeprom.dati_zona[n].tipo).FromInt(valTipo);
                        }
                        else if (origList[n])
                        {
                            ((BITMAP_N)eeprom.dati_zona[n].tipo).FromInt(0);
                        }
                    }
                    // Redraws the zone list so the changed types of other zones become visible.
                    InitZone();
                }
            }
        }
    }
}
