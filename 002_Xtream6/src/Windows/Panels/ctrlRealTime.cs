/*
 * Runs a live session with a control panel. A BackgroundWorker connects and logs in, then keeps
 * polling the tab on display (sectors, system devices, zones or outputs) and draws the result as
 * pages of coloured cells, 8 columns by 4 rows. The worker rebuilds the dati_* lists under their
 * own locks and signals the UI thread with ReportProgress codes; there the Show* methods redraw
 * the selected page from those lists. Context-menu and button actions never call the protocol
 * directly: they append to lst_op_queue, and GestisciComando runs them one at a time between
 * polling passes. Downloaded event memory is described through patterns from a language file, and
 * the events can be printed or saved as CSV; item labels live in an XML file. CloseMe stops the
 * loop, waits for the worker, and only then logs out and ends the link.
 */
using CoreLib.Connections;
using CoreLib.EEProm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using QSoft;
using CoreLib.Forms;
using System.IO;
using Xtream6;
using System.Threading;
using Xtream6.EEprom;
using System.Collections;
using System.Globalization;
using QPrintFacility;

namespace Xtream6.Windows.Panels
{
    public partial class ctrlRealTime : UserControl
    {
        #region definizioni private

        /// <summary>
        /// Pixel height set on every grid row that holds a cell, so the item name and its state
        /// lines wrap inside one cell.
        /// </summary>
        private const Int32 ALTEZZA_CELLA = 120;
        /// <summary>
        /// Rows per page. The Init* methods take the column count from dgZone, which has eight
        /// columns, so a page holds 32 items. For example, the item at index 37 lands on page 1,
        /// row 0, column 5.
        /// </summary>
        private const Int32 MAX_ROW_PAGE = 4;

        /// <summary>
        /// Progress codes sent through bw.ReportProgress and dispatched in bw_ProgressChanged. They
        /// are negative so they never collide with 0 (normal status text) or -1 (error status
        /// text), both of which carry their message in UserState.
        /// </summary>
        private const Int32 EXIT = -99;
        private const Int32 REPORT_DATI_SETTORE = -10;
        private const Int32 REPORT_DATI_ZONE = -11;
        private const Int32 REPORT_DATI_OC = -12;
        private const Int32 REPORT_DATI_SYS = -13;
        private const Int32 REPORT_MEMORIA_EVT = -14;
        #endregion

        /// <summary>
        /// Host form that receives ClosePanel and ShowPanel when the session shuts down. It is null
        /// when the parameterless constructor is used, and CloseMe checks for that.
        /// </summary>
        private ActiveForm activeF;
        private Xtream6EEprom eeprom;
        /// <summary>
        /// Protocol link to the panel. All calls on it come from the worker thread, except the
        /// logout and close sequence in CloseMe, which runs only after the worker has ended.
        /// </summary>
        private ProtocolloA4 pa4 = null;

        private Font font = new Font("Verdana", 8, FontStyle.Regular);
        private Font fontB = new Font("Verdana", 8, FontStyle.Bold);
        private Font fontU = new Font("Verdana", 8, FontStyle.Underline);
        private Font fontI = new Font("Verdana", 8, FontStyle.Italic);
        /// <summary>
        /// User number typed in the login dialog. It is kept as text, converted with
        /// QConvert.GetIntOrZero at each login, and passed back to FrmLoginRealTime when the dialog
        /// is opened again.
        /// </summary>
        private String user = "";

        #region funzioni di traslazione

        /// <summary>
        /// Returns the current language's text for s through the shared language manager. Most
        /// user-visible strings here pass through it.
        /// </summary>
        private string _TL(string s)
        {
            return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s);
        }
        #endregion

        /// <summary>
        /// Worker that owns the connection and the polling loop. It stays null with the
        /// parameterless constructor, which is why CloseMe checks it before waiting on fine_thread.
        /// </summary>
        private BackgroundWorker bw = null;
        /// <summary>
        /// True after DoLogin returned 1. The loop reads it on every pass to choose between polling
        /// and emptying the grids. Both the first login and any queued Login command set it.
        /// </summary>
        public bool login_ok = false;
        /// <summary>
        /// Set when the first login dialog is cancelled. bw_DoWork then reports EXIT before it
        /// touches the connection.
        /// </summary>
        private bool need_close = false;
        /// <summary>
        /// SelectedIndex of the sector combo in the login dialog, so the first entry is 0. It is
        /// sent as the sector argument of DoLogin.
        /// </summary>
        private Int32 num_sett = 0;
        /// <summary>
        /// Written on the UI thread when the tab changes and read by the worker on each pass: 0
        /// sectors, 1 system, 2 zones, 3 outputs, 4 event memory.
        /// </summary>
        private int currentTabIndex = 0;
        /// <summary>
        /// Loop flag for bw_DoWork, set by CloseMe and by the worker's own catch block. The loop
        /// checks it only between passes, so a pass already under way runs to its end.
        /// </summary>
        private bool terminaThread = false;
        /// <summary>
        /// Set on the worker thread once bw_DoWork has returned; CloseMe waits for it, so the two
        /// threads never talk to the panel at once.
        /// </summary>
        private ManualResetEvent fine_thread = new ManualResetEvent(false);
        /// <summary>
        /// FIFO of pending commands. UI handlers append to it and the worker removes the head;
        /// every access locks the list itself.
        /// </summary>
        private List<Operation> lst_op_queue = new List<Operation>();
        /// <summary>
        /// Page, row and column of the last cell pressed in the sector, zone or output grid. The
        /// context-menu handlers use them to find the item the menu was opened on. All three grids
        /// share these fields, so each press overwrites them.
        /// </summary>
        private Int32 last_page;
        private Int32 last_row;
        private Int32 last_column;
        /// <summary>
        /// Latest snapshot for each grid. Init* rebuilds it on the worker thread; Show* and the
        /// menu handlers read it on the UI thread. Each list serves as its own lock.
        /// </summary>
        private List<DATI_ZONA> dati_zona = new List<DATI_ZONA>();
        private List<DATI_USCITA> dati_uscita = new List<DATI_USCITA>();
        private List<DATI_SETTORE> dati_settore = new List<DATI_SETTORE>();
        private List<DATI_SISTEMA> dati_sistema = new List<DATI_SISTEMA>();
        /// <summary>
        /// Data set returned by the last ImpostaNome call. While it is null, the label edit
        /// handlers read the XML file instead.
        /// </summary>
        private DataSet ds_label = null;

        /// <summary>
        /// Event descriptions loaded from the language file, keyed as
        /// "evCod1.evCod2.zpu_h.zpu_l.aux". A -1 in any field means any value.
        /// </summary>
        private Dictionary<string, DescrizioneEvento> lst_descrizioni_evento = new Dictionary<string, DescrizioneEvento>();

        #region ctor

        /// <summary>
        /// permette la stampa anche se non collegati alla centrale.
        /// </summary>
        public ctrlRealTime()
        {
            InitializeComponent();
            // Nothing else is set up on this path: no protocol link, no worker, no login dialog.
            // CloseMe therefore skips both the wait and the connection steps.
            eeprom = new Xtream6EEprom();
            TraduciMenu();
        }

        /// <summary>
        /// Translates the four context menus and the status strip. Both constructors call it after
        /// InitializeComponent, once the items exist.
        /// </summary>
        private void TraduciMenu()
        {
            Xtream6Class.mainP.GestoreLingua.TraduciMenuContestuale(mnuEventi);
            Xtream6Class.mainP.GestoreLingua.TraduciMenuContestuale(mnuOc);
            Xtream6Class.mainP.GestoreLingua.TraduciMenuContestuale(mnuSettori);
            Xtream6Class.mainP.GestoreLingua.TraduciMenuContestuale(mnuZone);
            Xtream6Class.mainP.GestoreLingua.TraduciStatusStrip(statusStrip1);

        }



        /// <summary>
        /// Shows the login dialog modally, then starts the worker. Cancelling the dialog does not
        /// stop construction: need_close makes the worker report EXIT at once, and CloseMe then
        /// runs from bw_ProgressChanged. Descriptions are loaded up front so that downloaded events
        /// can be described at once.
        /// </summary>
        public ctrlRealTime(Xtream6EEprom eeprom, ProtocolloA4 pa4, ActiveForm activeF)
        {
            InitializeComponent();
            this.eeprom = eeprom;
            this.pa4 = pa4;
            this.activeF = activeF;
            this.TraduciMenu();
            this.LoadDescrizioniEvento();

            FrmLoginRealTime f = new FrmLoginRealTime(user);
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(f);
            Xtream6Class.mainP.GestoreLingua.TranslateForm(f);
            f.ShowDialog();
            if (f.premuto_ok)
            {
                user = f.txtUser.Text;
                // Cached for the Login command that the status-bar link can queue later.
                num_sett = f.cmbSett.SelectedIndex;

            }
            else
            {
                need_close = true;
            }

            // Starts on the Settori tab, which matches currentTabIndex's initial 0, so the first
            // data polled is also the data shown.
            this.tabCtrlMain.SelectedIndex = 0;

            // Placeholder until the first data arrives. The Show* methods replace it with the page
            // counter.
            String mwait = _TL("Lettura informazioni in corso...");
            lblNuneroPaginaSettore.Text = mwait;
            lblNumeroPaginaUscite.Text = mwait;
            lblNuneroPaginaZona.Text = mwait;

            bw = new BackgroundWorker();
            // All UI work goes through ProgressChanged. The loop is stopped through terminaThread,
            // not through CancellationPending.
            bw.WorkerSupportsCancellation = true;
            bw.WorkerReportsProgress = true;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            // Subscribed after bw_DoWork, so the multicast DoWork call reaches it only after the
            // loop method has returned, either normally or through its catch. Swapping these two
            // lines would release CloseMe while the loop is still talking to the panel.
            bw.DoWork += delegate { fine_thread.Set(); };
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerAsync();
        }

        #endregion

        #region bw

        /// <summary>
        /// Raised through the BackgroundWorker's synchronization context and turns progress codes
        /// into UI actions. EXIT closes the session; -1 and 0 show UserState as red or black status
        /// text; the REPORT_DATI_* codes redraw one grid from its list; REPORT_MEMORIA_EVT fills
        /// the event grid with the array in UserState. Exceptions are swallowed, so a failed redraw
        /// does not end the session.
        /// </summary>
        void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            try
            {
                if (e.ProgressPercentage == EXIT)
                {
                    CloseMe();
                }
                else if (e.ProgressPercentage == -1)
                {
                    toolStripStatusLabel.Text = e.UserState.ToString();
                    toolStripStatusLabel.ForeColor = Color.Red;
                }
                else if (e.ProgressPercentage == 0)
                {
                    toolStripStatusLabel.Text = e.UserState.ToString();
                    toolStripStatusLabel.ForeColor = Color.Black;
                }
                else if (e.ProgressPercentage == REPORT_DATI_SETTORE)
                {
                    ShowDatiSettore();
                }
                else if (e.ProgressPercentage == REPORT_DATI_ZONE)
                {
                    ShowDatiZona();
                }
                else if (e.ProgressPercentage == REPORT_DATI_OC)
                {
                    ShowDatiUscita();
                }
                else if (e.ProgressPercentage == REPORT_DATI_SYS)
                {
                    ShowDatiSistema();
                }
                else if (e.ProgressPercentage == REPORT_MEMORIA_EVT)
                {
                    MostraMemoriaEventi((ProtocolloA4.EventoMemoria[])e.UserState);
                    // The download button was disabled when the request was queued, and only this
                    // branch enables it again.
                    btnDownloadEvent.Enabled = true;
                }


                // Forces an immediate repaint and pumps pending messages, so status text shows up
                // even while further reports are queued.
                this.Refresh();
                Application.DoEvents();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Worker body. It connects (when the link is a ModemConnection, it first waits for dial-up
        /// in FormWaitConnect), logs in, then loops until terminaThread is set. Each pass refreshes
        /// the data of the tab on display, or empties the grids when not logged in. It then either
        /// sleeps 2 seconds, if nothing is queued, or runs exactly one queued command. Any
        /// exception ends the loop and puts an error in the status bar.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // The login dialog was cancelled. Asking the UI to close and returning still sets
            // fine_thread through the second DoWork handler.
            if (need_close)
            {
                bw.ReportProgress(EXIT);
                return;
            }
            try
            {
                // Stored as the link's receive timeout, which is then passed on to
                // StabilisciConnessione.
                int timeout = 20000;
                pa4.GetConnection().ReciveTimeout = timeout;
                if (pa4.GetConnection() is CoreLib.Connections.ModemConnection)
                {
                    CoreLib.Forms.FormWaitConnect f = new CoreLib.Forms.FormWaitConnect(Xtream6Class.mainP, (CoreLib.Connections.ModemConnection)pa4.GetConnection());
                    f.ShowDialog();
                    // If the dial-up wait failed, the worker ends without any status message;
                    // fine_thread is still set.
                    if (!f.operazione_ok)
                    {
                        return;
                    }

                }


                bw.ReportProgress(0, _TL("Connessione alla centrale in corso..."));
                Int32 codiceA = 0;
                Int32 codiceP = 0;
                // The access and programming codes come from the eeprom image.
                // BITMAP8.GetCrossNibbleNumericString turns them into digit strings, which are
                // then converted to integers for the connection request.
                codiceA = QConvert.GetIntOrZero(BITMAP8.GetCrossNibbleNumericString(eeprom.codici_servizio.accesso.cifre));
                codiceP = QConvert.GetIntOrZero(BITMAP8.GetCrossNibbleNumericString(eeprom.codici_servizio.programmazione.cifre));

                Int32 ret = pa4.StabilisciConnessione(pa4.GetConnection().ReciveTimeout, Xtream6Class.mainP.CodiceCliente, Xtream6Class.IDCentrale, Xtream6Class.VersioneEE, codiceA, codiceP, QConvert.GetIntOrZero(user));
                // Only a return of 1 counts as success. On any other value the status turns red
                // but the method carries on, and the login below is skipped when the link is not
                // up.
                if (ret != 1)
                {
                    bw.ReportProgress(-1, _TL("Connessione alla centrale in corso..."));
                }

                // Both isConnected() and IamConnected must hold. Otherwise login_ok stays false,
                // and the loop only empties the grids until a Login command from the status bar
                // succeeds.
                login_ok = false;
                if (pa4 != null && pa4.isConnected() && pa4.IamConnected)
                {
                    login_ok = (pa4.DoLogin(QConvert.GetIntOrZero(user), (short)num_sett) == 1);
                    if (!login_ok)
                    {
                        bw.ReportProgress(-1, _TL("Utente non corretto o settore non abilitato"));
                    }

                }
                // One poll per iteration. Tab 4 (events) has no branch here; its data only arrives
                // through MemoryDump commands.
                while (!terminaThread)
                {
                    if (login_ok)
                    {
                        if (currentTabIndex == 0)
                        {
                            InitSettori();
                        }
                        else if (currentTabIndex == 1)
                        {
                            InitSistema();
                        }
                        else if (currentTabIndex == 3)
                        {
                            InitUscite();
                        }
                        else if (currentTabIndex == 2)
                        {
                            InitZone();
                        }
                    }
                    else
                    {
                        // Without a valid login the grids are emptied on every pass, on the UI thread
                        // once the panel has its window (before, they are still empty).
                        if (IsHandleCreated)
                            BeginInvoke((MethodInvoker)delegate
                            {
                                dgSettori.Rows.Clear();
                                dgSys.Rows.Clear();
                                dgZone.Rows.Clear();
                                dgUscite.Rows.Clear();
                            });
                    }
                    // The queue is only inspected under its lock. The command itself runs outside
                    // the lock, in GestisciComando.
                    bool no_pendent = false;
                    lock (lst_op_queue)
                    {
                        no_pendent = lst_op_queue.Count == 0;
                    }
                    // Idle case. While the events tab is shown, AskTest(1) is sent on every pass;
                    // then the worker waits 2 seconds before polling again. When a command is
                    // pending the wait is skipped, so queued commands run one per pass, each after
                    // a fresh poll.
                    if (no_pendent)
                    {
                        if (currentTabIndex == 4)
                            pa4.AskTest(1);

                        Thread.Sleep(2000);
                    }
                    else
                    {
                        // Checked again because CloseMe may have set the flag during the poll.
                        // Once it is set, no further command goes to the panel.
                        if (!terminaThread)
                            GestisciComando();
                    }
                }

            }
            catch (Exception)
            {
                // Stops the loop and shows the error in red. Ending the connection is left to
                // CloseMe.
                terminaThread = true;
                bw.ReportProgress(-1, _TL("Errore durante la connessione."));
            }
        }

        /// <summary>
        /// Takes the oldest command under the lock and performs it outside the lock, so UI handlers
        /// can keep queuing during the slow protocol call. Parameters by type: Login (user number,
        /// sector), SetSett (sector, state code 0 to 4), SetZona (zone, 1 exclude or 0 include),
        /// SetOc (output, 1 on or 0 off), MemoryDump (number of events). Only MemoryDump reports
        /// back, through REPORT_MEMORIA_EVT.
        /// </summary>
        private void GestisciComando()
        {
            Operation op = null;
            bool r;
            lock (lst_op_queue)
            {

                if (lst_op_queue.Count > 0)
                {
                    op = lst_op_queue[0];
                    lst_op_queue.RemoveAt(0);

                }
            }
            if (op != null)
            {
                if (op.tipoOp == Operation.TipoOp.Login)
                {
                    // A failed login sets login_ok to false, so the following passes empty the
                    // grids instead of polling.
                    login_ok = (pa4.DoLogin(op.param1, (short)op.param2) == 1);
                    if (!login_ok)
                    {
                        bw.ReportProgress(-1, _TL("Utente non corretto o settore non abilitato"));
                    }
                }
                else if (op.tipoOp == Operation.TipoOp.SetSett)
                {
                    pa4.SetStatoSettore(op.param1, (byte)op.param2, out r);
                }
                else if (op.tipoOp == Operation.TipoOp.SetZona)
                {
                    pa4.EscludiZona(op.param1, op.param2 == 1, out r);
                }
                else if (op.tipoOp == Operation.TipoOp.SetOc)
                {
                    pa4.SetStatoUscite(op.param1, op.param2 == 1, out r);
                }
                else if (op.tipoOp == Operation.TipoOp.MemoryDump)
                {
                    // Downloads op.param1 events and hands the array to the UI thread through
                    // ReportProgress, where MostraMemoriaEventi draws it.
                    ProtocolloA4.EventoMemoria[] lst = pa4.GetEventiMemoria(op.param1, out r);
                    bw.ReportProgress(REPORT_MEMORIA_EVT, lst);
                }
            }

        }

        /// <summary>
        /// Redraws the tab just selected from the data already held, without waiting for the
        /// worker's next pass. The events tab has no branch here, so its grid keeps what it shows.
        /// </summary>
        private void ReloadActive()
        {
            if (tabCtrlMain.SelectedTab == tabPageZone)
            {
                ShowDatiZona();
            }
            else if (tabCtrlMain.SelectedTab == tabPageUscite)
            {
                ShowDatiUscita();
            }
            else if (tabCtrlMain.SelectedTab == tabPageSettori)
            {
                ShowDatiSettore();
            }
            else if (tabCtrlMain.SelectedTab == tabPageSistema)
            {
                ShowDatiSistema();
            }
        }

        #endregion

        #region gestione settori
        /// <summary>
        /// Polls sector states and rebuilds dati_settore. Entries are placed in the dictionary's
        /// enumeration order, each on the next free cell: across dgZone's eight columns, then down
        /// MAX_ROW_PAGE rows, then onto the next page. Pages are handed out in increasing order,
        /// which is what lets ShowDatiSettore stop at the first entry past the page it draws.
        /// </summary>
        private void InitSettori()
        {
            bw.ReportProgress(0, _TL("Lettura informazioni sullo stato dei settori..."));
            // The protocol call comes before the lock, so the UI is not blocked while the panel
            // answers.
            Dictionary<Int16, byte> settori = pa4.RichiediStatoSettoriEst();
            int num_pag = 0, num_row = 0, num_col = 0;
            lock (dati_settore)
            {
                dati_settore.Clear();
                num_pag = 0;
                num_row = 0;
                num_col = 0;
                foreach (short numzon in settori.Keys)
                {

                    DATI_SETTORE ds = new DATI_SETTORE();
                    ds.numero_settore = numzon;
                    ds.stato = settori[numzon];

                    dati_settore.Add(ds);
                    ds.numero_pagina = num_pag;
                    ds.numero_riga = num_row;
                    ds.numero_colonna = num_col;

                    num_col++;
                    // The column count comes from dgZone. Like the other three state grids, it has
                    // eight columns, so the same layout fits each grid.
                    if (num_col >= dgZone.Columns.Count)
                    {
                        num_col = 0;
                        num_row++;

                    }
                    if (num_row >= MAX_ROW_PAGE)
                    {
                        num_row = 0;
                        num_pag++;
                    }
                }


            }
            // Clears the status text before asking the UI to redraw.
            bw.ReportProgress(0, "");
            bw.ReportProgress(REPORT_DATI_SETTORE);
        }

        /// <summary>
        /// Redraws the selected page of dgSettori from dati_settore on the UI thread. The
        /// trackbar's Maximum is kept equal to the highest page number, and the trackbar returns to
        /// page 0 whenever that maximum changes. Each cell gets the sector label (or a translated
        /// "SETTORE n"), one line listing each mode the state reports, and a background colour.
        /// </summary>
        private void ShowDatiSettore()
        {
            // Read before the trackbar's maximum is adjusted below.
            Int32 my_pagina = scrollDatiSettori.Value;
            dgSettori.SuspendLayout();
            dgSettori.Rows.Clear();
            dgSettori.AllowUserToResizeColumns = false;
            dgSettori.AllowUserToResizeRows = false;
            dgSettori.Font = new Font("Verdana", 8);
            string nome;
            lock (dati_settore)
            {
                Int32 max_page = 0;
                foreach (DATI_SETTORE ddz in dati_settore)
                {
                    max_page = max_page < ddz.numero_pagina ? ddz.numero_pagina : max_page;
                }
                // For example, 40 sectors fill pages 0 and 1, so Maximum becomes 1 and the label
                // reads "of 2". Exactly 32 sectors stay on page 0.
                if (max_page != scrollDatiSettori.Maximum)
                {
                    scrollDatiSettori.Value = 0;
                    scrollDatiSettori.Maximum = max_page;
                }

                foreach (DATI_SETTORE ddz in dati_settore)
                {
                    if (ddz.numero_pagina == my_pagina)
                    {
                        // Rows are added on demand, so a short last page gets only the rows it
                        // needs. For example, with 0 rows and numero_riga 2, three rows are added.
                        if (dgSettori.Rows.Count <= ddz.numero_riga)
                        {
                            dgSettori.Rows.Add(ddz.numero_riga - dgSettori.Rows.Count + 1);
                        }
                        dgSettori.Rows[ddz.numero_riga].Height = ALTEZZA_CELLA;
                        // OttieniNome reads the label XML file once for each cell drawn. A blank
                        // result falls back to the translated default.
                        nome = OttieniNome("settori", ddz.numero_settore);
                        if (nome.Trim() == "")
                            nome = _TL("SETTORE") + " " + ddz.numero_settore.ToString();
                        dgSettori[ddz.numero_colonna, ddz.numero_riga].Value = nome + "\r\n";
                        dgSettori[ddz.numero_colonna, ddz.numero_riga].Style.WrapMode = DataGridViewTriState.True;
                        dgSettori[ddz.numero_colonna, ddz.numero_riga].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                        dgSettori[ddz.numero_colonna, ddz.numero_riga].Value += "\r\n    ";
                        if (ddz.isArmedHO())
                        {
                            dgSettori[ddz.numero_colonna, ddz.numero_riga].Value += "    " + _TL("home");
                        }
                        if (ddz.isArmedON())
                        {
                            dgSettori[ddz.numero_colonna, ddz.numero_riga].Value += "    " + _TL("on");
                        }
                        if (ddz.isArmedAREA())
                        {
                            dgSettori[ddz.numero_colonna, ddz.numero_riga].Value += "    " + _TL("area");
                        }
                        if (ddz.isArmedPERI())
                        {
                            dgSettori[ddz.numero_colonna, ddz.numero_riga].Value += "    " + _TL("perim.");
                        }
                        if (ddz.isDisarmed())
                        {
                            dgSettori[ddz.numero_colonna, ddz.numero_riga].Value += "    " + _TL("spento");
                        }
                        // Colour choice: ON gives 5 (red); else HOME gives 4 (light coral); else
                        // AREA gives 3 (orange); else PERIMETRO gives 2 (yellow); otherwise 0
                        // (white).
                        int tipoColore = 0;
                        if (ddz.isArmedON())
                        {
                            tipoColore = 5;
                        }
                        else if (tipoColore < 4 && ddz.isArmedHO())
                        {
                            tipoColore = 4;
                        }
                        else if (tipoColore < 3 && ddz.isArmedAREA())
                        {
                            tipoColore = 3;
                        }
                        else if (tipoColore < 2 && ddz.isArmedPERI())
                        {
                            tipoColore = 2;
                        }
                        dgSettori[ddz.numero_colonna, ddz.numero_riga].Style.BackColor = GetColore(tipoColore);
                    }
                    else if (ddz.numero_pagina > my_pagina)
                    {
                        // Entries are in page order, so no later entry can belong to the page
                        // being drawn.
                        break;
                    }
                }

            }

            dgSettori.ResumeLayout();
            scrollDatiSettori.Enabled = true;

            // Shown 1-based: Value 0 with Maximum 1 reads as page 1 of 2.
            lblNuneroPaginaSettore.Text = String.Format(_TL("Pagina numero {0} di {1}"), scrollDatiSettori.Value + 1, scrollDatiSettori.Maximum + 1);

        }

        private void scrollDatiSettori_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                ShowDatiSettore();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Drops the highlight of the current cell so its state colour stays visible. The grid only
        /// displays data and records where the context menu was opened.
        /// </summary>
        private void dgSettori_SelectionChanged(object sender, EventArgs e)
        {
            dgSettori.CurrentCell.Selected = false;
        }
        #endregion

        #region gestione uscite
        /// <summary>
        /// Same layout as InitSettori, applied to the output states from RichiediStatoUsciteEst,
        /// written into dati_uscita.
        /// </summary>
        private void InitUscite()
        {
            bw.ReportProgress(0, _TL("Lettura informazioni sullo stato delle uscite..."));
            Dictionary<Int16, byte> Uscite = pa4.RichiediStatoUsciteEst();
            int num_pag = 0, num_row = 0, num_col = 0;
            lock (dati_uscita)
            {
                dati_uscita.Clear();
                num_pag = 0;
                num_row = 0;
                num_col = 0;
                foreach (short numzon in Uscite.Keys)
                {

                    DATI_USCITA du = new DATI_USCITA();
                    du.numero_uscita = numzon;
                    du.stato = Uscite[numzon];

                    dati_uscita.Add(du);
                    du.numero_pagina = num_pag;
                    du.numero_riga = num_row;
                    du.numero_colonna = num_col;

                    num_col++;
                    if (num_col >= dgZone.Columns.Count)
                    {
                        num_col = 0;
                        num_row++;

                    }
                    if (num_row >= MAX_ROW_PAGE)
                    {
                        num_row = 0;
                        num_pag++;
                    }
                }
            }
            bw.ReportProgress(0, "");
            bw.ReportProgress(REPORT_DATI_OC);
        }

        /// <summary>
        /// Same paging as ShowDatiSettore. Each cell holds the output label (or "OC n") and ATTIVA
        /// or NON ATTIVA, on red when active and white otherwise.
        /// </summary>
        private void ShowDatiUscita()
        {
            Int32 my_pagina = scrollDatiUscite.Value;
            dgUscite.SuspendLayout();
            dgUscite.Rows.Clear();
            dgUscite.AllowUserToResizeColumns = false;
            dgUscite.AllowUserToResizeRows = false;
            dgUscite.Font = new Font("Verdana", 8);

            lock (dati_uscita)
            {
                Int32 max_page = 0;
                foreach (DATI_USCITA ddz in dati_uscita)
                {
                    max_page = max_page < ddz.numero_pagina ? ddz.numero_pagina : max_page;
                }
                if (max_page != scrollDatiUscite.Maximum)
                {
                    scrollDatiUscite.Value = 0;
                    scrollDatiUscite.Maximum = max_page;
                }

                foreach (DATI_USCITA ddz in dati_uscita)
                {
                    if (ddz.numero_pagina == my_pagina)
                    {
                        if (dgUscite.Rows.Count <= ddz.numero_riga)
                        {
                            dgUscite.Rows.Add(ddz.numero_riga - dgUscite.Rows.Count + 1);
                        }
                        dgUscite.Rows[ddz.numero_riga].Height = ALTEZZA_CELLA;

                        string nome = OttieniNome("oc", ddz.numero_uscita);
                        if (nome.Trim() == "")
                            nome = "OC " + ddz.numero_uscita.ToString();
                        dgUscite[ddz.numero_colonna, ddz.numero_riga].Value = nome + "\r\n";
                        dgUscite[ddz.numero_colonna, ddz.numero_riga].Style.WrapMode = DataGridViewTriState.True;
                        dgUscite[ddz.numero_colonna, ddz.numero_riga].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                        if (ddz.isAttiva())
                        {
                            dgUscite[ddz.numero_colonna, ddz.numero_riga].Value += _TL("ATTIVA");
                        }
                        else if (ddz.isNonAttiva())
                        {
                            dgUscite[ddz.numero_colonna, ddz.numero_riga].Value += _TL("NON ATTIVA");
                        }
                        int tipoColore = 0;
                        if (ddz.isAttiva() && tipoColore < 5)
                        {
                            tipoColore = 5;
                        }
                        dgUscite[ddz.numero_colonna, ddz.numero_riga].Style.BackColor = GetColore(tipoColore);
                    }
                    else if (ddz.numero_pagina > my_pagina)
                    {
                        break;
                    }
                }
            }

            dgUscite.ResumeLayout();
            scrollDatiUscite.Enabled = true;

            lblNumeroPaginaUscite.Text = String.Format(_TL("Pagina numero {0} di {1}"), scrollDatiUscite.Value + 1, scrollDatiUscite.Maximum + 1);

        }

        /// <summary>
        /// Maps a level to a cell colour, from 0 (white) up to 5 (red). Any value outside 1 to 5
        /// also gives white.
        /// </summary>
        private Color GetColore(int tipoColore)
        {
            switch (tipoColore)
            {
                default:
                case 0:
                    return Color.White;
                case 1:
                    return Color.LightYellow;
                case 2:
                    return Color.Yellow;
                case 3:
                    return Color.Orange;
                case 4:
                    return Color.LightCoral;
                case 5:
                    return Color.Red;

            }
        }

        private void scrollDatiUscite_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                ShowDatiUscita();
            }
            catch
            {
            }
        }

        private void dgUscite_SelectionChanged(object sender, EventArgs e)
        {
            dgUscite.CurrentCell.Selected = false;
        }
        #endregion

        #region gestione zone
        /// <summary>
        /// Same layout as InitSettori, applied to the zone states from RichiediStatoZoneEst,
        /// written into dati_zona.
        /// </summary>
        private void InitZone()
        {
            bw.ReportProgress(0, _TL("Lettura informazioni sullo stato delle zone..."));
            Dictionary<Int16, byte> Zone = pa4.RichiediStatoZoneEst();
            int num_pag = 0, num_row = 0, num_col = 0;
            lock (dati_zona)
            {
                dati_zona.Clear();
                num_pag = 0;
                num_row = 0;
                num_col = 0;
                foreach (short numzon in Zone.Keys)
                {

                    DATI_ZONA dz = new DATI_ZONA();
                    dz.numero_zona = numzon;
                    dz.stato = Zone[numzon];

                    dati_zona.Add(dz);
                    dz.numero_pagina = num_pag;
                    dz.numero_riga = num_row;
                    dz.numero_colonna = num_col;

                    num_col++;

                    if (num_col >= dgZone.Columns.Count)
                    {
                        num_col = 0;
                        num_row++;

                    }
                    if (num_row >= MAX_ROW_PAGE)
                    {
                        num_row = 0;
                        num_pag++;
                    }
                }
            }
            bw.ReportProgress(0, "");
            bw.ReportProgress(REPORT_DATI_ZONE);
        }

        /// <summary>
        /// Draws a zone page: the label (or "ZONA n"), a blank line, then one line for each flag
        /// the state reports.
        /// </summary>
        private void ShowDatiZona()
        {
            Int32 my_pagina = scrollDatiZona.Value;
            dgZone.SuspendLayout();
            dgZone.Rows.Clear();
            dgZone.AllowUserToResizeColumns = false;
            dgZone.AllowUserToResizeRows = false;
            dgZone.Font = new Font("Verdana", 8);

            lock (dati_zona)
            {
                Int32 max_page = 0;
                foreach (DATI_ZONA ddz in dati_zona)
                {
                    max_page = max_page < ddz.numero_pagina ? ddz.numero_pagina : max_page;
                }
                if (max_page != scrollDatiZona.Maximum)
                {
                    scrollDatiZona.Value = 0;
                    scrollDatiZona.Maximum = max_page;
                }

                foreach (DATI_ZONA ddz in dati_zona)
                {
                    if (ddz.numero_pagina == my_pagina)
                    {
                        if (dgZone.Rows.Count <= ddz.numero_riga)
                        {
                            dgZone.Rows.Add(ddz.numero_riga - dgZone.Rows.Count + 1);
                        }
                        dgZone.Rows[ddz.numero_riga].Height = ALTEZZA_CELLA;
                        string nome = OttieniNome("zone", ddz.numero_zona);
                        if (nome.Trim() == "")
                            nome = "ZONA " + ddz.numero_zona.ToString();
                        dgZone[ddz.numero_colonna, ddz.numero_riga].Value = nome + "\r\n\r\n";
                        dgZone[ddz.numero_colonna, ddz.numero_riga].Style.WrapMode = DataGridViewTriState.True;
                        dgZone[ddz.numero_colonna, ddz.numero_riga].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                        if (ddz.isAnomaliaSensore())
                        {
                            dgZone[ddz.numero_colonna, ddz.numero_riga].Value += _TL("Anomalia sens.\r\n");
                        }
                        if (ddz.isRadioAM())
                        {
                            dgZone[ddz.numero_colonna, ddz.numero_riga].Value += _TL("anti masch.\r\n");
                        }
                        if (ddz.isRadioSopp())
                        {
                            dgZone[ddz.numero_colonna, ddz.numero_riga].Value += _TL("sopravv.\r\n");
                        }
                        if (ddz.isRadioBB())
                        {
                            dgZone[ddz.numero_colonna, ddz.numero_riga].Value += _TL("batt. bassa\r\n");
                        }
                        if (ddz.isTamper())
                        {
                            dgZone[ddz.numero_colonna, ddz.numero_riga].Value += _TL("tamper\r\n");
                        }
                        if (ddz.isEsclusa())
                        {
                            dgZone[ddz.numero_colonna, ddz.numero_riga].Value += _TL("esclusa\r\n");
                        }
                        if (ddz.isAperta())
                        {
                            dgZone[ddz.numero_colonna, ddz.numero_riga].Value += _TL("aperta\r\n");
                        }
                        // Red when the zone is tampered, open, anti-masked or reports a sensor
                        // fault. Otherwise light coral for a low radio battery, then light yellow
                        // when excluded, otherwise white.
                        int tipoColore = 0;
                        if (ddz.isTamper() || ddz.isAperta() || ddz.isRadioAM() || ddz.isAnomaliaSensore())
                        {
                            tipoColore = 5;
                        }
                        else if (tipoColore < 4 && ddz.isRadioBB())
                        {
                            tipoColore = 4;
                        }
                        else if (tipoColore < 1 && ddz.isEsclusa())
                        {
                            tipoColore = 1;
                        }
                        dgZone[ddz.numero_colonna, ddz.numero_riga].Style.BackColor = GetColore(tipoColore);
                    }
                    else if (ddz.numero_pagina > my_pagina)
                    {
                        break;
                    }
                }
            }

            dgZone.ResumeLayout();
            scrollDatiZona.Enabled = true;

            lblNuneroPaginaZona.Text = String.Format(_TL("Pagina numero {0} di {1}"), scrollDatiZona.Value + 1, scrollDatiZona.Maximum + 1);

        }

        private void scrollDatiZona_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                ShowDatiZona();
            }
            catch
            {
            }
        }

        private void dgZone_SelectionChanged(object sender, EventArgs e)
        {
            dgZone.CurrentCell.Selected = false;
        }

        #endregion

        #region gestione sistema

        /// <summary>
        /// Polls system devices. The entry whose type and number are both 0 takes two cells, its
        /// own and the one after it. ShowDatiSistema fills that second cell with SIM credit, GSM
        /// level and line voltage.
        /// </summary>
        private void InitSistema()
        {
            bw.ReportProgress(0, _TL("Lettura informazioni sullo stato del sistema"));
            Dictionary<Int16, BITMAP_N> sys = pa4.RichiediStatoSistemaEst();
            int num_pag = 0, num_row = 0, num_col = 0;
            lock (dati_sistema)
            {
                dati_sistema.Clear();
                num_pag = 0;
                num_row = 0;
                num_col = 0;
                foreach (short addr_sys in sys.Keys)
                {

                    DATI_SISTEMA du = new DATI_SISTEMA();
                    // Each key packs the device type in its high byte and the device number in its
                    // low byte. For example, 0x0203 gives tipo_info 2 and numero_periferica 3.
                    byte tipo_info = (byte)((addr_sys & 0xFF00) >> 8);
                    byte numper = (byte)(addr_sys & 0x00FF);
                    du.tipo_info = tipo_info;
                    du.numero_periferica = numper;
                    du.stato = sys[addr_sys];

                    dati_sistema.Add(du);
                    du.numero_pagina = num_pag;
                    du.numero_riga = num_row;
                    du.numero_colonna = num_col;

                    num_col++;
                    // Reserves the next cell for the extra readings of entry 0/0.
                    if (du.tipo_info == 0 && du.numero_periferica == 0)
                        num_col++;

                    if (num_col >= dgZone.Columns.Count)
                    {
                        // Wraps to the next row. With eight columns and num_col at 8, this gives
                        // 0, the same as the other Init methods.
                        num_col = dgZone.Columns.Count - num_col;
                        num_row++;

                    }
                    if (num_row >= MAX_ROW_PAGE)
                    {
                        num_row = 0;
                        num_pag++;
                    }
                }
            }
            bw.ReportProgress(0, "");
            bw.ReportProgress(REPORT_DATI_SYS);
        }

        /// <summary>
        /// Draws a system page. Entries with tipo_info 255 leave their cell empty. Types 0, 1 and 2
        /// are titled CENTRALE, TASTIERA n and SATELLITE n, then get one line per fault flag and
        /// the current draw when it is above 0.
        /// </summary>
        private void ShowDatiSistema()
        {
            Int32 my_pagina = hScrollBarSys.Value;
            dgSys.SuspendLayout();
            dgSys.Rows.Clear();
            dgSys.AllowUserToResizeColumns = false;
            dgSys.AllowUserToResizeRows = false;
            dgSys.Font = new Font("Verdana", 8);

            lock (dati_sistema)
            {
                Int32 max_page = 0;
                foreach (DATI_SISTEMA ddz in dati_sistema)
                {
                    max_page = max_page < ddz.numero_pagina ? ddz.numero_pagina : max_page;
                }
                if (max_page != hScrollBarSys.Maximum)
                {
                    hScrollBarSys.Value = 0;
                    hScrollBarSys.Maximum = max_page;
                }

                foreach (DATI_SISTEMA ddz in dati_sistema)
                {
                    if (ddz.numero_pagina == my_pagina)
                    {
                        if (dgSys.Rows.Count <= ddz.numero_riga)
                        {
                            dgSys.Rows.Add(ddz.numero_riga - dgSys.Rows.Count + 1);
                        }
                        dgSys.Rows[ddz.numero_riga].Height = ALTEZZA_CELLA;
                        // No text or colour is set for type 255.
                        if (ddz.tipo_info != 255)
                        {
                            if (ddz.tipo_info == 0)
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value = _TL("CENTRALE\r\n\r\n");
                            }
                            else if (ddz.tipo_info == 1)
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value = _TL("TASTIERA") + " " + ddz.numero_periferica.ToString() + "\r\n\r\n";
                            }
                            else if (ddz.tipo_info == 2)
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value = _TL("SATELLITE") + " " + ddz.numero_periferica.ToString() + "\r\n\r\n";
                            }
                            dgSys[ddz.numero_colonna, ddz.numero_riga].Style.WrapMode = DataGridViewTriState.True;
                            dgSys[ddz.numero_colonna, ddz.numero_riga].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                            // Fills the reserved neighbouring cell, wrapping to column 0 of the
                            // next row when the entry sits in the last column. Each reading is
                            // added only when its getter returns non-empty text.
                            if (ddz.tipo_info == 0 && ddz.numero_periferica == 0)
                            {
                                int x = ddz.numero_colonna + 1, y = ddz.numero_riga;
                                if (x >= dgSys.Columns.Count)
                                {
                                    x = dgSys.Columns.Count - x; y++;
                                }
                                dgSys[x, y].Style.WrapMode = DataGridViewTriState.True;
                                dgSys[x, y].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                if (ddz.GetCredito() != "")
                                    dgSys[x, y].Value = _TL("Credito SIM\r\n") + ddz.GetCredito() + "\r\n\r\n";
                                if (ddz.GetSegnaleGsm() != "")
                                    dgSys[x, y].Value = dgSys[x, y].Value + _TL("Livello Gsm\r\n") + ddz.GetSegnaleGsm() + "\r\n\r\n";
                                if (ddz.GetVoltLineaTel() != "")
                                    dgSys[x, y].Value = dgSys[x, y].Value + _TL("Volt.L.Tel.\r\n") + ddz.GetVoltLineaTel() + "\r\n";
                            }


                            if (ddz.isAnomaliaGsm())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("anomalia gsm\r\n");
                            }
                            if (ddz.isMancanzaLineaTel())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("no linea tel.\r\n");
                            }
                            if (ddz.isRele())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("relè\r\n");
                            }
                            if (ddz.isSirena())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("sirena\r\n");
                            }
                            if (ddz.isOcTa())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("OC TA attivo\r\n");
                            }
                            if (ddz.isTamperSw())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("tamper sw.\r\n");
                            }
                            if (ddz.isTamperComm())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("tamper comm.\r\n");
                            }
                            if (ddz.isMancanzaRete())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("manc. rete\r\n");
                            }
                            if (ddz.isBatteriaBassa())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("batt. bassa\r\n");
                            }
                            if (ddz.isBatteriaManc())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("batt. mancante\r\n");
                            }
                            if (ddz.isFire())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("fire\r\n");
                            }
                            if (ddz.isInterf())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("interf.\r\n");
                            }
                            if (ddz.isFusubileGuasto1())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("fusibile 1.\r\n");
                            }
                            if (ddz.isFusubileGuasto2())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("fusibile 2.\r\n");
                            }
                            if (ddz.isFusubileGuasto3())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("fusibile 3.\r\n");
                            }
                            if (ddz.isFusubileGuasto4())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("fusibile 4.\r\n");
                            }
                            if (ddz.isFusubileGuasto5())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("fusibile 5.\r\n");
                            }
                            if (ddz.isFusubileGuasto6())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("fusibile 6.\r\n");
                            }
                            if (ddz.isFusubileGuasto7())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("fusibile 7.\r\n");
                            }
                            if (ddz.isFusubileGuasto8())
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += _TL("fusibile 8.\r\n");
                            }
                            if (ddz.GetAssorbimeto() > 0)
                            {
                                dgSys[ddz.numero_colonna, ddz.numero_riga].Value += ddz.GetAssorbimeto().ToString("0.0") + " A.\r\n";
                            }


                            // Red for communication tamper, software tamper or fire. Orange for
                            // mains loss, low or missing battery, interference or no phone line,
                            // unless the cell is already red. Otherwise white.
                            int tipoColore = 0;
                            if (ddz.isTamperComm() || ddz.isTamperSw() || ddz.isFire())
                            {
                                tipoColore = 5;
                            }
                            if (tipoColore < 3 && (ddz.isMancanzaRete() || ddz.isBatteriaBassa() || ddz.isBatteriaManc() || ddz.isInterf() || ddz.isMancanzaLineaTel()))
                            {
                                tipoColore = 3;
                            }
                            dgSys[ddz.numero_colonna, ddz.numero_riga].Style.BackColor = GetColore(tipoColore);
                        }

                    }
                    else if (ddz.numero_pagina > my_pagina)
                    {
                        break;
                    }
                }
            }

            dgSys.ResumeLayout();
            hScrollBarSys.Enabled = true;

            lblNumeroPaginaSys.Text = String.Format(_TL("Pagina numero {0} di {1}"), hScrollBarSys.Value + 1, hScrollBarSys.Maximum + 1);

        }

        private void scrollDatiSys_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                ShowDatiZona();
            }
            catch
            {
            }
        }

        private void dgSys_SelectionChanged(object sender, EventArgs e)
        {
            dgSys.CurrentCell.Selected = false;
        }

        #endregion

        #region gestione eventi
        /// <summary>
        /// Fills dgEventi with a downloaded event list. Each call clears the rows first, so the
        /// grid shows only the latest download.
        /// </summary>
        private void MostraMemoriaEventi(ProtocolloA4.EventoMemoria[] eventi)
        {
            dgEventi.SuspendLayout();

            // Columns are created on first use: date and time, description, a phone icon, and a
            // hidden column holding the EventoMemoria itself, which the selection and click
            // handlers read back.
            if (dgEventi.Columns.Count == 0)
            {
                DataGridViewTextBoxColumn colonna1 = new DataGridViewTextBoxColumn();
                colonna1.Name = "dg_eventi_data";
                colonna1.HeaderText = "Data Ora Evento";
                colonna1.FillWeight = 100;
                dgEventi.Columns.Add(colonna1);

                DataGridViewTextBoxColumn colonna2 = new DataGridViewTextBoxColumn();
                colonna2.Name = "dg_eventi_tipo";
                colonna2.HeaderText = "Tipologia evento";
                colonna2.FillWeight = 600;
                dgEventi.Columns.Add(colonna2);

                DataGridViewImageColumn colonna3 = new DataGridViewImageColumn();
                colonna3.Name = "dg_eventi_tel";
                colonna3.HeaderText = "Tel.";
                colonna3.FillWeight = 40;

                dgEventi.Columns.Add(colonna3);

                DataGridViewTextBoxColumn colonna4 = new DataGridViewTextBoxColumn();
                colonna4.Name = "dg_eventi_flag";
                colonna4.HeaderText = "";
                colonna4.FillWeight = 1;
                colonna4.Visible = false;
                dgEventi.Columns.Add(colonna4);

                dgEventi.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }

            dgEventi.Rows.Clear();
            foreach (ProtocolloA4.EventoMemoria evt in eventi)
            {
                int idx = dgEventi.Rows.Add();
                // Day, month, year, hour and minutes are each padded to two digits.
                dgEventi["dg_eventi_data", idx].Value = evt.giorno.ToString("00") + "/" + evt.mese.ToString("00") + "/" + evt.anno.ToString("00") + "  " + evt.ora.ToString("00") + " : " + evt.minuti.ToString("00");
                dgEventi["dg_eventi_tipo", idx].Value = GetDescrizioneEvento(evt);
                dgEventi["dg_eventi_tel", idx].Value = Properties.Resources.Telefono_small;
                dgEventi["dg_eventi_flag", idx].Value = evt;
            }
            dgEventi.ResumeLayout();
        }

        #region Descrizione degli eventi

        /// <summary>
        /// Finds the most specific description for an event by trying keys from most to least
        /// specific; -1 is the wildcard that an empty field in the language file produces. evCod1
        /// is never a wildcard. For codes 3, 10, 0, 5, 2 the keys tried begin with "3.10.0.5.2",
        /// "3.10.0.5.-1" and "3.10.0.-1.2", and end with "3.-1.-1.-1.-1". With no match, the raw
        /// codes are returned as text.
        /// </summary>
        private string GetDescrizioneEvento(ProtocolloA4.EventoMemoria evt)
        {

            // Loads on demand if the constructor's load produced nothing, and tries again on every
            // call while the table stays empty.
            if (lst_descrizioni_evento.Count == 0)
            {
                LoadDescrizioniEvento();
            }

            //cerco la corrispondenza completa
            string chiave = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + evt.zpu_h.ToString() + "." + evt.zpu_l.ToString() + "." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(chiave))
            {
                return lst_descrizioni_evento[chiave].ToString(evt);
            }

            chiave = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + evt.zpu_h.ToString() + "." + evt.zpu_l.ToString() + "." + "-1";
            if (lst_descrizioni_evento.ContainsKey(chiave))
            {
                return lst_descrizioni_evento[chiave].ToString(evt);
            }


            chiave = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + evt.zpu_h.ToString() + "." + "-1" + "." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(chiave))
            {
                return lst_descrizioni_evento[chiave].ToString(evt);
            }

            chiave = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + evt.zpu_h.ToString() + "." + "-1" + "." + "-1";
            if (lst_descrizioni_evento.ContainsKey(chiave))
            {
                return lst_descrizioni_evento[chiave].ToString(evt);
            }


            chiave = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + "-1" + "." + evt.zpu_l.ToString() + "." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(chiave))
            {
                return lst_descrizioni_evento[chiave].ToString(evt);
            }

            chiave = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + "-1" + "." + evt.zpu_l.ToString() + "." + "-1";
            if (lst_descrizioni_evento.ContainsKey(chiave))
            {
                return lst_descrizioni_evento[chiave].ToString(evt);
            }


            chiave = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + "-1" + "." + "-1" + "." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(chiave))
            {
                return lst_descrizioni_evento[chiave].ToString(evt);
            }

            // The next five keys make evCod2 a wildcard along with various other fields. Only
            // after them come the key with just evCod1 and evCod2, and finally evCod1 alone.
            chiave = evt.evCod1.ToString() + "." + "-1" + "." + evt.zpu_h.ToString() + "." + evt.zpu_l.ToString() + "." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(chiave))
            {
                return lst_descrizioni_evento[chiave].ToString(evt);
            }

            chiave = evt.evCod1.ToString() + "." + "-1" + "." + "-1" + "." + "-1" + "." + evt.aux.ToString();
            if (lst_descrizioni_evento.ContainsKey(chiave))
            {
                return lst_descrizioni_evento[chiave].ToString(evt);
            }

            chiave = evt.evCod1.ToString() + "." + "-1" + "." + evt.zpu_h.ToString() + "." + evt.zpu_l.ToString() + "." + "-1";
            if (lst_descrizioni_evento.ContainsKey(chiave))
            {
                return lst_descrizioni_evento[chiave].ToString(evt);
            }


            chiave = evt.evCod1.ToString() + "." + "-1" + "." + evt.zpu_h.ToString() + "." + "-1" + "." + "-1";
            if (lst_descrizioni_evento.ContainsKey(chiave))
            {
                return lst_descrizioni_evento[chiave].ToString(evt);
            }


            chiave = evt.evCod1.ToString() + "." + "-1" + "." + "-1" + "." + evt.zpu_l.ToString() + "." + "-1";
            if (lst_descrizioni_evento.ContainsKey(chiave))
            {
                return lst_descrizioni_evento[chiave].ToString(evt);
            }

            chiave = evt.evCod1.ToString() + "." + evt.evCod2.ToString() + "." + "-1" + "." + "-1" + "." + "-1";
            if (lst_descrizioni_evento.ContainsKey(chiave))
            {
                return lst_descrizioni_evento[chiave].ToString(evt);
            }

            chiave = evt.evCod1.ToString() + "." + "-1" + "." + "-1" + "." + "-1" + "." + "-1";
            if (lst_descrizioni_evento.ContainsKey(chiave))
            {
                return lst_descrizioni_evento[chiave].ToString(evt);
            }
            else
            {
                // Used when no pattern matches, so unknown events still show their raw codes.
                string ret = "Evt1={0} ; Evt2={1} ; Zpu_H={2} ; Zpu_L={3} ; Aux= {4}";
                return String.Format(ret, evt.evCod1, evt.evCod2, evt.zpu_h, evt.zpu_l, evt.aux);
            }
        }

        /// <summary>
        /// One description line from the language file, which can expand its placeholders for a
        /// given event.
        /// </summary>
        class DescrizioneEvento
        {
            private Int32 evt1;
            private Int32 evt2;
            private Int32 aux;
            private Int32 zpu_h;
            private Int32 zpu_l;
            private string descrizione;
            private ctrlRealTime ctrl_owner;
            public DescrizioneEvento(ctrlRealTime ctrl_owner, Int32 evt1, Int32 evt2, Int32 zpu_h, Int32 zpu_l, Int32 aux, string descrizione)
            {
                this.ctrl_owner = ctrl_owner;
                this.evt1 = evt1;
                this.evt2 = evt2;
                this.aux = aux;
                this.zpu_h = zpu_h;
                this.zpu_l = zpu_l;
                this.descrizione = descrizione;
            }

            /// <summary>
            /// Replaces placeholders with 1-based numbers taken from the event, not from the
            /// pattern. The longer names that begin with %zpu are replaced before %zpu itself;
            /// otherwise "%zpu_h" would turn into the zpu number followed by "_h". Example: zpu_h 2
            /// and zpu_l 4 give zpu 516, so %zpu becomes 517, %zpu_emg becomes (516 &amp; 0x1FF)+1
            /// = 5, %zpu_h becomes 3 and %zpu_l becomes 5. %evCod2 is padded to three digits, so an
            /// evCod2 of 9 gives "010".
            /// </summary>
            public string ToString(ProtocolloA4.EventoMemoria evt)
            {
                string ret = descrizione;
                int stmp_H = evt.zpu_h;
                int stmp_L = evt.zpu_l;
                int zpu = (stmp_H << 8) + stmp_L;
                ret = ret.Replace("%evCod1", (evt.evCod1 + 1).ToString());
                ret = ret.Replace("%evCod2", (evt.evCod2 + 1).ToString("000"));
                ret = ret.Replace("%aux", (evt.aux + 1).ToString());
                ret = ret.Replace("%zpu_h", (stmp_H + 1).ToString());
                ret = ret.Replace("%zpu_l", (stmp_L + 1).ToString());
                ret = ret.Replace("%zpu_emg", ((zpu & 0x01FF) + 1).ToString());
                ret = ret.Replace("%zpu", (zpu + 1).ToString());
                // Name placeholders read the zone, oc or utenti table of the label file for number
                // zpu+1. A missing label gives empty text.
                if (ret.Contains("%nome_zona"))
                {
                    ret = ret.Replace("%nome_zona", ctrl_owner.OttieniNome("zone", zpu + 1));
                }
                if (ret.Contains("%nome_oc"))
                {
                    ret = ret.Replace("%nome_oc", ctrl_owner.OttieniNome("oc", zpu + 1));
                }
                if (ret.Contains("%nome_utente"))
                {
                    ret = ret.Replace("%nome_utente", ctrl_owner.OttieniNome("utenti", zpu + 1));
                }
                return ret;
            }

            public ushort Zpu
            {
                get
                {
                    return (ushort)((zpu_h << 8) + zpu_l);
                }

            }

            public override string ToString()
            {
                return descrizione;
            }
        }

        /// <summary>
        /// Evaluates one field of the language file to an integer. "|" is checked before "&amp;",
        /// so "A &amp; B | C" gives (A &amp; B) | C; parentheses were already stripped by
        /// NormalizeString. Names resolve through earlier #define lines, "0x" text is read as hex,
        /// and text starting with a digit as decimal. An empty field gives -1, and so do unknown
        /// text (after a log line) and parse errors. With A defined as 1, "A | 0x02" gives 3.
        /// </summary>
        private  int GetEventoRowValue(String str_value, Hashtable ht_define)
        {
            int ret = -1;
            try
            {
                if (str_value.Contains("|"))
                {
                    String[] parti =  str_value.Split('|');
                    // Starts at 0 so the result is the OR of the parts. A part that evaluates to
                    // -1 makes the whole result -1.
                    ret = 0;
                    foreach (string s in parti)
                    {
                        ret |= GetEventoRowValue(s.Trim(), ht_define);
                    }
                    return ret;
                }
                else if (str_value.Contains("&"))
                {
                    String[] parti = str_value.Split('&');
                    // Starts with all bits set so the first part passes through unchanged.
                    ret = -1;
                    foreach (string s in parti)
                    {
                        ret &= GetEventoRowValue(s.Trim(), ht_define);
                    }
                    return ret;
                }
                else if (str_value == "")
                {
                    // An empty field becomes the -1 wildcard used in the description keys.
                    return -1;
                }
                else if (ht_define.ContainsKey(str_value))
                {
                    return (int)ht_define[str_value];
                }
                else if (str_value.Contains("0x") || str_value.Contains("0X"))
                {
                    return int.Parse(str_value.Substring(2), NumberStyles.HexNumber);
                }
                else if (str_value.Length > 0 && char.IsNumber(str_value[0]))
                {
                    return QConvert.GetIntOrZero(str_value);
                }
            }
            catch
            {
                Xtream6Class.mainP.GestoreLog.WriteLine("Impossibile parserizzare la riga " + str_value);
                return -1;
            }
            Xtream6Class.mainP.GestoreLog.WriteLine("Nessuna corrispondenza trovata per " + str_value);
            return ret;
        }

        /// <summary>
        /// Reads the event language file line by line into lst_descrizioni_evento. #define lines
        /// add names that later lines can use. Data lines are read only after "#ifdef XWIN", and
        /// nothing in this method turns reading off again. A data line needs at least six ';'
        /// fields: evCod1, evCod2, zpu_h, zpu_l, aux and the description; any extra fields are
        /// joined back with spaces. A bad line is logged and skipped, and the first line for a
        /// given key wins.
        /// </summary>
        private  void LoadDescrizioniEvento()
        {
            try
            {
                // The file name combines the current language id, 117 and "eventi.lng". If the
                // file is absent nothing is loaded, and GetDescrizioneEvento falls back to raw
                // codes.
                string file = ".\\Languages\\" + Xtream6Class.mainP.GestoreLingua.language_id + "." + 117 + ".eventi.lng";
                Hashtable define = new Hashtable();

                if (System.IO.File.Exists(file))
                {
                    StreamReader s = new StreamReader(file, Encoding.UTF8);
                    bool reading = false;
                    string linea;
                    while ((linea = s.ReadLine()) != null)
                    {
                        linea = NormalizeString(linea);
                        try
                        {
                            // Handled whatever the reading state, so defines count wherever they
                            // appear in the file. A name defined twice keeps its first value.
                            if (linea.StartsWith("#define "))
                            {
                                string[] parti = linea.Split(' ');
                                if (parti.Length >= 3)
                                {
                                    string chiave = parti[1].Trim();
                                    string valore = parti[2].Trim();
                                    // Values containing spaces are rebuilt; for example "#define X
                                    // A | B" gives the value "A | B".
                                    for (int i = 3; i < parti.Length; i++)
                                    {
                                        valore = valore + " " + parti[i];
                                    }
                                    Int32 val = GetEventoRowValue(valore, define);
                                    if (!define.ContainsKey(chiave))
                                    {
                                        define.Add(chiave, val);
                                    }
                                }
                            }
                            // Any line starting with this text turns reading on for the rest of
                            // the file.
                            if (linea.StartsWith("#ifdef XWIN"))
                            {
                                reading = true;
                            }

                            if (reading)
                            {
                                // Other lines starting with #, such as further preprocessor lines,
                                // are skipped.
                                if (linea != "" && !linea.StartsWith("#"))
                                {
                                    string[] parti = linea.Split(';');
                                    if (parti.Length >= 6)
                                    {
                                        string evt1_str = parti[0].Trim();
                                        string evt2_str = parti[1].Trim();
                                        string zpuH_str = parti[2].Trim();
                                        string zpuL_str = parti[3].Trim();
                                        string aux_str = parti[4].Trim();
                                        string descrizione = parti[5].Trim();
                                        for (int i = 6; i < parti.Length; i++)
                                        {
                                            descrizione = descrizione + " " + parti[i];
                                        }

                                        int evt1 = GetEventoRowValue(evt1_str, define);
                                        int evt2 = GetEventoRowValue(evt2_str, define);
                                        int zpuH = GetEventoRowValue(zpuH_str, define);
                                        int zpuL = GetEventoRowValue(zpuL_str, define);
                                        int aux = GetEventoRowValue(aux_str, define);

                                        // Built from the evaluated numbers, so a pattern field
                                        // written as a name or in hex ends up with the same key
                                        // text that GetDescrizioneEvento builds from the event's
                                        // decimal codes.
                                        string chiave = evt1 + "." + evt2 + "." + zpuH + "." + zpuL + "." + aux;
                                        DescrizioneEvento de = new DescrizioneEvento(this, evt1, evt2, zpuH, zpuL, aux, descrizione);
                                        if (!lst_descrizioni_evento.ContainsKey(chiave))
                                        {
                                            lst_descrizioni_evento.Add(chiave, de);
                                        }

                                      }
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            Xtream6Class.mainP.GestoreLog.WriteLine("Errore parsing riga {0}. {1}", linea, ex.Message);
                        }
                    }
                    s.Close();
                }
            }
            catch (Exception ex)
            {
                Xtream6Class.mainP.GestoreLog.WriteLine("Errore parserizzazione file descrizione eventi. " + ex.Message);
            }
        }

        /// <summary>
        /// Prepares a line for parsing. Tabs become spaces, line breaks and parentheses are
        /// removed, everything from "//" onward is cut (even inside a description), and runs of
        /// spaces shrink to one. For example, "\t#define  A  (0x01) // x" becomes "#define A 0x01".
        /// </summary>
        private string NormalizeString(string s)
        {
            s = s.Replace("\t", " ").Replace("\r", "").Replace("\n", "");
            s = s.Replace("(", "").Replace(")", "");
            if (s.IndexOf("//") >= 0)
            {
                s = s.Substring(0, s.IndexOf("//"));
            }
            // Repeats until the length stops changing, because a single pass only halves a run of
            // spaces; four spaces become two.
            int old_len = 0;
            do
            {
                old_len = s.Length;
                s = s.Replace("  ", " ");
            } while (old_len != s.Length);
            return s.Trim();
        }

        #endregion

        #endregion

        /// <summary>
        /// The worker reads the new index on its next pass, while the newly selected tab is drawn
        /// now from the data already held.
        /// </summary>
        private void tabCtrlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentTabIndex = tabCtrlMain.SelectedIndex;
            ReloadActive();
        }

        /// <summary>
        /// Reopens the login dialog and queues a Login command, so that DoLogin runs on the worker
        /// thread rather than the UI thread.
        /// </summary>
        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            FrmLoginRealTime f = new FrmLoginRealTime(user);
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(f);
            Xtream6Class.mainP.GestoreLingua.TranslateForm(f);

            f.ShowDialog();
            if (f.premuto_ok)
            {
                user = f.txtUser.Text;
                num_sett = f.cmbSett.SelectedIndex;
                lock (lst_op_queue)
                {
                    lst_op_queue.Add(new Operation(Operation.TipoOp.Login, QConvert.GetIntOrZero(user), num_sett));
                }
            }
        }

        /// <summary>
        /// Keeps CloseMe from running twice. It can be reached from the EXIT report, the ESCI label
        /// and Dispose.
        /// </summary>
        bool closing = false;

        /// <summary>
        /// Shuts the session down: stops the loop, waits for the worker, logs out, sends BYE and
        /// ends the link, then asks the host form to close the panel and closes the phone window.
        /// It runs on the UI thread, which stays blocked until the worker finishes its current
        /// pass, including the 2-second sleep if it is in one.
        /// </summary>
        private void CloseMe()
        {

            if (closing)
                return;

            closing = true;
            terminaThread = true;
            Cursor.Current = Cursors.WaitCursor;
            // terminaThread ends the worker loop after its current pass; logout and BYE wait for it.
            if (bw != null)
            {
                // Skipped when there is no worker (the parameterless constructor), since
                // fine_thread would then never be set.
                fine_thread.WaitOne();
            }
            // Each step checks the link state again, because the previous step may have changed
            // it.
            if (pa4 != null && pa4.IamConnected)
            {
                pa4.DoLogOut();
            }
            if (pa4 != null && pa4.IamConnected)
            {
                pa4.SendCmdBYE();
            }
            if (pa4 != null && pa4.isConnected())
            {
                pa4.EndConnection();
            }

            // Asks the host form to close and hide this panel. This happens only after the
            // connection steps above are done.
            if (activeF != null)
            {
                activeF.ClosePanel();
                activeF.ShowPanel(null, false);
            }
            if (frmET != null && !frmET.IsDisposed)
            {
                frmET.Close();
            }

            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// The session is closed before the designer components are disposed. If it was already
        /// closed, CloseMe returns at once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.CloseMe();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs on the mouse press that precedes the context menu and records the page and cell the
        /// menu was opened on.
        /// </summary>
        private void dgSettori_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            last_page = scrollDatiSettori.Value;
            last_row = e.RowIndex;
            last_column = e.ColumnIndex;
        }

        private void dgZone_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            last_page = scrollDatiZona.Value;
            last_row = e.RowIndex;
            last_column = e.ColumnIndex;
        }

        private void dgUscite_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            last_page = scrollDatiUscite.Value;
            last_row = e.RowIndex;
            last_column = e.ColumnIndex;

        }

        /// <summary>
        /// Finds the zone at the recorded cell and queues an exclude (1). When no entry matches,
        /// numero_zona stays 0 and nothing is queued; a zone numbered 0 would be skipped the same
        /// way.
        /// </summary>
        private void escludiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Int32 numero_zona = 0;
            lock (dati_zona)
            {
                foreach (DATI_ZONA dz in dati_zona)
                {
                    if (dz.numero_pagina == last_page && dz.numero_riga == last_row && dz.numero_colonna == last_column)
                    {
                        numero_zona = dz.numero_zona;
                        break;
                    }
                }
            }
            if (numero_zona > 0)
            {
                lock (lst_op_queue)
                {
                    lst_op_queue.Add(new Operation(Operation.TipoOp.SetZona, numero_zona, 1));
                }
            }
        }

        /// <summary>
        /// Same lookup as escludi, but queues an include (0).
        /// </summary>
        private void includiToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Int32 numero_zona = 0;
            lock (dati_zona)
            {
                foreach (DATI_ZONA dz in dati_zona)
                {
                    if (dz.numero_pagina == last_page && dz.numero_riga == last_row && dz.numero_colonna == last_column)
                    {
                        numero_zona = dz.numero_zona;
                        break;
                    }
                }
            }
            if (numero_zona > 0)
            {
                lock (lst_op_queue)
                {
                    lst_op_queue.Add(new Operation(Operation.TipoOp.SetZona, numero_zona, 0));
                }
            }
        }

        /// <summary>
        /// Finds the output at the recorded cell and queues switching it on (1). Nothing is queued
        /// when no entry matches.
        /// </summary>
        private void attivaToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Int32 numero_oc = 0;
            lock (dati_uscita)
            {
                foreach (DATI_USCITA dz in dati_uscita)
                {
                    if (dz.numero_pagina == last_page && dz.numero_riga == last_row && dz.numero_colonna == last_column)
                    {
                        numero_oc = dz.numero_uscita;
                        break;
                    }
                }
            }
            if (numero_oc > 0)
            {
                lock (lst_op_queue)
                {
                    lst_op_queue.Add(new Operation(Operation.TipoOp.SetOc, numero_oc, 1));
                }
            }
        }

        /// <summary>
        /// Same lookup as attiva, but queues switching the output off (0).
        /// </summary>
        private void disattivaToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Int32 numero_oc = 0;
            lock (dati_uscita)
            {
                foreach (DATI_USCITA dz in dati_uscita)
                {
                    if (dz.numero_pagina == last_page && dz.numero_riga == last_row && dz.numero_colonna == last_column)
                    {
                        numero_oc = dz.numero_uscita;
                        break;
                    }
                }
            }
            if (numero_oc > 0)
            {
                lock (lst_op_queue)
                {
                    lst_op_queue.Add(new Operation(Operation.TipoOp.SetOc, numero_oc, 0));
                }
            }
        }

        /// <summary>
        /// Queues state code 0 (INSERIMENTO ON) for the sector at the recorded cell. The other
        /// single-sector items send 1 (HOME), 2 (AREA), 3 (PERIMETRO) and 4 (DISINSERIMENTO).
        /// </summary>
        private void impostaONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Int32 numero_sett = 0;
            lock (dati_settore)
            {
                foreach (DATI_SETTORE dz in dati_settore)
                {
                    if (dz.numero_pagina == last_page && dz.numero_riga == last_row && dz.numero_colonna == last_column)
                    {
                        numero_sett = dz.numero_settore;
                        break;
                    }
                }
            }
            if (numero_sett > 0)
            {
                lock (lst_op_queue)
                {
                    lst_op_queue.Add(new Operation(Operation.TipoOp.SetSett, numero_sett, 0));
                }
            }
        }

        private void impostaHOMEToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Int32 numero_sett = 0;
            lock (dati_settore)
            {
                foreach (DATI_SETTORE dz in dati_settore)
                {
                    if (dz.numero_pagina == last_page && dz.numero_riga == last_row && dz.numero_colonna == last_column)
                    {
                        numero_sett = dz.numero_settore;
                        break;
                    }
                }
            }
            if (numero_sett > 0)
            {
                lock (lst_op_queue)
                {
                    lst_op_queue.Add(new Operation(Operation.TipoOp.SetSett, numero_sett, 1));
                }
            }
        }

        private void impostaAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Int32 numero_sett = 0;
            lock (dati_settore)
            {
                foreach (DATI_SETTORE dz in dati_settore)
                {
                    if (dz.numero_pagina == last_page && dz.numero_riga == last_row && dz.numero_colonna == last_column)
                    {
                        numero_sett = dz.numero_settore;
                        break;
                    }
                }
            }
            if (numero_sett > 0)
            {
                lock (lst_op_queue)
                {
                    lst_op_queue.Add(new Operation(Operation.TipoOp.SetSett, numero_sett, 2));
                }
            }
        }

        private void impostaPERIMETROToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Int32 numero_sett = 0;
            lock (dati_settore)
            {
                foreach (DATI_SETTORE dz in dati_settore)
                {
                    if (dz.numero_pagina == last_page && dz.numero_riga == last_row && dz.numero_colonna == last_column)
                    {
                        numero_sett = dz.numero_settore;
                        break;
                    }
                }
            }
            if (numero_sett > 0)
            {
                lock (lst_op_queue)
                {
                    lst_op_queue.Add(new Operation(Operation.TipoOp.SetSett, numero_sett, 3));
                }
            }
        }

        private void impostaDISINSERITOToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Int32 numero_sett = 0;
            lock (dati_settore)
            {
                foreach (DATI_SETTORE dz in dati_settore)
                {
                    if (dz.numero_pagina == last_page && dz.numero_riga == last_row && dz.numero_colonna == last_column)
                    {
                        numero_sett = dz.numero_settore;
                        break;
                    }
                }
            }
            if (numero_sett > 0)
            {
                lock (lst_op_queue)
                {
                    lst_op_queue.Add(new Operation(Operation.TipoOp.SetSett, numero_sett, 4));
                }
            }
        }

        /// <summary>
        /// The simultaneous items send sector number 0 with the same state codes as the
        /// single-sector items, without looking up any cell.
        /// </summary>
        private void inserisciTuttiONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lock (lst_op_queue)
            {
                lst_op_queue.Add(new Operation(Operation.TipoOp.SetSett, 0, 0));
            }
        }

        private void inserisciTuttiHOMEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lock (lst_op_queue)
            {
                lst_op_queue.Add(new Operation(Operation.TipoOp.SetSett, 0, 1));
            }
        }

        private void inserisciTuttiAREAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lock (lst_op_queue)
            {
                lst_op_queue.Add(new Operation(Operation.TipoOp.SetSett, 0, 2));
            }
        }

        private void inserisciTuttiPERIMETROToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lock (lst_op_queue)
            {
                lst_op_queue.Add(new Operation(Operation.TipoOp.SetSett, 0, 3));
            }
        }

        private void tuttiDISINSERITOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lock (lst_op_queue)
            {
                lst_op_queue.Add(new Operation(Operation.TipoOp.SetSett, 0, 4));
            }
        }

        /// <summary>
        /// The ESCI status label ends the session directly.
        /// </summary>
        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            CloseMe();
        }

        /// <summary>
        /// The button stays disabled until bw_ProgressChanged receives the downloaded events. The
        /// count comes from numEventi, which allows 1 to 1000.
        /// </summary>
        private void btnDownloadEvent_Click(object sender, EventArgs e)
        {
            btnDownloadEvent.Enabled = false;
            int numero = (int)numEventi.Value;
            if (numero > 0)
            {
                lock (lst_op_queue)
                {
                    lst_op_queue.Add(new Operation(Operation.TipoOp.MemoryDump, numero));
                }
            }

        }

        /// <summary>
        /// Phone details window, created on demand from the phone icon column and kept so it can be
        /// updated when the selection changes.
        /// </summary>
        FrmMostraEventiTelefono frmET;

        /// <summary>
        /// Shows the phone data of the current event, but only when the window is already open.
        /// </summary>
        private void dgEventi_SelectionChanged(object sender, EventArgs e)
        {
            ProtocolloA4.EventoMemoria evt = null;
            if ((dgEventi.CurrentCell != null && dgEventi.CurrentCell.RowIndex >= 0))
            {
                evt = (ProtocolloA4.EventoMemoria)dgEventi["dg_eventi_flag", dgEventi.CurrentCell.RowIndex].Value;
            }
            if (evt == null)
                return;
            if (frmET != null && !frmET.IsDisposed)
            {
                frmET.AggiornaStato(evt.tel);
            }
        }

        /// <summary>
        /// A click on the phone icon opens the window (a new one if the previous was closed) and
        /// shows that row's phone data.
        /// </summary>
        private void dgEventi_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgEventi.Columns[e.ColumnIndex].Name == "dg_eventi_tel")
            {
                ProtocolloA4.EventoMemoria evt = null;
                if ((e.RowIndex >= 0))
                {
                    evt = (ProtocolloA4.EventoMemoria)dgEventi["dg_eventi_flag", e.RowIndex].Value;
                }
                if (frmET == null)
                {
                    frmET = new FrmMostraEventiTelefono();
                    frmET.Show();
                }
                if (frmET.IsDisposed)
                {
                    frmET = new FrmMostraEventiTelefono();
                    frmET.Show();
                }
                if (!frmET.IsDisposed && evt != null)
                {
                    frmET.AggiornaStato(evt.tel);
                }
            }
        }

        /// <summary>
        /// Prints every event row. QPrint settings load from init.xml in the config folder. A
        /// header table holds the skin logo, product name and version, print time and "$PAGE$";
        /// below it, a table of date and description rows starts at y 30 with
        /// altezza_massima_tabella set to 270.
        /// </summary>
        private void stampaTuttiGliEventiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QPrintFacility.QPrint.LoadXMLSettings(Xtream6Class.mainP.CONFIG_PATH + "init.xml");
            QPrintFacility.QPrint qp = new QPrint();
            QPrintFacility.QPage pg = qp.InsertPage();
            QPrintFacility.QTable qlogo = pg.InsertStaicTable(0, 0, new int[] { 15, 130 });
            qlogo.InsertRow(18, false);
            qlogo.InsertCell(1);
            qlogo.AddImage(Xtream6Class.mainP.GestoreSkin.GetSkinImage("Logo"));
            string logo_s = (Application.ProductName + " vers. " + Application.ProductVersion) + "\n\r" + _TL("Stampa memoria eventi del") + " " + DateTime.Now.ToString();
            qlogo.InsertCell(1);
            qlogo.AddLeftText(logo_s);

            qlogo.InsertCell(1);
            qlogo.AddLeftText("$PAGE$");

            QPrintFacility.QTable qt = pg.InsertDinamicTable(0, 30, new int[] { 60, 100 });
            qt.partenza_nuova_tabella_Y = 30;
            qt.altezza_massima_tabella = 270;
            PrintGriglia(qt, false);


            qp.Print();
        }

        /// <summary>
        /// Copies the date and description of each event into qt, one row per event, limited to
        /// selected rows when solo_selezionate is set. The phone icon and the hidden event column
        /// are not printed.
        /// </summary>
        private void PrintGriglia(QPrintFacility.QTable qt, bool solo_selezionate)
        {
            for (int i = 0; i < dgEventi.Rows.Count; i++)
            {
                if (!solo_selezionate || dgEventi.Rows[i].Selected)
                {
                    qt.InsertRow(4, false);
                    qt.InsertCell(1);
                    qt.AddLeftText(dgEventi[0, i].Value.ToString());
                    qt.InsertCell(1);
                    qt.AddLeftText(dgEventi[1, i].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Same page as the full print, limited to the selected rows; dgEventi allows more than one
        /// row to be selected.
        /// </summary>
        private void stampaSoloSelezionatiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QPrintFacility.QPrint.LoadXMLSettings(Xtream6Class.mainP.CONFIG_PATH + "init.xml");
            QPrintFacility.QPrint qp = new QPrint();
            QPrintFacility.QPage pg = qp.InsertPage();
            QPrintFacility.QTable qlogo = pg.InsertStaicTable(0, 0, new int[] { 15, 130 });
            qlogo.InsertRow(18, false);
            qlogo.InsertCell(1);
            qlogo.AddImage(Xtream6Class.mainP.GestoreSkin.GetSkinImage("Logo"));
            string logo_s = (Application.ProductName + " versione " + Application.ProductVersion) + "\n\r" + _TL("Stampa memoria eventi del") + " " + DateTime.Now.ToString();
            qlogo.InsertCell(1);
            qlogo.AddLeftText(logo_s);

            qlogo.InsertCell(1);
            qlogo.AddLeftText("$PAGE$");

            QPrintFacility.QTable qt = pg.InsertDinamicTable(0, 30, new int[] { 60, 100 });
            qt.partenza_nuova_tabella_Y = 30;
            qt.altezza_massima_tabella = 270;
            PrintGriglia(qt, true);


            qp.Print();
        }

        /// <summary>
        /// Writes one "date;description" line per event to a CSV file. The text is built before the
        /// dialog opens, and a failed write only shows an error message.
        /// </summary>
        private void esportaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dgEventi.Rows.Count; i++)
            {
                // Semicolons inside values become commas, so each line keeps exactly two fields.
                sb.AppendLine(dgEventi[0, i].Value.ToString().Replace(";", ",") + ";" + dgEventi[1, i].Value.ToString().Replace(";", ","));

            }
            saveFileDialog.Reset();
            saveFileDialog.Title = _TL("Salva eventi su file CSV");
            saveFileDialog.InitialDirectory = Application.StartupPath;
            // The default file name carries the current time in yyyyMMddHHmmss form.
            saveFileDialog.FileName = "Eventi_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            saveFileDialog.Filter = "CSV files (*.csv)|*.csv";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string FileName = saveFileDialog.FileName;
                    StreamWriter sw = new StreamWriter(FileName);
                    sw.Write(sb.ToString());
                    sw.Close();
                    MessageBox.Show(_TL("File salvato con successo"), _TL("Save CSV file"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    MessageBox.Show(_TL("Errore salvataggio file"), _TL("Save CSV file"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Edits the label of the sector at the recorded cell. The dialog starts from the current
        /// label; on OK the label file is written and the returned data set is kept in ds_label.
        /// The grid shows the new name on its next redraw, because ShowDatiSettore reads the file.
        /// </summary>
        private void impostaEtichettaSettoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Int32 numero_sett = 0;
            lock (dati_settore)
            {
                foreach (DATI_SETTORE dz in dati_settore)
                {
                    if (dz.numero_pagina == last_page && dz.numero_riga == last_row && dz.numero_colonna == last_column)
                    {
                        numero_sett = dz.numero_settore;
                        break;
                    }
                }
            }
            if (numero_sett > 0)
            {
                string tipologia = "settori";
                string nome_sett = OttieniNome(ds_label, tipologia, numero_sett);
                FrmInput fi = new FrmInput(Xtream6Class.mainP.GestoreLingua, _TL("Etichetta Settore") + " " + numero_sett, nome_sett);
                fi.ShowDialog();
                if (fi.premuto_ok)
                {
                    ds_label = ImpostaNome(tipologia, numero_sett, fi.txtInput.Text);
                }
            }

        }

        /// <summary>
        /// Same flow as the sector label, for the zone at the recorded cell and the zone table.
        /// </summary>
        private void impostaNomeZonaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Int32 numero_zona = 0;
            lock (dati_zona)
            {
                foreach (DATI_ZONA dz in dati_zona)
                {
                    if (dz.numero_pagina == last_page && dz.numero_riga == last_row && dz.numero_colonna == last_column)
                    {
                        numero_zona = dz.numero_zona;
                        break;
                    }
                }
            }
            if (numero_zona > 0)
            {
                string tipologia = "zone";
                string nome_zona = OttieniNome(ds_label, tipologia, numero_zona);
                FrmInput fi = new FrmInput(Xtream6Class.mainP.GestoreLingua, _TL("Etichetta Zona") + " " + numero_zona, nome_zona);
                fi.ShowDialog();
                if (fi.premuto_ok)
                {
                    ds_label = ImpostaNome(tipologia, numero_zona, fi.txtInput.Text);
                }
            }
        }

        /// <summary>
        /// Same flow as the sector label, for the output at the recorded cell and the oc table.
        /// </summary>
        private void impostaNomeOCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Int32 numero_oc = 0;
            lock (dati_uscita)
            {
                foreach (DATI_USCITA dz in dati_uscita)
                {
                    if (dz.numero_pagina == last_page && dz.numero_riga == last_row && dz.numero_colonna == last_column)
                    {
                        numero_oc = dz.numero_uscita;
                        break;
                    }
                }
            }
            if (numero_oc > 0)
            {
                string tipologia = "oc";
                string nome_oc = OttieniNome(ds_label, tipologia, numero_oc);
                FrmInput fi = new FrmInput(Xtream6Class.mainP.GestoreLingua, _TL("Etichetta Uscita") + " " + numero_oc, nome_oc);
                fi.ShowDialog();
                if (fi.premuto_ok)
                {
                    ds_label = ImpostaNome(tipologia, numero_oc, fi.txtInput.Text);
                }
            }
        }

        /// <summary>
        /// Reads the label file if it exists, sets the name of item ns in table tipologia (creating
        /// the table with columns numero and nome if needed), writes the whole set back and returns
        /// it. Every row with that number gets the name, and a new row is added when none matched.
        /// On any error an empty DataSet is returned; ds_label then holds no tables, so later
        /// lookups through it return "" without reading the file.
        /// </summary>
        private DataSet ImpostaNome(string tipologia, Int32 ns, string nome)
        {
            try
            {

                string idC = Xtream6Class.IDCentrale.ToString();
                // Named from the panel id and the customer code. OttieniNome builds the same path.
                string path = ".\\Languages\\IT." + idC + "." + Xtream6Class.mainP.CodiceCliente + ".realtimeString.xml";
                DataSet ds = new DataSet();
                if (System.IO.File.Exists(path))
                {
                    ds.ReadXml(path);

                }
                DataTable tbl;
                if (ds.Tables.Contains(tipologia))
                {
                    tbl = ds.Tables[tipologia];
                }
                else
                {
                    tbl = ds.Tables.Add(tipologia);
                    tbl.Columns.Add("numero");
                    tbl.Columns.Add("nome");
                }
                bool trovato = false;
                foreach (DataRow row in tbl.Rows)
                {
                    if (row["numero"].ToString() == ns.ToString())
                    {
                        row["nome"] = nome;
                        trovato = true;
                    }
                }
                if (!trovato)
                {
                    tbl.Rows.Add(ns.ToString(), nome);
                }
                ds.WriteXml(path);
                return ds;
            }
            catch
            {

                return new DataSet();
            }
        }

        /// <summary>
        /// Reads the label file on every call. A missing file, table or row, or any error, gives
        /// "".
        /// </summary>
        private string OttieniNome(string tipologia, Int32 ns)
        {
            try
            {

                string idC = Xtream6Class.IDCentrale.ToString();
                string path = ".\\Languages\\IT." + idC + "." + Xtream6Class.mainP.CodiceCliente + ".realtimeString.xml";
                if (!System.IO.File.Exists(path))
                {
                    return "";

                }

                DataSet ds = new DataSet();
                ds.ReadXml(path);
                if (!ds.Tables.Contains(tipologia))
                {
                    return "";
                }
                return OttieniNome(ds, tipologia, ns);
            }
            catch
            {

                return "";
            }
        }

        /// <summary>
        /// Uses the given data set, or reads the file when it is null. Numbers are compared as
        /// text, and the first matching row wins.
        /// </summary>
        private string OttieniNome(DataSet ds, string tipologia, Int32 ns)
        {
            if (ds == null)
            {
                return OttieniNome(tipologia, ns);
            }

            try
            {
                if (!ds.Tables.Contains(tipologia))
                {
                    return "";
                }
                DataTable tbl = ds.Tables[tipologia];

                foreach (DataRow row in tbl.Rows)
                {
                    if (row["numero"].ToString() == ns.ToString())
                    {
                        return row["nome"].ToString();
                    }
                }
                return "";
            }
            catch
            {

                return "";
            }
        }

        /// <summary>
        /// Opens the print and export menu at the button's top-left corner.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            mnuEventi.Show(btnPrint, 0, 0);
        }
    }
}
