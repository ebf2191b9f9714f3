/*
 * Hosts the MDI shell that logs the operator in, then shows one child form at a time below a
 * docked action bar and runs the import of synchronisation files. FrmMain_Load checks the operator
 * values in mainXML, runs first-setup or password dialogs, builds frmActionBar and hands control
 * to gestoreStato with either SYNC_PC_SERVER or IMPORT_DATA. bgw_import_DoWork runs on the worker
 * thread: it unpacks zips in .\Sync\IN, moves configuration, language, help and .upd files into
 * place, loads definitions and data through DefLoader and DataLoader, and reports copies of a
 * ThreadMessage through ReportProgress. bgw_import_ProgressChanged applies those messages to the
 * status strip and action bar on the UI thread. Closing is routed through gestoreStato, so the
 * form only really closes once the state is CLOSE.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Xwin.Forms;
using Xwin.Bar;
using Xwin.Class;
using System.ComponentModel;
using System.Collections;
using QSoft;
using ICSharpCode.SharpZipLib.Zip;

namespace Xwin
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Shared with static members such as SetTitleBarText, so it must be assigned, in
        /// FrmMain_Load or OpenActiveForm, before any of them run; it is null until then.
        /// </summary>
        public static FrmActionBar frmActionBar;
        public static Form frmOpBar;
        /// <summary>
        /// Created in the constructor, before Load, so FrmMain_FormClosing can read its state even
        /// when Load closes the form early.
        /// </summary>
        public static GestioneStato gestoreStato;
        /// <summary>
        /// The single child form hosted below the action bar; OpenActiveForm replaces it only after
        /// CloseActiveForm succeeds, and the resize handlers keep its size in step with this form.
        /// </summary>
        private Form activeForm;
        /// <summary>
        /// Read from the skin once at construction, falling back to LightGray, and reused for the
        /// form, its MDI client area and the action bar.
        /// </summary>
        private Color backColor = Program.gestoreSkin.GetColor("Backcolor", Color.LightGray);
        /// <summary>
        /// Last window state seen by the timer, so it can notice maximise, minimise and restore.
        /// </summary>
        private FormWindowState old_win_state;
        public FrmMain()
        {
            InitializeComponent();
            gestoreStato = new GestioneStato(this);
            Rectangle rect = Screen.PrimaryScreen.WorkingArea;
            if (rect.Height < 600)//a causa delle risoluzioni basse forziamo il full screen in modo che siano visibili le componenti verticali, comprese la barra inferiore dei pulsanti
            {
                this.WindowState = FormWindowState.Maximized;
            }

            // Both sides are set to the working area as soon as either one is larger than it.
            if (Height > Screen.PrimaryScreen.WorkingArea.Height || Width > Screen.PrimaryScreen.WorkingArea.Width)
            {
                Height = Screen.PrimaryScreen.WorkingArea.Height;
                Width = Screen.PrimaryScreen.WorkingArea.Width;
            }
        }

        /// <summary>
        /// Static so the static zip helpers can translate their messages too; user-facing text
        /// passes through the language manager's static translations.
        /// </summary>
        static private string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }
        private void FrmMain_Load(object sender, EventArgs e)
        {
            old_win_state = WindowState;
            Text = _TL(" Xwin  ---- versione") + " " + Application.ProductVersion;
            Console.Write(this.backColor.R + "." + this.backColor.G + "." + this.backColor.B);
            BackColor = backColor;
            // With IsMdiContainer set, the MdiClient control covers the client area, so its colour
            // has to be set too or the form's BackColor would not show.
            foreach (Control c in Controls)
            {
                if (c is MdiClient)
                {
                    c.BackColor = backColor;
                }
            }
            Program.gestoreSkin.SetBackgroundImage(this, "Frmmain.Backgroundimage");

            // Set when user setup ends without a password or when a non-admin has no stored
            // password; it sends the state machine to SYNC_PC_SERVER instead of IMPORT_DATA.
            bool forzaConfigurazioneIniziale = false;
            if ((Program.mainXML.GetXmlValue("Operatore.codice").Trim() == ""))//CASO PARTICOLARE -- AL PRIMO LOGIN COMPARE LA MASCHERA DI SCELTA DELLA LINGUA E TIPOLOGIA DI UTENTE
            {
                // A blank operator code is accepted as a first start only when the stored password
                // equals the Cifra result for NOPASSWORD under PRODUCT_KEY; any other stored value
                // is reported as invalid configuration and the form closes.
                if (Program.mainXML.GetXmlValue("Operatore.password") != QSecurity.Cifra("NOPASSWORD", Program.PRODUCT_KEY))
                {
                    MessageBox.Show(_TL("Errore nel file di configurazione. Credenziali di accesso invalide"), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }
                FrmFirstLogin frm_cfg = new FrmFirstLogin();
                Program.gestoreSkin.ApplyToForm(frm_cfg);
                frm_cfg.ShowDialog();
                // Cancelling the type selection closes the application.
                if (!frm_cfg.premuto_ok)
                {
                    Close();
                    return;
                }
                else
                {
                    // The code ADMIN is written back only when the admin setup dialog is
                    // confirmed; cancelling it closes the form.
                    if (frm_cfg.tipologia_scelta == FrmFirstLogin.TIPO_UTENTE.ADMIN)
                    {
                        FrmCfgAdmin frm = new FrmCfgAdmin();
                        Program.gestoreSkin.ApplyToForm(frm);
                        frm.ShowDialog();
                        if (frm.premuto_ok)
                        {
                            Program.mainXML.SetXmlValue("Operatore.codice", "ADMIN");
                        }
                        else
                        {
                            this.Close();
                            return;
                        }
                    }
                    else if (frm_cfg.tipologia_scelta == FrmFirstLogin.TIPO_UTENTE.USER)//se è utente allora devo chiedere nome, password e flag di autologin
                    {
                        FrmCfgUser frm = new FrmCfgUser();
                        Program.gestoreSkin.ApplyToForm(frm);
                        frm.ShowDialog();
                        // A confirmed user setup with an empty password does not close; it forces
                        // the initial configuration state at the end of Load instead.
                        if (frm.premuto_ok && frm.txtPw.Text.Trim() == "")
                        {
                            forzaConfigurazioneIniziale = true;
                        }
                        else if (!frm.premuto_ok)
                        {
                            Close();
                            return;
                        }
                    }
                    // Reloaded here because the first-login dialogs may have changed
                    // Operatore.language.
                    Program.gestoreLingua.LoadLanguageFile(@".\Languages\" + Program.mainXML.GetXmlValue("Operatore.language"));
                }
            }
            else
            {
                // With a known operator code, an empty stored password is rejected.
                if (Program.mainXML.GetXmlValue("Operatore.password").Trim() == "")
                {
                    MessageBox.Show(_TL("Errore nel file di configurazione. Credenziali di accesso invalide"), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }

                // The stored NOPASSWORD value means no prompt at all; any other value requires the
                // login loop.
                if (Program.mainXML.GetXmlValue("Operatore.password") != QSecurity.Cifra("NOPASSWORD", Program.PRODUCT_KEY))
                {
                    FrmLogin frm_cfg = new FrmLogin();
                    bool loginSuccessfull = true;
                    // The dialog repeats while the user confirms with a wrong password; cancelling
                    // leaves loginSuccessfull false, which closes the form below. The OK flag and
                    // text are reset on each pass so an earlier attempt does not carry over.
                    do
                    {
                        loginSuccessfull = true;
                        Program.gestoreSkin.ApplyToForm(frm_cfg);
                        // The combo gets the stored code on every pass and index 0 is selected, so
                        // the code itself cannot be changed here.
                        frm_cfg.cmbCodage.Items.Add(Program.mainXML.GetXmlValue("Operatore.codice"));
                        frm_cfg.cmbCodage.SelectedIndex = 0;
                        frm_cfg.cmbCodage.Enabled = false;
                        frm_cfg.txtPw.Focus();
                        frm_cfg.premuto_ok = false;
                        frm_cfg.txtPw.Text = "";
                        frm_cfg.ShowDialog();
                        if (frm_cfg.premuto_ok)
                        {
                            string pw_reader = frm_cfg.txtPw.Text;
                            string pw_file = "";
                            // An empty entry is compared as an empty string instead of going
                            // through Cifra, so it can only match an empty stored value, which was
                            // already rejected above.
                            if (pw_reader != "")
                            {
                                pw_file = QSecurity.Cifra(pw_reader, Program.PRODUCT_KEY);
                            }
                            if (pw_file != Program.mainXML.GetXmlValue("Operatore.password"))
                            {
                                MessageBox.Show(_TL("Password non corretta"), _TL("Login fallito"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                loginSuccessfull = false;
                            }
                        }
                        else
                        {
                            loginSuccessfull = false;
                        }
                    } while (frm_cfg.premuto_ok && !loginSuccessfull);

                    if (!loginSuccessfull)
                    {
                        Close();
                        return;
                    }


                }
            }
            //CARICO NOME E CODICE
            Program.CODICE_UTENTE = Program.mainXML.GetXmlValue("Operatore.codice");
            Program.NOME_UTENTE = Program.mainXML.GetXmlValue("Operatore.nome");
            // A missing display name falls back to the operator code.
            if (Program.NOME_UTENTE == "")
            {
                Program.NOME_UTENTE = Program.CODICE_UTENTE;
            }
            Program.PASSWORD_LOGIN = Program.mainXML.GetXmlValue("Operatore.password");
            // Only a non-empty stored value is replaced by the QSecurity.Decifra result; its out
            // flag is not checked.
            if (Program.PASSWORD_LOGIN != "")
            {
                bool dummy;
                Program.PASSWORD_LOGIN = QSecurity.Decifra(Program.PASSWORD_LOGIN, Program.PRODUCT_KEY, out dummy);
            }

            // Administrator rights depend only on the operator code being exactly ADMIN.
            if (Program.CODICE_UTENTE == "ADMIN")
            {
                Program.I_AM_ADMINISTRATOR = true;
            }
            else
            {
                Program.I_AM_ADMINISTRATOR = false;
            }

            // A non-administrator without a password is sent to configuration instead of the
            // import.
            if (!Program.I_AM_ADMINISTRATOR && Program.PASSWORD_LOGIN == "")
            {
                forzaConfigurazioneIniziale = true;
            }

            // The action bar is an MDI child docked at the top and starts disabled; END_SYNC in
            // bgw_import_ProgressChanged enables it. SetTitleBarText has to come after this, since
            // it writes into the bar's label.
            frmActionBar = new FrmActionBar(this);
            frmActionBar.DisableAll();
            frmActionBar.MdiParent = this;
            frmActionBar.BackColor = backColor;
            frmActionBar.Opacity = 100;
            frmActionBar.Dock = DockStyle.Top;
            frmActionBar.Show();
            SetTitleBarText(_TL("Inizializzazione applicazione in corso...."));
            frmActionBar.SetButtonDistance();

            if (forzaConfigurazioneIniziale)
            {
                gestoreStato.CambiaStato(GestioneStato.STATI.SYNC_PC_SERVER);//non siamo riusciti a fare il login in automatico
                return;
            }
            // Normal path after a successful login.
            gestoreStato.CambiaStato(GestioneStato.STATI.IMPORT_DATA);

        }
        /// <summary>
        /// Returns true when there is no child or it closed; if the child cancels its own closing
        /// it stays Visible, the method returns false and activeForm keeps pointing at it.
        /// </summary>
        public bool CloseActiveForm()
        {
            if (activeForm != null)
            {
                activeForm.Close();
                if (activeForm.Visible)
                {
                    return false;
                }
                else
                {
                    activeForm = null;
                }
            }
            return true;
        }
        /// <summary>
        /// Precondition: frmActionBar must already exist, because the text is written straight into
        /// its title label.
        /// </summary>
        public static void SetTitleBarText(string title)
        {
            frmActionBar.lbl_Title.Text = title;
        }
        public bool OpenActiveForm(Form f)
        {
            return OpenActiveForm(f, false);
        }
        /// <summary>
        /// Hosts f as a borderless MDI child under the action bar, or at the top when fullScreen,
        /// after closing the current child; returns false without showing f if this form is being
        /// disposed or the current child refuses to close.
        /// </summary>
        public bool OpenActiveForm(Form f, bool fullScreen)//rendo visibile il form sotto l'action bar
        {
            if (Disposing)
            {
                return false;
            }
            // A bar created here is neither shown nor parented; it only supplies the Height used
            // in the layout below.
            if (frmActionBar == null)
            {
                frmActionBar = new FrmActionBar(this);
            }
            if (!CloseActiveForm())
            {
                return false;
            }
            // Layout is suspended while f is translated, reparented and resized, and resumed once
            // after Show.
            f.SuspendLayout();
            Program.gestoreLingua.TranslateForm(f);
            activeForm = f;
            f.MdiParent = this;
            f.FormBorderStyle = FormBorderStyle.None;
            f.StartPosition = FormStartPosition.Manual;
            f.ShowIcon = false;
            f.ShowInTaskbar = false;
            f.Left = 5;
            if (!fullScreen)
            {
                f.Top = frmActionBar.Height;
            }
            else
            {
                f.Top = 0;
            }
            // Width is this form's width minus 35 and height its height minus 55 and the bar
            // height; e.g. with this form at 1016 x 734 and a 60-pixel bar the child is 981 x 619.
            // FrmMain_ResizeEnd uses the same formula, so both must change together.
            f.Width = this.Width - 30 - 5;
            f.Height = this.Height - 55 - frmActionBar.Height;
            Program.gestoreSkin.ApplyToForm(f);
            f.Show();
            f.ResumeLayout(true);
            return true;
        }
        /// <summary>
        /// Applies an INI-style diff file to mainXML: every key ReadIni returns is written through
        /// SetXmlValue, and nothing is written when reading fails.
        /// </summary>
        public void SaveIniToXml(string file_ini)
        {
            // Passed empty, so only entries of the init.xml section can reach the diff; entries of
            // other sections are kept only when the translator holds their section.option key.
            Hashtable ht_translator = new Hashtable();

            Hashtable diffInit = ReadIni(file_ini, ht_translator);
            if (diffInit == null)
            {
                return;
            }
            //aggiorno il file xml
            foreach (string XML_TAG in diffInit.Keys)
            {
                Program.mainXML.SetXmlValue(XML_TAG, diffInit[XML_TAG].ToString(), true);
            }
        }
        /// <summary>
        /// Reads the file line by line: lines starting with ';' are skipped, a '[name]' line starts
        /// a section, and key=value lines inside a section are kept only when they split into
        /// exactly two parts, so a value containing '=' is dropped. Example: under [init.xml], 'A.b
        /// = 5' adds A.b with value 5, and a later 'A.b = 7' is ignored because the first one wins.
        /// Any exception is logged and null is returned.
        /// </summary>
        private Hashtable ReadIni(string file, Hashtable ht_translator)//restituisco le diff tra origin e file
        {
            try
            {
                string section = "";
                string txt;
                StreamReader TextFile = new StreamReader(file);
                Hashtable diff = new Hashtable();
                while ((txt = TextFile.ReadLine()) != null)
                {
                    txt = txt.Trim();
                    if (!txt.StartsWith(";"))
                    {
                        if (txt.StartsWith("["))
                        {
                            // Drops the first and last characters, so '[init.xml]' gives init.xml.
                            section = txt.Substring(1, txt.Length - 2);
                        }
                        else
                        {
                            if (section != "")//significa che ho una configurazione corrente
                            {
                                string[] splitter = txt.Split(new char[] { '=' });
                                if (splitter.Length == 2)
                                {
                                    string option_name = splitter[0].Trim();
                                    string option_value = splitter[1].Trim();
                                    // The section name is compared case-insensitively.
                                    if (section.ToLower() == "init.xml")
                                    {
                                        string XMLKEY = option_name;//PARTO DALLA VERSIONE 6 LE CHIAE BASE INIT CONTAINER NON SONO PIU' NECESSARIE
                                        if (!diff.Contains(XMLKEY))//potrebbero essere aggiunte cartelle etc...
                                        {
                                            diff.Add(XMLKEY, option_value);
                                        }
                                    }
                                    else
                                    {
                                        // Other sections are looked up as section.option and
                                        // stored under the translated key.
                                        string chiave = section + "." + option_name;
                                        if (ht_translator.Contains(chiave)) //chiave= config, mappa su SOCKET_TIMEOUT_MILLISEC->SYNC.TIMEOUT
                                        {
                                            if (!diff.Contains(chiave))//potrebbero essere aggiunte cartelle etc...
                                            {
                                                diff.Add(ht_translator[chiave], option_value);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                TextFile.Close();
                return diff;
            }
            catch (Exception E)
            {
                Program.gestoreLog.WriteLine("Errore in UpdateIniDiff: " + E.Message);
                return null;
            }
        }
        /// <summary>
        /// The steps run in a fixed order: zips are unpacked, configuration and executables are
        /// handled, then language, help and .upd files are moved, and only then are definitions and
        /// data loaded. totale is 15 and each DoStep adds one to avanzamento.
        /// </summary>
        private void bgw_import_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reused across all steps; the reporting helpers send copies of it.
            ThreadMessage thm = new ThreadMessage();
            thm.totale = 15;

            StartSync(bgw_import);

            thm.data = _TL("Decompattazione file zip in corso....");
            PrintToImportLabel(bgw_import, thm);
            DoStep(bgw_import, thm, "");
            // The return value is not checked; the import continues with whatever the zips
            // produced.
            DecomprimiImportZip();

            //copio il nuovo file di configurazione
            if (File.Exists(@".\Sync\IN\init.xml"))
            {
                // The new file overwrites the one in Config and mainXML is reopened, so later
                // steps such as the language reload read the new values.
                File.Copy(@".\Sync\IN\init.xml", @".\Config\init.xml", true);
                File.Delete(@".\Sync\IN\init.xml");
                Program.gestoreLog.WriteLine("Aggiorno file init.xml");
                Program.mainXML = new QXml(@".\Config\init.xml");
            }

            if (File.Exists(@".\Sync\IN\init.xml.diff"))//compatibilità per rev inferiori alla 5a
            {
                // Applied after init.xml is replaced, so diff values are written over the freshly
                // copied file.
                SaveIniToXml(@".\Sync\IN\init.xml.diff");
                File.Delete(@".\Sync\IN\init.xml.diff");
            }

            //copio il file eseguibile di aggiornamento
            if (File.Exists(@".\Sync\IN\AutoUpdate.exe"))
            {
                // Copy or delete failures are swallowed; an AutoUpdate.exe left in Sync\IN is then
                // counted as an executable below.
                try
                {
                    File.Copy(@".\Sync\IN\AutoUpdate.exe", Application.StartupPath + "\\AutoUpdate.exe", true);
                    File.Delete(@".\Sync\IN\" + "\\AutoUpdate.exe");
                }
                catch { }
            }
            // Any exe or dll still in Sync\IN at this point stops the import and hands over to the
            // updater.
            string[] files_exe = Directory.GetFiles(@".\Sync\IN\", "*.exe");
            string[] filesdll = Directory.GetFiles(@".\Sync\IN\", "*.dll");


            if (files_exe.Length > 0 || filesdll.Length > 0)//sto aggiornando il file eseguibile-> lo devo aggiornare tramite update
            {
                //chiamo autoupdate
                ProcessStartInfo prnfo = new ProcessStartInfo();
                prnfo.FileName = @".\AutoUpdate.exe";
                // Builds the arguments ".\<exe name>" . ".\Sync\IN"; the trailing backslash is cut
                // from the folder so no backslash sits right before a closing quote, where Windows
                // command-line parsing would read \" as a literal quote.
                prnfo.Arguments = "\".\\" + Path.GetFileName(Application.ExecutablePath) + "\" . \"" + @".\Sync\IN\".Substring(0, @".\Sync\IN\".Length - 1) + "\"";
                Process.Start(prnfo);
                // Returns without EndSync, so the status strip stays visible and the action bar
                // stays disabled while the state changes to CLOSE.
                gestoreStato.CambiaStato(GestioneStato.STATI.CLOSE);
                return;
            }

            //controllo se ho nuovi file di linguaggio e li copio
            thm.data = _TL("Controllo file di lunguaggio...");
            PrintToImportLabel(bgw_import, thm);
            DoStep(bgw_import, thm, "");
            // The pattern also matches extensions that only begin with lng.
            string[] files_lng = Directory.GetFiles(@".\Sync\IN\", "*.lng*");
            if (!Directory.Exists(@".\Languages\"))
            {
                Directory.CreateDirectory(@".\Languages\");
            }
            foreach (string f in files_lng)
            {
                try
                {
                    File.Copy(f, @".\Languages\" + Path.GetFileName(f), true);
                    // Copy then delete acts as a move with overwrite; a failure leaves the file in
                    // Sync\IN and is only logged.
                    File.Delete(f);
                }
                catch (Exception E)
                {
                    Program.gestoreLog.WriteLine(@"Errore spostamento file linguaggio " + E.Message);
                }
            }
            if (files_lng.Length > 0)//ho caricato del nuovo nuovo linguaggio devo ricaricare la lingua attulae 
            {
                Program.gestoreLingua.LoadLanguageFile(@".\Languages\" + Program.mainXML.GetXmlValue("Operatore.language"));
            }


            //Controllo se ho nuovi file di help e li copio
            string[] files_chm = Directory.GetFiles(@".\Sync\IN\", "*.chm");
            if (!Directory.Exists(@".\Help\"))
            {
                Directory.CreateDirectory(@".\Help\");
            }
            foreach (string f in files_chm)
            {
                try
                {
                    File.Copy(f, @".\Help\" + Path.GetFileName(f), true);
                    File.Delete(f);
                }
                catch (Exception E)
                {
                    Program.gestoreLog.WriteLine(@"Errore spostamento file help " + E.Message);
                }
            }
            thm.data = _TL("Controllo file di aggiornamento (*.upd)");
            PrintToImportLabel(bgw_import, thm);
            DoStep(bgw_import, thm, "");
            // Every file is listed and filtered below; the extension comparison is case-sensitive,
            // so only names ending in lower-case .upd are handled.
            string[] files_upd = Directory.GetFiles(@".\Sync\IN\", "*.*");
            foreach (string filename in files_upd)
            {
                try
                {
                    if (Path.GetExtension(filename) == ".upd")
                    {
                        //REV 1.0.2 --directory e sottodirectory modificabili
                        //LA DIRECTORY DELLA SCRITTURA LA RICAVO DAL NOME DEL FILE
                        //UN FILE IN <<ROOT>>/ND8/09999.ACH è salvato come ND8.09999.UPD SALVATO IN Update/ND8/09999.UPD
                        //un file in <<ROOT>>/DATA/DIESEL/ACDIBL/IDLQNG.DAT è salvato come DATA.DIESEL.ACDIBL.IDLQNG.DAT.UPD SALVATo in Update/data/diesel/acdibl/idlqng.dat.upd
                        // ergo: dal nome del file ripulo l'estensione e spacchetto il percorso in cui slavare -- poi ne duplico l'estensione
                        String basename = Path.GetFileName(filename);
                        String[] split_filename = basename.Split('.');
                        // Example: data.diesel.acdibl.idlqng.dat.upd splits into six parts, giving
                        // the file idlqng.dat in the folder .\data\diesel\acdibl\. With exactly
                        // three parts, as in idlqng.dat.upd, the file lands in .\ as idlqng.dat;
                        // names with fewer parts stay in Sync\IN.
                        if (split_filename.Length >= 3)
                        {
                            String actual_filename = split_filename[split_filename.Length - 3] + "." + split_filename[split_filename.Length - 2];
                            String path = ".\\";
                            for (int i = 0; i < split_filename.Length - 3; i++)
                            {
                                path += split_filename[i] + "\\";
                            }
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            File.Copy(filename, path + actual_filename, true);
                            Application.DoEvents();
                            File.Delete(filename);
                        }
                    }
                }
                catch (Exception E)
                {
                    // The failure is logged and the file is left for the next run.
                    Program.gestoreLog.WriteLine(E.Message);
                }
            }

            thm.data = _TL("Inizializzazione applicazione in corso....");
            PrintToImportLabel(bgw_import, thm);
            // Both loaders are kept on Program; defIN also drives the table creation and the
            // DataLoader below.
            Program.defIN = new DefLoader(".\\Defs\\IN\\");
            thm.data = _TL("Inizializzazione applicazione in corso....");
            PrintToImportLabel(bgw_import, thm);
            Program.defOUT = new DefLoader(".\\Defs\\OUT\\");

            thm.data = _TL("Creo nuove tabelle interne...");
            PrintToImportLabel(bgw_import, thm);
            DoStep(bgw_import, thm, "");
            //creo le tabelle se non presenti
            Application.DoEvents();
            foreach (string def_table_name in Program.defIN.ht_def_file.Keys)
            {
                Program.defIN.CreateTableOnDB(def_table_name, false, true);
            }

            // The loader also receives the worker.
            DataLoader dl = new DataLoader(Program.defIN, bgw_import);
            thm.data = _TL("Importo file di archivio...");
            PrintToImportLabel(bgw_import, thm);
            DoStep(bgw_import, thm, "");
            // Each category is loaded and then deleted file by file, in this order: txt, rep, iup,
            // del, xml, bin, sql; deleting after each load keeps a file from being imported again
            // on a later run.
            foreach (String filename in dl.GetTxtFiles())
            {
                dl.LoadTxtData(filename);
                File.Delete(filename);
            }

            thm.data = _TL("Importo dati replace...");
            PrintToImportLabel(bgw_import, thm);
            DoStep(bgw_import, thm, "");
            foreach (String filename in dl.GetRepFiles())
            {
                dl.LoadRepData(filename);
                File.Delete(filename);
            }

            thm.data = _TL("Importo dati update...");
            PrintToImportLabel(bgw_import, thm);
            DoStep(bgw_import, thm, "");
            foreach (String filename in dl.GetIupFiles())//PER MOTIVO 5.16.9
            {
                dl.LoadIupData(filename);
                File.Delete(filename);
            }

            thm.data = _TL("Importo dati delete...");
            PrintToImportLabel(bgw_import, thm);
            DoStep(bgw_import, thm, "");
            foreach (String filename in dl.GetDelFiles())
            {
                dl.LoadDelData(filename);
                File.Delete(filename);
            }

            thm.data = _TL("Importo dati xml...");
            PrintToImportLabel(bgw_import, thm);
            DoStep(bgw_import, thm, "");
            foreach (String filename in dl.GetXmlFiles())
            {
                // The flag passed is true for every non-administrator.
                dl.LoadXmlData(filename, !Program.I_AM_ADMINISTRATOR);
                File.Delete(filename);
            }
            thm.data = _TL("Importo Programmazioni di default");
            PrintToImportLabel(bgw_import, thm);
            DoStep(bgw_import, thm, "");
            foreach (string filename in dl.GetBinFiles())
            {
                dl.LoadBinData(filename);
                File.Delete(filename);
            }

            thm.data = _TL("Importo file di esecuzione query...");
            PrintToImportLabel(bgw_import, thm);
            DoStep(bgw_import, thm, "");
            foreach (String filename in dl.GetSqlFiles())
            {
                dl.LoadSqlData(filename);
                File.Delete(filename);
            }
            // Reached only if every step above returned normally; an exception ends DoWork without
            // END_SYNC.
            EndSync(bgw_import);
        }
        /// <summary>
        /// Marks thm as SHOW_LABEL and reports a copy: ReportProgress delivers to the UI thread
        /// later while the worker keeps changing thm, so sending thm itself could show values from
        /// a later step.
        /// </summary>
        private void PrintToImportLabel(BackgroundWorker bkw, ThreadMessage thm)
        {
            thm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.SHOW_LABEL;
            ThreadMessage tm = new ThreadMessage();
            tm.CopyValueFrom(thm);
            bkw.ReportProgress(0, tm);
        }
        /// <summary>
        /// START_SYNC makes the UI thread disable the action bar and show the status strip.
        /// </summary>
        private void StartSync(BackgroundWorker bgw)
        {
            ThreadMessage tm = new ThreadMessage();
            tm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.START_SYNC;
            bgw.ReportProgress(0, tm);
        }
        private void EndSync(BackgroundWorker bgw)
        {
            ThreadMessage tm = new ThreadMessage();
            tm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.END_SYNC;
            bgw.ReportProgress(0, tm);
        }
        /// <summary>
        /// Advances the main step counter, stores info to be appended to the label and reports a
        /// DO_SETP1 copy, for the same reason as PrintToImportLabel.
        /// </summary>
        private void DoStep(BackgroundWorker bkw, ThreadMessage thm, string info)
        {
            thm.avanzamento++;
            thm.info = info;
            thm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.DO_SETP1;
            ThreadMessage tm = new ThreadMessage();
            tm.CopyValueFrom(thm);
            bkw.ReportProgress(0, tm);
        }
        /// <summary>
        /// Unpacks every zip in Sync\IN in sorted name order into the same folder, so a later
        /// archive overwrites same-named files from an earlier one. Stops at the first failure,
        /// shows the error and returns false.
        /// </summary>
        public static bool DecomprimiImportZip()
        {
            FastZip fz = new FastZip();
            // Created first so GetFiles works on a first run, when the folder may not exist yet.
            Directory.CreateDirectory(@".\Sync\IN\");
            string[] zip_list = Directory.GetFiles(@".\Sync\IN\", "*.zip");
            Array.Sort(zip_list);
            string last_zip_file = "";
            bool ret = true;
            try
            {
                foreach (string zip_file in zip_list)
                {
                    DecomprimiZipFlat(zip_file);
                    Application.DoEvents();
                    last_zip_file = zip_file;
                    // Each archive is deleted only after it has been unpacked.
                    File.Delete(zip_file);
                }
            }
            catch (Exception E)
            {
                ret = false;
                MessageBox.Show(_TL("Errore nel processare il file zip") + ".\n" + E.Message, _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (last_zip_file != "")
                {
                    try
                    {
                        File.Delete(last_zip_file);
                    }
                    catch { }
                }
            }
            return ret;
        }
        /// <summary>
        /// Writes entries flat: directories inside the archive are dropped and only the file name
        /// is kept, so two entries with the same name overwrite each other in Sync\IN.
        /// </summary>
        public static void DecomprimiZipFlat(string zip_file)
        {
            byte[] data = new byte[4096 * 8];

            ICSharpCode.SharpZipLib.Zip.ZipInputStream s = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(zip_file));
            ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry = s.GetNextEntry();
            while (theEntry != null)
            {
                if (!theEntry.IsDirectory)
                {
                    using (FileStream streamWriter = new FileStream(@".\Sync\IN\" + Path.GetFileName(theEntry.Name), FileMode.Create))
                    {
                        int size;
                        do
                        {
                            // Read returns 0 at the end of the entry, which ends the loop after a
                            // zero-length write; data is copied 32 KB at a time.
                            size = s.Read(data, 0, data.Length);
                            streamWriter.Write(data, 0, size);
                        } while (size > 0);
                    }
                }
                theEntry = s.GetNextEntry();
            }
            s.Close();
        }
        /// <summary>
        /// Raised on the UI thread by BackgroundWorker, so the controls are updated here rather
        /// than in DoWork; user states that aren't ThreadMessage are ignored.
        /// </summary>
        private void bgw_import_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is ThreadMessage)
            {
                ThreadMessage tm2 = (ThreadMessage)e.UserState;
                switch (tm2.tipo_messaggio)
                {
                    case ThreadMessage.MESSAGE_TYPE.START_SYNC:
                        // An optional logo.bmp is shown as background only while the sync runs;
                        // END_SYNC removes it.
                        if (File.Exists("logo.bmp"))
                        {

                            this.BackgroundImage = Image.FromFile("logo.bmp");
                        }

                        frmActionBar.DisableAll();
                        this.statusStrip.Visible = true;
                        break;
                    case ThreadMessage.MESSAGE_TYPE.END_SYNC:
                        this.statusStrip.Visible = false;
                        frmActionBar.EnableAll();
                        this.BackgroundImage = null;
                        // END_SYNC is the handoff from the import to the READY state.
                        gestoreStato.CambiaStato(GestioneStato.STATI.READY);
                        break;
                    case ThreadMessage.MESSAGE_TYPE.CLOSE_FORSALE:
                        this.Close();
                        break;
                    case ThreadMessage.MESSAGE_TYPE.SHOW_LABEL:
                        lblOperazioneCorrente.Text = (string)tm2.data;
                        // A new label resets the main bar to zero; DO_SETP1 then moves it to the
                        // percentage GetPercentualeAvanzamento returns.
                        pgBar.Value = 0;
                        break;
                    case ThreadMessage.MESSAGE_TYPE.DO_SETP1:
                        pgBar.Value = tm2.GetPercentualeAvanzamento();
                        pgBar.Maximum = 100;
                        // The step's info text is appended to the current label.
                        lblOperazioneCorrente.Text = (string)tm2.data + tm2.info;
                        this.statusStrip.Refresh();
                        //ridisegno
                        break;
                    case ThreadMessage.MESSAGE_TYPE.DO_SETP2:
                        // DO_SETP2 drives the detail bar and second label; the code in DoWork
                        // itself never sends it.
                        pgBarDetails.Value = tm2.GetPercentualeAvanzamento2();
                        pgBarDetails.Maximum = 100;
                        lblOperazioneCorrente2.Text = tm2.info2;
                        break;
                }
            }
        }
        /// <summary>
        /// Applies the same size formula as OpenActiveForm; Left and Top are not changed.
        /// </summary>
        private void FrmMain_ResizeEnd(object sender, EventArgs e)
        {
            if (activeForm != null)
            {
                activeForm.Width = this.Width - 30 - 5;
                activeForm.Height = this.Height - 55 - frmActionBar.Height;
            }
        }
        /// <summary>
        /// The action bar re-spaces its buttons on every size change, not only at the end of a
        /// drag.
        /// </summary>
        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            if (frmActionBar != null)
            {
                frmActionBar.SetButtonDistance();
            }
        }
        /// <summary>
        /// A close request is cancelled and turned into CambiaStato(CLOSE) unless StatoCorrente is
        /// already CLOSE; the Close calls made from FrmMain_Load also pass through here.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            if (gestoreStato.StatoCorrente != GestioneStato.STATI.CLOSE)
            {
                gestoreStato.CambiaStato(GestioneStato.STATI.CLOSE);
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Every 250 ms the window state is compared, because maximising, minimising or restoring
        /// does not raise ResizeEnd; on a change the resize handler refits the child form.
        /// </summary>
        private void tmr_change_window_state_Tick(object sender, EventArgs e)
        {
            if (WindowState != old_win_state)
            {
                old_win_state = WindowState;
                FrmMain_ResizeEnd(null, null);
            }
        }
    }
}
