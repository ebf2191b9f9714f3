/*
 * Runs a one-button PC/server synchronization over FTP on the UI thread and shows each step as a
 * row in a grid. The run checks the internet link and logs in to the server whose settings are
 * read first. In update-only mode it downloads the newest application package from that server.
 * Otherwise it logs in to the customer server, uploads operator credentials and unexported records
 * as zipped XML, downloads incoming files and unzips them. Each step adds a row with
 * AddRowToDataGrid, then updates it by index with SetProgress and SetStatusString. During
 * transfers, two hashtables keyed by file name let the FTP byte event find the row to update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using EnterpriseDT.Net.Ftp;
using ICSharpCode.SharpZipLib.Zip;
using QSoft;
using Xwin.Class;
using CoreLib.Class;

namespace Xwin.Forms
{
	//##############################################################################
	public class FrmSincronizza : Form
	{
		private IContainer components;
        private DataGridView dg;
        private Label lblStatus;
        private DataGridViewTextBoxColumn dgv_descrizione;
        private DataGridViewProgressColumn dgv_progess;
		private Button btnInviaRicevi;
        /// <summary>
        /// Maps a bare remote file name (no directory) to its expected length in bytes, so
        /// ftp_BytesTransferred can turn byte counts into a percentage. Because keys drop the
        /// directory, two files with the same name in different folders share one entry, and the
        /// later registration replaces the earlier one.
        /// </summary>
        private Hashtable ht_byte_total = new Hashtable();
        /// <summary>
        /// Maps the same bare file name to the grid row that shows its progress.
        /// SetProgressFileTransfer keeps this table in step with ht_byte_total, and both must be
        /// filled before the transfer starts.
        /// </summary>
        private Hashtable ht_byte_grid_row = new Hashtable();
        /// <summary>
        /// Read by EnableAll together with the Ftp.AutoHangUp setting: with value "1", the
        /// connection is dropped only while this is true.
        /// </summary>
        private bool request_dial = false;
        /// <summary>
        /// When true, a run only checks the first server for application updates and skips the
        /// whole customer-server exchange. When false, the update check is skipped instead.
        /// EseguiAggiornamento sets it, and nothing in this class resets it, so later runs stay in
        /// update-only mode.
        /// </summary>
        public bool cerca_solo_aggiornamenti_applicazione = false;

		public FrmSincronizza()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Disposes the designer container only when disposing explicitly and only if one was
        /// created, then lets Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a read-only grid that fills the form, with a description column
        /// weighted 70 and a progress column weighted 30. Below it sit a status label and the START
        /// button, whose Click runs the whole synchronization.
        /// </summary>
        private void InitializeComponent()
        {
            this.dg = new DataGridView();
            this.dgv_descrizione = new DataGridViewTextBoxColumn();
            this.dgv_progess = new DataGridViewProgressColumn();
            this.lblStatus = new Label();
            this.btnInviaRicevi = new Button();
            ((ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            //
            // dg
            //
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToDeleteRows = false;
            this.dg.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new DataGridViewColumn[] {
            this.dgv_descrizione,
            this.dgv_progess});
            this.dg.Location = new Point(12, 12);
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersWidth = 5;
            this.dg.Size = new Size(721, 465);
            this.dg.TabIndex = 12;
            //
            // dgv_descrizione
            //
            this.dgv_descrizione.FillWeight = 70F;
            this.dgv_descrizione.HeaderText = "Operazione corrente";
            this.dgv_descrizione.Name = "dgv_descrizione";
            this.dgv_descrizione.ReadOnly = true;
            //
            // dgv_progess
            //
            this.dgv_progess.FillWeight = 30F;
            this.dgv_progess.HeaderText = "% Avanzamento";
            this.dgv_progess.Name = "dgv_progess";
            this.dgv_progess.ReadOnly = true;
            //
            // lblStatus
            //
            this.lblStatus.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new Point(9, 495);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(356, 17);
            this.lblStatus.TabIndex = 11;
            this.lblStatus.Tag = ":004002";
            this.lblStatus.Text = "Premere START per avviare la sincronizzazione";
            //
            // btnInviaRicevi
            //
            this.btnInviaRicevi.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnInviaRicevi.Location = new Point(627, 485);
            this.btnInviaRicevi.Name = "btnInviaRicevi";
            this.btnInviaRicevi.Size = new Size(106, 36);
            this.btnInviaRicevi.TabIndex = 13;
            this.btnInviaRicevi.Tag = ":004003";
            this.btnInviaRicevi.Text = "START";
            this.btnInviaRicevi.UseVisualStyleBackColor = true;
            this.btnInviaRicevi.Click += new EventHandler(this.btnInviaRicevi_Click);
            //
            // FrmSincronizza
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(745, 527);
            this.Controls.Add(this.btnInviaRicevi);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.lblStatus);
            this.Name = "FrmSincronizza";
            this.Tag = ":004001";
            this.Text = "Sincronizzazione PC / Server";
            this.Load += new EventHandler(this.FrmSincronizza_Load);
            ((ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Translates a user-visible string through the shared language manager. The source text is
        /// the lookup key, so placeholders such as {0} must also appear in the translation for the
        /// later string.Format calls to work.
        /// </summary>
        private static string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

		#region Metodi di classe di utilità

		/// <summary>
		/// Appends a row with the given text at 0% and returns its index, which the other helpers
		/// use to address it. Rows are only removed by DisableAll at the start of a run, so every
		/// index stays valid until the run ends.
		/// </summary>
		private int AddRowToDataGrid(string testo)
		{
            int nr = dg.Rows.Add();
            dg[0, nr].Value = testo;
            dg[1, nr].Value = 0;
            dg.Refresh();
            // The whole synchronization runs synchronously on the UI thread. Without pumping
            // messages here, the grid would stay frozen until the end. Pumping also lets other
            // clicks through, which is why DisableAll turns the controls off first.
            Application.DoEvents();
            return nr;
		}

        /// <summary>
        /// Adds text to an existing row's description and ignores an index past the end. It does
        /// not repaint, so the text appears at the next Refresh, for example the one in
        /// SetStatusString.
        /// </summary>
        private void AppendStringToGrid(int nr, string str)
        {
            if (dg.Rows.Count > nr)
            {
                dg[0, nr].Value = dg[0, nr].Value.ToString() + str; 
            }
        }

		/// <summary>
		/// Closes a row. On success it appends " OK" in green and sets progress to 100. On failure
		/// it appends " NON OK" in red and leaves progress where it was. The suffix is appended
		/// each time this is called, so calling it twice on one row shows two suffixes.
		/// </summary>
		private void SetStatusString(int nr, bool status)
		{
            if (dg.Rows.Count > nr)
            {
                string str;
                if (status)
                {
                    str = " OK";
                    dg[0, nr].Style.ForeColor = Color.Green;
                    dg[1, nr].Value = 100;
                }
                else
                {
                    str = " NON OK";
                    dg[0, nr].Style.ForeColor = Color.Red;
                }
                dg[0, nr].Value = dg[0, nr].Value.ToString() + str;
                dg.Refresh();
                Application.DoEvents();
            }
		}

        private void SetProgress(int nr, int prog)
        {
            if (dg.Rows.Count > nr)
            {
                // Clamps the value to 0..100 before storing it: 130 becomes 100 and -5 becomes 0.
                if (prog < 0) prog = 0;
                if (prog > 100) prog = 100;
                dg[1, nr].Value = prog;
                dg.Refresh();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Handler for the FTP client's byte-count event. It strips the directory from the remote
        /// name, looks up the size and row registered by SetProgressFileTransfer, and updates that
        /// row. Names that were never registered, or whose size is zero, are ignored, so no
        /// division by zero happens.
        /// </summary>
        private void ftp_BytesTransferred(object sender, BytesTransferredEventArgs e)
        {
            String fileName        = Path.GetFileName(e.RemoteFile);
            int    bytes_completed = (int)e.ByteCount;

            if (ht_byte_total.Contains(fileName))
            {
                int byteLength = (int)ht_byte_total[fileName];
                int riga = (int)ht_byte_grid_row[fileName];
                if (byteLength > 0)
                {
                    // Multiplying before dividing keeps integer precision. For example, 500,000 of
                    // 2,000,000 bytes gives 100*500000/2000000 = 25, while dividing first would
                    // give 0.
                    int prg = (100 * bytes_completed) / byteLength;
                    SetProgress(riga, prg);
                }
            }
        }

        /// <summary>
        /// Registers the row and total size for a file before it is transferred. Any old entries
        /// for the same name are removed first, because Hashtable.Add throws on a duplicate key.
        /// The name is reduced to its file part so that it matches what ftp_BytesTransferred
        /// extracts from e.RemoteFile.
        /// </summary>
        private void SetProgressFileTransfer(int numero_riga_dg, string remoteFileName, int fileLen)
        {
            remoteFileName = Path.GetFileName(remoteFileName);
            if (ht_byte_total.Contains(remoteFileName))
            {
                ht_byte_total.Remove(remoteFileName);
            }
            if (ht_byte_grid_row.Contains(remoteFileName))
            {
                ht_byte_grid_row.Remove(remoteFileName);
            }

            ht_byte_total.Add(remoteFileName, fileLen);
            ht_byte_grid_row.Add(remoteFileName, numero_riga_dg);
        }

        /// <summary>
        /// Reads the user.xml template from the FilesTemplate folder under the current directory
        /// and replaces {CODICE} and {PASSWORD} with the given values. Any failure, such as a
        /// missing template, returns an empty string, and that empty content is what the caller
        /// then uploads.
        /// </summary>
        private string GetUserFile(string user, string password)
        {
            try
            {
                StreamReader s = new StreamReader(".\\FilesTemplate\\user.xml");
                string str = s.ReadToEnd();
                s.Close();
                str = str.Replace("{CODICE}", user);
                str = str.Replace("{PASSWORD}", password);
                return str;
            }
            catch { return ""; }
        }

        /// <summary>
        /// Returns a folder under Sync\OUT\BACKUP named with a yyyyMMddHHmmss timestamp and creates
        /// it if needed. The name has one-second resolution, so two calls within the same second
        /// return the same folder.
        /// </summary>
        private string GetTmpPathOut()
        {
            string path = ".\\Sync\\OUT\\BACKUP\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "\\";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path); 
            }
            return path;
        }

        /// <summary>
        /// Same scheme under Sync\IN\TEMP. The handler uses this folder to stage downloads and
        /// deletes it once both download passes are done.
        /// </summary>
        private string GetTmpPathIn()
        {
            string path = ".\\Sync\\IN\\TEMP\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "\\";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

		/// <summary>
		/// Uploads a local file into remote_path under a temporary "!tmp_&lt;name&gt;.tmp" name,
		/// then renames it to its final name. This way a file under the final name is never a
		/// partial upload. Returns false without adding a grid row when the local file does not
		/// exist, and returns false after logging when any FTP step throws.
		/// </summary>
		private bool SafeUploadFile(FTPClient ftp, string local_file, string remote_path, string descrizione)
		{
            if (File.Exists(local_file))
            {
                FileInfo fi = new FileInfo(local_file);
                string newFilename       = remote_path + "/" + Path.GetFileName(local_file);
                string tmp_newFilename   = remote_path + "/!tmp_" + Path.GetFileName(local_file) + ".tmp";
                int    numero_riga_dg    = AddRowToDataGrid(descrizione);
                // Progress is registered under the temporary name because that is the remote name
                // the byte event reports during Put.
                SetProgressFileTransfer(numero_riga_dg, tmp_newFilename, (int)fi.Length);

				try
				{
					// MkDir errors are swallowed because the directory may already exist. If it
					// really could not be created, the following ChDir throws and the upload is
					// reported as failed.
					try { ftp.MkDir(remote_path); }catch(Exception) { }
					ftp.ChDir(remote_path);
					ftp.TransferType = FTPTransferType.BINARY;
                    ftp.Put(local_file, tmp_newFilename);
					// The rename target is a bare name, which resolves inside remote_path because
					// ChDir has just moved there.
					ftp.Rename(tmp_newFilename, Path.GetFileName(newFilename));
                    SetStatusString(numero_riga_dg, true);
					return true;
				}
				catch(Exception ex)
				{ 
                    SetStatusString(numero_riga_dg, false);
					Program.gestoreLog.WriteLine( "Errore: Si è verificato un errore nell'invio del file: " + ex.Message);
				}
			}
			return false;
		}

        /// <summary>
        /// Lists remote_path and downloads each plain file (only names ending in "zip" when
        /// only_zip is set) into tmp_path. It then moves each file into local_path and deletes it
        /// from the server. It returns false if listing fails or any single file fails, and still
        /// tries the remaining files. aggiornamenti_presenti is true once at least one file
        /// arrives.
        /// </summary>
        private bool SafeDownloadFile(FTPClient ftp, string tmp_path, string local_path, string remote_path, bool only_zip, string descrizione, out bool aggiornamenti_presenti)
		{
            aggiornamenti_presenti = false;
            if (!Directory.Exists(local_path)) Directory.CreateDirectory(local_path);
            if (!Directory.Exists(tmp_path)) Directory.CreateDirectory(tmp_path);

            int numero_riga_dg = AddRowToDataGrid(descrizione);

			try
			{
				ftp.ChDir(remote_path);
				FTPFile[] files = ftp.DirDetails();
                // Counts ".", ".." and directory entries so the header row can show only the
                // number of files. Non-zip files are still counted when only_zip is set.
                int file_senza_dir = 0;
                for (int i = 0; i < files.Length; ++i)
                {
                    if (files[i].Name.Trim() == "." || files[i].Name.Trim() == ".." || files[i].Dir)
                    {
                        file_senza_dir++;
                    }
                }
                // The header row is marked OK once the listing succeeds. Per-file outcomes are
                // shown in their own indented rows below it.
                SetProgress(numero_riga_dg, 100);
                SetStatusString(numero_riga_dg, true);
                int total_files = files.Length - file_senza_dir;
                AppendStringToGrid(numero_riga_dg, string.Format(" [ {0} files]", total_files.ToString()));
				bool fail = false;
				foreach(FTPFile file in files)
				{
					if(file.Name != "." && file.Name != "..")
					{
						// The test is EndsWith("zip") with no dot, so any name ending in those
						// three letters qualifies.
						if(!file.Dir && (!only_zip || file.Name.Trim().EndsWith("zip")))
						{
                            int numero_riga_dg_file = AddRowToDataGrid("    " + String.Format(_TL("download in corso file {0}..."), file.Name));

							try
							{
								SetProgressFileTransfer(numero_riga_dg_file, file.Name, (int)file.Size);
                                ftp.TransferType = FTPTransferType.BINARY;
                                // Downloading into the temp folder and then moving means a failed
                                // Get never leaves a partial file in local_path. An older local
                                // copy is deleted first because File.Move does not overwrite.
                                if (File.Exists(tmp_path + file.Name)) File.Delete(tmp_path + file.Name);
								ftp.Get(tmp_path + file.Name, file.Name);
                                if (File.Exists(local_path + file.Name)) File.Delete(local_path + file.Name);
                                File.Move(tmp_path + file.Name, local_path + file.Name);
                                // The server copy is removed only after the local move succeeds.
                                // If this Delete throws, the file stays on the server and will be
                                // downloaded again on the next run.
                                ftp.Delete(file.Name);
                                SetStatusString(numero_riga_dg_file, true);
                                aggiornamenti_presenti = true;
							}
                            catch (Exception ex)
							{
								fail = true;
                                SetStatusString(numero_riga_dg_file, false);
								Program.gestoreLog.WriteLine( string.Format("ERRORE nel download del file {0}: " + ex.Message, file.Name));
							}
						}
					}
				}
				return !fail;
			}
			catch { return false; }
		}

		/// <summary>
		/// Returns 1 when already online, 2 when QNet managed to open a connection, and 0 when
		/// neither worked. The handler only tells 0 apart from the other two.
		/// </summary>
		private	int ChkInternetConnection()
		{
			bool connesso = QNet.IsConnectedToInternet();
			if(connesso)
				return 1;
			else if(QNet.ConnectToInternet())
				return 2;
			else
				return 0;
		}

		/// <summary>
		/// Blocks re-entry and the main action bar during a run. It also clears the grid so that
		/// this run's row indexes start again at 0.
		/// </summary>
		private void DisableAll()
		{
			this.btnInviaRicevi.Enabled = false;
			FrmMain.frmActionBar.DisableAll();
			this.dg.Rows.Clear();
			this.Refresh();
			Application.DoEvents();
		}

		/// <summary>
		/// Re-enables the controls and applies the hang-up policy. Ftp.AutoHangUp "2" always
		/// disconnects, "1" disconnects only when request_dial is true, and any other value keeps
		/// the connection open.
		/// </summary>
		private void EnableAll()
		{
            this.btnInviaRicevi.Enabled = true;
			FrmMain.frmActionBar.EnableAll();
			this.Refresh();
			Application.DoEvents();
			if(Program.mainXML.GetXmlValue("Ftp.AutoHangUp") == "2")
			{
				QNet.DisconnectFromInternet();
			}
			else
			{
                if (request_dial && Program.mainXML.GetXmlValue("Ftp.AutoHangUp") == "1")
				{
					QNet.DisconnectFromInternet();
				}
			}
		}

		#endregion





        #region Richiesta aggiornamento

        /// <summary>
        /// Starts an update-only run by setting the flag and calling the click handler directly
        /// with null sender and arguments. The run is synchronous, so this returns only after the
        /// final message box closes.
        /// </summary>
        public void EseguiAggiornamento()
        {
            this.cerca_solo_aggiornamenti_applicazione = true;
            btnInviaRicevi_Click(null, null);
        }

        #endregion Richiesta aggiornamento





        #region Gestione eventi

        /// <summary>
        /// Runs every step in a fixed order: internet check, first-server login, update check
        /// (update mode only) and first-server logout. In normal mode it then runs the
        /// customer-server login, credential export, record export, zip upload, exported marking,
        /// downloads, unzip and logout, and finishes with one message box. errore_connessione_ftp
        /// collects failures from every step, and aggiornamenti_presenti decides whether a restart
        /// is asked for.
        /// </summary>
        private void btnInviaRicevi_Click(object sender, EventArgs e)
        {
            this.DisableAll();

            Program.gestoreLog.WriteLine( "Avvio procedura sincronizzazione dati via FTP...:");
            bool aggiornamenti_presenti = false;
            bool errore_connessione_ftp = false;

			//-------------------- server ftp Dramevan -------------------
			string dramevan_host        = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.Host");
			string dramevan_user        = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.User");
			// Each '*' in the stored password is turned back into '=' before the value reaches
			// QSecurity.Decifra at login.
			string dramevan_pass        = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.Pass").Replace("*","=");
            string dramevan_port        = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.Port");
            string dramevan_passivemode = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.PassiveMode");
            string dramevan_update_dir  = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.Directories.Update_dir");
			//-------------------- server ftp cliente ---------------
            string cl_host         = Program.mainXML.GetXmlValue("Ftp.Customer.Host");
            string cl_user         = Program.mainXML.GetXmlValue("Ftp.Customer.User");
            string cl_pass         = Program.mainXML.GetXmlValue("Ftp.Customer.Pass");
            string cl_port         = Program.mainXML.GetXmlValue("Ftp.Customer.Port");
            string cl_passivemode  = Program.mainXML.GetXmlValue("Ftp.Customer.PassiveMode");
            // upload_dir takes the Download_dir key and download_dir takes the Upload_dir key.
            // Everything below uses the variables, so any change to keys or names must keep this
            // pairing.
            string upload_dir      = Program.mainXML.GetXmlValue("Ftp.Customer.Directories.Download_dir");
            string download_dir    = Program.mainXML.GetXmlValue("Ftp.Customer.Directories.Upload_dir");
			//-------------------- nome directory --------------------
			string download_dir_zip = upload_dir.Replace("$USER", Program.CODICE_UTENTE);
            string upload_dir_zip = download_dir.Replace("$USER", Program.CODICE_UTENTE);

            int riga_grid_connessione_internet = AddRowToDataGrid(_TL("Verifica connessione ad Internet..."));
            // Only a result of 0 ends the run here, before any FTP work.
            int chk = ChkInternetConnection();
            if(chk == 0)
            {
                SetStatusString(riga_grid_connessione_internet, false);
                this.EnableAll();
                return;
            }
            else
            {
                SetStatusString(riga_grid_connessione_internet, true);
                SetProgress(riga_grid_connessione_internet, 100);
            }

            //##############################################################################
            #region Ftp SERVER DRAMEVAN
			FTPClient client = new FTPClient();
			// Subscribing the shared handler lets the two hashtables drive the progress rows
			// during Get calls on this client.
			client.BytesTransferred += new BytesTransferredHandler(ftp_BytesTransferred);
			bool connesso_ftp = false;
            int riga_grid_connessione_ftp = AddRowToDataGrid(_TL("Connessione al server ftp in corso..."));
            // Progress moves in fixed steps for this row: 33 before connecting, 66 after Connect
            // and 100 after Login.
            SetProgress(riga_grid_connessione_ftp, 33);
			try
			{
				client.RemoteHost = dramevan_host;
				client.ControlPort = QConvert.GetIntOrZero(dramevan_port);
				client.CloseStreamsAfterTransfer = true;
                // Only the value "0" selects active mode. Any other value leaves the client's
                // default mode, which the log line reports as 1.
                if (dramevan_passivemode == "0") client.ConnectMode = FTPConnectMode.ACTIVE;
                Program.gestoreLog.WriteLine("Connessione al server ftp {0}, username {1}, passivemode={2}", dramevan_host, dramevan_user, dramevan_passivemode == "0" ? 0 : 1);
				client.Connect();
                SetProgress(riga_grid_connessione_ftp, 66);
                Program.gestoreLog.WriteLine("Effettuo login al server ftp");
				client.Login(dramevan_user, QSecurity.Decifra(dramevan_pass, Program.PRODUCT_KEY, out bool result));
                SetStatusString(riga_grid_connessione_ftp, true);
                SetProgress(riga_grid_connessione_ftp, 100);
				connesso_ftp = true;
			}
			catch(Exception ex)
			{
                SetStatusString(riga_grid_connessione_ftp, false);
				// Controls are re-enabled here, but the handler keeps going. The update check is
				// skipped because connesso_ftp is false, while in normal mode the customer-server
				// part still runs.
				this.EnableAll();
				Program.gestoreLog.WriteLine( "ERRORE: Impossibile stabilire la connessione con il server ftp: " + ex.Message);
                int nr = AddRowToDataGrid(_TL("Impossibile stabilire la connessione con il server ftp"));
                SetStatusString(nr, false);
				connesso_ftp = false;
				errore_connessione_ftp = true;
			}

            #endregion FTP Server DRAMEVAN





            //##############################################################################
            #region Aggiornamento Applicativo
            if (connesso_ftp && this.cerca_solo_aggiornamenti_applicazione)
			{
                //######################################
                #region Ricerca aggiornamento applicativo

                string current_version  = Application.ProductVersion.ToString();
                int riga_grid_update    = AddRowToDataGrid(_TL("Verifica aggiornamenti applicazione..."));
                // Starts as an empty array, so a failed listing leaves no candidates and the
                // update branch below is skipped.
                string[] vwUpdatesAvailable = new string[0];
                try
                {
                    client.ChDir(dramevan_update_dir);
                    vwUpdatesAvailable  = client.Dir();
                }
                catch (Exception ex)
                {
                    Program.gestoreLog.WriteLine("ERRORE verifica aggiornamenti applicazione: " + ex.Message);
                    errore_connessione_ftp = true;
                }
                SetProgress(riga_grid_update, 50);
                ArrayList arrUAvailable = new ArrayList();
                foreach (string str in vwUpdatesAvailable)
                {
                    if (str != "." && str != "..")
                    {
                        arrUAvailable.Add(str);
                    }
                }
                // Sorts by the version FrmOpzioni.VersioneAggiornamento parses from each file
                // name, so the last entry is the newest. A plain string sort would place "1.10"
                // before "1.9".
                arrUAvailable.Sort(Comparer<object>.Create((a, b) => FrmOpzioni.VersioneAggiornamento(a.ToString()).CompareTo(FrmOpzioni.VersioneAggiornamento(b.ToString()))));
                SetProgress(riga_grid_update, 100);
                SetStatusString(riga_grid_update, !errore_connessione_ftp);

                if (arrUAvailable.Count > 0)
                {
                    string file_cab = arrUAvailable[arrUAvailable.Count - 1].ToString();
                    string new_update_version = System.IO.Path.GetFileNameWithoutExtension(file_cab);
                    string applica_update = current_version;

                    if (FrmOpzioni.VersioneAggiornamento(file_cab) > new Version(applica_update))
                    {
                        //-----------------------------------------------
                        // esiste un aggiornamento da scaricare
                        //-----------------------------------------------
                        int riga_download_update = AddRowToDataGrid(string.Format(_TL("Download della versione {0} dell'applicativo"), new_update_version));

                        try
                        {
                            // The remote size is read first so the byte event can compute
                            // percentages for this download.
                            int filesize = (int)client.Size(file_cab);
                            SetProgressFileTransfer(riga_download_update, file_cab, filesize);

                            string backup_update_dir            = ".\\Sync\\IN\\BackupUpdate\\" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
                            if (!System.IO.Directory.Exists(backup_update_dir))
                            {
                                System.IO.Directory.CreateDirectory(backup_update_dir);
                            }
                            string file_cab_backup              = backup_update_dir + "\\" + System.IO.Path.GetFileName(file_cab);
                            string file_cab_local               = ".\\Sync\\IN\\" + System.IO.Path.GetFileName(file_cab);
                            if (System.IO.File.Exists(file_cab_backup)) System.IO.File.Delete(file_cab_backup);
                            if (System.IO.File.Exists(file_cab_local)) System.IO.File.Delete(file_cab_local);

                            client.TransferType = FTPTransferType.BINARY;
                            // The package is fetched into a new timestamped BackupUpdate folder,
                            // then copied with overwrite into Sync\IN, so a copy is kept even
                            // after the one in Sync\IN is replaced.
                            client.Get(file_cab_backup, file_cab);
                            System.IO.File.Copy(file_cab_backup, file_cab_local, true);
                            SetStatusString(riga_download_update, true);
                            // Setting this makes the final prompt ask for a restart.
                            aggiornamenti_presenti = true;
                        }
                        catch (Exception ex)
                        {
                            Program.gestoreLog.WriteLine("ERRORE download aggiornamento applicazione: " + ex.Message);
                            SetStatusString(riga_download_update, false);
                        }
                    }
                    else
                    {
                        //-------------------------------------------
                        // non esiste un aggiornamento da scaricare
                        //-------------------------------------------
                        int nr = AddRowToDataGrid(_TL("Nessun aggiornamento disponibile"));
                        SetStatusString(nr, true);
                    }
                }
                // This row was already closed above, so it receives a second status suffix.
                SetStatusString(riga_grid_update, !errore_connessione_ftp);

                #endregion Ftp Verifica aggiornamento Programma
            }
            #endregion Aggiornamento Applicativo





            //##############################################################################
            #region Aggiornamenti Misure e Parametrazione e Clienti

			//##########################################
            #region Disconnessione da ftp DRAMEVAN

    		//chiudo la connessione se possibile ovviamente
			if(client.IsConnected)
			{
                int riga_grid_connessione_ftp1 = AddRowToDataGrid(_TL("Chiusura connessione ftp"));
                try
				{
					client.Quit();
                    SetProgress(riga_grid_connessione_ftp1, 100);
                    SetStatusString(riga_grid_connessione_ftp1, true);
					Program.gestoreLog.WriteLine( "Disconnesso dal server dramevan");
				}
				catch
				{
                    SetStatusString(riga_grid_connessione_ftp1, false);
				}
			}

			#endregion Chiudo connessione se possibile





            //##########################################
            #region Trasferimento dati al server ftp cliente
            if (!this.cerca_solo_aggiornamenti_applicazione)
            {
                //#########################################################################
                //              Connessione al server ftp cliente
                //#########################################################################
                #region Connessione al Server ftp Cliente
                client          = new FTPClient();
				client.BytesTransferred += new BytesTransferredHandler(ftp_BytesTransferred);
				connesso_ftp    = false;
				int numero_riga = AddRowToDataGrid(string.Format(_TL("Connessione al server ftp {0} in corso..."), cl_host));
                SetProgress(numero_riga, 33);
                try
				{
					client.RemoteHost = cl_host;
					client.ControlPort = QConvert.GetIntOrZero(cl_port);
                    client.CloseStreamsAfterTransfer = true;
                    if (cl_passivemode   == "0") client.ConnectMode = FTPConnectMode.ACTIVE;
                    Program.gestoreLog.WriteLine("Connessione al server ftp {0}, username {1}, passivemode={2}", cl_host, cl_user, cl_passivemode == "0" ? 0 : 1);
					client.Connect();
                    SetProgress(numero_riga, 66);
                    Program.gestoreLog.WriteLine("Effettuo login al server ftp");
					client.Login(cl_user, QSecurity.Decifra(cl_pass, Program.PRODUCT_KEY, out bool result));
                    SetStatusString(numero_riga, true);
                    SetProgress(numero_riga, 100);
					connesso_ftp = true;
				}
				catch(Exception ex)
				{
                    SetStatusString(numero_riga, false);
					// After a failed login, connesso_ftp stays false, so the upload and download
					// steps are skipped. The disconnect check and the final prompt still run.
					this.EnableAll();
					Program.gestoreLog.WriteLine( "ERRORE: Impossibile stabilire la connessione con il server ftp: " + ex.Message);
                    int nr = AddRowToDataGrid(_TL("Impossibile stabilire la connessione con il server ftp"));
                    SetStatusString(nr, false);
					connesso_ftp = false;
					errore_connessione_ftp = true;
				}
                #endregion Connessione al Server ftp cliente





                //#########################################################
                #region Upload dati operatori su server ftp cliente
                if (connesso_ftp)
                {
                    //---------------- CREDENZIALI OPERATORI ----------------
                    string local_export = GetTmpPathOut();
                    if (Program.I_AM_ADMINISTRATOR)
                    {
                        //---------------------------------------------------------
                        // se sono amministratore esporto la passeword
                        // di ogni operatore in una directory separata
                        //---------------------------------------------------------
                        using (QSoft.QDB3.QDB qdb = new QSoft.QDB3.QDB())
                        {
                            // An administrator writes one user.xml per operator into a remote
                            // folder named after the operator code, relative to the login
                            // directory. Disabled operators get the template filled with an
                            // encrypted fixed value instead of their stored password.
                            qdb.SetQuery("select * from users");
                            int riga_grid = AddRowToDataGrid(_TL("Esportazione credenziali accesso operatori..."));
                            int count = 0;
                            try
                            {
                                foreach (DataRow r in qdb.GetDataTable().Rows)
                                {
                                    string dir  = r["codice"].ToString();
                                    string file ;
                                    if (r["Enable"].ToString() == "1")
                                    {
                                        file = GetUserFile(r["codice"].ToString(), r["password"].ToString());
                                    }
                                    else
                                    {
                                        file = GetUserFile(r["codice"].ToString(), QSecurity.Cifra("<DISABLED_USER_PASSWORD>", Program.PRODUCT_KEY));
                                    }
                                    //------------------------------
                                    //creo la directory dell'utente
                                    //------------------------------
                                    try
                                    {
                                        client.MkDir(dir);
                                    }
                                    catch { }

                                    //------------------------------
                                    // salvo il file di testo
                                    //------------------------------
                                    client.ChDir(dir);
                                    client.Put(System.Text.Encoding.ASCII.GetBytes(file), "user.xml");
                                    // Going back to the parent keeps each user's MkDir and ChDir
                                    // relative to the same starting directory.
                                    client.ChDir("..");
                                    // The count is read before it is increased, so with 4 users
                                    // the bar shows 0, 25, 50 and 75. SetStatusString then sets it
                                    // to 100. With no users the loop body never runs, so there is
                                    // no division by zero.
                                    SetProgress(riga_grid, (count++ * 100) / qdb.GetDataTable().Rows.Count);
                                }
                                SetStatusString(riga_grid, true);
                            }
                            catch (Exception ex)
                            {
                                AppendStringToGrid(riga_grid, ex.Message);
                                SetStatusString(riga_grid, false);
                            }
                        }
                    }



                    //---------------- SINCRONIZZAZIONE ----------

                    bool esportati_dati_da_sincronizzare = false;

                    //---------------- EEPROM PROGRAMMATE ----------
                    using (QSoft.QDB3.QDB qdb = new QSoft.QDB3.QDB())
                    {
                        // Picks rows that have a synchronization timestamp and whose export flag
                        // is 0, empty or null, meaning they have not been sent yet.
                        qdb.SetQuery("select * from log_eeprom_centrali where TimeStampSincronizzazione<>'' and (log_eeprom_centrali_exported_=0 or log_eeprom_centrali_exported_='' or log_eeprom_centrali_exported_ is null)");
                        if (qdb.GetDataTable().Rows.Count > 0)
                        {
                            int riga_grid = AddRowToDataGrid(_TL("Esportazione programmazioni eeprom aggiornate"));
                            DataSet ds_export = new DataSet("data");
                            DataTable dt_eeprom = qdb.GetDataTable();
                            // For an administrator, the same full table is written into every
                            // user's folder. WriteXml replaces any file with that name already in
                            // the folder.
                            ds_export.Tables.Add(dt_eeprom);
                            if (Program.I_AM_ADMINISTRATOR)
                            {
                                qdb.SetQuery("select * from users", "eeprom_for_users");
                                foreach (DataRow r in qdb.GetDataTable("eeprom_for_users").Rows)
                                {
                                    //--------------------------------------
                                    // se sono amministratore
                                    // esporto nella cartella
                                    // del singolo operatore
                                    //--------------------------------------
                                    string codice_user = r["codice"].ToString();
                                    if (!Directory.Exists(local_export + codice_user))
                                    {
                                        Directory.CreateDirectory(local_export + codice_user); 
                                    }
                                    ds_export.WriteXml(local_export  + codice_user + "\\log_eeprom_centrali.xml"); 
                                }
                            }
                            else
                            {
                                if (!Directory.Exists(local_export + Program.CODICE_UTENTE))
                                {
                                    Directory.CreateDirectory(local_export + Program.CODICE_UTENTE);
                                }
                                ds_export.WriteXml(local_export + Program.CODICE_UTENTE + "\\log_eeprom_centrali.xml"); 
                            }
                            ds_export.Dispose();
                            SetStatusString(riga_grid, true);
                            esportati_dati_da_sincronizzare = true;
                        }
                    }

                    //---------------- CLIENTI ----------
                    using (QSoft.QDB3.QDB qdb = new QSoft.QDB3.QDB())
                    {
                        // Picks customer records whose export flag is 0, empty or null. The XML
                        // output follows the same per-user layout as the eeprom export.
                        qdb.SetQuery("select * from clienti where (clienti_exported_=0 or clienti_exported_='' or clienti_exported_ is null)");
                        if (qdb.GetDataTable().Rows.Count > 0)
                        {
                            int riga_grid = AddRowToDataGrid(_TL("Esportazione nuove anagrafiche cliente"));
                            DataSet ds_export = new DataSet("data");
                            DataTable dt_eeprom = qdb.GetDataTable();
                            ds_export.Tables.Add(dt_eeprom);
                            if (Program.I_AM_ADMINISTRATOR)
                            {
                                qdb.SetQuery("select * from users", "eeprom_for_users");
                                foreach (DataRow r in qdb.GetDataTable("eeprom_for_users").Rows)
                                {
                                    //--------------------------------------
                                    // se sono amministratore
                                    // esporto nella cartella
                                    // del singolo operatore
                                    //--------------------------------------
                                    string codice_user = r["codice"].ToString();
                                    if (!Directory.Exists(local_export + codice_user))
                                    {
                                        Directory.CreateDirectory(local_export + codice_user);
                                    }
                                    ds_export.WriteXml(local_export + codice_user + "\\clienti.xml"); 
                                }
                            }
                            else
                            {
                                if (!Directory.Exists(local_export + Program.CODICE_UTENTE))
                                {
                                    Directory.CreateDirectory(local_export + Program.CODICE_UTENTE);
                                }
                                ds_export.WriteXml(local_export + Program.CODICE_UTENTE + "\\clienti.xml");
                            }
                            SetStatusString(riga_grid, true);
                            esportati_dati_da_sincronizzare = true;
                        }
                    }

                    // Zips are built and sent only when at least one record export happened. The
                    // credential files were already put directly and do not trigger this step.
                    if (esportati_dati_da_sincronizzare)
					{
                        //----------------------------------------- PC ADMIN -------------------------------------
                        if (Program.I_AM_ADMINISTRATOR)
                        {
                            //scorro cartella operatore per operatore inviando un file zip per ogni operatore
                            using (QSoft.QDB3.QDB qdb2 = new QSoft.QDB3.QDB())
                            {
                                qdb2.SetQuery("select * from users", "eeprom_for_users");
                                foreach (DataRow r in qdb2.GetDataTable("eeprom_for_users").Rows)
                                {
                                    string user                   = r["codice"].ToString();
                                    FastZip fz                    = new FastZip();
                                    // The zip is written to the root of the export folder rather
                                    // than inside a user folder, so it is never packed into
                                    // another user's zip.
                                    string local_filename         = local_export + "\\data_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";
                                    string remote_fileName        = download_dir.Replace("$USER", user) + "/" + System.IO.Path.GetFileName(local_filename);
                                    fz.CreateZip(local_filename, local_export + user, true, "");
                                    // The upload goes to upload_dir with $USER replaced by the
                                    // operator code. Any failed user sets the error flag, which
                                    // then prevents the records from being marked as exported.
                                    if (!this.SafeUploadFile(client, local_filename, upload_dir.Replace("$USER", user), _TL("Invio aggiornameni per l'utente") + " " + user))
                                    {
                                        errore_connessione_ftp = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A non-administrator always sends to the ADMIN folder, naming the zip
                            // after its own user code plus a timestamp.
                            string user                    = "ADMIN";
                            FastZip      fz                = new FastZip();
                            string local_filename          = local_export + "\\" + Program.CODICE_UTENTE + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";
                            string remote_fileName         = upload_dir.Replace("$USER", user) + "/" + System.IO.Path.GetFileName(local_filename);
                            fz.CreateZip(local_filename, local_export + Program.CODICE_UTENTE, true, "");
                            try { client.MkDir(user); } catch { }
                            if (!this.SafeUploadFile(client, local_filename, upload_dir.Replace("$USER", user), string.Format(_TL("Invio aggiornameni per l'utente {0}"), user)))
                            {
                                errore_connessione_ftp = true;
                            }
                        }
                    }



                    // Records are marked as exported only if nothing in this run has failed so
                    // far, including a failed login to the first server. Otherwise the same rows
                    // are sent again next time.
                    if (!errore_connessione_ftp)
                    {
                        //tutto ok segno i dati come esportati per non inviarli di nuovo
                        using (QSoft.QDB3.QDB qdb = new QSoft.QDB3.QDB())
                        {
                            qdb.ExecuteQuery("update clienti set clienti_exported_=1");
                            qdb.ExecuteQuery("update log_eeprom_centrali set log_eeprom_centrali_exported_=1 where TimeStampSincronizzazione<>''");
                        }
                    }





                    #region Ricezione aggiornamenti da server ftp cliente
                    string local_import = GetTmpPathIn();
                    bool aggiornamenti_utente;
                    // Two download passes: every file from the folder named after the user code,
                    // then only zip files from download_dir_zip. Their flags are combined, and a
                    // failure in either pass marks the run as having errors.
                    if (!SafeDownloadFile(client, local_import, ".\\Sync\\IN\\", "/" + Program.CODICE_UTENTE, false, _TL("Verifica aggiornamenti archivi"), out aggiornamenti_utente)) errore_connessione_ftp = true;
                    if (!SafeDownloadFile(client, local_import, ".\\Sync\\IN\\", download_dir_zip, true, _TL("Verifica aggiornamenti archivi"), out aggiornamenti_presenti)) errore_connessione_ftp = true;
                    aggiornamenti_presenti = aggiornamenti_presenti || aggiornamenti_utente;
                    // The staging folder is removed whatever the outcome. Errors while deleting it
                    // are ignored.
                    try { System.IO.Directory.Delete(local_import, true); } catch { }

                    if (aggiornamenti_presenti)
				    {
                        //---------------------------------------
                        // decomprimo lo zip degli aggiornamenti
                        //---------------------------------------
                        int riga_grid = AddRowToDataGrid("    " + _TL("decompressione file zip in corso..."));
                        SetProgress(riga_grid, 0);
                        // The grid row shows whether FrmMain.DecomprimiImportZip reported success.
                        bool result   = FrmMain.DecomprimiImportZip();
                        SetProgress(riga_grid, 100);
                        SetStatusString(riga_grid, result);
				    }
				    #endregion Ricezione aggiornamenti da server ftp cliente
				}

                #endregion Upload dati





			    #region Disconnessione dal server ftp cliente
                // Runs whether or not the customer login succeeded, but Quit is only attempted on
                // a live connection.
                if (client.IsConnected)
				{
                    int riga_grid_connection = AddRowToDataGrid(string.Format(_TL("Chiusura connessione ftp da server {0}"), cl_host));
                    try
					{
						client.Quit();
                        SetProgress(riga_grid_connection, 100);
                        SetStatusString(riga_grid_connection, true);
						Program.gestoreLog.WriteLine( "Disconnesso dal server ftp");
					}
					catch
					{
                        SetStatusString(riga_grid_connection, false);
					}
				}
			    #endregion
			}
            #endregion Trasferimento dati al server ftp cliente

			#endregion
			
			#region Prompt al termine
			// Controls are re-enabled before any prompt. When updates arrived, only the restart
			// message is shown, even if errors also occurred, and the application state is
			// switched to RESTART.
			this.EnableAll();
			if(aggiornamenti_presenti)
			{
                //---------------------
                // eventuali
                // aggiornamenti
                // dati
                //---------------------
                MessageBox.Show(_TL("Sono presenti aggiornamenti sui dati.\nSi prega di riavviare l'applicativo"), _TL("Download aggiornamenti"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                FrmMain.gestoreStato.CambiaStato(Xwin.Class.GestioneStato.STATI.RESTART);
                return;
			}
			// With no updates, any failure recorded during the run shows the error message. The
			// success message appears only when neither flag is set.
			if(errore_connessione_ftp)
			{
                MessageBox.Show(_TL("Si sono verificati errori nella connessione ftp.\nLe operazioni di sincronizzazione potrebbero non essere state completate.\nSi consiglia di rieseguire la sincronizzazione"), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
			}
			MessageBox.Show(_TL("Sincronizzazione eseguita con successo"), _TL("Conferma"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			#endregion
		}

		#endregion
        
        private void FrmSincronizza_Load(object sender, EventArgs e)
        {

        }
    }
	//##############################################################################
}
