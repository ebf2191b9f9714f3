/*
 * Collects options for publishing the map to a web view and writes them into two JavaScript config
 * files in temporary files. Zone and output names come from the EEPROM image, and sector names
 * come from map icons; all three go into labels.js. These files, the saved map and the installer
 * logo (if present) go into a dictionary that maps each local path to a %webroot% destination,
 * which is passed to the upload dialog. btnPubb_Click reads the Enabled state of the numeric
 * fields rather than their checkboxes, so the CheckedChanged handlers that toggle them must stay
 * wired.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Xtream6.EEprom;
using System.IO;
using CoreLib.Class.XWeb;
using CmbItem = CoreLib.Class.Utils.CmbItem;
using System.Drawing;
using CoreLib.Forms;
using CoreLib.EEProm;

namespace Xtream6.Windows.XWeb
{

    /// <summary>
    /// Finestra per la configurazione dei parametri di pubblicazione mappa
    /// </summary>
    public class FrmPublish : Form
    {

        // EEprom
        Xtream6EEprom eeprom;
        // mappa
        GMap gmap;

        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private CheckBox chkAnomalie;
        private CheckBox chkMem;
        private CheckBox chkOC;
        private CheckBox chkZone;
        private CheckBox chkSett;
        private CheckBox chkMap;
        private GroupBox grpRotate;
        private Label label1;
        private CheckBox chkRotate;
        private NumericUpDown numRotate;
        private Button btnPubb;
        private CheckBox chkAlimentazione;
        private CheckBox chkTelefonico;
        private GroupBox groupBox2;
        private NumericUpDown numBlocco;
        private Label label2;
        private CheckBox chkBloccoOp;
        /// <summary>
        /// Radio buttons in groupBox1 that select the single 'home' entry written to appconfig.js.
        /// </summary>
        private RadioButton rdbHomeAlim;
        private RadioButton rdbHomeTelef;
        private RadioButton rdbHomeAnom;
        private RadioButton rdbHomeMem;
        private RadioButton rdbHomeOc;
        private RadioButton rdbHomeZone;
        private RadioButton rdbHomeSett;
        private RadioButton rdbHomeMap;
        private Label label3;
        private PictureBox pctLogoInst;
        private Label lblLogoInst;
        private Button btnMappe;

        /// <summary>
        /// Translate rif.
        /// </summary>
        static string _TL(string s)
        {
            // Resolves the string through the main program's language manager.
            return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s);
        }


        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="eeprom"></param>
        /// <param name="gmap"></param>
        public FrmPublish(Xtream6EEprom eeprom, GMap gmap)
        {

            // Must run before the title is set, because the designer assigns its own untranslated
            // Text.
            InitializeComponent();

            // salvo riferimenti
            this.eeprom = eeprom;
            // btnPubb_Click uses gmap directly, while GetNomiSett tolerates null.
            this.gmap = gmap;
            // titolo
            this.Text = _TL("Parametri pubblicazione mappa");

        }

        /// <summary>
        /// Recupera i nomi aggiornati delle zone
        /// </summary>
        public CmbItem[] GetNomiZone()
        {
            // Scans the fixed 10 zone slots. A slot counts when either tipo or tipoP2 is positive,
            // and its key is 1-based: slot index 2 with a blank name gives key 3 and the
            // translated "Zona 3".
            List<CmbItem> Lista = new List<CmbItem>();
            for (int i = 0; i < 10; i++)
                if (eeprom.dati_zona[i].tipo.IntValue > 0 || eeprom.dati_zona[i].tipoP2.IntValue > 0)
                {
                    string nome = BITMAP8.GetAsciiString(eeprom.stringhe_person.zona[i]).Trim();
                    if (nome == "") nome = _TL("Zona") + " " + (i + 1).ToString();

                    Lista.Add(new CmbItem(i + 1, nome));
                }
            return Lista.ToArray();
        }

        /// <summary>
        /// Recupera i nomi aggiornati delle uscite
        /// </summary>
        public CmbItem[] GetNomiOC()
        {
            List<CmbItem> Lista = new List<CmbItem>();
            // Scans the 8 output slots, keeping those whose categoria is positive; blank names
            // fall back to the translated "Uscita" plus the 1-based number.
            for (int i = 0; i < 8; i++)
                if (eeprom.oc[i].categoria.ToInt() > 0)
                {
                    string nome = BITMAP8.GetAsciiString(eeprom.stringhe_person.oc[i]).Trim();
                    if (nome == "") nome = _TL("Uscita") + " " + (i + 1).ToString();
                    Lista.Add(new CmbItem(i + 1, nome));
                }
            return Lista.ToArray();
        }

        /// <summary>
        /// Recupera i nomi aggiornati dei settori
        /// </summary>
        public CmbItem[] GetNomiSett()
        {
            List<CmbItem> Lista = new List<CmbItem>();
            // Sectors are icons of tipo 3 on any map, keyed by their numero. Each matching icon
            // adds an item, so a sector placed on two maps appears twice.
            if (gmap != null)
                foreach (Map m in gmap.Maps)
                    foreach (Icona ic in m.Icons)
                        if (ic.tipo == 3)
                            Lista.Add(new CmbItem(ic.numero, ic.Name));
            return Lista.ToArray();
        }

        private void chkRotate_CheckedChanged(object sender, EventArgs e)
        {
            // Only matters while grpRotate is enabled; the value is written only when numRotate
            // reports Enabled.
            numRotate.Enabled = chkRotate.Checked;
        }

        private void chkMap_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the group also makes numRotate.Enabled read false, so clearing chkMap
            // writes a rotation interval of 0.
            grpRotate.Enabled = chkMap.Checked;
        }

        /// <summary>
        /// Produces lowercase JavaScript literals, which bool.ToString ("True"/"False") would not.
        /// </summary>
        private string BoolToStr(bool status)
        {
            if (status)
                return "true";
            else
                return "false";
        }

        /// <summary>
        /// Genera il file appconfig.js e esegue il pubblish della mappa
        /// </summary>
        private void btnPubb_Click(object sender, EventArgs e)
        {

            // credo lista files
            Dictionary<string, string> FileList = new Dictionary<string, string>();

            //file appconfig.js nella cartella temporanea
            StringBuilder sb = new StringBuilder();
            // Each entry ends with a comma. The object is closed by __export_ts, the only entry
            // without one.
            sb.AppendLine("var appconfig = {");

            // Abilitazione pulsanti
            sb.AppendLine("enable_maps: " + BoolToStr(chkMap.Checked) + ", ");
            // The flags mirror the checkboxes. The intervals below use the numeric controls'
            // Enabled state and are formatted as whole seconds within the designer range of 5 to
            // 600, e.g. 10 gives "maps_rotate_intervall: 10, ", and a disabled control gives 0.
            sb.AppendLine("enable_sett: " + BoolToStr(chkSett.Checked) + ", ");
            sb.AppendLine("enable_zone: " + BoolToStr(chkZone.Checked) + ", ");
            sb.AppendLine("enable_oc: " + BoolToStr(chkOC.Checked) + ", ");
            sb.AppendLine("enable_mem: " + BoolToStr(chkMem.Checked) + ", ");
            sb.AppendLine("enable_anom: " + BoolToStr(chkAnomalie.Checked) + ", ");
            sb.AppendLine("enable_telef: " + BoolToStr(chkTelefonico.Checked) + ", ");
            sb.AppendLine("enable_alim: " + BoolToStr(chkAlimentazione.Checked) + ", ");

            // intervallo rotazione
            if (numRotate.Enabled)
                sb.AppendLine("maps_rotate_intervall: " + numRotate.Value.ToString("0") + ", ");
            else
                sb.AppendLine("maps_rotate_intervall: 0, ");

            // timeout blocco operazioni
            if (numBlocco.Enabled)
                sb.AppendLine("timeout_operation_sec: " + numBlocco.Value.ToString("0") + ", ");
            else
                sb.AppendLine("timeout_operation_sec: 0, ");

            // Home
            if (rdbHomeMap.Checked) sb.AppendLine("home: 'map', ");
            // All home radio buttons share one container, so at most one home line is written.
            // None is checked by default, so with no choice the key is omitted.
            if (rdbHomeSett.Checked) sb.AppendLine("home: 'settori', ");
            if (rdbHomeZone.Checked) sb.AppendLine("home: 'zone', ");
            if (rdbHomeOc.Checked) sb.AppendLine("home: 'oc', ");
            if (rdbHomeMem.Checked) sb.AppendLine("home: 'memoria', ");
            if (rdbHomeAnom.Checked) sb.AppendLine("home: 'anomalie', ");
            if (rdbHomeTelef.Checked) sb.AppendLine("home: 'telefonico', ");
            if (rdbHomeAlim.Checked) sb.AppendLine("home: 'alimentazione', ");

            // Uses the current culture's date format, quoted so it stays a JavaScript string.
            sb.AppendLine("__export_ts: \"" + DateTime.Now.ToString() + "\"");
            sb.AppendLine("}");


            // temporaneo file
            string tmpfilename = Path.GetTempFileName();
            // GetTempFileName creates an empty file with a new name, which is overwritten here.
            StreamWriter StrFile = new StreamWriter(tmpfilename);
            StrFile.Write(sb.ToString());
            StrFile.Close();
            // aggiungo alla lista
            FileList.Add(tmpfilename, "%webroot%\\config\\appconfig.js");

            // file labels.js con i nomi sostituiti
            sb = new StringBuilder();
            // Append, not AppendLine, so the first label follows the brace. Keys are prefixed by
            // kind, e.g. zona_3, oc_1, settore_ plus the icon number.
            sb.Append("var labelName = {");

            // Nomi zone
            foreach (CmbItem It in GetNomiZone())
                sb.AppendLine(CoreLib.Class.Utils.ToJSonString("zona_" + It.chiave, It.valore) + ", ");

            // Nomi OC
            foreach (CmbItem It in GetNomiOC())
                sb.AppendLine(CoreLib.Class.Utils.ToJSonString("oc_" + It.chiave, It.valore) + ", ");

            // Nomi Settori
            foreach (CmbItem It in GetNomiSett())
                sb.AppendLine(CoreLib.Class.Utils.ToJSonString("settore_" + It.chiave, It.valore) + ", ");

            // chiusura json
            sb.AppendLine(" __export_ts: \"" + DateTime.Now.ToString() + "\"");

            // As in appconfig.js, the timestamp entry has no trailing comma and closes the object.
            sb.Append("}");

            // temporaneo file

            tmpfilename = Path.GetTempFileName();
            // Second temp file, registered under the labels.js destination.
            StrFile = new StreamWriter(tmpfilename);
            StrFile.Write(sb.ToString());
            StrFile.Close();
            // aggiungo alla lista
            FileList.Add(tmpfilename, "%webroot%\\config\\labels.js");

            // creo file mappa
            string fileXMap = Path.GetTempFileName() + ".gweb";
            // The created temp file is not used; appending ".gweb" gives a different path that
            // SaveToFolder writes. Its result decides whether anything is uploaded.
            bool res = gmap.SaveToFolder(fileXMap);
            // aggiungo alla lista
            FileList.Add(fileXMap, "%webroot%\\gweb_update.gweb");

            // Logo installatore
            var LogoPath = ".\\xweb\\logo_inst\\logo_inst.png";
            // Relative path resolved against the current working directory; the logo is uploaded
            // only when the file exists.
            if (File.Exists(LogoPath))
                FileList.Add(LogoPath, "%webroot%\\config\\logo_inst.png");

            FrmXWebUploadFile FrmX;
            // If saving the map fails, no upload dialog opens and this form stays open.
            if (res)
            {
                // form invio file
                FrmX = new FrmXWebUploadFile(Xtream6Class.mainP, FileList);
                // The upload dialog is translated and skinned before being shown modally.
                Xtream6Class.mainP.GestoreLingua.TranslateForm(FrmX);
                Xtream6Class.mainP.GestoreSkin.ApplyToForm(FrmX);
                FrmX.ShowDialog();
                // This form closes only when the upload dialog reports success; otherwise the user
                // can adjust and retry.
                if (FrmX.publish_ok) Close();
            }
        }

        /// <summary>
        /// Apre le mappe da pubblicare, dove si aggiungono le icone
        /// </summary>
        private void btnMappe_Click(object sender, EventArgs e)
        {
            // Receives the same eeprom and gmap, so icons added there appear in GetNomiSett on the
            // next publish.
            FrmMappe fm = new FrmMappe(eeprom, gmap);
            Xtream6Class.mainP.GestoreSkin.ApplyToForm(fm);
            fm.ShowDialog();
        }

        /// <summary>
        /// Click su check blocco comandi
        /// </summary>
        private void chkBloccoOp_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking writes timeout_operation_sec: 0; checking restores the value entered
            // (default 30).
            numBlocco.Enabled = chkBloccoOp.Checked;
        }

        /// <summary>
        /// Caricamento
        /// </summary>
        private void FrmPublish_Load(object sender, EventArgs e)
        {

            // Click logo installatore
            pctLogoInst.Click += pctLogoInst_Click;

            // Se trovo il logo installatore lo carico
            string LogoPath = ".\\xweb\\logo_inst\\logo_inst.png";
            // Any read or decode error leaves the picture box unchanged.
            try
            {
                if (File.Exists(LogoPath))
                {
                    // The image is copied into a new Bitmap, then the source and stream are
                    // released. Image.FromStream needs its stream for the image's lifetime, so the
                    // copy keeps the file free to be replaced by pctLogoInst_Click.
                    var stream = new FileStream(LogoPath, FileMode.Open, FileAccess.Read);
                    var src = Image.FromStream(stream);
                    var img = new Bitmap(src);
                    src.Dispose();
                    stream.Close();

                    pctLogoInst.Image = img;
                }
            }
            catch
            {
                // nessuna logo
            }

        }

        /// <summary>
        /// Cambio logo installatore
        /// </summary>
        private void pctLogoInst_Click(object sender, EventArgs e)
        {
            // Se trovo il logo installatore lo carico
            if (CoreLib.Class.Utils.SetLogoInstallatore(Xtream6Class.mainP.GestoreLingua))
            {
                // Reloads from the same fixed path only when SetLogoInstallatore returns true,
                // using the same copy-and-release steps as the Load handler.
                string LogoPath = ".\\xweb\\logo_inst\\logo_inst.png";
                try
                {
                    if (File.Exists(LogoPath))
                    {
                        var stream = new FileStream(LogoPath, FileMode.Open, FileAccess.Read);
                        var src = Image.FromStream(stream);
                        var img = new Bitmap(src);
                        src.Dispose();
                        stream.Close();

                        pctLogoInst.Image = img;
                    }
                }
                catch
                {
                    // nessuna logo
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Container components are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every feature checkbox starts checked, numRotate starts at 10 and
        /// numBlocco at 30 (both limited to 5..600), and no home radio is preselected. The Load,
        /// Click and CheckedChanged handlers are hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            label3 = new Label();
            rdbHomeAlim = new RadioButton();
            rdbHomeTelef = new RadioButton();
            rdbHomeAnom = new RadioButton();
            rdbHomeMem = new RadioButton();
            rdbHomeOc = new RadioButton();
            rdbHomeZone = new RadioButton();
            rdbHomeSett = new RadioButton();
            rdbHomeMap = new RadioButton();
            chkAlimentazione = new CheckBox();
            chkTelefonico = new CheckBox();
            chkAnomalie = new CheckBox();
            chkMem = new CheckBox();
            chkOC = new CheckBox();
            chkZone = new CheckBox();
            chkSett = new CheckBox();
            chkMap = new CheckBox();
            grpRotate = new GroupBox();
            numRotate = new NumericUpDown();
            label1 = new Label();
            chkRotate = new CheckBox();
            btnPubb = new Button();
            groupBox2 = new GroupBox();
            numBlocco = new NumericUpDown();
            label2 = new Label();
            chkBloccoOp = new CheckBox();
            pctLogoInst = new PictureBox();
            lblLogoInst = new Label();
            btnMappe = new Button();
            groupBox1.SuspendLayout();
            grpRotate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numRotate).BeginInit();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numBlocco).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pctLogoInst).BeginInit();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(rdbHomeAlim);
            groupBox1.Controls.Add(rdbHomeTelef);
            groupBox1.Controls.Add(rdbHomeAnom);
            groupBox1.Controls.Add(rdbHomeMem);
            groupBox1.Controls.Add(rdbHomeOc);
            groupBox1.Controls.Add(rdbHomeZone);
            groupBox1.Controls.Add(rdbHomeSett);
            groupBox1.Controls.Add(rdbHomeMap);
            groupBox1.Controls.Add(chkAlimentazione);
            groupBox1.Controls.Add(chkTelefonico);
            groupBox1.Controls.Add(chkAnomalie);
            groupBox1.Controls.Add(chkMem);
            groupBox1.Controls.Add(chkOC);
            groupBox1.Controls.Add(chkZone);
            groupBox1.Controls.Add(chkSett);
            groupBox1.Controls.Add(chkMap);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(223, 226);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Abilitazione pulsanti";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(159, 18);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(35, 13);
            label3.TabIndex = 16;
            label3.Text = "Home";
            // 
            // rdbHomeAlim
            // 
            rdbHomeAlim.AutoSize = true;
            rdbHomeAlim.Location = new System.Drawing.Point(168, 200);
            rdbHomeAlim.Name = "rdbHomeAlim";
            rdbHomeAlim.Size = new System.Drawing.Size(14, 13);
            rdbHomeAlim.TabIndex = 15;
            rdbHomeAlim.TabStop = true;
            rdbHomeAlim.UseVisualStyleBackColor = true;
            // 
            // rdbHomeTelef
            // 
            rdbHomeTelef.AutoSize = true;
            rdbHomeTelef.Location = new System.Drawing.Point(168, 177);
            rdbHomeTelef.Name = "rdbHomeTelef";
            rdbHomeTelef.Size = new System.Drawing.Size(14, 13);
            rdbHomeTelef.TabIndex = 14;
            rdbHomeTelef.TabStop = true;
            rdbHomeTelef.UseVisualStyleBackColor = true;
            // 
            // rdbHomeAnom
            // 
            rdbHomeAnom.AutoSize = true;
            rdbHomeAnom.Location = new System.Drawing.Point(168, 154);
            rdbHomeAnom.Name = "rdbHomeAnom";
            rdbHomeAnom.Size = new System.Drawing.Size(14, 13);
            rdbHomeAnom.TabIndex = 13;
            rdbHomeAnom.TabStop = true;
            rdbHomeAnom.UseVisualStyleBackColor = true;
            // 
            // rdbHomeMem
            // 
            rdbHomeMem.AutoSize = true;
            rdbHomeMem.Location = new System.Drawing.Point(168, 131);
            rdbHomeMem.Name = "rdbHomeMem";
            rdbHomeMem.Size = new System.Drawing.Size(14, 13);
            rdbHomeMem.TabIndex = 12;
            rdbHomeMem.TabStop = true;
            rdbHomeMem.UseVisualStyleBackColor = true;
            // 
            // rdbHomeOc
            // 
            rdbHomeOc.AutoSize = true;
            rdbHomeOc.Location = new System.Drawing.Point(168, 108);
            rdbHomeOc.Name = "rdbHomeOc";
            rdbHomeOc.Size = new System.Drawing.Size(14, 13);
            rdbHomeOc.TabIndex = 11;
            rdbHomeOc.TabStop = true;
            rdbHomeOc.UseVisualStyleBackColor = true;
            // 
            // rdbHomeZone
            // 
            rdbHomeZone.AutoSize = true;
            rdbHomeZone.Location = new System.Drawing.Point(168, 85);
            rdbHomeZone.Name = "rdbHomeZone";
            rdbHomeZone.Size = new System.Drawing.Size(14, 13);
            rdbHomeZone.TabIndex = 10;
            rdbHomeZone.TabStop = true;
            rdbHomeZone.UseVisualStyleBackColor = true;
            // 
            // rdbHomeSett
            // 
            rdbHomeSett.AutoSize = true;
            rdbHomeSett.Location = new System.Drawing.Point(168, 62);
            rdbHomeSett.Name = "rdbHomeSett";
            rdbHomeSett.Size = new System.Drawing.Size(14, 13);
            rdbHomeSett.TabIndex = 9;
            rdbHomeSett.TabStop = true;
            rdbHomeSett.UseVisualStyleBackColor = true;
            // 
            // rdbHomeMap
            // 
            rdbHomeMap.AutoSize = true;
            rdbHomeMap.Location = new System.Drawing.Point(168, 39);
            rdbHomeMap.Name = "rdbHomeMap";
            rdbHomeMap.Size = new System.Drawing.Size(14, 13);
            rdbHomeMap.TabIndex = 4;
            rdbHomeMap.TabStop = true;
            rdbHomeMap.UseVisualStyleBackColor = true;
            // 
            // chkAlimentazione
            // 
            chkAlimentazione.AutoSize = true;
            chkAlimentazione.Checked = true;
            chkAlimentazione.CheckState = CheckState.Checked;
            chkAlimentazione.Location = new System.Drawing.Point(6, 199);
            chkAlimentazione.Name = "chkAlimentazione";
            chkAlimentazione.Size = new System.Drawing.Size(91, 17);
            chkAlimentazione.TabIndex = 8;
            chkAlimentazione.Text = "Alimentazione";
            chkAlimentazione.UseVisualStyleBackColor = true;
            // 
            // chkTelefonico
            // 
            chkTelefonico.AutoSize = true;
            chkTelefonico.Checked = true;
            chkTelefonico.CheckState = CheckState.Checked;
            chkTelefonico.Location = new System.Drawing.Point(6, 176);
            chkTelefonico.Name = "chkTelefonico";
            chkTelefonico.Size = new System.Drawing.Size(76, 17);
            chkTelefonico.TabIndex = 7;
            chkTelefonico.Text = "Telefonico";
            chkTelefonico.UseVisualStyleBackColor = true;
            // 
            // chkAnomalie
            // 
            chkAnomalie.AutoSize = true;
            chkAnomalie.Checked = true;
            chkAnomalie.CheckState = CheckState.Checked;
            chkAnomalie.Location = new System.Drawing.Point(6, 153);
            chkAnomalie.Name = "chkAnomalie";
            chkAnomalie.Size = new System.Drawing.Size(69, 17);
            chkAnomalie.TabIndex = 6;
            chkAnomalie.Text = "Anomalie";
            chkAnomalie.UseVisualStyleBackColor = true;
            // 
            // chkMem
            // 
            chkMem.AutoSize = true;
            chkMem.Checked = true;
            chkMem.CheckState = CheckState.Checked;
            chkMem.Location = new System.Drawing.Point(6, 130);
            chkMem.Name = "chkMem";
            chkMem.Size = new System.Drawing.Size(66, 17);
            chkMem.TabIndex = 5;
            chkMem.Text = "Memoria";
            chkMem.UseVisualStyleBackColor = true;
            // 
            // chkOC
            // 
            chkOC.AutoSize = true;
            chkOC.Checked = true;
            chkOC.CheckState = CheckState.Checked;
            chkOC.Location = new System.Drawing.Point(6, 107);
            chkOC.Name = "chkOC";
            chkOC.Size = new System.Drawing.Size(56, 17);
            chkOC.TabIndex = 4;
            chkOC.Text = "Uscite";
            chkOC.UseVisualStyleBackColor = true;
            // 
            // chkZone
            // 
            chkZone.AutoSize = true;
            chkZone.Checked = true;
            chkZone.CheckState = CheckState.Checked;
            chkZone.Location = new System.Drawing.Point(6, 84);
            chkZone.Name = "chkZone";
            chkZone.Size = new System.Drawing.Size(51, 17);
            chkZone.TabIndex = 3;
            chkZone.Text = "Zone";
            chkZone.UseVisualStyleBackColor = true;
            // 
            // chkSett
            // 
            chkSett.AutoSize = true;
            chkSett.Checked = true;
            chkSett.CheckState = CheckState.Checked;
            chkSett.Location = new System.Drawing.Point(6, 61);
            chkSett.Name = "chkSett";
            chkSett.Size = new System.Drawing.Size(56, 17);
            chkSett.TabIndex = 2;
            chkSett.Text = "Settori";
            chkSett.UseVisualStyleBackColor = true;
            // 
            // chkMap
            // 
            chkMap.AutoSize = true;
            chkMap.Checked = true;
            chkMap.CheckState = CheckState.Checked;
            chkMap.Location = new System.Drawing.Point(6, 38);
            chkMap.Name = "chkMap";
            chkMap.Size = new System.Drawing.Size(94, 17);
            chkMap.TabIndex = 1;
            chkMap.Text = "Mappa grafica";
            chkMap.UseVisualStyleBackColor = true;
            chkMap.CheckedChanged += chkMap_CheckedChanged;
            // 
            // grpRotate
            // 
            grpRotate.Controls.Add(numRotate);
            grpRotate.Controls.Add(label1);
            grpRotate.Controls.Add(chkRotate);
            grpRotate.Location = new System.Drawing.Point(255, 13);
            grpRotate.Name = "grpRotate";
            grpRotate.Size = new System.Drawing.Size(200, 100);
            grpRotate.TabIndex = 1;
            grpRotate.TabStop = false;
            grpRotate.Text = "Opzioni mappa grafica";
            // 
            // numRotate
            // 
            numRotate.Location = new System.Drawing.Point(137, 59);
            numRotate.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            numRotate.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            numRotate.Name = "numRotate";
            numRotate.Size = new System.Drawing.Size(57, 20);
            numRotate.TabIndex = 4;
            numRotate.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 64);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(125, 13);
            label1.TabIndex = 3;
            label1.Text = "Intervallo rotazione (sec.)";
            // 
            // chkRotate
            // 
            chkRotate.AutoSize = true;
            chkRotate.Checked = true;
            chkRotate.CheckState = CheckState.Checked;
            chkRotate.Location = new System.Drawing.Point(6, 37);
            chkRotate.Name = "chkRotate";
            chkRotate.Size = new System.Drawing.Size(135, 17);
            chkRotate.TabIndex = 2;
            chkRotate.Text = "Abilita rotazione mappe";
            chkRotate.UseVisualStyleBackColor = true;
            chkRotate.CheckedChanged += chkRotate_CheckedChanged;
            // 
            // btnPubb
            // 
            btnPubb.Location = new System.Drawing.Point(354, 257);
            btnPubb.Name = "btnPubb";
            btnPubb.Size = new System.Drawing.Size(101, 46);
            btnPubb.TabIndex = 2;
            btnPubb.Text = "Pubblica";
            btnPubb.UseVisualStyleBackColor = true;
            btnPubb.Click += btnPubb_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(numBlocco);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(chkBloccoOp);
            groupBox2.Location = new System.Drawing.Point(255, 138);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(200, 100);
            groupBox2.TabIndex = 3;
            groupBox2.TabStop = false;
            groupBox2.Text = "Opzioni blocco comandi";
            // 
            // numBlocco
            // 
            numBlocco.Location = new System.Drawing.Point(137, 59);
            numBlocco.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            numBlocco.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            numBlocco.Name = "numBlocco";
            numBlocco.Size = new System.Drawing.Size(57, 20);
            numBlocco.TabIndex = 4;
            numBlocco.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 64);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(114, 13);
            label2.TabIndex = 3;
            label2.Text = "Intervallo blocco (sec.)";
            // 
            // chkBloccoOp
            // 
            chkBloccoOp.AutoSize = true;
            chkBloccoOp.Checked = true;
            chkBloccoOp.CheckState = CheckState.Checked;
            chkBloccoOp.Location = new System.Drawing.Point(6, 37);
            chkBloccoOp.Name = "chkBloccoOp";
            chkBloccoOp.Size = new System.Drawing.Size(187, 17);
            chkBloccoOp.TabIndex = 2;
            chkBloccoOp.Text = "Abilita blocco automatico comandi";
            chkBloccoOp.UseVisualStyleBackColor = true;
            chkBloccoOp.CheckedChanged += chkBloccoOp_CheckedChanged;
            // 
            // pctLogoInst
            // 
            pctLogoInst.BorderStyle = BorderStyle.FixedSingle;
            pctLogoInst.Cursor = Cursors.Hand;
            pctLogoInst.Location = new System.Drawing.Point(12, 257);
            pctLogoInst.Name = "pctLogoInst";
            pctLogoInst.Size = new System.Drawing.Size(157, 57);
            pctLogoInst.TabIndex = 5;
            pctLogoInst.TabStop = false;
            // 
            // lblLogoInst
            // 
            lblLogoInst.AutoSize = true;
            lblLogoInst.Location = new System.Drawing.Point(9, 241);
            lblLogoInst.Name = "lblLogoInst";
            lblLogoInst.Size = new System.Drawing.Size(179, 13);
            lblLogoInst.TabIndex = 6;
            lblLogoInst.Text = "Logo installatore (click per cambiare)";
            // 
            // btnMappe
            // 
            btnMappe.Location = new System.Drawing.Point(247, 257);
            btnMappe.Name = "btnMappe";
            btnMappe.Size = new System.Drawing.Size(101, 46);
            btnMappe.TabIndex = 7;
            btnMappe.Text = "Mappe";
            btnMappe.UseVisualStyleBackColor = true;
            btnMappe.Click += btnMappe_Click;
            // 
            // FrmPublish
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(467, 316);
            Controls.Add(lblLogoInst);
            Controls.Add(pctLogoInst);
            Controls.Add(groupBox2);
            Controls.Add(btnPubb);
            Controls.Add(btnMappe);
            Controls.Add(grpRotate);
            Controls.Add(groupBox1);
            Name = "FrmPublish";
            Text = "Parametri pubblicazione mappa";
            Load += FrmPublish_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            grpRotate.ResumeLayout(false);
            grpRotate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numRotate).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numBlocco).EndInit();
            ((System.ComponentModel.ISupportInitialize)pctLogoInst).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
