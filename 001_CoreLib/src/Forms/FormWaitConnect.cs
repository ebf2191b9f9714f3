/*
 * Shows a waiting window while a modem connection is opened on a worker thread, then closes itself
 * on success or switches to a failed state. The constructor starts BeginConnect on its own thread
 * and a 500 ms UI timer. Progress events arrive on the worker thread and are only added to a
 * locked queue; the timer takes them off one per tick to update the label. When the worker ends,
 * the timer calls CloseMe, which uses operazione_ok and annullato to choose the final state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;
using CoreLib.CentraleLIB;
using CoreLib.Connections;

namespace CoreLib.Forms
{
	public class FormWaitConnect:Form
	{
		private string _TL(string s){
            return mp.GestoreLingua.GetStaticTranslation(s);
        }
		
		private System.Windows.Forms.Timer tmr_prog;
		private System.Threading.Thread th_main;
		/// <summary>
		/// Set by the cancel button on the UI thread and read by the worker and the timer; once
		/// true it forces operazione_ok to false.
		/// </summary>
		private bool annullato=false;
		
		private ModemConnection conn;

		/// <summary>Operazione done OK
		/// </summary>
		public bool operazione_ok=false;
		
		private CoreLib.CentraleLIB.MainParameters mp;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ProgressBar pgBar;
		private System.Windows.Forms.Button btnAnnulla;
		
		//************************************************************************/
		
		private List<IConnectable.TipoEvento> lst_eventi_conn=new List<IConnectable.TipoEvento>();
		
		/// <summary>
		/// mp must not be null, because skinning, translation and _TL all go through it.
		/// </summary>
		public FormWaitConnect(CoreLib.CentraleLIB.MainParameters mp,ModemConnection conn)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			this.mp=mp;
			this.conn=conn;
			
			mp.GestoreSkin.ApplyToForm(this);
			
			mp.GestoreLingua.TranslateForm(this);
			this.Text=_TL("Connessione Modem");
			
			// The worker starts before the timer exists, but the timer only polls th_main.IsAlive,
			// so a worker that finishes early is still seen on the first tick.
			th_main=new Thread(new ThreadStart(this.BeginConnect));
			th_main.Name="th_frm_wait_connect";
			th_main.Start();
			Application.DoEvents();
			
			tmr_prog=new System.Windows.Forms.Timer();
			tmr_prog.Interval=500;
			tmr_prog.Tick+=new EventHandler(this.tmr_prog_Tick);
			tmr_prog.Start();
			Application.DoEvents();
		}
		
		void BeginConnect()
		{
			// Starts as success: if conn is already connected, no connect is tried and the form
			// closes as successful.
			this.operazione_ok=true;
			if(!this.conn.IsConnected)
			{
				// The callback runs on the connecting thread, so OnConnectEvent never touches
				// controls and only queues the event.
				this.conn.SetEvent(new IConnectable.OnProgress(this.OnConnectEvent));
				conn.MainParameters=this.mp;
				
				bool res=this.conn.Connect();
				// Keeps the worker alive one more second after Connect returns, which gives the
				// timer about two more ticks before it sees the thread has ended.
				Thread.Sleep(1000);
				// The non-short-circuit & combines the result with the cancel flag, so a connect
				// that succeeds after a cancel still gives false.
				this.operazione_ok=res & !this.annullato;
			}
		}
		
		
		void tmr_prog_Tick(object sender, EventArgs e)
		{
			// With Maximum 1000 and Step 7, PerformStep reaches 1000 on the 143rd tick (about 71
			// seconds), and the bar then starts again from 0.
			pgBar.PerformStep();
			if(pgBar.Value==pgBar.Maximum)
			pgBar.Value=0;
			
			// The end of the worker is checked before the cancel flag, so a cancelled form still
			// reaches CloseMe.
			if(!th_main.IsAlive)
			{
				tmr_prog.Stop();
				this.CloseMe();
				return;
			}
			
			// After a cancel, queued events are no longer shown and the cancel message stays.
			if(this.annullato)
			return;
			
			//----------------------------
			
			bool res=false;
			IConnectable.TipoEvento t=IConnectable.TipoEvento.BUSY;
			// Only one event is taken per tick, so a burst of events is shown in arrival order at
			// one per 500 ms.
			lock(this.lst_eventi_conn)
			{
				if(this.lst_eventi_conn.Count>0)
				{
					res=true;
					t=this.lst_eventi_conn[0];
					this.lst_eventi_conn.RemoveAt(0);
				}
			}
			
			if(res)
			{
				// CONNECT and DISCONNECT leave the label as it is.
				switch(t)
				{
					case IConnectable.TipoEvento.CALL:
						this.lblTitle.Text=_TL("Composizione numero in corso....");
						break;
					case IConnectable.TipoEvento.CONNECT:
						break;
					case IConnectable.TipoEvento.BUSY:
						this.lblTitle.Text=_TL("Linea occupata.");
						break;
					case IConnectable.TipoEvento.NO_CARRIER:
						this.lblTitle.Text=_TL("Linea non disponibile.");
						break;
					case IConnectable.TipoEvento.ERROR:
						this.lblTitle.Text=_TL("Errore durante la connessione.");
						break;
					case IConnectable.TipoEvento.RECALL:
						this.lblTitle.Text=_TL("Ricomposizione numero per salto segreteria.....");
						break;						
					case IConnectable.TipoEvento.WAIT_RECALL:
						this.lblTitle.Text=_TL("In attesa di richiamata da centrale...");
						break;						
				}
			}
		}
		

		void CloseMe()
		{
			this.btnAnnulla.Enabled=true;
			// Checks the cancel flag again because annullato may be set after the worker has
			// computed its result.
			this.operazione_ok&=!annullato;
			// On failure the form stays open: the last event text turns red, and the button
			// becomes a close button tagged "CLOSE".
			if(!this.operazione_ok)
			{
				if(annullato)
				lblTitle.Text=_TL("Operazione annullata.");
				pgBar.Hide();
				lblTitle.ForeColor=Color.Red;
				btnAnnulla.Text=_TL("Chiudi");
				btnAnnulla.Tag="CLOSE";
				
				return;
			}
			
			this.Close();
		}
		
		
		void OnConnectEvent(IConnectable.TipoEvento t)
		{
			lock(this.lst_eventi_conn)
			{
				this.lst_eventi_conn.Add(t);
			}
		}
		
		void btnAnnulla_Click(object sender, EventArgs e)
		{
			// Only CloseMe sets the "CLOSE" tag, so this branch runs only after an attempt has
			// ended without success.
			if(btnAnnulla.Tag!=null && btnAnnulla.Tag.ToString()=="CLOSE")
			{
				this.Close();
				return;
			}
			
			// Clears pending events so that no queued progress text overwrites the cancel message;
			// the button stays disabled until CloseMe enables it again.
			this.annullato=true;
			lock(this.lst_eventi_conn)
			{
				this.lst_eventi_conn.Clear();
			}
			
			Application.DoEvents();
			this.pgBar.Value=0;
			this.lblTitle.Text=_TL("Operazione annullata.")+" "+_TL("Attendere chiusura modem....");
			this.btnAnnulla.Enabled=false;
			Application.DoEvents();
			Application.DoEvents();
			try{
				// Exceptions are ignored here; the outcome is decided once the worker thread ends.
				this.conn.Disconnect();
			}catch{}			
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.pgBar = new System.Windows.Forms.ProgressBar();
			this.btnAnnulla = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(12, 21);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(146, 20);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Inizializzazione...";
			// 
			// pgBar
			// 
			this.pgBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pgBar.Location = new System.Drawing.Point(16, 44);
			this.pgBar.Maximum = 1000;
			this.pgBar.Name = "pgBar";
			this.pgBar.Size = new System.Drawing.Size(446, 23);
			this.pgBar.Step = 7;
			this.pgBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pgBar.TabIndex = 1;
			// 
			// btnAnnulla
			// 
			this.btnAnnulla.Location = new System.Drawing.Point(196, 81);
			this.btnAnnulla.Name = "btnAnnulla";
			this.btnAnnulla.Size = new System.Drawing.Size(75, 23);
			this.btnAnnulla.TabIndex = 2;
			this.btnAnnulla.Text = "Annulla";
			this.btnAnnulla.UseVisualStyleBackColor = true;
			this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
			// 
			// FormWaitConnect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(474, 116);
			this.Controls.Add(this.btnAnnulla);
			this.Controls.Add(this.pgBar);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormWaitConnect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Connessione Modem";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
	
}
