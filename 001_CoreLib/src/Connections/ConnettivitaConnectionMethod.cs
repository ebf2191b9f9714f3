using System;
using System.IO;
using System.Management;


#if !FULL_REMOTE
using System.Net.Sockets;
#else
using System.Net.Sockets;
using System.Net.Security;
#endif


namespace CoreLib.Connections
{
	/// <summary>Connection method interface
	/// </summary>
	public abstract class IConnectable:IDisposable
	{
		//--------
		
		/// <summary>Make connection to dial address
		/// </summary>
		/// <returns>true if connection is OK</returns>
		public abstract bool Connect();
		
		/// <summary>Disconnect from network
		/// </summary>
		/// <returns>true se disconnessione è andata a buon fine.</returns>
		public abstract bool Disconnect();
		
		/// <summary>Return true if connection established
		/// </summary>
		public abstract bool IsConnected{get;}
		
		//--------
		
		/// <summary>Recive timeout 
		/// </summary>
		public abstract int ReciveTimeout{get;set;}
		
		/// <summary>Send timeout
		/// </summary>
		public abstract int SendTimeout{get;set;}
		
		/// <summary>Binary reader stream
		/// </summary>
		public abstract BinaryReader ReciveStrem{get;}
		
		/// <summary>Binary writer stream
		/// </summary>
		public abstract BinaryWriter SendStrem{get;}

		//--------
		
        /// <summary>Connetcion progree event
        /// </summary>
        /// <param name="t"></param>
        public delegate void OnProgress(TipoEvento t);
        public OnProgress onP = null;
        public void SetEvent(OnProgress onP)
        {
            this.onP = onP;
        }
		
        public enum TipoEvento
        {
        	CALL,
        	CONNECT,
        	BUSY,
        	NO_CARRIER,
        	ERROR,
        	RECALL,
        	WAIT_RECALL,
        	DISCONNECT
        }
        
        
        
        public void InvokeEvent(TipoEvento t)
        {
        	try{
        		if (onP!=null)
        		onP(t);
        	}catch{}
        }
        
        
		// implemento IDisposable
		public void Dispose()
		{
			try{
				this.Disconnect();
			}catch{}
		}	
	}
	
		
	/// <summary>Tcp IP connection using native client
	/// </summary>
	public class TcpConnection:IConnectable
	{
		private TcpClient tcp;
		private int port;
		private int reciveTimeout=30000;
		private int sendTimeout=30000;
		private string host="";
		
		
		/// <summary>TCP connection class
		/// </summary>
		/// <param name="host">TCP host address</param>
		/// <param name="port">TCP port </param>
		public TcpConnection(string host,int port)
		{
			this.host=host;
			this.port=port;
		}
		
		/// <summary>TCP connetcion class
		/// </summary>
		/// <param name="host">TCP host address</param>
		/// <param name="port">TCP port</param>
		/// <param name="sendTimeout">Send timeout in milliseconds</param>
		/// <param name="reciveTimeout">Recive timeout in milliseconds</param>
		public TcpConnection(string host,int port,int sendTimeout,int reciveTimeout)
		{
			this.host=host;
			this.port=port;
			this.sendTimeout=sendTimeout;
			this.reciveTimeout=reciveTimeout;
		}
		
		public override bool Connect()
		{
			try{
				tcp=new TcpClient();
				tcp.ReceiveTimeout=this.reciveTimeout;
				tcp.SendTimeout=this.sendTimeout;
				tcp.Connect(this.host,port);
				return true;
			}catch(Exception){
				return false;
			}
		}
		
		public override bool Disconnect()
		{
			try{
				if(this.tcp!=null && this.tcp.Connected)
				this.tcp.Close();
				return true;
			}catch(Exception){
				return false;
			}
		}

		
		/// <summary>Return true if connection established
		/// </summary>
		public override bool IsConnected
		{
			get
			{
				if(this.tcp==null)
					return false;
				return this.tcp.Connected;
			}
			
		}
		
		
		/// <summary>Timeout recive
		/// </summary>
		public override int ReciveTimeout{
			set{reciveTimeout = value; if(tcp!=null && tcp.Connected) tcp.ReceiveTimeout = value;}
			get{return reciveTimeout;}
		}
		
		
		/// <summary>Timeout send
		/// </summary>
		public override int SendTimeout{
			set{sendTimeout = value; if(tcp!=null && tcp.Connected) tcp.SendTimeout = value;}
			get{return sendTimeout;}
		}
		
		
		/// <summary>Stream input
		/// </summary>
		public override BinaryReader ReciveStrem{
			get{
				if(this.IsConnected)
					return new BinaryReader(tcp.GetStream());
				return null;
			}
		}
		
		/// <summary>Stream output
		/// </summary>
		public override BinaryWriter SendStrem{
			get{
				if(this.IsConnected)
					return new BinaryWriter(tcp.GetStream());
				return null;
			}
		}
	}
}
