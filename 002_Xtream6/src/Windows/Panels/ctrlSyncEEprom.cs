/*
 * Synchronises an in-memory EEPROM image with a remote unit through a ProtocolloA4 link, in the
 * mode fixed at construction. Start checks the two six-character service codes, then
 * SyncEEprom_STEP1 opens the connection and pumps the UI until a callback changes esitoConnessione
 * from 2. It then requests the unit's per-segment CRC list. OnRequestCRC_End hands off to the
 * download or upload step, which transfer only the segments whose local CRC differs; their end
 * handlers verify the result, save to the database and raise the onP callback. Each step reports
 * progress on a grid row whose index AddRowToDataGrid returns. Connection events are queued under
 * a lock and shown by the timer, one per tick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CoreLib.Class;
using CoreLib.Connections;

using QSoft;

namespace Xtream6.Windows.Panels
{
	public partial class ctrlSyncEEprom : UserControl
	{
		/* ENUMERAZIONI */

		public enum SyncOperations
		{
			/// <summary>
			/// Reads differing segments from the unit into current_eeprom and saves the result;
			/// with chkFullDownload checked, every segment is read instead.
			/// </summary>
			DOWNLOAD = 0,
			/// <summary>
			/// Writes the segments whose CRC differs to the unit, after optionally merging the
			/// unit's user area into the local image first.
			/// </summary>
			UPLOAD = 1,
			/// <summary>
			/// Follows the download path but raises SPOT_READY instead of SYNC_DOWN_OK and does not
			/// close the connection; Dispose also skips disconnecting in this mode.
			/// </summary>
			ONLINE = 2,
			
		}

		/// <summary>
		/// Events passed to onP through InvokeEvent; this control's code raises only SPOT_READY,
		/// SYNC_DOWN_OK and SYNC_UP_OK.
		/// </summary>
		public enum TipoEvento
		{
			GENERIC = 0,	//Generici
			SPOT_READY = 1,
			SYNC_DOWN_OK = 2,
			SYNC_UP_OK = 3,
		}

		/* VARIABILI */
		
		ctrlSyncEEprom.SyncOperations 	currentOp;
		
		/// <summary>
		/// Connection outcome: STEP1 sets it to 2 (pending) and spins while it stays 2;
		/// onConnessioneStabilita writes 1 and onErroreConnessione writes the error code.
		/// </summary>
		int 							esitoConnessione;
		
		/// <summary>
		/// Protocol object supplied by the constructor; segment size, EEPROM length, firmware
		/// version and the connection used for timeouts, events and teardown are all read from it.
		/// </summary>
		ProtocolloA4							pa4;
		/// <summary>
		/// Handles to the asynchronous operations, kept so btnAnnulla_Click can call AnnullaAsyncOp
		/// on the ones it checks; each is replaced when its step starts again.
		/// </summary>
		ProtocolloA4.StabilisciConnessione_Async stabilisciConnessioneAsync;
		ProtocolloA4.RequestCRCList 	reqCRC;
		ProtocolloA4.SendData		 	sendD;
		ProtocolloA4.ReciveData		 	reciveD;
		ProtocolloA4.ReciveEEprom		reciveE;
		
		/// <summary>
		/// Local EEPROM image: the code text boxes write into its service codes, download steps
		/// overwrite its bytes and upload steps read them.
		/// </summary>
		Xtream6.EEprom.Xtream6EEprom 	current_eeprom;
				
		/// <summary>
		/// Segment index to CRC as reported by the unit; set by OnRequestCRC_End or
		/// DownLoadFullEEprom and compared against current_eeprom.GetSegmentInfo in every later
		/// step.
		/// </summary>
		Dictionary<ushort, ushort>		crc_list;
		
		/// <summary>
		/// Grid row indexes of the CRC request and of the bulk transfer, so the asynchronous
		/// callbacks update progress and status on the right row.
		/// </summary>
		int								row_getcrc;
		int								row_read_bchunk;
		
		/// <summary>
		/// */Inteflaccia di call back
		/// </summary>
		/// <param name="t">Evento che viene invocato</param>
		/// <param name="pa4">Oggetto protocollo A4</param>
		public delegate void OnProgress(TipoEvento t, ProtocolloA4 pa4);

		/// <summary>
		/// */Funzione di call back (interfacia di call back)
		/// </summary>
		public OnProgress 	onP;

		/// <summary>
		/// Translates a fixed Italian string through the application's language manager.
		/// </summary>
		string _TL(string s)
		{
			return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s);
		}

		/// <summary>
		/// Calls the registered callback, if any, with the protocol object.
		/// </summary>
		void InvokeEvent(TipoEvento t)
		{
			// Any exception thrown by the callback is swallowed, so a failing handler cannot
			// interrupt the sync sequence.
			try
			{
				if(onP != null)
				{
					onP(t, pa4);
				}
			}
			catch{}
		}

		/// <summary>
		/// */Imposta la funzione di CallBack
		/// </summary>
		/// <param name="onP">Funzione da utilizzare</param>
		public void SetEvent(OnProgress onP)
		{
			this.onP = onP;
		}

		/// <summary>
		/// Queue of connection events; OnConnectEven adds to it and timer_conn_event_Tick removes
		/// from it, both under a lock on the list itself.
		/// </summary>
		List<IConnectable.TipoEvento> lst_eventi_conn = new List<IConnectable.TipoEvento>();

		/// <summary>
		/// */Costruttore della classe
		/// </summary>
		/// <param name="operation">Operazione da effettuare</param>
		/// <param name="current_eeprom">eeprom corrente</param>
		/// <param name="pa4">Oggetto protocollo A4</param>
		public ctrlSyncEEprom(SyncOperations operation, Xtream6.EEprom.Xtream6EEprom current_eeprom, ProtocolloA4 pa4)
		{
			// Init runs InitializeComponent and starts the event timer; pa4 is assigned only
			// afterwards, which works because Init never reads it.
			Init(operation,current_eeprom);
			this.pa4 = pa4;
			// Connection events are routed into lst_eventi_conn instead of touching the grid
			// directly; the timer shows them later.
			this.pa4.GetConnection().SetEvent(OnConnectEven);
		}
		
		void Init(SyncOperations operation, Xtream6.EEprom.Xtream6EEprom current_eeprom)
		{
			InitializeComponent();
			currentOp = operation;
			this.current_eeprom = current_eeprom;
			// Assigning Text raises TextChanged, whose handlers InitializeComponent has already
			// attached, so the same string is written straight back into the EEPROM codes.
			this.txtCodiceAcc.Text = CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericAnd_A_F_String(current_eeprom.codici_servizio.accesso.cifre);
			this.txtCodiceProg.Text = CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericAnd_A_F_String(current_eeprom.codici_servizio.programmazione.cifre);
			// Both check boxes start hidden in the designer; only the one matching the mode is
			// shown, and ONLINE shows neither.
			if(operation == SyncOperations.UPLOAD)
			{
				this.chkOverrideUserData.Show();
			}
			else if(operation == SyncOperations.DOWNLOAD)
				this.chkFullDownload.Show();
			// The queue is polled once per second (designer interval 1000 ms) for the control's
			// whole lifetime, not only during a run.
			this.timer_conn_event.Start();
		}
		
		void ctrlSyncEEprom_Load(object sender, EventArgs e)
		{
			
		}
		
		void btnSync_Click(object sender, EventArgs e)
		{
			// Both codes need at least six characters; the designer's MaxLength of 6 limits typed
			// input, so typed codes must be exactly six.
			if(txtCodiceProg.Text.Length<6 || txtCodiceAcc.Text.Length<6)
			{
				MessageBox.Show(_TL("I codici di accesso e programmazione devo essere di 6 cifre"), _TL("Attenzione"),
				                MessageBoxButtons.OK, MessageBoxIcon.Hand); 
				return;
			}
			
			if(pa4==null)
			{
				int rw = AddRowToDataGrid(_TL("Errore sullo strato PA4"));
				SetStatusString(rw, false); 
				return;
			}

			// Reset before a new run; SafeCloseConnection sends BYE only while this flag is true.
			pa4.IamConnected = false;

			// Stays disabled until SafeCloseConnection or btnAnnulla_Click enables it again.
			btnSync.Enabled = false;
			// All three modes start the same way and differ only in the message; the mode is acted
			// on later in STEP1 and in OnRequestCRC_End.
			switch(currentOp)
			{
				case SyncOperations.DOWNLOAD:
				int rw1 = AddRowToDataGrid(_TL("Inizializzazione procedura sincronizzazione eeprom PC")); 
				SetStatusString(rw1, true);
				SyncEEprom_STEP1();
				break;
				case SyncOperations.UPLOAD:
				int rw2 = AddRowToDataGrid(_TL("Inizializzazione procedura sincronizzazione eeprom CENTRALE")); 
				SetStatusString(rw2, true);
				SyncEEprom_STEP1();
				break;
				case SyncOperations.ONLINE:
				int rw3 = AddRowToDataGrid(_TL("Inizializzazione modalità ON-LINE")); 
				SetStatusString(rw3, true);
				SyncEEprom_STEP1();
				break;
			}			
		}
		
		void SyncEEprom_STEP1()
		{
			// From here the run can be cancelled; SafeCloseConnection hides the button again.
			btnAnnulla.Show();
			btnAnnulla.Enabled = true;
			
			if(pa4==null)
			{
				int rw = AddRowToDataGrid(_TL("Errore sullo strato PA4"));
				SetStatusString(rw, false); 
				return;
			}
			
			// 2 is the pending marker the loop below waits on.
			esitoConnessione = 2;
			// Clearing the grid also removes the initialisation row added by btnSync_Click, and
			// row indexes restart at zero.
			dgSync.Rows.Clear();
			
			int row_connessione = AddRowToDataGrid(_TL("Connessione alla centrale..."));
			
			int IDC = Xtream6Class.IDCentrale;
			int CodiceClienteInt = Convert.ToInt32(Xtream6Class.mainP.CodiceCliente);
			int VersEE = Xtream6Class.VersioneEE;
			
			int codice_accesso = 0, codice_programmazione = 0;
			// The codes are taken from the EEPROM image, which the text boxes keep updated, not
			// from the text boxes themselves.
			codice_accesso = QConvert.GetIntOrZero(CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericAnd_A_F_String(current_eeprom.codici_servizio.accesso.cifre));
			codice_programmazione = QConvert.GetIntOrZero(CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericAnd_A_F_String(current_eeprom.codici_servizio.programmazione.cifre));
			
			// The wait below ends only through these callbacks: onConnessioneStabilita sets 1,
			// onErroreConnessione sets the error code.
			stabilisciConnessioneAsync = new ProtocolloA4.StabilisciConnessione_Async(CodiceClienteInt, IDC, VersEE, 
			                                                                          codice_accesso, codice_programmazione,
			                                                                          this.pa4, 
			                                                                          pa4.GetConnection().ReciveTimeout,
			                                                                          
			                                                                          new ProtocolloA4.StabilisciConnessione_Async.OnEnded(onConnessioneStabilita), 
			                                                                          new ProtocolloA4.StabilisciConnessione_Async.OnError(onErroreConnessione));
			
			// Waits on the UI thread, sleeping 150 ms and pumping messages so the grid, the timer
			// and Annulla stay responsive; the loop has no timeout of its own.
			while(esitoConnessione == 2)
			{
				System.Threading.Thread.Sleep(150);
				Application.DoEvents();
			}
			
			int CODE_RES = 		esitoConnessione;
			
			// A RealTimeOnly connection is reported as -4 whatever the handshake returned, so no
			// sync runs over it.
			if(pa4.RealTimeOnly)
			{
				CODE_RES = -4; //Non è possibile effettuare sincronizzazioni in quanto la connessione è stata stabilita con un link lungo
			}
			
			// -6 counts as success here, so the connection row turns OK; the user must then
			// confirm in the Yes/No dialog below, and No closes the connection.
			bool esitoFinale = CODE_RES == 1;
			
			if(CODE_RES == -6)
			{
				esitoFinale = true;
			}
			
			SetStatusString(row_connessione, esitoFinale);
			
			if(!esitoFinale)
			{
				// A code outside 0 to -5 adds only the newline to the message.
				string ss = "\n";
				if(CODE_RES==0) ss += _TL("La centrale non risponde");
				else if(CODE_RES==-1) ss += _TL("Tipo centrale non congruo");
				else if(CODE_RES==-2) ss += _TL("Codice centrale non congruo");
				else if(CODE_RES==-3) ss += _TL("Versione eeprom non congrua");
				else if(CODE_RES==-4) ss += _TL("Autorizzazione negata");
				else if(CODE_RES==-5) ss += _TL("Connessione non avvenuta");
				
				SafeCloseConnection();
				MessageBox.Show(_TL("Impossibile stabilire una connessione con la centrale.")+ss, 
				                _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			
			if(CODE_RES == -6)
			{
				DialogResult dr_res = MessageBox.Show(_TL("La centrale a cui ci si sta collegando non ha un codice di telegestione impostato.\nProcedere?"),
				                _TL("Attenzione"),
				                MessageBoxButtons.YesNo, 
				                MessageBoxIcon.Warning);
				if(dr_res == DialogResult.No)
				{
					SafeCloseConnection();
					return;
				}
				else
					CODE_RES=1;
			}
			// Firmware below 0x00010000 only produces a warning before an upload; the sequence
			// continues either way.
			if(pa4.VersioneSwCentrale < 0x00010000 && currentOp == SyncOperations.UPLOAD)
			{
				MessageBox.Show(_TL("ATTENZIONE – Si sta tentando di riprogrammare una centrale con una versione di firmware non aggiornata.\nAlcuni dei parametri impostati potrebbero non avere l’effetto desiderato. Si consiglia di aggiornare la centrale all’ultima versione disponibile."),
				                _TL("Attenzione"), MessageBoxButtons.OK);
			}
			// The full read applies only to DOWNLOAD. It reads every segment, without the
			// per-segment comparison.
			if(currentOp == SyncOperations.DOWNLOAD && chkFullDownload.Checked)
			{
				DownLoadFullEEprom();
				return;
			}
			//Step di richiesta CRC
			row_getcrc = AddRowToDataGrid(_TL("Richiesta CRC segmenti EEPROM..."));
			// The CRC list arrives asynchronously: OnRequestCRC_End continues the sequence and
			// OnRequestCRC_Error stops it.
			reqCRC = new ProtocolloA4.RequestCRCList(pa4,60000,false, 
				                                   new ProtocolloA4.RequestCRCList.OnProgress(OnRequestCRC_Progess), 
				                                   new ProtocolloA4.RequestCRCList.OnEnded(OnRequestCRC_End),
				                                   new ProtocolloA4.RequestCRCList.OnError(OnRequestCRC_Error));
		}
		
		void DownloadEEprom_STEP2()
		{
			//Vengono presi i codici crc da quelli che vengono richiesti alla centrale
			Dictionary<ushort, ushort> lst_crcc = current_eeprom.GetSegmentInfo(pa4.DimensioneSegmento);
			// A count mismatch means the two segmentations disagree, so the run stops instead of
			// comparing unrelated segments.
			if(lst_crcc.Count != crc_list.Count)
			{
				int rw=AddRowToDataGrid(_TL("Errore controllo CRC"));
				SetStatusString(rw, false); 
				SafeCloseConnection();
				return;
			}
			
			//Si cerca se un codice è diverso nelle due liste
			Dictionary<int, int> lstSeg = new Dictionary<int, int>();
			foreach(ushort key in lst_crcc.Keys)
			{
				// A segment missing from the unit's list is treated as different and read again.
				if(!crc_list.ContainsKey(key) || crc_list[key] != lst_crcc[key])
				{
					// Maps byte offset to length, clipped to the image: with segment size 64 and a
					// 1000-byte image, key 15 gives offset 960 and end 1024, clipped to 1000, so
					// length 40.
					int dimensione_segmento = pa4.DimensioneSegmento;
		    		int start_offset = (int)key*pa4.DimensioneSegmento;
		    		int end_offset = start_offset+dimensione_segmento;
		    		if(current_eeprom.ByteCount<end_offset) end_offset = current_eeprom.ByteCount;

					lstSeg.Add(start_offset, end_offset-start_offset);
				}
			}
			
			row_read_bchunk = AddRowToDataGrid(_TL("Lettura EEProm centrale")+" [" + lstSeg.Count + "] " + _TL("segmenti") + "]");
			
			// Progress and completion go to the same handlers as the full read, so
			// OnRequestData_End verifies CRCs in both cases.
			reciveD = new ProtocolloA4.ReciveData(	pa4, 
				                                  	pa4.GetConnection().ReciveTimeout, 
			                                		false, //recive midle packet
				                                  	lstSeg, 
				                                	new ProtocolloA4.ReciveData.OnProgress(OnRequestData_Progess), 
				                                	new ProtocolloA4.ReciveData.OnEndedBytes(OnRequestData_End),
			                                    	new ProtocolloA4.ReciveData.OnError(OnRequestData_Error));
		}
		
		void DownLoadFullEEprom()
		{
			// The unit's CRC list checks the data read (an empty list fails the check).
			ReciveStatus rs_crc;
			// The CRC list is fetched synchronously through GetSyncResult with no callbacks,
			// before the full read starts.
			new ProtocolloA4.RequestCRCList(pa4, 60000, true, null, null, null).GetSyncResult(out crc_list, out rs_crc);
			if(crc_list == null) crc_list = new Dictionary<ushort, ushort>();
			row_read_bchunk = AddRowToDataGrid(_TL("Lettura EEProm centrale [tutti i segmenti]"));
			
			// ReciveEEprom takes no segment list; its chunks arrive keyed by byte offset in
			// OnRequestData_End and are merged into current_eeprom there.
			reciveE = new CoreLib.Connections.ProtocolloA4.ReciveEEprom(	pa4, 
				                                  	pa4.GetConnection().ReciveTimeout, 
			                                		false, //recive midle packet
				                                	new ProtocolloA4.ReciveEEprom.OnProgress(OnRequestData_Progess), 
				                                	new ProtocolloA4.ReciveEEprom.OnEnded(OnRequestData_End),
			                                    	new ProtocolloA4.ReciveEEprom.OnError(OnRequestData_Error));
		}
		
		/// <summary>
		/// Optionally keeps the unit's user area, then sends every segment whose CRC differs from
		/// the unit's. Segments are cut from a byte snapshot taken after the merge, so the merged
		/// user data is part of what gets compared and sent.
		/// </summary>
		void UploadEEprom_STEP2()
		{
			//Se l'opzione relativa al non sovrascrivere anche i dati utente è attiva, prima dell'upload, 
			//viene effettuato un download scaricando le informazioni utente e quindi aggiornando quelle dell'eeprom corrente
			if(!chkOverrideUserData.Checked)
			{
				int rwd = AddRowToDataGrid(_TL("Lettura informazione dati utente"));
				Dictionary<int, int> lstSegUtente;
				// lstSegUtente maps offsets to lengths, the same shape the download step passes to
				// ReciveData.
				bool userDataOk = pa4.GetUserArea(out lstSegUtente);
				SetStatusString(rwd, userDataOk); 
				
				if(userDataOk)
				{
					int rordu = AddRowToDataGrid(_TL("Download dati utente"));
					
					// This read runs synchronously through GetSyncResult, with no progress
					// callbacks, before the main transfer starts.
					ProtocolloA4.ReciveData recv_u = new ProtocolloA4.ReciveData(pa4, pa4.GetConnection().ReciveTimeout, 
					                                                             true, //recive midle packet
					                                                             lstSegUtente, null,null,null);
					Dictionary<int, byte[]> dt_utente = null;
					ReciveStatus rstatus;
					recv_u.GetSyncResult(out dt_utente, out rstatus);
					if(rstatus == ReciveStatus.OK) //Se l'operazione è andata a buon fine, si caricano i dati personalizzati
					{
						byte[] byEeP = current_eeprom.ToByteArray();
						foreach(int key in dt_utente.Keys)
						{
							for(int o = 0; o < dt_utente[key].Length;o++)
							{
								// Bytes past the end of the image are dropped: a 16-byte chunk at
								// offset 990 of a 1000-byte image writes only 10 bytes.
								if(key+o<byEeP.Length)
									byEeP[key+o] = dt_utente[key][o];
							}
						}
						// Reloading the whole image at offset 0 means the merged user bytes also
						// change the segment CRCs computed below.
						current_eeprom.FromByteArray(byEeP,0);
					}
					else userDataOk = false;
					
					SetStatusString(rordu, rstatus == ReciveStatus.OK); 
				}
				
				// Reached both when the user area could not be located and when reading it failed.
				if(!userDataOk)
				{
					MessageBox.Show(_TL("Si è verificato un errore durante la lettura delle informazioni utente"),
		                        _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					SafeCloseConnection();
					return;
				}
			}
			
			//Vengono presi i codici crc da quelli che vengono richiesti alla centrale
			Dictionary<ushort, ushort> lst_crcc = current_eeprom.GetSegmentInfo(pa4.DimensioneSegmento);
			if(lst_crcc.Count != crc_list.Count)
			{
				int rw=AddRowToDataGrid(_TL("Errore controllo CRC"));
				SetStatusString(rw, false); 
				SafeCloseConnection();
				return;
			}
			
			// Snapshot of the image after any user-data merge; every segment sent is copied from
			// it.
			byte[] byEE = current_eeprom.ToByteArray();
			
			Dictionary<int, byte[]> lstSeg = new Dictionary<int, byte[]>();
			foreach(ushort key in lst_crcc.Keys)
			{
				if(!crc_list.ContainsKey(key) || crc_list[key] != lst_crcc[key])
				{
					int dimensione_segmento = pa4.DimensioneSegmento;
		    		int start_offset = (int)key*pa4.DimensioneSegmento;
		    		int end_offset = start_offset+dimensione_segmento;
		    		if(current_eeprom.ByteCount<end_offset) end_offset = current_eeprom.ByteCount;
		    		
		    		// Each segment is a separate copy of the snapshot bytes, clipped to the image
		    		// end exactly as in the download step.
		    		byte[] nw_seg = new byte[end_offset-start_offset];
		    		for(int i=0; i<end_offset-start_offset;i++) nw_seg[i] = byEE[start_offset + i];
		    		
					lstSeg.Add(start_offset, nw_seg);
				}
			}
			
			row_read_bchunk = AddRowToDataGrid(_TL("Invio EEProm alla centrale")+" [" + lstSeg.Count + " " + _TL("segmenti") + "]");
			
			// OnSendData_End receives the packets left unacknowledged and then checks the global
			// CRC.
			sendD = new ProtocolloA4.SendData(pa4, pa4.GetConnection().ReciveTimeout, 
		                                	  false, //send midle packet
				                              lstSeg, 
				                              new ProtocolloA4.SendData.OnProgress(OnSendData_Progess), 
				                              new ProtocolloA4.SendData.OnEndedBytes(OnSendData_End),
			                                  new ProtocolloA4.SendData.OnError(OnSendData_Error));
		}
		
		void onErroreConnessione(int tipoErrore)
		{
			// Any value other than 2 ends the wait loop in SyncEEprom_STEP1.
			esitoConnessione = tipoErrore;
		}
		
		void onConnessioneStabilita()
		{
			esitoConnessione = 1;
		}
		
		#region RequestCRC
		
		void OnRequestCRC_Progess(int numSeg_recived)
		{
			// Guards the division by segment size: a 4096-byte EEPROM in 64-byte segments has 64
			// segments, so 16 received shows 25%.
			if(pa4.DimensioneSegmento>0)
			{
				int num_seg_ee = pa4.LunghezzaEEprom/pa4.DimensioneSegmento;
				int perc = 100*numSeg_recived/num_seg_ee;
				SetProgressBar(row_getcrc, perc);
			}
		}
		
		/// <summary>
		/// Fine CRC
		/// </summary>
		/// <param name="result"></param>
		/// <param name="reciveStatus"></param>
		void OnRequestCRC_End(Dictionary<ushort, ushort> result, ReciveStatus reciveStatus)
		{
			// The list is accepted only when it has exactly as many entries as current_eeprom has
			// segments of the unit's size; DOWNLOAD and ONLINE then read, UPLOAD writes.
			if(currentOp==SyncOperations.DOWNLOAD)
			{
				if(result.Count==current_eeprom.NumeroSegmenti(pa4.DimensioneSegmento))
				{
					SetStatusString(row_getcrc, true);
					crc_list = result;
					DownloadEEprom_STEP2();
				}
				else
				{
					SetStatusString(row_getcrc, false);
					int row = AddRowToDataGrid((result != null)
				                          ?_TL("il numero dei segmenti non corrisponde a quelli previsti. Ricevuti=")+result.Count+" "+_TL("Previsti=")+current_eeprom.NumeroSegmenti(pa4.DimensioneSegmento)
										  :_TL("il numero dei segmenti non corrisponde a quelli previsti."));
					SetStatusString(row, false);
					SafeCloseConnection();
				}
			}
			else if(currentOp==SyncOperations.UPLOAD)
			{
				Console.WriteLine("Lette "+result.Count+" coppie segmento/crc");
				if(result.Count==current_eeprom.NumeroSegmenti(pa4.DimensioneSegmento))
				{
					SetStatusString(row_getcrc, true);
					crc_list = result;
					UploadEEprom_STEP2();
				}
				else
				{
					SetStatusString(row_getcrc, false);
					int row = AddRowToDataGrid(_TL("il numero dei segmenti non corrisponde a quelli previsti"));
					SetStatusString(row, false);
					SafeCloseConnection();
				}
			}
			else if(currentOp==SyncOperations.ONLINE)
			{
				if(result.Count==current_eeprom.NumeroSegmenti(pa4.DimensioneSegmento))
				{
					SetStatusString(row_getcrc, true);
					crc_list = result;
					DownloadEEprom_STEP2();
				}
				else
				{
					SetStatusString(row_getcrc, false);
					int row = AddRowToDataGrid(_TL("il numero dei segmenti non corrisponde a quelli previsti"));
					SetStatusString(row, false);
					SafeCloseConnection();
				}
			}
		}
		
		void OnConnectEven(IConnectable.TipoEvento t)
		{
			// Only enqueues; all grid work is left to timer_conn_event_Tick, which runs on the UI
			// thread as a WinForms timer does.
			lock(lst_eventi_conn)
			{
				lst_eventi_conn.Add(t);
			}
		}
		
		
		void OnRequestCRC_Error(string descrizione_errore)
		{
			// A null description is ignored entirely, leaving the row and the connection as they
			// are.
			if(descrizione_errore == null) return;
			AppendStringToGrid(row_getcrc, descrizione_errore);
			SetStatusString(row_getcrc,false);
			SafeCloseConnection();
		}
		
		#endregion
		
		#region RequestData
		
		void OnRequestData_Progess(int percentuale_invio)
		{
			// The percentage is passed through unchanged; SetProgressBar clamps it to 0..100.
			SetProgressBar(row_read_bchunk, percentuale_invio);
		}
		
		/// <summary>
		/// Fine Request Data
		/// </summary>
		/// <param name="ack_pack"></param>
		/// <param name="reciveStatus"></param>
		void OnRequestData_End(Dictionary<int, byte[]> ack_pack, ReciveStatus reciveStatus)
		{
			// The transfer row is marked OK before verification; any corruption is reported on the
			// separate verification row added next.
			SetStatusString(row_read_bchunk,true);
			int row1 = AddRowToDataGrid(_TL("Verifica dati letti dalla centrale..."));
			
			//I dati ricevuti vengono messi nel buffer dati
			byte[] upd_eep = current_eeprom.ToByteArray();
			// Every received chunk is written into the image at its byte offset, dropping bytes
			// past the end, before the CRCs are recomputed.
			foreach(int off in ack_pack.Keys)
			{
				for(int i=0;i<ack_pack[off].Length;i++)
				{
					if(off+i<upd_eep.Length)
						upd_eep[off+i] = ack_pack[off][i];
				}
			}
			current_eeprom.FromByteArray(upd_eep,0);
			
			//Si procede dalla verifica del CRC dei dati recuperati
			
			//Vengono presi i codici crc da quelli che vengono richiesti alla centrale
			Dictionary<ushort, ushort> lst_crcc = current_eeprom.GetSegmentInfo(pa4.DimensioneSegmento);
			if(lst_crcc.Count != crc_list.Count)
			{
				int rw=AddRowToDataGrid(_TL("Errore controllo CRC"));
				SetStatusString(rw, false); 
				SafeCloseConnection();
				return;
			}
			
			//Si cerca se un codice è diverso nelle due liste
			Dictionary<int, int> lstSeg = new Dictionary<int, int>();
			foreach(ushort key in lst_crcc.Keys)
			{
				if(!crc_list.ContainsKey(key) || crc_list[key] != lst_crcc[key])
				{
					int dimensione_segmento = pa4.DimensioneSegmento;
		    		int start_offset = (int)key*pa4.DimensioneSegmento;
		    		int end_offset = start_offset+dimensione_segmento;
		    		if(current_eeprom.ByteCount < end_offset) end_offset = current_eeprom.ByteCount;

					lstSeg.Add(start_offset, end_offset-start_offset);
				}
			}
			Console.Out.WriteLine(lstSeg.Count.ToString());
			
			bool esitoDownload = false;
			// No segment still differing from crc_list means the read succeeded; otherwise the row
			// turns red and no save or event follows.
			if(lstSeg.Count == 0)
			{
				SetStatusString(row1,true);
				esitoDownload = true;
			}
			else
			{
				// Two segments still differing, for example, append " 2 pacchetti corrotti"
				// (translated) before the row is marked NON OK.
				AppendStringToGrid(row1, " " + lstSeg.Count + " " + _TL("pacchetti corrotti"));
				SetStatusString(row1,false);
				esitoDownload = false;
			}
			current_eeprom.FromByteArray(upd_eep,0);
			
			
			if(esitoDownload && currentOp == SyncOperations.DOWNLOAD)
			{
				//Salvataggio automatico dopo aver letto l'eeprom dal dispositivo
				current_eeprom.SaveToDB(Xtream6Class.mainP.CodiceCliente, 
				                        Xtream6Class.IDCentrale,
				                        Xtream6Class.VersioneEE,
				                        _TL("Salvataggio automatico a seguito di lettura eeprom centrale"), 
				                        true);

				// The global CRC of the saved image is stored in the shared
				// Xtream6Class.last_save_crc.
				Xtream6Class.last_save_crc = current_eeprom.GetGCRC();
				
				// Si carica l'etichetta che contiene i dati dell'eeprom appena salvata e si notifica l'operazione andata a buon fine 
				// se previsto da pacchetto di call back
				ActiveForm.LoadLabelEEprom(current_eeprom);
				
				// Closed before the callback runs, so the SYNC_DOWN_OK handler sees a disconnected
				// protocol object.
				SafeCloseConnection();
				InvokeEvent(TipoEvento.SYNC_DOWN_OK);
			}
			else if(esitoDownload && currentOp == SyncOperations.ONLINE)
			{
				//Salvataggio automatico dopo aver letto l'eeprom dal dispositivo
				current_eeprom.SaveToDB(Xtream6Class.mainP.CodiceCliente, 
				                        Xtream6Class.IDCentrale,
				                        Xtream6Class.VersioneEE,
				                        _TL("Salvataggio automatico precedente alla sincronizzazione Spot"),
				                        true);
				
				Xtream6Class.last_save_crc = current_eeprom.GetGCRC();
				
				// Si carica l'etichetta che contiene i dati dell'eeprom appena salvata e si notifica l'operazione andata a buon fine 
				// se previsto da pacchetto di call back
				ActiveForm.LoadLabelEEprom(current_eeprom);
				// No SafeCloseConnection in this branch: in ONLINE mode the link stays open after
				// SPOT_READY, and Dispose leaves it connected too.
				InvokeEvent(TipoEvento.SPOT_READY);
			}
		}
		
		void OnRequestData_Error(string descrizione_errore)
		{
			// Only marks the transfer row failed; it does not close the connection.
			AppendStringToGrid(row_read_bchunk,descrizione_errore);
			SetStatusString(row_read_bchunk,false);
		}
		
		#endregion
		
		#region SendData
		
		void OnSendData_Progess(int percentuale_invio)
		{
			SetProgressBar(row_read_bchunk, percentuale_invio);
		}
		
		/// <summary>
		/// Upload succeeds only when every packet was acknowledged and the unit's global CRC equals
		/// current_eeprom.GetGCRC(). The connection is closed before the outcome is shown, so it is
		/// released whatever the result.
		/// </summary>
		void OnSendData_End(Dictionary<int, int> non_ack_pack, ReciveStatus reciveStatus)
		{
			SetProgressBar(row_read_bchunk, 100);
			int row1 = AddRowToDataGrid(_TL("Verifica dati scritti sulla centrale..."));
			
			bool esitoUpload = false;
			Console.Out.WriteLine(non_ack_pack.Count.ToString());
			
			if(non_ack_pack.Count>0)
			{
				AppendStringToGrid(row1, " " + non_ack_pack.Count + " " + _TL("pacchetti corrotti"));
			}
			else
			{
				//Verifica del valore crc
				ushort gcrc;
				// The global CRC request is tried once more after a one-second pause; if both
				// attempts fail the upload counts as failed.
				bool esito_crc = pa4.RequestGlobalCRC(out gcrc);
				if(!esito_crc)
				{
					System.Threading.Thread.Sleep(1000);
					esito_crc = pa4.RequestGlobalCRC(out gcrc);
				}

				if(esito_crc)
				{
					//Verifica con il crc dell'EEProm
					ushort ee_crc = current_eeprom.GetGCRC();
					esitoUpload = ee_crc == gcrc;
				}
			}
			
			SafeCloseConnection();
			
			if(esitoUpload)
			{
				SetStatusString(row1,true);
				
				//Salvataggio automatico dopo aver scritto l'eeprom sul dispositivo
				current_eeprom.SaveToDB(Xtream6Class.mainP.CodiceCliente, 
				                        Xtream6Class.IDCentrale,
				                        Xtream6Class.VersioneEE,
				                        _TL("Salvataggio automatico a seguito di scrittura eeprom centrale"), 
				                        true);

				Xtream6Class.last_save_crc = current_eeprom.GetGCRC();
				
				//Si carica l'etichetta che contiene i dati dell'eeprom appena salvata e si notifica l'operazione andata a buon fine
				//se previsto da pacchetto di call back
				ActiveForm.LoadLabelEEprom(current_eeprom);
				InvokeEvent(ctrlSyncEEprom.TipoEvento.SYNC_UP_OK);
			}
			else
			{
				SetStatusString(row1,false);
			}
		}
		
		void OnSendData_Error(string descrizione_errore)
		{
			AppendStringToGrid(row_read_bchunk,descrizione_errore);
			SetStatusString(row_read_bchunk,false);
		}
		
		#endregion
		
		#region Management of DataGridView
		
		/// <summary>
		/// Logs the text, appends a row with progress 0 and returns its index; if adding fails the
		/// exception is swallowed and 0 is returned.
		/// </summary>
		int AddRowToDataGrid(string testo)
		{
			Xtream6Class.mainP.GestoreLog.WriteLine(testo);
			
			int out_a = 0;
			// All four grid helpers lock on dgSync, so their updates do not interleave.
			lock(dgSync)
			{
				try
				{
				out_a = dgSync.Rows.Add();
				dgSync[dgv_operazione.Index, out_a].Value = testo;
				dgSync[dgv_avanzamento.Index, out_a].Value = 0;
				dgSync.Refresh();
				// Pumping messages here repaints the grid while the caller keeps the UI thread
				// busy.
				Application.DoEvents();
				}
				catch(Exception){}
			}
			return out_a;
		}
		
		void SetStatusString(int nr, bool status)
		{
			lock(dgSync)
			{
				try
				{
				// Out-of-range row indexes are ignored; this covers indexes left over from before
				// dgSync.Rows.Clear in STEP1.
				if(dgSync.Rows.Count > nr)
				{
					string aggOk = "";
					if(status)
					{
						// OK fills the bar to 100 and turns the text green; NON OK empties it to 0
						// and turns it red.
						SetProgressBar(nr, 100);
						aggOk = "   "+ _TL("OK");
						dgSync[dgv_operazione.Index, nr].Style.ForeColor = Color.Green;
					}
					else
					{
						SetProgressBar(nr, 0);
						aggOk = "   "+ _TL("NON OK");
						dgSync[dgv_operazione.Index, nr].Style.ForeColor = Color.Red;
					}
					
					// The suffix is appended to the existing text, so marking one row twice shows
					// both suffixes.
					dgSync[dgv_operazione.Index, nr].Value = dgSync[dgv_operazione.Index, nr].Value.ToString() + aggOk;
					Xtream6Class.mainP.GestoreLog.WriteLine(dgSync[dgv_operazione.Index, nr].Value.ToString());
					dgSync.Refresh();
					Application.DoEvents();
				}
				}catch{}
			}
		}
		
		void AppendStringToGrid(int nr, string str)
		{
			lock(dgSync)
			{
				try
				{
				if(dgSync.Rows.Count > nr)
				{
					dgSync[dgv_operazione.Index, nr].Value = dgSync[dgv_operazione.Index, nr].Value.ToString() + str;
				}
				}catch{}
			}
		}
		
		void SetProgressBar(int numero_riga_dg, int perc)
		{
			lock(dgSync)
			{
				try
				{
				if(dgSync.Rows.Count > numero_riga_dg)
				{
					// Clamps to 0..100, e.g. 130 becomes 100 and -5 becomes 0.
					if(perc<0) perc = 0;
					if(perc>100) perc = 100;
					
					dgSync[dgv_avanzamento.Index, numero_riga_dg].Value = perc;
					dgSync.Refresh();
				}
				}catch{}
			}
		}
		
		#endregion
		
		
		/// <summary>
		/// Tears down in three guarded steps: BYE only while IamConnected is set, EndConnection
		/// only while still connected, then IamConnected is cleared. It adds its own grid row,
		/// waits 250 ms and restores the buttons for a new run.
		/// </summary>
		void SafeCloseConnection()
		{
			int rncl = AddRowToDataGrid(_TL("Chiusura connessione..."));
			
			if(this.pa4!=null)
			{
				if(this.pa4.IamConnected)
					this.pa4.SendCmdBYE();
			}
			
			if(this.pa4!=null)
			{
				if(this.pa4.isConnected())
					this.pa4.EndConnection();
			}

			if(this.pa4!=null)
			{
				this.pa4.IamConnected = false;
			}

			
			System.Threading.Thread.Sleep(250);
			SetStatusString(rncl, true);
			btnSync.Enabled = true;
			
			btnAnnulla.Enabled=false;
			btnAnnulla.Hide();
		}
		
		void btnAnnulla_Click(object sender, EventArgs e)
		{
			// Adds its own row and hides the button at once, so it cannot be pressed twice.
			int rn_a = AddRowToDataGrid(_TL("Richiesta interruzione processo..."));
			btnAnnulla.Hide();
			Application.DoEvents();
			
			// Each operation handle that has been created is asked to cancel.
			if(stabilisciConnessioneAsync!=null)
				stabilisciConnessioneAsync.AnnullaAsyncOp();
			
			if(reqCRC!=null)
				reqCRC.AnnullaAsyncOp();
			
			if(sendD!=null)
				sendD.AnnullaAsyncOp();
			
			if(reciveD!=null)
				reciveD.AnnullaAsyncOp();
			
			// About five seconds (100 steps of 50 ms) of progress on this row, pumping messages,
			// before the link is ended.
			for(int i=0;i<100;i++)
			{
				SetProgressBar(rn_a, i);
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			
			if(pa4!=null)
			{
				// BYE and EndConnection are sent here without the IamConnected and isConnected
				// checks that SafeCloseConnection makes.
				pa4.SendCmdBYE();
				pa4.EndConnection();
				SetStatusString(rn_a,true);
				btnSync.Enabled = true;
			}
		}

		#region Gestione codici nome utente e password
		
		void txtCodiceAcc_TextChanged(object sender, EventArgs e)
		{
			// Every edit goes straight into the image's access code, so the next connection
			// attempt and the next save use it.
			CoreLib.EEProm.BITMAP8.SetCrossNibbleNumericAnd_A_F_String(current_eeprom.codici_servizio.accesso.cifre, txtCodiceAcc.Text);
		}
		
		void txtCodiceProg_TextChanged(object sender, EventArgs e)
		{
			// Every edit goes straight into the image's programming code, the same way as the
			// access code.
			CoreLib.EEProm.BITMAP8.SetCrossNibbleNumericAnd_A_F_String(current_eeprom.codici_servizio.programmazione.cifre,txtCodiceProg.Text);
		}
		
		void button1_Click(object sender, EventArgs e)
		{
			// Shows the code fields and hides the button that opened them; nothing in this control
			// hides them again.
			grpCodici.Show();
			btnShowCode.Hide();
		}

		#endregion
		
		
		/// <summary>
		/// Takes at most one queued event per tick, so a burst of events appears one per second in
		/// arrival order.
		/// </summary>
		void timer_conn_event_Tick(object sender, EventArgs e)
		{
			bool ev_found = false;
			// BUSY here is only an initial value; the switch runs only when ev_found is true.
			IConnectable.TipoEvento tp_current = IConnectable.TipoEvento.BUSY;



			lock(lst_eventi_conn)
			{
				if(lst_eventi_conn.Count>0)
				{
					ev_found = true;
					tp_current = lst_eventi_conn[0];
					lst_eventi_conn.RemoveAt(0);
				}
			}
			
			if(ev_found)
			{
				switch(tp_current)
				{
					// Event kinds not listed below are dropped silently.
					default: break;
					
					case IConnectable.TipoEvento.CALL: //si sta tentando di comporre il telefono
					AddRowToDataGrid(_TL("Composizione numero in corso...."));
					break;
					
					case CoreLib.Connections.IConnectable.TipoEvento.BUSY:
					int row_num = AddRowToDataGrid(_TL("Linea occupata."));
					SetStatusString(row_num, false);
					break;
					
					case IConnectable.TipoEvento.NO_CARRIER:
					int row_num2 = AddRowToDataGrid(_TL("Linea non disponibile."));
					SetStatusString(row_num2, false);
					break;
					
					case IConnectable.TipoEvento.DISCONNECT:
					AddRowToDataGrid(_TL("Disconnessione avvenuta."));
					break;
					
					case IConnectable.TipoEvento.ERROR:
					int row_num3 = AddRowToDataGrid(_TL("Errore durante la connessione."));
					SetStatusString(row_num3, false);
					break;
					
					case IConnectable.TipoEvento.RECALL:
					AddRowToDataGrid(_TL("Ricomposizione numero per salto segreteria....."));
					break;
					
					case IConnectable.TipoEvento.WAIT_RECALL:
					AddRowToDataGrid(_TL("In attesa di richiamata da centrale..."));
					break;
				}
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			// Outside ONLINE mode the underlying connection is disconnected when disposing, if it
			// is still connected; ONLINE leaves it open, as its download path does.
			if(currentOp != SyncOperations.ONLINE)
			{
				if (disposing && pa4 != null && pa4.GetConnection() != null)
				{
					if (pa4.GetConnection().IsConnected)
					{
						pa4.GetConnection().Disconnect();
					}
				}
			}
			base.Dispose(disposing);
		}
	}
}
