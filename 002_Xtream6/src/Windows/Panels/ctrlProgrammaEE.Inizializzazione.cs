/*
 * Builds and fills the EEPROM programming control from an Xtream6EEprom instance, either for
 * editing or, when a ProtocolloA4 is supplied, in a monitor ("spot") mode. Both constructors store
 * the eeprom, build the designer controls, translate the QTime widgets, set allow_load and then
 * call ctrlProgrammaEE_Load directly. The load step forces the installation tab handler, sets up
 * the online connection with its three callbacks in monitor mode, and snapshots the eeprom into
 * last_sync_eeprom. The Init methods mostly share one pattern: detach a list's handlers through
 * gestEventi, rebuild its items from eeprom, reattach, then set SelectedIndex to 0 so the handler
 * runs once for the first item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Xtream6.Class;
using CoreLib.Connections;
using Xtream6.EEprom;
using Xtream6.MyUserControls;


using CoreLib.EEProm;
using static CoreLib.Class.Utils;
namespace Xtream6.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl
    {

        /// <summary>
        /// Every user-visible label in this file goes through here, so the text comes from the main
        /// form's language manager rather than the literal passed in.
        /// </summary>
        private string _TL(string s)
        {
            return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s);
        }
        /// <summary>
        /// Recursive walk: a QTime is translated and its own children are not visited; any other
        /// control is only searched further down.
        /// </summary>
        private void TransalteSubQTime(Control c)
        {
            if (c is QTime) ((QTime)c).TranslateMe(Xtream6Class.mainP.GestoreLingua);
            else foreach (Control cs in c.Controls) TransalteSubQTime(cs);
        }

        /// <summary>
        /// Used to detach and reattach list handlers around each rebuild, so clearing and adding
        /// items fires nothing and only the final SelectedIndex assignment reaches the handler.
        /// </summary>
        private GestoreEventi gestEventi = new GestoreEventi();
        
        /// <summary>
        /// Speficiallo per le chek list eeprom
        /// </summary>
        GestioneContextMenu gest_context = new GestioneContextMenu();

        
        /// <summary>
        /// Keyed by the bitmap instance, with the control that displays it; it starts empty.
        /// </summary>
        private Dictionary<BITMAP_N, Control> need_to_sync = new Dictionary<BITMAP_N, Control>();

        public ctrlProgrammaEE(Xtream6EEprom eeprom)
        {
            // Assigned before InitializeComponent and the load call, because the load path reads
            // eeprom.
            this.eeprom = eeprom;
            InitializeComponent();
            // Must follow InitializeComponent, since the QTime controls it walks are created
            // there.
            TransalteSubQTime(this);
            // Designer tooltips are cleared first so only the translated texts set below remain on
            // the copy buttons.
            toolTip.RemoveAll();
            toolTip.SetToolTip(btnCopyZona, _TL("Copia Zona..."));
            toolTip.SetToolTip(btnCopyOc, _TL("Copia OC..."));
            toolTip.SetToolTip(btnCopyParU, _TL("Copia parametri utente..."));
            toolTip.SetToolTip(btnCopyTel, _TL("Copia parametri telefonico..."));

            // mnuChek is the context menu that InitTastiere later attaches to the keypad check
            // list.
            Xtream6Class.mainP.GestoreLingua.TraduciMenuContestuale(mnuChek);
            Xtream6Class.mainP.GestoreLingua.TraduciMenuContestuale(mnuFastFormZone);
            monitor_mode = false;
            // Reset to Cursors.Default at the end of ctrlProgrammaEE_Load, which runs
            // synchronously below.
            Cursor.Current = Cursors.WaitCursor;
            allow_load = true;
            // Called directly with null arguments; allow_load must already be true or the method
            // returns at once.
            ctrlProgrammaEE_Load(null, null);
        }

        /// <summary>
        /// Modalità monitoraggio spot
        /// </summary>
        public ctrlProgrammaEE(Xtream6EEprom eeprom, ProtocolloA4 pa4)
        {
            // Set first for the same reason as in the editing constructor: the load call below
            // reads it.
            this.eeprom = eeprom;
            InitializeComponent();
            TransalteSubQTime(this);
            Cursor.Current = Cursors.WaitCursor;
            // With a null pa4, neither monitor_mode nor pa4 is assigned here and errMonitor keeps
            // its blink style; this constructor never sets tooltips or translates the context
            // menus.
            if (pa4 != null) 
            {
                monitor_mode = true;

                this.pa4 = pa4;
                // Errors shown during monitoring stay as a static icon instead of flashing.
                errMonitor.BlinkStyle = ErrorBlinkStyle.NeverBlink ;
            }
            // Double buffering with all painting in WM_PAINT reduces flicker, and ResizeRedraw
            // repaints the whole control on each resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            allow_load = true;
            ctrlProgrammaEE_Load(null, null);
       }
        /// <summary>
        /// Carico tutti i dati relativi alla prima pagina
        /// del file Eeprom nella GUI
        /// </summary>
        private void ctrlProgrammaEE_Load(object sender, EventArgs e)
        {
            // Nothing loads until allow_load is true; both constructors set it just before calling
            // this method.
            if (!allow_load) return;

            // Passed unchanged to OnLineConnections as its timeout argument.
            int spot_timeout = 10000;

            //forze l'update
            tabControlMain_SelectedIndexChanging(this, new Dotnetrix.Controls.TabPageChangeEventArgs(tabPageInstall, tabPageInstall));
            // Only monitor mode opens the online link; the editing path goes straight to the
            // snapshot below.
            if (monitor_mode)
            {
                // Spot_onEnd, Spot_OnError and Spot_OnProgress are the callbacks OnLineConnections
                // uses to report completion, failure and progress.
                onLineC = new ProtocolloA4.OnLineConnections(pa4, spot_timeout, new ProtocolloA4.OnLineConnections.OnEndedBitmaps(Spot_onEnd), new ProtocolloA4.OnLineConnections.OnError(Spot_OnError), new ProtocolloA4.OnLineConnections.OnProgress(Spot_OnProgress));

                // Every tab page gets spot_background, so monitor mode is visibly different from
                // editing.
                foreach (TabPage t in this.tabControlMain.TabPages)
                {
                   t.BackColor = spot_background;
                }
                ActiveForm.LoadLabelEEprom(this.eeprom);
                // The title text is appended to, not replaced, so each monitor-mode run of this
                // method adds another marker line.
                Xtream6Class.mainP.LblTitleBar.Text += "\n--- SPOT MODE ---";
            }
            // A separate Xtream6EEprom rebuilt from the bytes eeprom serialises to, read from
            // offset 0, recording the contents as they stand at the end of loading.
            last_sync_eeprom = new Xtream6EEprom(); last_sync_eeprom.FromByteArray(eeprom.ToByteArray(),0);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Inizializzazioni Grid Personalizzazioni
        /// </summary>
        private void InitAll()
        {
            // Each step fills one page from its own section of eeprom; InitParUtente runs after
            // InitTastiere and lists only keypads whose bit in bmp_tastiere_lcd is set.
            InitInstallazione();
            InitTastiere();
            InitA600();
            InitInseritori();
            InitSatelliti();

            InitZone();
            InitSettori();
            InitUscite();
            InitProgOrario();

            InitCodici();
            InitTemporizzazioni();

            InitTelefonico();
            InitParUtente();
            InitAccessi();

            InitXweb();
        }


        #region Init Area
        private void InitParUtente()
        {
            Xtream6Class.mainP.GestoreLog.WriteLine("Carico GUI Parametri Utente");
            //tastiere
            gestEventi.UnSet_SelectedIndexChanged(lstParTastiere);

            // Thirteen entries: index 0 is the translated "Disabilita" with no IntValue set, and
            // entries 1 to 12 carry IntValue equal to the month number.
            BITMAP8[] itemaut = new BITMAP8[13];
            itemaut[0] = new BITMAP8("", _TL("Disabilita"));
            for (int n = 1; n <= 12; ++n)
            {
                // Only the month matters; "MMMM" gives its full name in the current culture, e.g.
                // n = 3 gives the third month's name.
                itemaut[n] = new BITMAP8("", new DateTime(2009, n, 1).ToString("MMMM"));
                itemaut[n].IntValue = n;
            }

            FillComboBox(cmbParUScadSim, eeprom.dataAvvisoScadenzaSIM, itemaut, true, 15);

            lstParTastiere.Items.Clear();
            // Only keypads enabled in bmp_tastiere_lcd are listed, and each item's value is the
            // array index n, not the keypad record.
            for (int n = 0; n < eeprom.tastiere_lcd.Length; ++n)
            {
                if (eeprom.param_gen.bmp_tastiere_lcd.GetAt(n))
                {
                    string tNumero = (n + 1).ToString();
                    // Indices above 15 sit on the second bus and restart numbering: n = 17 shows
                    // keypad 18, N° 2, BUS 2, while n = 15 shows 16, N° 16, BUS 1.
                    string tInterno = (n + 1).ToString(); if (n > 15) tInterno = (n - 15).ToString();
                    string tBus = "1"; if (n > 15) tBus = "2";
                    
                    // Single-digit numbers get two trailing spaces so the columns line up with
                    // two-digit ones.
                    if (tNumero.Length == 1) tNumero += "  ";
                    if (tInterno.Length == 1) tInterno += "  ";

                    string t = string.Format(_TL("Tastiera") + " {0}  |  N° {1} BUS {2} ", tNumero, tInterno, tBus);
                    lstParTastiere.Items.Add(new CmbItem(n, t));
                }

            }
            gestEventi.Set_SelectedIndexChanged(lstParTastiere, lstParTastiere_SelectedIndexChanged);
            // With no enabled keypad the list stays empty and nothing is selected, so the handler
            // does not run.
            if (lstParTastiere.Items.Count > 0) lstParTastiere.SelectedIndex = 0;
        }

        private void InitA600()
        {
            List<BITMAP64> settNome = new List<BITMAP64>();

            // Each of the eight sector items sets only bit n of its BITMAP64; an asterisk marks a
            // sector not set in settori_attivi.
            for (int n = 0; n < 8; n++)
            {
                string nomeZona = string.Format(_TL("Settore") + " {0} ", n + 1);
                if (!eeprom.param_gen.settori_attivi.GetAt(n)) nomeZona += "*";
                BITMAP64 b = new BITMAP64("", nomeZona);
                b.SetAt(n, true);
                settNome.Add(b);
            }

            FillCheckListBox(chkLstSettA600, eeprom.tastiere_audio.settori, settNome.ToArray());
            // The four option lists map eventi[0] to eventi[3] one to one onto FLAG_EVENTI_AUDIO_0
            // to _3.
            FillCheckListBox(chkLstA600Opz1, eeprom.tastiere_audio.eventi[0], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_0);
            FillCheckListBox(chkLstA600Opz2, eeprom.tastiere_audio.eventi[1], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_1);
            FillCheckListBox(chkLstA600Opz3, eeprom.tastiere_audio.eventi[2], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_2);
            FillCheckListBox(chkLstA600Opz4, eeprom.tastiere_audio.eventi[3], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_3);

            BITMAP_N[] itemMess = new BITMAP_N[10];
            for (int n = 0; n < 10; ++n)
            {
                itemMess[n] = new BITMAP8("", this.eeprom.GetNomeZona(n));
                // Bit n % 8 wraps for the last two zones: n = 8 and n = 9 set bits 0 and 1, the
                // same bits as items 0 and 1.
                itemMess[n].SetAt(n % 8, true);
            }
        }


       
        private void InitTelefonico()
        {
            Xtream6Class.mainP.GestoreLog.WriteLine("Carico GUI Telefonico");
            // The word lists are loaded and switched to List view only while lstTelParole is still
            // empty, so later reloads keep them.
            if (lstTelParole.Items.Count == 0)
            {
                LoadWordList();
                lstTelParole.View = System.Windows.Forms.View.List;
                lstTelParoleOC.View = System.Windows.Forms.View.List;
             }
            
            
            gestEventi.UnSet_SelectedIndexChanged(lstNTel);
            gestEventi.UnSet_SelectedIndexChanged(lstTelZone);
            gestEventi.UnSet_SelectedIndexChanged(lstTelOC);

            lstNTel.SuspendLayout();
            lstNTel.Items.Clear();
            // Sixteen entries, each holding the eeprom.ntel record itself so the selection handler
            // can edit it in place.
            for (int n = 0; n < 16; ++n)
                lstNTel.Items.Add(new CmbItem(this.eeprom.ntel[n], _TL("Num. tel.") + " " + (n + 1)));
            lstNTel.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(lstNTel, lstNTel_SelectedIndexChanged);
            // Set after the handler is reattached so lstNTel_SelectedIndexChanged runs and shows
            // number 1.
            lstNTel.SelectedIndex = 0;
            

            
            FillCheckListBox(chkLstTelOpzioni, eeprom.parTelGlobali.opzioni, eeprom.parTelGlobali.FLAG_OPZIONI);
            FillComboBox(cmbLstTelOpzioni2, eeprom.parTelGlobali.opzioni2, eeprom.parTelGlobali.FLAG_OPZIONI2, true, 48);
            FillNumericUD(numTelOptPausa, eeprom.parTelGlobali.pausa_tent, 0, 255);

            FillNumericUD(numTelOptRip, eeprom.parTelGlobali.ripetizioni, 1, 16);
            FillNumericUD(numTelOptSquilli, eeprom.parTelGlobali.squilli_entr, 0, 16);
            // Both controls read the same byte chiamataPeriodicaGsm, passing 31 with 0 and 224
            // with 5; 31 covers bits 0 to 4 and 224 covers bits 5 to 7, so the two values share
            // one byte.
            FillNumericUD(numTelOpzIntervalloGsm, eeprom.parTelGlobali.chiamataPeriodicaGsm, 0, 15, 31, 0,false);
            FillNumericUD(numTelOpzProfilo, eeprom.parTelGlobali.chiamataPeriodicaGsm, 0, 15, 224, 5,false);
            FillNumericUD(numTelOpzLimitatoreSms, eeprom.parTelGlobali.limitSMS, 0, 255);


            
            // Bits 0, 1, 3 and, below, 2 of opzioni2 each drive a check box, while
            // cmbLstTelOpzioni2 shows the same byte through FLAG_OPZIONI2.
            FillCheckBox(chkAbilCredito,eeprom.parTelGlobali.opzioni2,0);
            FillCheckBox(chkTelAbilitaRtcGsm, eeprom.parTelGlobali.opzioni2, 1);
            FillCheckBox(chkBloccoChiamate, eeprom.parTelGlobali.opzioni2, 3);
            
            FillNumericStringTextBox(txtTelNumControlloCredito, eeprom.parTelGlobali.ntelCreditoSIM, true);
            
            FillCheckBox(chkTelUsaSmsControlloCredito, eeprom.parTelGlobali.opzioni2, 2);
            FillStringTextBox(txtTelMesgControlloCredito, eeprom.parTelGlobali.stringaCreditoSIM);

            // Each fast SIA channel is limited to 1 to 8.
            FillNumericUD(numTelFastFire, eeprom.fast_sia_def.ch_fire,1,8,true);
            FillNumericUD(numTelFastTamper, eeprom.fast_sia_def.ch_tamper,1,8,true);
            FillNumericUD(numTelFastWD, eeprom.fast_sia_def.ch_wd,1,8,true);
            FillNumericUD(numTelFastAc, eeprom.fast_sia_def.ch_ac,1,8,true);
            FillNumericUD(numTelFastAcc, eeprom.fast_sia_def.ch_arm,1,8,true);

            lstTelZone.SuspendLayout();
            lstTelZone.Items.Clear();
            // Ten zone entries, each pairing ch_linee[n] with the zone's display name.
            for (int n = 0; n < 10; ++n)
                lstTelZone.Items.Add(new CmbItem(eeprom.fast_sia_def.ch_linee[n],eeprom.GetNomeZona(n)));
            lstTelZone.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(lstTelZone, lstTelZone_SelectedIndexChanged);
            lstTelZone.SelectedIndex = 0;

            lstTelOC.SuspendLayout();
            lstTelOC.Items.Clear();
            // Eight OC entries holding eeprom.oc[n] records.
            for (int n = 0; n < 8; ++n)
                lstTelOC.Items.Add(new CmbItem(eeprom.oc[n], eeprom.GetNomeOc(n) ));
            lstTelOC.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(lstTelOC, lstTelOC_SelectedIndexChanged);
            lstTelOC.SelectedIndex = 0;

 

            // Telegestione number and account come from parTelGlobali like the credit-check fields
            // above.
            FillNumericStringTextBox(txtTelGestioneNumero, eeprom.parTelGlobali.ntelTelegestione, true);
            FillCode_AF_TextBoxZeroPad(txtTelGestioneAccount, eeprom.parTelGlobali.accountTelegestione);
        }

        /// <summary>
        /// Inizializzazione Pagina Temporizzazioni
        /// </summary>
        private void InitTemporizzazioni()
        {
            Xtream6Class.mainP.GestoreLog.WriteLine("Carico GUI Account Temporizzazioni");



            // Each zone timer gets DisattivaBistabile before its bitmap is assigned: three groups
            // of entry, exit and secondary entry, then four pre-alarm timers.
            qTimeIngresso1.DisattivaBistabile();
            qTimeIngresso1.AssignBitmap(eeprom.tempi_zone.entrata1);
            qTimeUscita1.DisattivaBistabile();
            qTimeUscita1.AssignBitmap(eeprom.tempi_zone.uscita1);
            qTimeIngressoSec1.DisattivaBistabile();
            qTimeIngressoSec1.AssignBitmap(eeprom.tempi_zone.entr_sec1);

            qTimeIngresso2.DisattivaBistabile();
            qTimeIngresso2.AssignBitmap(eeprom.tempi_zone.entrata2);
            qTimeUscita2.DisattivaBistabile();
            qTimeUscita2.AssignBitmap(eeprom.tempi_zone.uscita2);
            qTimeIngressoSec2.DisattivaBistabile();
            qTimeIngressoSec2.AssignBitmap(eeprom.tempi_zone.entr_sec2);

            qTimeIngresso3.DisattivaBistabile();
            qTimeIngresso3.AssignBitmap(eeprom.tempi_zone.entrata3);
            qTimeUscita3.DisattivaBistabile();
            qTimeUscita3.AssignBitmap(eeprom.tempi_zone.uscita3);
            qTimeIngressoSec3.DisattivaBistabile();
            qTimeIngressoSec3.AssignBitmap(eeprom.tempi_zone.entr_sec3);

            qTimePreall1.DisattivaBistabile();
            qTimePreall1.AssignBitmap(eeprom.tempi_zone.preall1);
            qTimePreall2.DisattivaBistabile();
            qTimePreall2.AssignBitmap(eeprom.tempi_zone.preall2);
            qTimePreall3.DisattivaBistabile();
            qTimePreall3.AssignBitmap(eeprom.tempi_zone.preall3);
            qTimePreall4.DisattivaBistabile();
            qTimePreall4.AssignBitmap(eeprom.tempi_zone.preall4);

            // qTimeBuzzer and qTimeOCTamper are assigned without DisattivaBistabile, unlike the
            // zone timers above.
            qTimeBuzzer.AssignBitmap(eeprom.tempi_uscite.buzzer);
            qTimeOCTamper.AssignBitmap(eeprom.tempi_uscite.oc_TA);

            FillNumericUD(numTempiImpulsi, eeprom.tempi_zone.impulsi, 0, 255);
            FillNumericUD(numTempiAndZone, eeprom.tempi_zone.and_zone, 0, 255);
            FillNumericUD(numTempiMancRete, eeprom.tempi.ritardo_mancanza_rete, 0, 255);
            FillNumericUD(numTempiBuzzerDoor, eeprom.tempi_uscite.door, 0, 255);
            // The survival time cannot go below 40, unlike the other 0-based ranges here.
            FillNumericUD(numTempiSopravv, eeprom.tempi.tempo_sopravvivenza, 40, 255);

            // Maintenance notice is limited to 0 to 24 and the PO pre-notice to 0 to 60.
            FillNumericUD(numTempiManutenzione, eeprom.tempi.avvisoManutenzione, 0, 24);
            FillNumericUD(numTempiPreavvisoPO, eeprom.tempo_preavviso_po, 0, 60);

            FillNumericUD(numTempiLatenza, eeprom.tempi.latenza_mess, 0, 255);
            
                
        }

        /// <summary>
        /// Inizializzazione Pagina Codici
        /// </summary>
        private void InitCodici()
        {
            Xtream6Class.mainP.GestoreLog.WriteLine("Carico GUI Codici");
            
            gestEventi.UnSet_SelectedIndexChanged(lstNumCodiceCliente);
            gestEventi.UnSet_SelectedIndexChanged(lstProfiloUtente);
 
            lstNumCodiceCliente.Items.Clear();
            // Sixty-four users, listed by name only; the selection handler works from the index.
            for (int n = 0; n < 64; ++n)
                lstNumCodiceCliente.Items.Add(this.eeprom.GetNomeUtente(n));
            gestEventi.Set_SelectedIndexChanged(lstNumCodiceCliente, lstNumCodiceCliente_SelectedIndexChanged);
            lstNumCodiceCliente.SelectedIndex = 0;

            lstProfiloUtente.Items.Clear();
            for (int n = 0; n < 8; ++n)
                lstProfiloUtente.Items.Add(_TL("Profilo n. ") + (n + 1));
            gestEventi.Set_SelectedIndexChanged(lstProfiloUtente, lstProfiloUtente_SelectedIndexChanged);
            lstProfiloUtente.SelectedIndex = 0;
            
            // Installer and communication codes use the plain code filler; access and programming
            // codes use the zero-padded variant.
            FillCodeStringTextBox(txtCodiceInstallatore, eeprom.codici_servizio.installatore.cifre);
            // Bit 5 of param[0] also appears in chkInstallSistema through FLAG_PARAM_0 in
            // InitInstallazione.
            FillCheckBox(chkProgSeAccesa, eeprom.param_gen.param[0], 5);
            FillCodeStringTextBox(txtCodiceComunicazione, eeprom.codici_servizio.comunicazione.cifre);
            FillCode_AF_TextBoxZeroPad(txtCodiceAccesso, eeprom.codici_servizio.accesso.cifre);
            FillCode_AF_TextBoxZeroPad(txtCodiceProgrammazione, eeprom.codici_servizio.programmazione.cifre);
            // Profili TCM
            lstProfiloTcm.Items.Clear();
            // The TCM profile list is refilled without first detaching its handler, unlike the two
            // lists above.
            for (int n = 0; n < 8; ++n)
                lstProfiloTcm.Items.Add(_TL("Profilo n. ") + (n + 1));
            gestEventi.Set_SelectedIndexChanged(lstProfiloTcm, lstProfiloTcm_SelectedIndexChanged);
            lstProfiloTcm.SelectedIndex = 0;
        }

        /// <summary>
        /// Inizializzazione GUI programmazione Orario
        /// </summary>
        private void InitProgOrario()
        {
            Xtream6Class.mainP.GestoreLog.WriteLine("Carico GUI Prog. Orario");


            gestEventi.UnSet_SelectedIndexChanged(lstProgOrarioGiorni);
            gestEventi.UnSet_ItemCheckEventHandler(chkLstFestivita);
            gestEventi.UnSet_SelectedIndexChanged(chkLstFestivita);
 
            lstProgOrarioGiorni.Items.Clear();
            
            // Days run Monday to Sunday at indices 0 to 6 of progr_orario.giorno, each item
            // holding its day record.
            lstProgOrarioGiorni.Items.Add(new CmbItem(eeprom.progr_orario.giorno[0], _TL("Lunedì")));
            lstProgOrarioGiorni.Items.Add(new CmbItem(eeprom.progr_orario.giorno[1],_TL("Martedì")));
            lstProgOrarioGiorni.Items.Add(new CmbItem(eeprom.progr_orario.giorno[2],_TL("Mercoledì")));
            lstProgOrarioGiorni.Items.Add(new CmbItem(eeprom.progr_orario.giorno[3],_TL("Giovedì")));
            lstProgOrarioGiorni.Items.Add(new CmbItem(eeprom.progr_orario.giorno[4],_TL("Venerdì")));
            lstProgOrarioGiorni.Items.Add(new CmbItem(eeprom.progr_orario.giorno[5],_TL("Sabato")));
            lstProgOrarioGiorni.Items.Add(new CmbItem(eeprom.progr_orario.giorno[6],_TL("Domenica")));
            
            gestEventi.Set_SelectedIndexChanged(lstProgOrarioGiorni, lstProgOrarioGiorni_SelectedIndexChanged);
            lstProgOrarioGiorni.SelectedIndex = 0;

            
            chkLstFestivita.Items.Clear();
            for (int n = 0; n < 20; ++n)
            {
                chkLstFestivita.Items.Add(_TL("Festività n.") + (n + 1));
                // A holiday counts as set when giorno_inf is above 0; check marks are applied
                // before the ItemCheck handler is reattached, so loading raises no ItemCheck.
                if (eeprom.festivita[n].giorno_inf.ToInt() > 0) chkLstFestivita.SetItemChecked(n, true);
            }
            gestEventi.Set_ItemCheckEventHandler(chkLstFestivita, chkLstFestivita_ItemCheck);
            gestEventi.Set_SelectedIndexChanged(chkLstFestivita, chkLstFestivita_SelectedIndexChanged);
            chkLstFestivita.SelectedIndex = 0;
            
        }

        /// <summary>
        /// Inizializzazione GUI Installazione
        /// </summary>
        private void InitInstallazione()
        {            
            Xtream6Class.mainP.GestoreLog.WriteLine("Carico GUI Installazione");

            FillStringTextBox(txtStrCentrale, eeprom.stringhe_person.centrale);

            // param[0] is shared: bits 0 and 1 feed the PSTN and GSM boxes, bit 4 selects
            // automatic time change, and FLAG_PARAM_0 covers the list.
            FillCheckListBox(chkInstallSistema, eeprom.param_gen.param[0], eeprom.param_gen.FLAG_PARAM_0);
            FillCheckBox(chkInstallXlink, eeprom.param_gen.bmp_kali, 0);
            FillCheckBox(chkInstallTelPstn, eeprom.param_gen.param[0], 0);
            FillCheckBox(chkInstallTelGsm, eeprom.param_gen.param[0], 1);
            FillCheckBox(chkInstallXWeb, eeprom.param_gen.bmp_kali, 4);
            FillCheckBox(chkInstallEN50131, eeprom.param_gen.param[1], 0);

            FillCheckListBox(chkInstallAbbSat, eeprom.param_gen.param[2], eeprom.param_gen.FLAG_PARAM_2);

            FillCheckListBox(chkLstParamTamper, eeprom.param_tamper.param, eeprom.param_tamper.FLAG_TAMPER);
            
            FillCheckListBox(chkListParamFire, eeprom.param_fire.param, eeprom.param_fire.FLAG_FIRE);

            FillComboBox(cmbLingua, eeprom.param_gen.lingua, eeprom.param_gen.FLAG_LINGUA);
            FillComboBox(cmbNazione, eeprom.param_gen.nazione, eeprom.param_gen.FLAG_NAZIONI);

            // Smoke sensor absorption is limited to 5 to 35.
            FillQTRackBar(qtrbarAssFumo, eeprom.param_fire.i_sensori, 5, 35);

            FillQTRackBar(qtrbaIntervalloAutoTest, eeprom.par_autotest.intervallo, 0, 255);
            FillNumericUD(numInstallAutotesOra, eeprom.par_autotest.ora_primo, 0, 23);
            FillNumericUD(numInstallAutotesMin, eeprom.par_autotest.minuti_primo, 0, 59);

            // Automatic change wins whenever bit 4 of param[0] is set; otherwise a zero day or
            // zero month in cambio_sol_leg (e.g. day 0, month 3) disables it; only both non-zero
            // gives manual mode.
            if (eeprom.param_gen.param[0].GetAt(4))
            {
                rdbInstCambioOraAuto.Checked = true;
            }
            else if (eeprom.cambio_sol_leg.giorno.ToInt() == 0 || eeprom.cambio_sol_leg.mese.ToInt() == 0)
            {

                rdbInstCambioOraDiabilita.Checked = true;
            }
            else
            {
                pnlInstCambioOraMan.Enabled = true;
                gestEventi.AddParametro(dateInstallazioneLegSol, "ENABLE_EVT", false);
                int dag = eeprom.cambio_sol_leg.giorno.ToInt();
                int mag = eeprom.cambio_sol_leg.mese.ToInt();

                int dal = eeprom.cambio_leg_sol.giorno.ToInt();
                int mal = eeprom.cambio_leg_sol.mese.ToInt();

                gestEventi.AddParametro(dateInstallazioneLegSol, "ENABLE_EVT", true);
                // The date uses the current year; an invalid day or month, such as 31 with month 2
                // or 29 February outside a leap year, throws and is swallowed, leaving the
                // picker's previous value.
                try { dateInstallazioneLegSol.Value = new DateTime(DateTime.Today.Year, mal, dal); }
                catch { }
                try { dateInstallazioneSolLeg.Value = new DateTime(DateTime.Today.Year, mag, dag); }
                catch { }
                // The radio button is checked after both dates are assigned.
                rdbInstCambioOraManuale.Checked = true;
            }

        }

        /// <summary>
        /// Inizializzazione GUI Tastiere LCD
        /// </summary>
        private void InitTastiere()
        {
            Xtream6Class.mainP.GestoreLog.WriteLine("Carico GUI Tastiere");
            gestEventi.UnSet_SelectedIndexChanged(chkListTastiere);
            gestEventi.UnSet_ItemCheckEventHandler(chkListTastiere);
            chkListTastiere.Items.Clear();

            // With n at most 7 the n > 15 branches never apply, so every entry shows bus 1 and N°
            // equal to its number.
            for (int n = 0; n < 8; ++n)
            {
                string tNumero = (n + 1).ToString();
                string tInterno = (n + 1).ToString(); if (n > 15) tInterno = (n - 15).ToString();
                string tBus = "1"; if (n > 15) tBus = "2";

                if (tNumero.Length == 1) tNumero += "  ";
                if (tInterno.Length == 1) tInterno += "  ";

                string t = string.Format(_TL("Tastiera") + " {0}  |  N° {1} BUS {2} ", tNumero, tInterno, tBus);
                CmbItem cb = new CmbItem(eeprom.tastiere_lcd[n], t);
                // Unlike InitParUtente, each item holds the keypad record, and its check state
                // mirrors bmp_tastiere_lcd.
                chkListTastiere.Items.Add(cb, eeprom.param_gen.bmp_tastiere_lcd.GetAt(n));

            }
            gestEventi.Set_SelectedIndexChanged(chkListTastiere, chkListTastiere_SelectedIndexChanged);
            gestEventi.Set_MouseDown(chkListTastiere, Memorizza_MouseDown);
            gest_context.AddContextToCheckListBox(chkListTastiere, mnuChek);
            // The ItemCheck handler is attached only after the initial check states are set, so
            // filling the list raises no ItemCheck.
            gestEventi.Set_ItemCheckEventHandler(chkListTastiere, chkListTastiere_ItemCheck);
            chkListTastiere.SelectedIndex = 0;
        }

        #endregion

        #region spot
        private Color color_modify = Color.Blue;
        /// <summary>
        /// Applied to every tab page when the control loads in monitor mode.
        /// </summary>
        private Color spot_background = Color.LightBlue; 
        /// <summary>
        /// Brushes.Blue is a shared system brush, so it must not be disposed.
        /// </summary>
        private Brush brush_modify = Brushes.Blue;

        #endregion


    }
}
