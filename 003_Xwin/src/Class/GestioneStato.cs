/*
 * Runs the main window's screen flow as a state machine over STATI. CambiaStato is the only place
 * that changes state: it records the previous and target states, then closes or opens a form
 * inside FrmMain, sets the title bar, or starts import, restart or close. Next and Preview map the
 * current state to another one and call CambiaStato. Callers must set codiceCliente before
 * entering the single-client states or LOAD_CENTRALE, because those read it and LOGIN, START and
 * READY clear it. While in LOAD_CENTRALE, the loaded centraleLIB can refuse to let the state
 * change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Xwin.Properties;
using Xwin.Forms;

namespace Xwin.Class
{
    /// <summary>
    /// Every target state except NONE calls a member of frmMain, so an instance built without a
    /// form can only stay in NONE.
    /// </summary>
    public class GestioneStato
    {
        #region VARIABILIL GLOBALI
        /// <summary>
        /// Read by MOSTRA_CLIENTE, MODIFICA_CLIENTE and LOAD_CENTRALE. ResetVars sets it back to 0.
        /// </summary>
        public int codiceCliente = 0;
        /// <summary>
        /// Set only by LOAD_CENTRALE and null when no library matches. After a successful Close it
        /// stays referenced until the next LOAD_CENTRALE clears it.
        /// </summary>
        public CoreLib.CentraleLIB.ICentraleLIB centraleLIB = null;
        private FrmMain frmMain;
        private STATI stato_precedente = STATI.NONE;
        private STATI stato_corrente = STATI.NONE;
        /// <summary>
        /// Holds the target of the latest accepted request, which is set before the switch runs. It
        /// can differ from stato_corrente when LOAD_CENTRALE redirects away.
        /// </summary>
        private STATI stato_successivo = STATI.NONE;
        /// <summary>
        /// Set only when entering LOGIN, together with is_administrative_mode.
        /// </summary>
        public bool logged_in = false;
        public bool is_administrative_mode = false;
        #endregion

        /// <summary>
        /// Passes UI text through the language manager before it reaches titles and message boxes.
        /// </summary>
        static string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        public GestioneStato(FrmMain frmMain)
        {
            this.frmMain = frmMain;
            // Moves from NONE to START, which closes any active form and clears codiceCliente.
            CambiaStato(STATI.START);
        }
        
        public GestioneStato()
        {
            this.frmMain = null;
            // The state is already NONE, so CambiaStato returns at its first check without logging
            // or touching the null frmMain.
            CambiaStato(STATI.NONE);
        }

        /// <summary>
        /// Clears only the client code. The login flags and centraleLIB are left as they are.
        /// </summary>
        void ResetVars()
        {
            codiceCliente = 0;
        }

        #region ENUM SUPPORT
        public STATI StatoCorrente
        {
            get
            {
                return stato_corrente;
            }
        }
        public STATI StatoPrecedente
        {
            get
            {
                return stato_precedente;
            }
        }
        public STATI StatoSuccessivo
        {
            get
            {
                return stato_successivo;
            }
        }

        /// <summary>
        /// START maps to itself, and CambiaStato ignores a request for the current state, so Next
        /// never changes the state. Every other state only writes a log line.
        /// </summary>
        public void Next()
        {
            STATI stato = stato_corrente;

            switch (stato)
            {
                case STATI.START:
                    CambiaStato(STATI.START);
                    break;
                default:
                    Program.gestoreLog.WriteLine("Impossibile passare allo stato successivo di " + stato_corrente + ".");
                    break;
            }
        }

        /// <summary>
        /// Goes one step back: the client list leads to START, and a single-client view, new or
        /// edit leads to the list. START maps to itself and does nothing. Other states are logged
        /// and kept.
        /// </summary>
        public void Preview()
        {
            switch (stato_corrente)
            {
                case STATI.START:
                    CambiaStato(STATI.START);
                    break;
                case STATI.MOSTRA_CLIENTI:
                    CambiaStato(STATI.START);
                    break;
                case STATI.MOSTRA_CLIENTE:
                    CambiaStato(STATI.MOSTRA_CLIENTI);
                    break;
                case STATI.NUOVO_CLIENTE:
                    CambiaStato(STATI.MOSTRA_CLIENTI);
                    break;
                case STATI.MODIFICA_CLIENTE:
                    CambiaStato(STATI.MOSTRA_CLIENTI);
                    break;
                default:
                    Program.gestoreLog.WriteLine("Impossibile passare allo stato precedentre di " + stato_corrente + ".");
                    break;
            }
        }

        /// <summary>
        /// NONE comes first, so it is the value 0 and the default of the three state fields.
        /// </summary>
        public enum STATI
        {
            NONE,
            START,
            READY,
            LOGIN,
            RESTART,
            IMPORT_DATA, 
            MOSTRA_CLIENTI,
            NUOVO_CLIENTE,
            MOSTRA_CLIENTE,
            MODIFICA_CLIENTE,
            OPZIONI_ACCOUNT,
            SYNC_PC_SERVER,
            OPZIONI_PROGRAMMA,
            UPDATE_APP,
            LOAD_CENTRALE,
            CLOSE
        }
#endregion

        public void CambiaStato(STATI stato_destinazione)
        {
            // A request for the current state is dropped with no log, so a state's form cannot be
            // reopened by asking for the same state again.
            if (stato_corrente == stato_destinazione) return;

            Program.gestoreLog.WriteLine("Inizio passaggio dallo stato " + stato_corrente.ToString() + " allo stato " + stato_destinazione.ToString());

            // Leaving LOAD_CENTRALE with a loaded library asks it to close. If it refuses, nothing
            // has been changed yet, so the state stays LOAD_CENTRALE.
            if (stato_corrente == STATI.LOAD_CENTRALE && stato_destinazione != STATI.LOAD_CENTRALE && centraleLIB != null)
            {
                bool closed = centraleLIB.Close();
                if (!closed)
                {
                    Program.gestoreLog.WriteLine("Uscita dalla libreria di gestione della centrale annullata dall'utente");
                    return;
                }
            }

            #region TRANSIZIONI
            // Recorded before the switch, while stato_corrente still holds the old state. Nested
            // calls made from LOAD_CENTRALE therefore compare against the state that was current
            // before the load.
            stato_precedente = stato_corrente;
            stato_successivo = stato_destinazione;
            #endregion

            switch (stato_destinazione)
            {
                #region LOGIN
                case STATI.LOGIN:
                    frmMain.CloseActiveForm();
                    ResetVars();

                    // The flags depend only on whether PASSWORD_LOGIN has non-blank text. Nothing
                    // is compared to user input here, and text of only spaces counts as blank.
                    if (Program.PASSWORD_LOGIN.Trim() != "")
                    {
                        logged_in = true;
                        is_administrative_mode = true;
                    }
                    else
                    {
                        logged_in = false;
                        is_administrative_mode = false;
                    }
                    break;
                #endregion

                #region START
                case STATI.START:

                    frmMain.CloseActiveForm();
                    ResetVars();
                    break;
                #endregion

                #region READY
                // Does the same as START, then enables the action bar and shows a welcome title
                // with the user name.
                case STATI.READY:
                    
                    frmMain.CloseActiveForm();
                    ResetVars();
                    
                    FrmMain.frmActionBar.EnableAll();

                    FrmMain.SetTitleBarText(_TL("Benvenuto") + " " + Program.NOME_UTENTE);
                    break;
                #endregion

                #region SHOW CLIENTI
                case STATI.MOSTRA_CLIENTI:
                    FrmMain.SetTitleBarText(_TL("Lista clienti"));
                    // The active form is not closed here. A new list form is passed to
                    // OpenActiveForm.
                    frmMain.OpenActiveForm(new FrmListaClienti());
                    break;
                #endregion

                #region NUOVO CLIENTE
                case STATI.NUOVO_CLIENTE:
                    FrmMain.SetTitleBarText(_TL("Inserimento nuovo cliente"));
                    frmMain.OpenActiveForm(new FrmNewCli());
                    break;
                #endregion

                #region MOSTRA CLIENTE
                case STATI.MOSTRA_CLIENTE:
                    FrmMain.SetTitleBarText(string.Format(_TL("Informazioni sul cliente {0}"), codiceCliente.ToString() ));
                    // MOSTRA_CLIENTE and MODIFICA_CLIENTE build the same form class from
                    // codiceCliente. They differ only in the second argument: false here, true for
                    // editing.
                    frmMain.OpenActiveForm(new FrmNewCli(codiceCliente, false));
                    break;
                #endregion

                #region MODIFICA CLIENTE
                case STATI.MODIFICA_CLIENTE:
                    FrmMain.SetTitleBarText(string.Format(_TL("Modifica anagrafica cliente {0}"), codiceCliente.ToString()));
                    frmMain.OpenActiveForm(new FrmNewCli(codiceCliente, true));
                    break;
                #endregion

                #region OPZIONI ACCOUNT
                case STATI.OPZIONI_ACCOUNT:
                    // The choice depends on Program.I_AM_ADMINISTRATOR, not on
                    // is_administrative_mode set at LOGIN.
                    if (Program.I_AM_ADMINISTRATOR)
                    {
                        FrmMain.SetTitleBarText(_TL("Opzioni account amministratore"));
                        frmMain.OpenActiveForm(new FrmCfgAdmin(true));
                    }
                    else
                    {
                        FrmMain.SetTitleBarText(_TL("Opzioni account operatore"));
                        frmMain.OpenActiveForm(new FrmCfgUser(true));
                    }
                    break;
                #endregion

                #region IMPORT
                case STATI.IMPORT_DATA:
                    // Only starts the background worker. No form changes, and the state becomes
                    // IMPORT_DATA at once, before the import ends.
                    frmMain.bgw_import.RunWorkerAsync();
                    break;
                #endregion

                #region SYNC PC SERVER
                case STATI.SYNC_PC_SERVER:
                    FrmMain.SetTitleBarText(_TL("Sincronizzazione PC / SERVER"));
                    frmMain.OpenActiveForm(new FrmSincronizza());
                    break;
                #endregion

                #region UPDATE APP
                case STATI.UPDATE_APP:
                    FrmMain.SetTitleBarText(_TL("Aggiornamento applicazione"));
                    FrmSincronizza frm = new FrmSincronizza();

                    // Set before the form is opened. This flag is what separates this state from
                    // SYNC_PC_SERVER, which opens the same form class.
                    frm.cerca_solo_aggiornamenti_applicazione = true;
                    
                    frmMain.OpenActiveForm(frm);
                    break;
                #endregion

                #region OPZIONI
                case STATI.OPZIONI_PROGRAMMA:
                    FrmMain.SetTitleBarText(_TL("Opzioni programma"));
                    frmMain.OpenActiveForm(new FrmOpzioni());
                    break;
                #endregion

                #region LOAD CENTRALE
                // Collects "code~version" pairs from the client's row and drops those not found in
                // the centrali table. It picks one pair, asking the user if several remain, then
                // maps that pair to a library.
                case STATI.LOAD_CENTRALE:

                    int CENTRALE_ID = 0;
                    int EEPROM_CODE = 0;

                    using (QSoft.QDB3.QDB q = new QSoft.QDB3.QDB())
                    {
                        #region GESTIONE SELEZIONE CENTRALE COMUNE A DUE COMBI
                        List<string> lista_codici_centraline = new List<string>();

                        // If the query returns false, the list stays empty and both ids stay 0.
                        if(q.SetQuery("select * from clienti where codice='" + codiceCliente.ToString() + "'"))
                        {
                            // The unnumbered pair is added without the blank and "0" checks used
                            // for the numbered ones. The centrali lookup below still filters it.
                            lista_codici_centraline.Add(
                                q.GetRecordString(0, "codice_centrale") + "~" +
                                q.GetRecordString(0, "versione")
                                );

                            // Tries codice_centrale2/versione2, then 3, and so on, stopping at the
                            // first number where either column is missing. A gap in the numbering
                            // hides all later pairs.
                            for(int i=2; 
                                    (
                                    q.GetDataTable().Columns.Contains("codice_centrale" + i) &&
                                    q.GetDataTable().Columns.Contains("versione" + i)
                                    );
                                i++)
                            {
                                if(
                                    q.GetRecordString(0, "codice_centrale" + i) != "" && 
                                    q.GetRecordString(0, "versione" + i) != "" &&
                                    q.GetRecordString(0, "codice_centrale" + i) != "0"
                                    )
                                {
                                    lista_codici_centraline.Add(
                                        q.GetRecordString(0, "codice_centrale" + i) + "~" +
                                        q.GetRecordString(0, "versione" + i)
                                        );
                                }
                            }
                        }

                        // Walks backwards so that RemoveAt(i) only shifts entries already checked.
                        for (int i = lista_codici_centraline.Count - 1; i >= 0; i--)
                        {
                            string[] vals = lista_codici_centraline[i].Trim().Split('~');

                            if (vals.Length > 1)
                            {
                                string str_cod_centrale_record = vals[0].Trim();
                                string str_versione_centrale_record = vals[1].Trim();

                                // Reuses q, which replaces the client row. This is fine because
                                // the candidate list is already built.
                                q.SetQuery("select codice, versione from centrali where codice=" + QSoft.QConvert.GetIntOrZero(str_cod_centrale_record) + " and versione=" + QSoft.QConvert.GetIntOrZero(str_versione_centrale_record));

                                if (q.GetDataTable().Rows.Count == 0)
                                {
                                    //NON TRATTATO CODICE ELIMINO
                                    lista_codici_centraline.RemoveAt(i);
                                }
                            }
                        }

                        // If no pair survives, the ids stay 0/0. That pair matches no library
                        // branch, so the "not handled" message is shown.
                        CENTRALE_ID = 0;
                        EEPROM_CODE = 0;

                        // With several candidates, a dialog with the current skin and language
                        // lets the user choose. The chosen key is split the same way as the list
                        // entries.
                        if (lista_codici_centraline.Count > 1)
                        {
                            //MOSTRA FINESTRA DI SELEZIONE E SETTA CENTRALE_ID E EEPROM_CODE
                            FrmSceltaCentrale frmScelta = new FrmSceltaCentrale();
                            Program.gestoreSkin.ApplyToForm(frmScelta);
                            Program.gestoreLingua.TranslateForm(frmScelta);

                            frmScelta.LoadButton(lista_codici_centraline);
                            frmScelta.ShowDialog();

                            // Cancel, an empty key or a key without '~' sends the flow back to the
                            // list, then returns before the final assignment. Trace from
                            // MOSTRA_CLIENTI: the nested call matches the current state and does
                            // nothing, so the list stays and stato_successivo stays LOAD_CENTRALE.
                            if (!frmScelta.premuto_ok || frmScelta.key_pressed == "" || frmScelta.key_pressed.Split('~').Length < 2)
                            {
                                stato_destinazione = STATI.MOSTRA_CLIENTI;
                                CambiaStato(stato_destinazione);
                                return;
                            }

                            string[] cod_centrale_riga = frmScelta.key_pressed.Split('~');

                            CENTRALE_ID = QSoft.QConvert.GetIntOrZero(cod_centrale_riga[0].Trim());
                            EEPROM_CODE = QSoft.QConvert.GetIntOrZero(cod_centrale_riga[1].Trim());
                        }
                        // Exactly one candidate is used without asking. This cannot also run after
                        // the dialog branch, since the list size does not change.
                        if (lista_codici_centraline.Count == 1)
                        {
                            if (lista_codici_centraline[0].Split('~').Length > 1)
                            {
                                string[] cod_centrale_riga = lista_codici_centraline[0].Split('~');

                                CENTRALE_ID = QSoft.QConvert.GetIntOrZero(cod_centrale_riga[0].Trim());
                                EEPROM_CODE = QSoft.QConvert.GetIntOrZero(cod_centrale_riga[1].Trim());
                            }
                        }
                        #endregion
                    }

                    // Bundles the client, the chosen ids, the shared log, language, skin and XML
                    // managers, the action bar title label and the config folder for the library's
                    // Init.
                    CoreLib.CentraleLIB.MainParameters parametri = new CoreLib.CentraleLIB.MainParameters(codiceCliente, CENTRALE_ID, EEPROM_CODE, 
                        Program.gestoreLog,
                        Program.gestoreLingua, 
                        Program.gestoreSkin, 
                        Program.mainXML, 
                        FrmMain.frmActionBar.lbl_Title,
                        ".\\Config\\");

                    // Cleared first so that an earlier library does not survive when no branch
                    // below matches.
                    centraleLIB = null;

                    // Both numbers must match. For example, id 116 with eeprom 256 loads Xtream64,
                    // but id 116 with eeprom 0 matches nothing. The ids 999 and 998 instead
                    // require eeprom 0.
                    if ((CENTRALE_ID == 117 || CENTRALE_ID == 111) && EEPROM_CODE == 256)
                    {
                        centraleLIB = new Ncu07.Ncu07Class();
                        centraleLIB.Init(parametri);
                    }
                    else if ((CENTRALE_ID == 116 || CENTRALE_ID == 110) && EEPROM_CODE == 256)
                    {
                        centraleLIB = new Xtream64.Xtream64Class();
                        centraleLIB.Init(parametri);
                    }
                    else if ((CENTRALE_ID == 115 || CENTRALE_ID == 109) && EEPROM_CODE == 256)
                    {
                        centraleLIB = new Xtream32.Xtream32Class();
                        centraleLIB.Init(parametri);
                    }
                    else if ((CENTRALE_ID == 114 || CENTRALE_ID == 108) && EEPROM_CODE == 256)
                    {
                        centraleLIB = new Xtream6.Xtream6Class();
                        centraleLIB.Init(parametri);
                    }
                    else if (CENTRALE_ID == 113 && EEPROM_CODE == 256)
                    {
                        centraleLIB = new Xtream32B.Xtream32BClass();
                        centraleLIB.Init(parametri);
                    }
                    else if (CENTRALE_ID == 999 && EEPROM_CODE == 0)
                    {
                        centraleLIB = new NorleNor.NorlenorClass();
                        centraleLIB.Init(parametri);
                    }
                    else if (CENTRALE_ID == 998 && EEPROM_CODE == 0)
                    {
                        centraleLIB = new Foggy.FoggyClass();
                        centraleLIB.Init(parametri);
                    }

                    if (centraleLIB != null)
                    {
                        Program.gestoreLog.WriteLine("Caricata libreria centrale: " + centraleLIB.ToString());
                        // The library supplies its own form, opened with false as the second
                        // argument, and the action bar is hidden while it is shown.
                        frmMain.OpenActiveForm(centraleLIB.GetActiveForm(), false);
                        FrmMain.frmActionBar.HideBAR();
                    }
                    else
                    {
                        string msg = string.Format(_TL("Impossibile caricare la centrale associata al cliente.\nTipologia non gestita:\nTipo centrale: {0}\nVersione eeprom: {1}"), CENTRALE_ID, EEPROM_CODE);
                        Program.gestoreLog.WriteLine(msg);
                        MessageBox.Show(msg, _TL("Centrale non gestita"), MessageBoxButtons.OK, MessageBoxIcon.Error);


                        // The state is not yet LOAD_CENTRALE, so the nested call asks no library
                        // to close. After the break, the final assignment sets MOSTRA_CLIENTI
                        // again.
                        stato_destinazione = STATI.MOSTRA_CLIENTI;
                        CambiaStato(stato_destinazione);
                    }

                    break;
                #endregion

                #region RESTART
                case STATI.RESTART:

                    frmMain.CloseActiveForm();
                    Application.Restart();
                    break;
                #endregion

                #region CLOSE
                case STATI.CLOSE:
                    // Set before closing, so stato_corrente already reads CLOSE while the active
                    // form and frmMain are being closed.
                    stato_corrente = STATI.CLOSE;
                    
                    frmMain.CloseActiveForm();
                    frmMain.Close();
                    break;
                #endregion
            }

            // Skipped by the early returns for a refused library Close and for a cancelled
            // selection.
            stato_corrente = stato_destinazione;

            Program.gestoreLog.WriteLine("Stato corrente: " + stato_corrente.ToString());

        }
    }
}
