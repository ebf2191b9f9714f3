/*
 * Loads an update file and sends it over a connection the user picks, either as peripheral
 * programming (.dat) or as main fonie (.pcm), depending on the TipoAggiornamento passed to the
 * constructor. btnLoadFile_Click reads the whole file into file_data and reveals the start button
 * and the credential boxes, and btnStart_Click clears canClose and starts bw or bw_fonie. Each
 * worker asks for the connection on the UI thread through MostraDialogo, connects with
 * EffettuaConnessione, reports -1 while the old data is cleared and then percentages while the new
 * data is sent, disconnects and shows the outcome. When a worker ends, the form closes itself.
 * Until then FormClosing refuses to close.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using CoreLib.Connections;
using System.Windows.Forms;
using CoreLib.Forms;

namespace Xtream6.Windows
{
	public class FrmAggiornamento : System.Windows.Forms.Form
	{

	#region "Windows Form Designer generated code "
		private System.ComponentModel.BackgroundWorker bw;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private Button btnLoadFile;
        private Label label1;
        private TextBox txtDataPath;
        private GroupBox grpStatus;
        private ProgressBar pgBar;
        private Button btnStart;
        private Label lblDeleting;
        private GroupBox grpCodici;
        private TextBox txtCodiceAcc;
        private Label label2;
        private TextBox txtCodiceProg;
        private Label label3;
        private BackgroundWorker bw_fonie;

        /// <summary>
        /// Whole content of the last loaded file, read by both workers; btnStart only becomes
        /// visible after a load has filled it.
        /// </summary>
        private byte[] file_data;
        /// <summary>
        /// Mode fixed by the constructor; the handlers branch on it to pick the dialog filter, the
        /// header check and the worker.
        /// </summary>
        private TipoAggiornamento tipoAgg;

        public enum TipoAggiornamento
        {
            Periferiche = 0,
            FoniePrincipali
        }

		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.bw = new System.ComponentModel.BackgroundWorker();
			this.bw.WorkerReportsProgress = true;
			this.bw.WorkerSupportsCancellation = true;
			this.bw.DoWork += new DoWorkEventHandler(bw_DoWork);
			bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
			bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnLoadFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDataPath = new System.Windows.Forms.TextBox();
            this.grpStatus = new System.Windows.Forms.GroupBox();
            this.pgBar = new System.Windows.Forms.ProgressBar();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblDeleting = new System.Windows.Forms.Label();
            this.grpCodici = new System.Windows.Forms.GroupBox();
            this.txtCodiceAcc = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCodiceProg = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.bw_fonie = new System.ComponentModel.BackgroundWorker();
            this.grpStatus.SuspendLayout();
            this.grpCodici.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // btnLoadFile
            // 
            this.btnLoadFile.Location = new System.Drawing.Point(295, 24);
            this.btnLoadFile.Name = "btnLoadFile";
            this.btnLoadFile.Size = new System.Drawing.Size(75, 23);
            this.btnLoadFile.TabIndex = 0;
            this.btnLoadFile.Text = "Carica File";
            this.btnLoadFile.UseVisualStyleBackColor = true;
            this.btnLoadFile.Click += new System.EventHandler(this.btnLoadFile_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "File di aggiornamento:";
            // 
            // txtDataPath
            // 
            this.txtDataPath.Location = new System.Drawing.Point(15, 24);
            this.txtDataPath.Name = "txtDataPath";
            this.txtDataPath.ReadOnly = true;
            this.txtDataPath.Size = new System.Drawing.Size(274, 20);
            this.txtDataPath.TabIndex = 2;
            // 
            // grpStatus
            // 
            this.grpStatus.Controls.Add(this.pgBar);
            this.grpStatus.Location = new System.Drawing.Point(12, 234);
            this.grpStatus.Name = "grpStatus";
            this.grpStatus.Size = new System.Drawing.Size(355, 49);
            this.grpStatus.TabIndex = 3;
            this.grpStatus.TabStop = false;
            this.grpStatus.Text = "Avanzamento programmazione";
            this.grpStatus.Visible = false;
            // 
            // pgBar
            // 
            this.pgBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgBar.Location = new System.Drawing.Point(3, 16);
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new System.Drawing.Size(349, 30);
            this.pgBar.Step = 1;
            this.pgBar.TabIndex = 0;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(15, 147);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(170, 32);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "Avvia programmazione";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Visible = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblDeleting
            // 
            this.lblDeleting.AutoSize = true;
            this.lblDeleting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeleting.Location = new System.Drawing.Point(12, 204);
            this.lblDeleting.Name = "lblDeleting";
            this.lblDeleting.Size = new System.Drawing.Size(314, 13);
            this.lblDeleting.TabIndex = 5;
            this.lblDeleting.Text = "Cancellazione programmazione precedente in corso....";
            this.lblDeleting.Visible = false;
            // 
            // grpCodici
            // 
            this.grpCodici.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCodici.Controls.Add(this.txtCodiceAcc);
            this.grpCodici.Controls.Add(this.label2);
            this.grpCodici.Controls.Add(this.txtCodiceProg);
            this.grpCodici.Controls.Add(this.label3);
            this.grpCodici.Location = new System.Drawing.Point(15, 50);
            this.grpCodici.Name = "grpCodici";
            this.grpCodici.Size = new System.Drawing.Size(170, 97);
            this.grpCodici.TabIndex = 18;
            this.grpCodici.TabStop = false;
            this.grpCodici.Text = "Credenziali di accesso";
            this.grpCodici.Visible = false;
            // 
            // txtCodiceAcc
            // 
            this.txtCodiceAcc.Location = new System.Drawing.Point(9, 32);
            this.txtCodiceAcc.MaxLength = 6;
            this.txtCodiceAcc.Name = "txtCodiceAcc";
            this.txtCodiceAcc.PasswordChar = '*';
            this.txtCodiceAcc.Size = new System.Drawing.Size(100, 20);
            this.txtCodiceAcc.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Codice Servizio Accesso:";
            // 
            // txtCodiceProg
            // 
            this.txtCodiceProg.Location = new System.Drawing.Point(9, 71);
            this.txtCodiceProg.MaxLength = 6;
            this.txtCodiceProg.Name = "txtCodiceProg";
            this.txtCodiceProg.PasswordChar = '*';
            this.txtCodiceProg.Size = new System.Drawing.Size(100, 20);
            this.txtCodiceProg.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Codice Servizio Programmazione";
            // 
            // bw_fonie
            // 
            this.bw_fonie.WorkerReportsProgress = true;
            this.bw_fonie.WorkerSupportsCancellation = true;
            this.bw_fonie.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_fonie_DoWork);
            this.bw_fonie.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_fonie_RunWorkerCompleted);
            this.bw_fonie.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_fonie_ProgressChanged);
            // 
            // FrmAggiornamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 286);
            this.Controls.Add(this.grpCodici);
            this.Controls.Add(this.lblDeleting);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.grpStatus);
            this.Controls.Add(this.txtDataPath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnLoadFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmAggiornamento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmAggiornaPeriferiche";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAggiornaPeriferiche_FormClosing);
            this.grpStatus.ResumeLayout(false);
            this.grpCodici.ResumeLayout(false);
            this.grpCodici.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

        /// <summary>
        /// Returns the translation of a source string through the main program's GestoreLingua;
        /// every caption and message in this form goes through it.
        /// </summary>
        private string _TL(string s){ return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s); }

        /// <summary>
        /// False from the moment a worker is started until it finishes or fails; FormClosing reads
        /// it to keep the window open during a transfer.
        /// </summary>
        private bool canClose = true;

        public FrmAggiornamento(TipoAggiornamento tipoA)
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            tipoAgg = tipoA;

            // Replaces the designer caption, so the title shows which update mode the window is
            // in.
            if (tipoA == TipoAggiornamento.Periferiche)
                Text = _TL("Aggiornamento periferiche");

            if (tipoA == TipoAggiornamento.FoniePrincipali)
            {
                Text = _TL("Aggiornamento fonie principali");
            }
        }

        private void FrmAggiornaPeriferiche_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Keeping the form alive also keeps the target of the workers' Invoke calls in
            // MostraDialogo.
            if ( !canClose )
            {
                e.Cancel = true;
                MessageBox.Show(_TL("Attendere il completamento dell'operazione prima di chiudere la finestra."), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnLoadFile_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (tipoAgg == TipoAggiornamento.Periferiche)
                {
                    // Reset clears title, filter and directory left over from earlier use of the
                    // shared dialog before this mode's values are set.
                    openFileDialog.Reset();
                    openFileDialog.Title = _TL("Carica file programmazione periferiche");
                    openFileDialog.InitialDirectory = Application.StartupPath;
                    openFileDialog.Filter = "DATA files (*.dat)|*.dat";
                    openFileDialog.FilterIndex = 0;
                    openFileDialog.RestoreDirectory = true;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string path = openFileDialog.FileName;

                        Cursor.Current = Cursors.WaitCursor;

                        // Reads the file one byte at a time into a list, whose array then becomes
                        // file_data.
                        FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                        System.Collections.Generic.List<byte> bytes = new System.Collections.Generic.List<byte>();

                        int i;
                        while ((i = fs.ReadByte()) >= 0)
                            bytes.Add(Convert.ToByte(i));

                        fs.Close();

                        file_data = bytes.ToArray();

                        Cursor.Current = Cursors.Default;

                        // Accepts only files longer than 23 bytes with fixed values at offsets
                        // 4–6; the length test makes sure the 24-byte header that bw_DoWork strips
                        // is not longer than the file. A rejected file leaves btnStart hidden, so
                        // no run can start with it.
                        if (file_data.Length > 23 && file_data[4] == 0x41 && file_data[5] == 0x56 && file_data[6] == 0x53)
                        {
                            txtDataPath.Text = path;
                            // Disabling the load button fixes the file for this window; because
                            // the form closes after each run, another file needs a new window.
                            btnLoadFile.Enabled = false;
                            btnStart.Show();
                            grpCodici.Show();
                        }
                        else
                        {
                            MessageBox.Show(_TL("Il file selezionato non è un file di programmazione valido"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }

                    }
                }

                // No header check here: the .pcm content is later sent unchanged by
                // bw_fonie_DoWork.
                if (tipoAgg == TipoAggiornamento.FoniePrincipali)
                {
                    string pathFonie = "";

                    openFileDialog.Reset();
                    openFileDialog.Title = _TL("Carica file pcm");
                    openFileDialog.InitialDirectory = Application.StartupPath;
                    openFileDialog.Filter = "PCM files (*.pcm)|*.pcm";
                    openFileDialog.FilterIndex = 0;
                    openFileDialog.RestoreDirectory = true;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        pathFonie = openFileDialog.FileName;

                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            FileStream fs = new FileStream(pathFonie, FileMode.Open, FileAccess.Read);
                            System.Collections.Generic.List<byte> bytes = new System.Collections.Generic.List<byte>();

                            int i;
                            while ((i = fs.ReadByte()) >= 0)
                                bytes.Add(Convert.ToByte(i));

                            fs.Close();

                            file_data = bytes.ToArray();


                            txtDataPath.Text = pathFonie;
                            btnLoadFile.Enabled = false;
                            btnStart.Show();
                            grpCodici.Show();
                        }
                        catch (Exception e1)
                        {
                            // Clearing the path makes the check below return early after a failed
                            // read.
                            pathFonie = "";
                            MessageBox.Show(_TL("Si è verificato un errore durante l'apertura del file:\n") + e1.Message, _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }

                    }

                    if (pathFonie == "" || !File.Exists(pathFonie))
                        return;
                }

            }
            catch (Exception e1)
            {
                // Reports errors from the peripheral branch, such as the file failing to open,
                // since only the fonie branch has its own try.
                System.Windows.Forms.MessageBox.Show(_TL("Errore programmazione periferiche:") + " " + e1.Message, _TL("Attenzione"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

        }


        private void btnStart_Click(object sender, System.EventArgs e)
        {
            if (tipoAgg == TipoAggiornamento.Periferiche)
            {
                // canClose goes false before the worker starts, so a close request during the run
                // is refused.
                canClose = false;
                btnStart.Enabled = false;
                grpStatus.Show();
                bw.RunWorkerAsync();
            }

            if (tipoAgg == TipoAggiornamento.FoniePrincipali)
            {
                canClose = false;
                btnStart.Enabled = false;
                grpStatus.Show();
                bw_fonie.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Values other than -1 are assigned to pgBar.Value, so they must lie within the bar's
        /// default range 0–100 or the assignment throws. ProgressChanged is raised on the thread
        /// that started the worker, here the UI thread.
        /// </summary>
        private void bw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // controlla se è -1, qualsiasi altro valore gli arriva è la percentauale di completamento
            if (e.ProgressPercentage == -1)
            {
                lblDeleting.Show();
                return;
            }

            lblDeleting.Hide();

            if (!pgBar.Visible)
                pgBar.Show();

            pgBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Passed as the progress callback to InviaProgrammazione, which calls it from the worker
        /// thread; ReportProgress hands the value on to bw_ProgressChanged.
        /// </summary>
        private void onProgressUpdate(int perc)
        {
            bw.ReportProgress(perc);
        }

        /// <summary>
        /// Runs on a background thread, so every window it opens goes through MostraDialogo; an
        /// early return, after a cancelled dialog or a failed connection, still raises
        /// bw_RunWorkerCompleted, which closes the form.
        /// </summary>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                FrmChooseConnection frmChoose = new FrmChooseConnection(Xtream6Class.mainP);

                Xtream6Class.mainP.GestoreSkin.ApplyToForm(frmChoose);
                // Invoke waits until the dialog closes, so premuto_ok is read only after the user
                // has chosen.
                MostraDialogo(delegate { frmChoose.ShowDialog(); });

                if (frmChoose.premuto_ok)
                {
                    IConnectable conn = frmChoose.Connection;

                    ProtocolloA4 pa4 = new ProtocolloA4(conn);
                    pa4.NoTimeout = true;

                    // EffettuaConnessione already disconnects and explains failures reported by
                    // StabilisciConnessione, so the worker just stops on any result other than 1.
                    int ret = EffettuaConnessione(pa4);
                    if (ret != 1)
                        return;


                    // recupera il byte di quale tipo di periferiche devono essere programmate e la versione del file
                    byte tipo_per = file_data[0];
                    byte tipo_file = file_data[1];

                    // cancella il primo blocco da 24 byte di intestazione del file e lo converte in array di byte
                    byte[] data = new byte[file_data.Length - 24];
                    // A 1024-byte file gives 1000 bytes copied from offset 24 onward; a 24-byte
                    // file gives an empty array.
                    Array.Copy(file_data, 24, data, 0, file_data.Length-24);

                    ProtocolloA4.AggiornamentoPeriferiche aper = new ProtocolloA4.AggiornamentoPeriferiche(pa4);

                    // Shows lblDeleting before the clear call, which itself reports no progress.
                    bw.ReportProgress(-1);

                    // avvia la cancellazione della tabella delle periferiche di tipo tipo_per
                    aper.ClearProgrammazione(tipo_per, tipo_file);

                    // avvia la programmazione
                    bool ritProgr = aper.InviaProgrammazione(tipo_per, data, new ProtocolloA4.AggiornamentoPeriferiche.OnProgress(onProgressUpdate));

                    // Disconnects before showing the outcome, so the connection is closed while
                    // the message box waits.
                    Disconnetti(pa4);

                    canClose = true;

                    if (ritProgr)
                        MostraDialogo(delegate { MessageBox.Show(_TL("Programmazione avvenuta con successo"), _TL("Programmazione periferiche"), MessageBoxButtons.OK, MessageBoxIcon.Information); });
                    else
                        MostraDialogo(delegate { MessageBox.Show(_TL("Si sono verificati errori durante la programmazione"), _TL("Programmazione periferiche"), MessageBoxButtons.OK, MessageBoxIcon.Stop); });
                }
            }
            catch (Exception ex)
            {
                // The exception is handled here, so RunWorkerCompleted receives no error and
                // simply closes the form.
                MostraDialogo(delegate { MessageBox.Show(_TL("Errore programmazione periferiche:") + " " + ex.Message, _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand); });
                canClose = true;
            }

            
        } // bw_DoWork

        /// <summary>
        /// Raised on the UI thread after DoWork returns, whatever the outcome, so each window
        /// performs one run.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            canClose = true;
            Close();
        }


        #region Metodi Comuni

        /// <summary>
        /// Connects pa4 using the program-wide IDCentrale, CodiceCliente and VersioneEE plus the
        /// two codes typed by the user. Returns 1 on success, -1 when the modem wait is not
        /// confirmed, or the failure code from StabilisciConnessione after disconnecting and
        /// showing what that code means.
        /// </summary>
        private int EffettuaConnessione(ProtocolloA4 pa4)
        {
            int idc = Xtream6Class.IDCentrale;
            // Convert.ToInt32 throws on a non-numeric CodiceCliente; the calling worker's catch
            // reports it.
            int cod_cliente = Convert.ToInt32(Xtream6Class.mainP.CodiceCliente);
            int prog = Xtream6Class.VersioneEE;

            int codice_accesso = 0;
            int codice_programmazione = 0;

            codice_accesso = QSoft.QConvert.GetIntOrZero(txtCodiceAcc.Text);
            codice_programmazione = QSoft.QConvert.GetIntOrZero(txtCodiceProg.Text);

            #region Invio NLNC PC
            // Modem connections first go through FormWaitConnect; if it does not report success,
            // the method returns -1 without calling StabilisciConnessione or disconnecting.
            if (pa4.GetConnection() is ModemConnection)
            {
                FormWaitConnect fwc = new FormWaitConnect(Xtream6Class.mainP, (ModemConnection)pa4.GetConnection());
                MostraDialogo(delegate { fwc.ShowDialog(); });

                if (!fwc.operazione_ok)
                    return -1;
            }
            #endregion

            int ret = pa4.StabilisciConnessione(cod_cliente, idc, prog, codice_accesso, codice_programmazione);

            if (ret != 1)
            {
                // errMsg starts with a newline so the reason appears on its own line under the
                // main message; codes outside 0 to -5 leave only that newline.
                string errMsg = "\n";
                if (ret == 0)
                    errMsg += _TL("La centrale non risponde");
                else if (ret == -1)
                    errMsg += _TL("Tipo centrale non congruo");
                else if (ret == -2)
                    errMsg += _TL("Codice centrale non congruo");
                else if (ret == -3)
                    errMsg += _TL("Versione eeprom non congrua");
                else if (ret == -4)
                    errMsg += _TL("Autorizzazione negata");
                else if (ret == -5)
                    errMsg += _TL("Connessione non avvenuta");

                Disconnetti(pa4);

                MostraDialogo(delegate { MessageBox.Show(_TL("Impossibile stabilire una connessione con la centrale.") + errMsg, _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand); });
            }

            return ret;
        }

        /// <summary>
        /// The workers' dialogs wait for the user: they run on the UI thread, which owns this window.
        /// </summary>
        private void MostraDialogo(MethodInvoker dialogo)
        {
            // From the worker threads InvokeRequired is true and Invoke waits for the delegate to
            // finish; on the UI thread the delegate runs directly.
            if (InvokeRequired)
                Invoke(dialogo);
            else
                dialogo();
        }

        private void Disconnetti(ProtocolloA4 pa4)
        {
            // Sends the goodbye command before ending the connection, and only when pa4 exists and
            // reports itself connected.
            if (pa4 != null && pa4.isConnected())
            {
                pa4.SendCmdBYE();
                pa4.EndConnection();
            }
        }
        #endregion


        #region Aggiornamento Fonie
        /// <summary>
        /// Same flow as bw_DoWork but without header handling: after all main fonie are cleared,
        /// the whole of file_data goes to InviaFoniePrincipali.
        /// </summary>
        private void bw_fonie_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                FrmChooseConnection frmChoose = new FrmChooseConnection(Xtream6Class.mainP);

                Xtream6Class.mainP.GestoreSkin.ApplyToForm(frmChoose);
                MostraDialogo(delegate { frmChoose.ShowDialog(); });

                if (frmChoose.premuto_ok)
                {
                    IConnectable conn = frmChoose.Connection;

                    ProtocolloA4 pa4 = new ProtocolloA4(conn);
                    pa4.NoTimeout = true;

                    // effettua la connessione
                    int ret = EffettuaConnessione(pa4);
                    if ( ret != 1 )
                    {
                        Disconnetti(pa4);
                        return;
                    }

                    ProtocolloA4.GestioneFonie gf = new ProtocolloA4.GestioneFonie(pa4);

                    // avvia la cancellazione delle fonie
                    bw_fonie.ReportProgress(-1);

                    // The clear step runs between the -1 report and the first percentage, so
                    // lblDeleting stays visible throughout it.
                    gf.ClearAllFoniePrincipali();

                    // avvia la programmazione
                    bool res = gf.InviaFoniePrincipali(file_data, new ProtocolloA4.GestioneFonie.OnProgressFonie(onFonieProgressUpdate));

                    Disconnetti(pa4);

                    canClose = true;

                    if (res)
                        MostraDialogo(delegate { MessageBox.Show(_TL("Fonie programmate con successo"), _TL("Esito OK"), MessageBoxButtons.OK, MessageBoxIcon.Information); });
                    else
                        MostraDialogo(delegate { MessageBox.Show(_TL("Si è verificato un errore nella programmazione delle fonie."), _TL("ERRORE"), MessageBoxButtons.OK, MessageBoxIcon.Stop); });
                } // if premoto_ok
            }
            catch ( Exception ex )
            {
                MostraDialogo(delegate { MessageBox.Show(_TL("Errore programmazione periferiche:") + " " + ex.Message, _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand); });
                canClose = true;
            }

        }

        /// <summary>
        /// Progress callback for InviaFoniePrincipali; it forwards the value to bw_fonie so that
        /// bw_fonie_ProgressChanged updates the bar on the UI thread.
        /// </summary>
        private void onFonieProgressUpdate(int perc)
        {
            bw_fonie.ReportProgress(perc);
        }

        /// <summary>
        /// Same handling as bw_ProgressChanged: -1 shows lblDeleting, other values go to pgBar
        /// within its 0–100 range.
        /// </summary>
        private void bw_fonie_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // controlla se è -1, qualsiasi altro valore gli arriva è la percentauale di completamento
            if (e.ProgressPercentage == -1)
            {
                lblDeleting.Show();
                return;
            }

            lblDeleting.Hide();

            if (!pgBar.Visible)
                pgBar.Show();

            pgBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Closes the form once the fonie worker has returned, however it ended.
        /// </summary>
        private void bw_fonie_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            canClose = true;
            Close();
        }
        #endregion

    }
}
