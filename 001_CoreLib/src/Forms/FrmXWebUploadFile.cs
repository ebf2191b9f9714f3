/*
 * Uploads one or more local files to a web server as a series of HTTP GET requests and reports the
 * outcome in message boxes. Each file is read fully into memory. The upload then sends a begin
 * request with a random session ID, the destination name and the password, then append requests
 * with up to 1024 bytes each as altered Base64, and finally an end request. A request succeeds
 * only if the response starts with "OK", and the first failure stops all further sends. publish_ok
 * becomes true only after every file was sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using CoreLib.CentraleLIB;

namespace CoreLib.Forms
{
	public class FrmXWebUploadFile : Form
	{
		private string _TL(string s){
            return mp.GestoreLingua.GetStaticTranslation(s);
        }

		public bool publish_ok = false;
		/// <summary>
		/// Maps source path to destination name; when it is null, the single src_fname/dst_fname
		/// pair from the first constructor is used.
		/// </summary>
		private Dictionary<string,string> ht_files;
		
		/* ************************************************************************ */
		/* Forms generated code                                                     */
		/* ************************************************************************ */
		#pragma warning disable 1591
		private IContainer components;
		private System.Windows.Forms.TextBox txtHost;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtPw;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ProgressBar pgbar;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.txtHost = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPw = new System.Windows.Forms.TextBox();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.pgbar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// txtHost
			// 
			this.txtHost.Location = new System.Drawing.Point(5, 25);
			this.txtHost.Name = "txtHost";
			this.txtHost.Size = new System.Drawing.Size(423, 20);
			this.txtHost.TabIndex = 1;
			this.txtHost.Text = "http://";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(2, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Host:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(2, 63);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Password:";
			// 
			// txtPw
			// 
			this.txtPw.Location = new System.Drawing.Point(5, 79);
			this.txtPw.Name = "txtPw";
			this.txtPw.Size = new System.Drawing.Size(101, 20);
			this.txtPw.TabIndex = 3;
			this.txtPw.UseSystemPasswordChar = true;
			// 
			// btnSend
			// 
			this.btnSend.Location = new System.Drawing.Point(353, 141);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(75, 23);
			this.btnSend.TabIndex = 5;
			this.btnSend.Text = "Pubblica";
			this.btnSend.UseVisualStyleBackColor = true;
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(12, 141);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "Chiudi";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// pgbar
			// 
			this.pgbar.Location = new System.Drawing.Point(6, 105);
			this.pgbar.Name = "pgbar";
			this.pgbar.Size = new System.Drawing.Size(422, 23);
			this.pgbar.Step = 1;
			this.pgbar.TabIndex = 7;
			this.pgbar.Visible = false;
			// 
			// FrmXWebUploadFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(440, 176);
			this.Controls.Add(this.pgbar);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtPw);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtHost);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FrmXWebUploadFile";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pubblicazione file su XWEB";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#pragma warning restore 1591

		/* ************************************************************************ */
		/* Form core                                                                */
		/* ************************************************************************ */
		private CoreLib.CentraleLIB.MainParameters mp;	
		
		public FrmXWebUploadFile(CoreLib.CentraleLIB.MainParameters mp,string src_filename,string dst_filename)
		{
			this.InitializeComponent();
			this.mp=mp;
			
			this.src_fname=src_filename;
			this.dst_fname=dst_filename;
		}
		
		public FrmXWebUploadFile(CoreLib.CentraleLIB.MainParameters mp,Dictionary<string,string> ht_files)
		{
			this.InitializeComponent();
			this.mp=mp;
			
			this.ht_files=ht_files;
		}
		
		//************************************************************************
		
		/// <summary>Source file Name
		/// </summary>
		private string src_fname="";
		/// <summary>Destination file name
		/// </summary>
		private string dst_fname="";
		
		/// <summary>Last error of sending file
		/// </summary>
		private string last_error="";

		/// <summary>True if sending file is OK
		/// </summary>
		/// <param name="dest_fname">Filename to preserv on XWebServer</param>
		/// <returns></returns>
		private bool SendFile(string remoteUrl,string filepath,string dest_fname,string password)
		{
			// A missing file returns false and leaves last_error unchanged.
			if(!File.Exists(filepath))
			return false;
			try{
				// Reads one byte at a time into a list, so the whole file is held in memory before
				// any request is made.
				List<byte> lst_bytes=new List<byte>();
				var fs=new FileStream(filepath,FileMode.Open,FileAccess.Read);
				int b;
				while((b=fs.ReadByte())>=0){
					lst_bytes.Add((byte)b);
				}
				fs.Close();
				
				// Padded to nine digits, for example 42 becomes "000000042".
				string sessionID=this.NewSessionNumber().ToString("000000000");
				bool OK=MakeGetCall(remoteUrl+this.GetBeginUrl(sessionID,dest_fname,password));
				if(OK)
				{
					// The progress bar is shown only when more than one chunk is needed; its
					// Maximum is the byte count and each append moves it forward by 1024.
					int data_append_len=1024;
					if(lst_bytes.Count>data_append_len)
					{
						this.pgbar.Minimum=0;
						this.pgbar.Maximum=lst_bytes.Count;
						this.pgbar.Step=data_append_len;
						this.pgbar.Show();
					}
					byte[] data=lst_bytes.ToArray();
					
					int pos=0;
					// Example: a 3000-byte file gives appends at pos 0, 1024 and 2048, and the
					// last one carries 952 bytes. An empty file skips the appends and goes
					// straight from begin to end.
					while(OK && pos<data.Length){
						this.pgbar.PerformStep();
						Application.DoEvents();
						string url=this.GetAppendUrl(sessionID,data,pos,data_append_len);
						OK=this.MakeGetCall(remoteUrl+url);
						pos+=data_append_len;
					}
					// The end request is sent only if every append succeeded.
					if(OK)
					OK=this.MakeGetCall(remoteUrl+this.GetEndUrl(sessionID));
					this.pgbar.Hide();					
				}
				return OK;
			}catch(Exception exc){
				this.last_error=exc.Message;
				return false;
			}			

		}
		
		/// <summary>Session number between 1 and 999999998
		/// </summary>
		private int NewSessionNumber()
		{
			// Four bytes from the cryptographic generator form an unsigned value.
			byte[] buf=new byte[4];
			using(var rng=new RNGCryptoServiceProvider())
			{
				rng.GetBytes(buf);
			}
			uint v=BitConverter.ToUInt32(buf,0);
			// The modulo gives 0 to 999999997 and adding one gives 1 to 999999998, which always
			// fits in an int; for example v = 999999998 maps to 1.
			return (int)(v%999999998u)+1;
		}
		
		/// <summary>Make Get url
		/// </summary>
		private bool MakeGetCall(string url)
		{
			try{
				WebClient web=new WebClient();
				// A new WebClient is made for each call; any reply body that does not start with
				// "OK" is kept in last_error for the caller's message.
				string text=web.DownloadString(url);
				if(!text.StartsWith("OK"))
					this.last_error=text;
				return text.StartsWith("OK");
			}catch(Exception exc){
				
				// Network and HTTP errors are shown in a message box here before false is
				// returned.
				MessageBox.Show(	_TL("Si è verificato un errore durante la pubblicazione del file:")+
				                	exc.Message,_TL("Errore"),
				                	MessageBoxButtons.OK,
				                	MessageBoxIcon.Error);
				
				this.last_error=exc.Message;
				return false;
			}
		}
		
		private string GetBeginUrl(string sessionID,string filename,string password)
		{
			// Filename and password are percent-escaped; sessionID holds only digits.
			return "/upload.data?optype=begin&sessionid="+sessionID+"&filename="+Uri.EscapeDataString(filename)+"&password="+Uri.EscapeDataString(password);			
		}
		
		private string GetAppendUrl(string sessionID,byte[] data,int start,int len)
		{
			try{
				// Trims the last chunk to the bytes left, for example start 2048, len 1024 and
				// length 3000 give len 952.
				if(start+len>data.Length)
					len=data.Length-start;
					
				string b64=Convert.ToBase64String(data, start, len);
				// '/' becomes '-' and the '=' padding becomes '_'.
				string enc64=b64.Replace("/", "-");
				enc64=enc64.Replace("=", "_");

				
				return 	"/upload.data?optype=append"+
						"&sessionid="+sessionID+
						"&data="+enc64;
				
			}catch{return "";}
		}

		private string GetEndUrl(string sessionID)
		{
			return "/upload.data?optype=end&sessionid="+sessionID;
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			this.btnSend.Enabled=false;
			Application.DoEvents();
			
			bool OK=true;
			// Single-file mode, used when the first constructor left ht_files null.
			if(this.ht_files==null){
				OK=this.SendFile(	this.txtHost.Text,
									this.src_fname,
									this.dst_fname,
									this.txtPw.Text);
			}else{
				foreach(string src_fname in this.ht_files.Keys)
				{
					string dst_fname=this.ht_files[src_fname];
					
					// After a failure the loop keeps running but sends nothing, so last_error
					// keeps the message of the first failure.
					if(OK)
						OK=this.SendFile(	this.txtHost.Text,
											src_fname,
											dst_fname,
											this.txtPw.Text);
				}
			}
			
			if(!OK){
				MessageBox.Show(_TL("Si è verificato un errore durante la pubblicazione del file:")+this.last_error,
				                _TL("Errore"),
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
				// Send is enabled again so the user can change the host or password and retry, and
				// publish_ok stays false.
				this.btnSend.Enabled=true;
				return;
			}
			
			MessageBox.Show(_TL("Pubblicazione avvenuta con successo"),
			                _TL("Pubblicazione file"),
			                MessageBoxButtons.OK,
			                MessageBoxIcon.Information);
			// Callers can read publish_ok after the form closes to learn whether all files were
			// sent.
			this.publish_ok=true;
			this.Close();
		}
		
		
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
