/*
 * Loads user-interface translations for a Windows Forms application and applies them to controls.
 * LoadLanguageFile reads a base file of numbered strings plus optional override layers, and sets
 * language_id and file_path. The per-form, static-string and EEPROM files all build their paths
 * from those two values, so a language must be loaded first. TranslateForm walks a control tree,
 * replaces texts from a per-form file keyed by type and name, and writes untranslated defaults to
 * a file under Languages\Incomplete; GetStaticTranslation does the same for loose strings keyed by
 * hash. While walking, containers get a KeyDown handler so that F1 opens a help topic built from
 * control names, and the nested GestoreMultiHelp gathers requests over a one-second timer.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.IO;
using System.Windows.Forms;
using QSoft.QDB3;
using QSoft;
using System.Runtime.CompilerServices;


namespace CoreLib.Class
{
    public class GestoreLingua
    {
        /// <summary>
        /// Filled from the "languageid" key of a language file, and used as the file-name prefix
        /// for every per-form, static and EEPROM file.
        /// </summary>
        public string language_id = "";
        public string last_modify = "";
        public string language_description = "";
        /// <summary>
        /// Directory of the last file passed to ReadLanguageFile; LoadEEpromFile looks for its file
        /// there.
        /// </summary>
        private string file_path = "";
        private bool debug_code_moe = false;
        /// <summary>
        /// Numeric text id to translated string; override files read later replace values for ids
        /// already present.
        /// </summary>
        private Hashtable ht_language = null;
        /// <summary>
        /// Set true only after the base file and its overrides have been read; TranslateForm does
        /// nothing while it is false.
        /// </summary>
        private bool language_loaded;

        /// <summary>
        /// Bitmap name to description, filled by LoadEEpromFile and read by SetBitmapTranslation.
        /// </summary>
        private Hashtable ht_bitmap = new Hashtable();


        /// <summary>
        /// Legge le traduzioni statiche (->Resources file). SOno queste che hanno bisogno di parametri grafici ad esempio
        /// </summary>
        private Dictionary<string, string> ht_static_language = new Dictionary<string, string>();

        QSoft.QLog gestoreLog;

        /// <summary>
        /// One help batcher per instance, shared by every control whose KeyDown this instance
        /// hooks.
        /// </summary>
        GestoreMultiHelp gmh = new GestoreMultiHelp();

        public GestoreLingua(bool debugMode)
        {
            ht_language = new Hashtable();
            language_loaded = false;
            debug_code_moe = debugMode;
            
        }

        public QSoft.QLog GestoreLog
        {
            set { this.gestoreLog = value; }
            get { return this.gestoreLog; }
        }


        /// <summary>
        /// Recupera la traduzione della stringa passata. 
        /// da utilizzare per stringhe stampate in img
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        // also called from worker threads (ctrlRealTime's status texts)
        [MethodImpl(MethodImplOptions.Synchronized)]
        public string GetStaticTranslation(string str)
        {
            //chiave univoca= hash stringa

            //Se non è stata caricata leggila dalla lingua
            if (ht_static_language.Keys.Count == 0 && File.Exists(".\\Languages\\" + language_id + ".StaticString.lng"))
            {
                // The static file is read only while the cache is empty; once any entry is cached
                // (a hit or a miss), the file is not read again, even if language_id changes.
                StreamReader sr = new StreamReader(".\\Languages\\" + language_id + ".StaticString.lng", System.Text.Encoding.UTF8);
                string line="";
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Trim() != "" && !line.StartsWith(";"))
                    {
                        // Text after later '=' signs is joined back without the '=': "A1=x=y"
                        // gives key "A1" and value "xy".
                        string[] data = line.Split('=');
                        if (data.Length > 1)
                        {
                            string key = data[0].Trim();
                            string value = data[1];
                            for (int i = 2; i < data.Length; i++)
                                value += data[i];

                            // On duplicate keys the first line wins.
                            if (!ht_static_language.ContainsKey(key))
                                ht_static_language.Add(key, value);
                        }
                    }
                }

                sr.Close();
            }

            // Keys are the string's hash code in hex: a hash of 255 gives "FF", and -1 gives
            // "FFFFFFFF".
            string hash_str = str.GetHashCode().ToString("X").Trim();

            // Stored values keep escaped "\n" and "\r" sequences, which are turned back into real
            // line breaks here.
            if (ht_static_language.ContainsKey(hash_str))
                return ht_static_language[hash_str].Replace("\\n", "\n").Replace("\\r", "\r");
            else
            {
                // A missing translation is appended to the Incomplete file in the original text,
                // with line breaks escaped so that it fits on one line.
                string dir = ".\\Languages\\Incomplete\\";
                Directory.CreateDirectory(dir);

                StreamWriter sw = new StreamWriter(dir + language_id + ".StaticString.lng", true, System.Text.Encoding.UTF8);
                sw.WriteLine(hash_str + " = " + str.Replace("\n", "\\n").Replace("\r", "\\r"));
                sw.Close();

                // Caching the miss means each missing string is written to the Incomplete file
                // only once per run.
                ht_static_language.Add(hash_str, str);

                return str;
            }
        }

        /// <summary>
        /// Returns false, leaving any earlier language cleared, if the base file is missing or
        /// cannot be read; the override layers are read only after the base file succeeds.
        /// </summary>
        public bool LoadLanguageFile(string file_lng)
        {
            if (File.Exists(file_lng))
            {
                // Clearing first means ids from a previously loaded language do not survive.
                ht_language.Clear();
                language_loaded = false;
                bool ok = ReadLanguageFile(file_lng);
                if (ok)
                {
                    // Override layers are applied in the order .fsf, .custom, .fix, so for the
                    // same id the .fix value wins. A failure in one of them is ignored.
                    string file_lng_fsf = file_lng + ".fsf";
                    if (File.Exists(file_lng_fsf))
                        ReadLanguageFile(file_lng_fsf);

                    string file_lng_custom = file_lng + ".custom";
                    if (File.Exists(file_lng_custom))
                        ReadLanguageFile(file_lng_custom);

                    string file_lng_fix = file_lng + ".fix";
                    if (File.Exists(file_lng_fix))
                        ReadLanguageFile(file_lng_fix);

                    language_loaded = true;
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Reads "key = value" lines into ht_language. Returns false only if opening or reading
        /// throws, and the error is logged when a log is set.
        /// </summary>
        private bool ReadLanguageFile(string file_lng)
        {
            //Carico file di lingua
            if(gestoreLog != null)
                gestoreLog.WriteLine("Carico file di linguaggio " + file_lng);
            // Set before the file is read, so after LoadLanguageFile it points to the folder of
            // the last layer read.
            this.file_path = Path.GetDirectoryName(file_lng);

            try
            {
            StreamReader sr = new StreamReader(file_lng, System.Text.Encoding.UTF8);
            string line;
            string[] splitted;
            while ((line = sr.ReadLine()) != null)
            {
                // Only the part between the first and second '=' becomes the value: "5=a=b" stores
                // "a".
                splitted = line.Split('=');
                int id = 0;

                if (splitted.Length >= 2)
                {
                    string key = splitted[0].Trim();
                    string value = splitted[1].Trim();

                    // The three metadata keys are matched case-insensitively and may also be
                    // overwritten by override files.
                    if (key.ToLower() == "language")
                        language_description = value;
                    else if (key.ToLower() == "lastmodified")
                        last_modify = value;
                    else if (key.ToLower() == "languageid")
                        language_id = value;
                    else
                    {
                        // Keys that QConvert.GetIntOrZero maps to zero or less are skipped, so
                        // comment or malformed lines leave no entry.
                        id = QConvert.GetIntOrZero(key);

                        if (id > 0)
                        {
                            if (ht_language.Contains(id))
                                ht_language[id] = value.Replace("\\n", "\n").Replace("\\r", "\r");
                            else
                                ht_language.Add(id, value.Replace("\\n", "\n").Replace("\\r", "\r"));

                        }
                    }
                        

                }


            }

            sr.Close();

            return true;
            }
            catch (Exception ex)
            {
                if (gestoreLog != null)
                    gestoreLog.WriteLine("Errore nel caricare il file di linguaggio " + file_lng + ": " + ex.Message);
                return false;
            }


        }

        /// <summary>
        /// Reads a "name = description" file specific to IDCentrale: language_id "IT" and
        /// IDCentrale 7 give "IT.7.lng" in file_path. Returns true only if at least one entry was
        /// stored.
        /// </summary>
        public bool LoadEEpromFile(int IDCentrale)
        {
            string file_eeprom = file_path + "\\" + language_id + "." + IDCentrale.ToString() + ".lng";
            if (File.Exists(file_eeprom))
            {
                try
                {
                    // Entries of a previously loaded unit are dropped even if the new file yields
                    // none.
                    ht_bitmap.Clear();

                    StreamReader sr = new StreamReader(file_eeprom, System.Text.Encoding.UTF8);
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        line = line.Trim();
                        // Lines starting with '/' are treated as comments.
                        if (!line.StartsWith("/") && line != "")
                        {

                            string[] splitted = line.Split('=');
                            if (splitted.Length >= 2)
                            {
                                // On duplicate names the first line wins.
                                if (!ht_bitmap.Contains(splitted[0].Trim()))
                                    ht_bitmap.Add(splitted[0].Trim(), splitted[1].Trim());
                            }

                        }
                    }
                }
                catch
                {
                }
                // A read error is swallowed, so entries read before it are kept and still count.
                return (ht_bitmap.Count > 0);
            }
            else
                return (false);
        }

        public void SetBitmapTranslation(CoreLib.EEProm.BITMAP_N[] bitmaps)
        {
            foreach (CoreLib.EEProm.BITMAP_N bitmap in bitmaps)
                SetBitmapTranslation(bitmap);
        }
        /// <summary>
        /// Bitmaps whose trimmed Nome has no entry keep their existing Descrizione.
        /// </summary>
        public void SetBitmapTranslation(CoreLib.EEProm.BITMAP_N bitmap)
        {
            if (ht_bitmap.Contains(bitmap.Nome.Trim()))
            {
                bitmap.Descrizione = ht_bitmap[bitmap.Nome.Trim()].ToString();
            }

        }

        /// <summary>
        /// Overloads without an id use 0, which selects the file name without a unit number.
        /// </summary>
        public void TranslateForm(System.Windows.Forms.Form form)
        {
            TranslateForm((System.Windows.Forms.Control)form, 0);
        }

        public void TranslateForm(System.Windows.Forms.Control control)
        {
            TranslateForm(control, 0);
        }

        public void TranslateForm(System.Windows.Forms.Form form, int ID_Centrale)
        {
            TranslateForm((System.Windows.Forms.Control)form, ID_Centrale);
        }

        /// <summary>
        /// Translates the control tree from the file of the root control and rewrites the
        /// Incomplete file with every key that had no translation.
        /// </summary>
        public void TranslateForm(System.Windows.Forms.Control control, int ID_Centrale)
        {
            if (!language_loaded)
                return;

            string path_language = "";
            string path_incomplete = "";

            // With language "IT" and control "frmMain", id 0 gives ".\Languages\IT.frmMain.lng"
            // and id 5 gives ".\Languages\IT.5.frmMain.lng".
            if (ID_Centrale > 0)
            {
                //caricamento della singola lingua
                path_language = String.Format(@".\Languages\{0}.{1}.{2}.lng", language_id, ID_Centrale, control.Name);
                path_incomplete = String.Format(@".\Languages\Incomplete\{0}.{1}.{2}.lng", language_id, ID_Centrale, control.Name);
            }
            else
            {
                path_language = String.Format(@".\Languages\{0}.{1}.lng", language_id, control.Name);
                path_incomplete = String.Format(@".\Languages\Incomplete\{0}.{1}.lng", language_id, control.Name);
            }


            // Stays empty when the file is missing or unreadable, so every translatable control
            // then goes into the Incomplete list.
            Dictionary<string, string> ht_label = new Dictionary<string, string>();

            try
            {
                if (File.Exists(path_language))
                {
                    
                    using (StreamReader sr = new StreamReader(path_language, System.Text.Encoding.UTF8))
                    {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        string[] splitted = line.Split('=');
                        if (splitted.Length > 1)
                        {
                            string key = splitted[0].Trim();
                            string value = "";
                            // Later '=' signs are dropped from the value and the value is not
                            // trimmed here; trimming happens when it is applied.
                            for (int in_i = 1; in_i < splitted.Length; in_i++)
                                value += splitted[in_i];

                            if (!ht_label.ContainsKey(key))
                                ht_label.Add(key, value.Replace("\\n", "\n").Replace("\\r", "\r"));
                        }
                    }
                    }

                }
            }
            catch
            {
            }

            // Collects key and default text for controls with no translation; duplicate keys are
            // kept once.
            Dictionary<string, string> ht_new = new Dictionary<string, string>();
            TraduciControlliForm(ht_label, control, ht_new);

            //scrivo il file eventualmente incompleto
            if (ht_new.Count > 0)
            {
                try
                {
                    ArrayList arr_keys = new ArrayList();

                    foreach (string key in ht_new.Keys)
                        arr_keys.Add(key);
                    
                    // The Incomplete file is overwritten, not appended, so it lists only the keys
                    // missing in this pass. Write errors are swallowed.
                    StreamWriter sw = new StreamWriter(path_incomplete, false);
                    foreach (string key in arr_keys)
                        sw.WriteLine(String.Format("{0} = {1}", key.Trim(), ht_new[key].Trim().Replace("\n", "\\n").Replace("\r", "\\r")));
                    
                    sw.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Recursively translates c and all its descendants, including DataGridView column headers,
        /// and hooks F1 handling on containers.
        /// </summary>
        private void TraduciControlliForm(Dictionary<string, string> ht_label, Control c, Dictionary<string, string> ht_new)
        {
            // Key example: a Label named "lblTitle" gives "System_Windows_Forms_Label.lblTitle".
            string type = c.GetType().ToString().Replace(".", "_");
            string name = c.Name;
            string key = type + "." + name;

            string default_value = c.Text.Trim();

            if (IsControlloTraducibile(c))
            {
                // Untranslated controls keep their current text, which is recorded as the default
                // for the translator.
                if (!ht_label.ContainsKey(key))    //non ho ancora la traduzione
                {
                    if (!ht_new.ContainsKey(key))
                        ht_new.Add(key, default_value);

                }
                else
                {
                    //leggo la traduzione
                    c.Text = ht_label[key].Trim();
                }
            }

            
            //se il controllo xontiene un datagrid, devo tradurre le colonne
            if (c is DataGridView)
            {
                DataGridView dgv = (DataGridView)c;
                foreach (DataGridViewColumn dgvc in dgv.Columns)
                {
                    TraduciDataGridColumn(ht_label, dgvc, ht_new);
                }
            }

            foreach (Control subControl in c.Controls)
            {
                TraduciControlliForm(ht_label, subControl, ht_new);
            }

            // Each call subscribes the handler again, so a tree translated twice raises F1 twice;
            // GestoreMultiHelp merges such repeated requests.
            if(c is Form || c is UserControl || c is Panel || c is TabPage || c is TabControl)
                c.KeyDown += c_KeyDown;
            // KeyPreview lets the form receive F1 even when a child control has focus.
            if (c is Form)
                ((Form)c).KeyPreview = true;
        }
        #region Traduzione dei DataGrid
       
        /// <summary>
        /// Same key scheme as controls, applied to the column HeaderText.
        /// </summary>
        private void TraduciDataGridColumn(Dictionary<string, string> ht_label, DataGridViewColumn c, Dictionary<string, string> ht_new)
        {
            string type = c.GetType().ToString().Replace(".", "_");
            string name = c.Name;
            string key = type + "." + name;

            string default_value = c.HeaderText.Trim();

            
                if (!ht_label.ContainsKey(key))    //non ho ancora la traduzione
                {
                    if (!ht_new.ContainsKey(key))
                        ht_new.Add(key, default_value);

                }
                else
                {
                    //leggo la traduzione
                    c.HeaderText = ht_label[key].Trim();
                }
            

           
        }
	    #endregion

        /// <summary>
        /// Menu, status-strip and tool-strip items use the hash-keyed static translations, not the
        /// per-form file.
        /// </summary>
        public void TraduciMenuContestuale(ContextMenuStrip mnu)
        {
            foreach (ToolStripItem tsi in mnu.Items)
            {
                TraduciToolStripItem(tsi);
            }
        }

        public void TraduciToolStripItem(ToolStripItem tii)
        {
                // Text boxes hold user input, and blank items have nothing to translate.
                if (!(tii is ToolStripTextBox) && tii.Text.Trim() != "")
                    tii.Text = GetStaticTranslation(tii.Text);
            // Recursion covers submenus of any depth.
            if (tii is ToolStripDropDownItem)
            {
                foreach (ToolStripItem tsi in ((ToolStripDropDownItem)tii).DropDownItems)
                    TraduciToolStripItem(tsi);
            }
        }

        public void TraduciStatusStrip(StatusStrip ss)
        {
            foreach (ToolStripItem tsi in ss.Items)
            {
                TraduciToolStripItem(tsi);
            }
        }

        /// <summary>
        /// Verifica se l'oggetto ha la proprietà .Text
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private bool IsControlloTraducibile(Control c)
        {
            // Only these control types take part; other controls keep their Text untouched.
            return (c is Label || c is Button || c is CheckBox || c is RadioButton || c is GroupBox || c is TabPage);
        }

        /// <summary>
        /// F1 is ignored entirely when the help file does not exist.
        /// </summary>
        void c_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string help_file = @".\Help\Xtream.chm";

            if (File.Exists(help_file))
            {
                if (e.KeyCode == Keys.F1 && sender is Control)
                {
                    string helpTopic = GetHelpTopicFromControl((Control)sender) + ".html";
                    gmh.OpenHelp(gestoreLog, (Control)sender, helpTopic);
                }
            }
        }

        /// <summary>
        /// Joins the names from the control up to the top-level form, each followed by '_': button
        /// "btnOk" in panel "pnlMain" on form "frmSetup" gives "btnOk_pnlMain_frmSetup_". Controls
        /// without a name are skipped.
        /// </summary>
        private string GetHelpTopicFromControl(Control control)
        {
            string name_control = "";

            // For a tab control, the selected page is used, so each page can have its own topic.
            if (control is TabControl && ((TabControl)control).SelectedTab != null)
                control = ((TabControl)control).SelectedTab;

            while (control != null)
            {
                if (control.Name != "")
                    name_control = name_control + control.Name + "_";

                control = control.Parent;
            }

            return name_control;
        }

        /// <summary>
        /// Classe per la gestione della finestra di help: raccoglie le richieste ravvicinate prima di aprire il capitolo di help
        /// </summary>
        public class GestoreMultiHelp
        {
            /// <summary>
            /// Parallel lists: the topic at index i was requested by the control at index i.
            /// </summary>
            List<string> help_topic = null;
            List<Control> senders = null;
            Timer tmr = null;
            QSoft.QLog gestore_log = null;

            public GestoreMultiHelp()
            {
                tmr = new Timer();
                help_topic = new List<string>();
                senders = new List<Control>();
                // Requests arriving within one second of the first are handled together in a
                // single Tick.
                tmr.Interval = 1000;
                tmr.Tick += new EventHandler(tmr_Tick);
            }


            #region Gestori per differire l'apertura del capitolo di help per evitare che richiami il primo passo della successione
            /// <summary>
            /// Passandogli il controllo e il topic, scegli il topic da mostrare solo se nell'arco di generazione timer non viene generato un evento di ricerca dell'help identico
            /// </summary>
            /// <param name="gestore_log"></param>
            /// <param name="sender"></param>
            /// <param name="topic"></param>
            public void OpenHelp(QSoft.QLog gestore_log, Control sender, String topic)
            {
                // Only the log passed in the latest request is kept.
                this.gestore_log = gestore_log;

                // The lock keeps the two lists aligned if requests and the Tick overlap.
                lock (help_topic)
                {
                    help_topic.Add(topic);
                    senders.Add(sender);

                    if (!(tmr.Enabled))
                        tmr.Start();
                }

            }

            /// <summary>
            /// Runs on the UI thread, because it uses a Windows Forms timer.
            /// </summary>
            void tmr_Tick(object sender, EventArgs e)
            {
                lock (help_topic)
                {
                    // Stopping first makes the next F1 press start a new one-second window.
                    tmr.Stop();
                    
                    //scelgo il topic più lungo
                    int pos = -1;
                    int max = 0;
                    // The longest topic wins, which is usually the most deeply nested control's
                    // chain of names; on equal length the earliest request wins.
                    for (int i = 0; i < help_topic.Count; i++)
                    {
                        if (help_topic[i].Length > max)
                        {
                            max = help_topic[i].Length;
                            pos = i;
                        }
                    }


                    string help_topic_chosen = help_topic[pos];
                    Control sender_chosen = senders[pos];
                    

                    //annullo le scelte
                    help_topic.Clear();
                    senders.Clear();



                    if (pos >= 0)
                    {
                        string help_file = @".\Help\Xtream.chm";
                        if(gestore_log != null)
                            gestore_log.WriteLine("Premuto F1, Ricerca per capitolo {0} nel file {1}", help_topic_chosen, help_file);
                        
                        // The type "Mono.Runtime" exists only under Mono, so its absence selects
                        // the standard HTML Help viewer.
                        if (Type.GetType("Mono.Runtime") == null)
                            Help.ShowHelp(sender_chosen, help_file, HelpNavigator.Topic, help_topic_chosen);
                        else
                            ApriHelpMono(help_file, help_topic_chosen);
                    }
                    
                }
            }

            // Mono has no HTML Help (its Help.ShowHelp does nothing): the topic opens in xchm.
            private void ApriHelpMono(string help_file, string topic)
            {
                // Backslashes are turned into the platform separator before the path is made
                // absolute.
                string chm = Path.GetFullPath(help_file.Replace('\\', Path.DirectorySeparatorChar));
                try
                {
                    // The whole "file:...#xchm:/topic" argument is quoted so that spaces in the
                    // path do not split it.
                    System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("xchm", "\"file:" + chm + "#xchm:/" + topic + "\"");
                    psi.UseShellExecute = false;
                    System.Diagnostics.Process.Start(psi);
                }
                catch (Exception ex)
                {
                    if (gestore_log != null)
                        gestore_log.WriteLine("Impossibile avviare xchm per " + chm + ": " + ex.Message);
                }
            }
            #endregion
        }
    }
}
