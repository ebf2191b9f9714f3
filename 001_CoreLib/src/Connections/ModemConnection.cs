/*
 * Connect runs up to three phases on one SerialPort: an optional dial-and-hang-up when
 * salta_segreteria is set, then either a direct ATD dial that waits for CONNECT, or the recall
 * sequence. In that sequence a first call asks the panel through ProtocolloA4 to call back, the
 * line is dropped, and the modem answers the incoming RING with ATA. Each phase reports progress
 * as TipoEvento values through InvokeEvent. Read timeouts rise to two minutes while waiting for
 * modem responses and are put back before a successful return. MainParameters must be assigned
 * before Connect to change the dial command or the post-open pause.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.IO;
using System.Threading;

using System.Windows.Forms;
using QSoft;
using QDB3;

namespace CoreLib.Connections
{
    /// <summary>
    /// Dials a panel through a serial modem using AT commands. The port is opened in Connect and
    /// closed in Disconnect or when Connect fails, and IsConnected only reports whether the port
    /// is open.
    /// </summary>
    public class ModemConnection : IConnectable
    {
        /// <summary>
        /// Appended to every AT command except the +++ escape, which must be sent alone.
        /// </summary>
        public const string EOL = "\r\n";
        private SerialPort serial;
        private bool richiedi_richiamata = false;
        private bool salta_segreteria = false;

        private CoreLib.CentraleLIB.MainParameters mp;

        /// <summary>
        /// Default port timeouts set in InitPort; reciveTimeout is also restored after ATA and
        /// passed to the recall handshake.
        /// </summary>
        private int reciveTimeout = 60000;
        private int sendTimeout = 60000;

        private int codiceCentrale;
        private int tipoCentrale;
        private int versioneEE;
        private int codiceAccesso;
        private int codiceProgrammazione;
        /// <summary>
        /// Read timeout for the single reply awaited in SaltaSegreteria; adjustable through
        /// SetWaitSaltoSegreteria_MS.
        /// </summary>
        private int ms_wait_salto_segreteria = 8000;
        private int user_account;

        /// <summary>
        /// Dial prefix placed directly before numero; replaced by a non-blank
        /// ModemConnection.atd_cmd setting.
        /// </summary>
        private string ATD_CMD = "ATD";

        /// <summary>
        /// Pause between opening the port and dialling in the direct path; replaced by
        /// ModemConnection.sleep_after_connect when it parses to a positive number.
        /// </summary>
        private int after_open_serial_sleep = 500;
        private string numero = "";

        public ModemConnection(string comPort, int baudRate, int dataBits, Parity parity, StopBits stopBits, Handshake controlloFlusso, string numero)
        {
            this.InitPort(comPort, baudRate, dataBits, parity, stopBits, controlloFlusso, numero);
        }

        public ModemConnection(string comPort, int baudRate, string numero)
        {
            this.InitPort(comPort, baudRate, 8, Parity.None, StopBits.One, Handshake.None, numero);
        }

        public ModemConnection(string comPort, int baudRate, string numero, bool richiedi_richiamata, int codiceCentrale, int tipoCentrale, int versioneEE, int codiceAccesso, int codiceProgrammazione)
        {
            this.richiedi_richiamata = richiedi_richiamata;
            this.codiceCentrale = codiceCentrale;
            this.tipoCentrale = tipoCentrale;
            this.versioneEE = versioneEE;
            this.codiceAccesso = codiceAccesso;
            this.codiceProgrammazione = codiceProgrammazione;
            this.user_account = 0;
            this.InitPort(comPort, baudRate, 8, Parity.None, StopBits.One, Handshake.None, numero);
        }

         public ModemConnection(string comPort, int baudRate, string numero, bool richiedi_richiamata, bool salta_segreteria)
        {
            this.salta_segreteria = salta_segreteria;
            this.richiedi_richiamata = richiedi_richiamata;
            this.codiceCentrale = 0;
            this.tipoCentrale = 0;
            this.versioneEE = 0;
            this.codiceAccesso = 0;
            this.codiceProgrammazione = 0;
            this.user_account = 0;
            this.InitPort(comPort, baudRate, 8, Parity.None, StopBits.One, Handshake.None, numero);
        }

         

         public int SetWaitSaltoSegreteria_MS
         {
             get { return ms_wait_salto_segreteria; }
             set { ms_wait_salto_segreteria = value; }
         }
         /// <summary>
         /// Replaces the values given by the constructor, including user_account, which the other
         /// constructors set to 0.
         /// </summary>
         public void SetRecallAuth(int codiceCentrale, int tipoCentrale, int versioneEE, int codiceAccesso, int codiceProgrammazione, int user_account )
        {
            this.codiceCentrale = codiceCentrale;
            this.tipoCentrale = tipoCentrale;
            this.versioneEE = versioneEE;
            this.codiceAccesso = codiceAccesso;
            this.codiceProgrammazione = codiceProgrammazione;
            this.user_account = user_account;
        }


        /// <summary>
        /// Only configures the port; it stays closed until Connect. DTR and RTS are raised as soon
        /// as it is opened.
        /// </summary>
        private void InitPort(string comPort, int baudRate, int dataBits, Parity parity, StopBits stopBits, Handshake controlloFlusso, string numero)
        {
            serial = new SerialPort();

            serial.PortName = comPort;
            serial.BaudRate = baudRate;
            serial.DataBits = dataBits;
            serial.Parity = parity;
            serial.StopBits = stopBits;
            serial.Handshake = controlloFlusso;
            serial.ReadTimeout = reciveTimeout;
            serial.WriteTimeout = sendTimeout;

            serial.DtrEnable = true;
            serial.RtsEnable = true;

            Console.WriteLine("Imposto {0} con baud={1}, dataBit={2}, parity={3}, stop={4}, handsh={5}", serial.PortName, serial.BaudRate, serial.DataBits, serial.Parity, serial.StopBits, serial.Handshake);

            this.numero = numero;
        }

        public CoreLib.CentraleLIB.MainParameters MainParameters
        {
            get
            {
                return mp;
            }
            // Settings are read on every assignment; blank or non-positive values keep the current
            // ones, and assigning null leaves earlier overrides in place.
            set
            {
                mp = value;
                if (mp != null )
                {
                    if(mp.MainXml.GetXmlValue("ModemConnection.atd_cmd").Trim()!="")
                    {
                        ATD_CMD = mp.MainXml.GetXmlValue("ModemConnection.atd_cmd").Trim();
                    }
                    if (QConvert.GetIntOrZero(mp.MainXml.GetXmlValue("ModemConnection.sleep_after_connect").Trim())>0)
                    {
                        after_open_serial_sleep = QConvert.GetIntOrZero(mp.MainXml.GetXmlValue("ModemConnection.sleep_after_connect").Trim());
                    }
                }
            }
        }

        public bool RichiediRichiamata { get { return richiedi_richiamata;} }

        /// <summary>
        /// Runs the recall sequence and leaves the port open only on success.
        /// </summary>
        private bool ConnectSuRichiamata()
        {
            bool connesso = false;
            bool errore_connect = false;
            int prev_timeout = serial.ReadTimeout;
            // Cleared so the nested Connect dials directly instead of re-entering this method; it
            // is set back right after, whether or not that call succeeded.
            richiedi_richiamata = false;
               
            bool connect_result = Connect();
            richiedi_richiamata = true;
            if ( !connect_result )
            {
                return false;
            }
            
            ProtocolloA4 p = new ProtocolloA4(this);
            p.StabilisciConnessioneRecall(this.reciveTimeout);
            Console.WriteLine("Connessione OK, richiedo richiamata");
            // Disconnect hangs up and closes the port, so the panel can call back on a free line.
            if (p.RequestRecall())
            {
                Disconnect();
            }
            else
            {
                return false;
            }
            InvokeEvent(TipoEvento.WAIT_RECALL);
            Console.WriteLine("Richiesta recall OK, Attendo RING");

           
            try
            {
                // Reopened without the post-open pause used in direct dialling.
                serial.Open();
                serial.ReadTimeout = 120000; // default recall timeout 2 min;
                string line;

                int timeout = 100;
                bool risposta_recv = false;
                errore_connect = false;
                timeout = 100; 
                // At most 100 lines are read; each ReadLine waits up to 120 s, and a silent
                // interval raises TimeoutException, which ends in the catch below.
                while (timeout-- > 0 && !risposta_recv && !errore_connect)
                {
                    line = serial.ReadLine();

                    if (line.ToLower().Contains("error"))
                    {
                        errore_connect = true;
                    }
                    else if (line.ToLower().Contains("ring"))
                    {
                        Console.WriteLine("RING rilevato, rispondo ed attendo CONNECT");
                        connesso = true;
                        serial.ReadTimeout = 2000;
                        // Drains whatever followed the RING line before sending ATA, so leftover
                        // text is not mistaken for the answer.
                        string restoBuffer = serial.BytesToRead > 0 ? serial.ReadExisting() : "";
                        serial.ReadTimeout = prev_timeout;
                        serial.Write("ATA" + EOL);
                        serial.ReadTimeout = this.reciveTimeout;
                        risposta_recv = true;
                    }
                }
                if ( !risposta_recv || errore_connect)
                {
                    serial.Close();
                    return false;
                }

                timeout = 100;
                errore_connect = false;
                connesso = false;
                // A line containing error stops the loop; lines that match neither error nor
                // connect are skipped.
                while (timeout-- > 0 && !connesso && !errore_connect)
                {
                    line = serial.ReadLine();
                    if (line.ToLower().Contains("error"))
                    {
                        errore_connect = true;
                    }
                    if (line.ToLower().Contains("connect"))
                   
                    {
                        connesso = true;
                        serial.ReadTimeout = 2000;
                        string restoBuffer = serial.BytesToRead > 0 ? serial.ReadExisting() : "";
                        serial.ReadTimeout = prev_timeout;

                        Console.WriteLine("CONNECT: " + line + restoBuffer);
                        return true;
                    }
                }
                serial.Close();
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Eccezione in lettura connect con richiamata:" + ex.Message);
                serial.ReadTimeout = prev_timeout;
                if (!connesso) serial.Close();
                return connesso;
            }
        }

        /// <summary>
        /// Dials once and waits one line or ms_wait_salto_segreteria, ignoring the reply or
        /// timeout, then hangs up. Open is outside the try, so its exception reaches Connect's
        /// caller. The flag is cleared, so this runs once per object.
        /// </summary>
        private void SaltaSegreteria()
        {
            int prev_timeout = serial.ReadTimeout;
            serial.ReadTimeout = ms_wait_salto_segreteria;

            Console.WriteLine("Apro porta modem per salto segreteria...");
            serial.Open();
            Console.WriteLine("Invio comando " + ATD_CMD +  numero);
            serial.Write(ATD_CMD + numero + EOL);
            try
            {
                serial.ReadLine();
            }
            catch
            { }
            Disconnect();

            serial.ReadTimeout = prev_timeout;
            this.salta_segreteria = false;
        }

        /// <summary>
        /// CALL is raised first, RECALL after the dial-and-hang-up step, then the recall path takes
        /// over entirely when richiedi_richiamata is set.
        /// </summary>
        public override bool Connect()
        {
            InvokeEvent(TipoEvento.CALL);

            if (this.salta_segreteria)
            {
                this.SaltaSegreteria();
                InvokeEvent(TipoEvento.RECALL);
            }

            if (this.richiedi_richiamata)
            {
                return ConnectSuRichiamata();
            }

            bool connesso = false;
            bool errore_connect = false;
            int prev_timeout = serial.ReadTimeout;
            try
            {
                Console.WriteLine("Apro porta modem...");
                serial.Open();
                Console.WriteLine("Porta modem aperta!");
                Thread.Sleep(after_open_serial_sleep);
                serial.ReadTimeout = 120000; // default recall timeout 2 min;

                Console.WriteLine("inizio invio comando " + ATD_CMD + numero);
                serial.Write(ATD_CMD + numero + EOL);
                Console.WriteLine("Inviato comando " + ATD_CMD + numero);
                string line;
                int timeout = 100;
                // Matching is case-insensitive through ToLower, so a reply such as CONNECT 9600
                // ends the loop with true. Lines matching none of the keywords are skipped until
                // 100 lines are read.
                while (timeout-- > 0 &&!connesso && !errore_connect )
                {
                    Console.WriteLine("Attendo risposta");
                    line = serial.ReadLine();

                    Console.WriteLine("Modem invia: " + line);
                    if (line.ToLower().Contains("error"))
                    {
                        errore_connect = true;
                    }
                    if (line.ToLower().Contains("connect"))
                    {
                        connesso = true;
                        // The earlier timeout is restored here so later protocol reads through the
                        // streams do not keep the 120 s dial wait.
                        serial.ReadTimeout = 2000;
                        string restoBuffer = serial.BytesToRead > 0 ? serial.ReadExisting() : "";

                        serial.ReadTimeout = prev_timeout;
                        Console.WriteLine("CONNECT: " + line + restoBuffer);
                        return true;
                    }
                    if (line.ToLower().Contains("busy"))
                    {
                        // busy and no carrier raise their own event before stopping; error stops
                        // without one.
                        InvokeEvent(TipoEvento.BUSY);
                        errore_connect = true;
                    }
                    if (line.ToLower().Contains("no carrier"))
                    {
                        InvokeEvent(TipoEvento.NO_CARRIER);
                        errore_connect = true;
                    }
                }
                serial.Close();
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Eccezione in lettura connect:" + ex.Message);
                serial.ReadTimeout = prev_timeout;
                InvokeEvent(TipoEvento.ERROR);
                if (!connesso) serial.Close();
                return connesso;
            }
        }

        /// <summary>
        /// Standard modem escape: about 2 s of silence, +++ with no line end, 2.5 s wait, then ATH
        /// to hang up; replies are read and discarded. The whole call takes about 5.5 s and leaves
        /// ReadTimeout at 3000. On failure the port is still closed, false is returned and no
        /// DISCONNECT event is raised.
        /// </summary>
        public override bool Disconnect()
        {
            try
            {
                Thread.Sleep(2000);
                serial.ReadTimeout = 3000;
                serial.Write("+++");
                Thread.Sleep(2500);
                string s=serial.ReadExisting();
                serial.Write("ATH" + EOL);
                Thread.Sleep(1000);
                s = serial.ReadExisting();
                serial.Close();
                InvokeEvent(TipoEvento.DISCONNECT);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore funzione Disconnect Modem: " + ex.Message);
                serial.Close();
                return false;
            }
        }

        public override bool IsConnected
        {
            get { return serial.IsOpen; }
        }

        /// <summary>
        /// Reads and writes the port directly; Connect changes this value temporarily while waiting
        /// for modem replies.
        /// </summary>
        public override int ReciveTimeout
        {
            get
            {
                return serial.ReadTimeout;
            }
            set
            {
                this.serial.ReadTimeout = value;
            }
        }

        public override int SendTimeout
        {
            get
            {
                return serial.WriteTimeout;
            }
            set
            {
                serial.WriteTimeout = value;
            }
        }

        /// <summary>
        /// A new reader over the same BaseStream on each call, null while the port is closed;
        /// disposing it also closes that stream.
        /// </summary>
        public override BinaryReader ReciveStrem
        {
            get {
                if (this.IsConnected) return new BinaryReader(serial.BaseStream);
                return null;
            }
        }

        /// <summary>
        /// Same as ReciveStrem but for writing.
        /// </summary>
        public override BinaryWriter SendStrem
        {
            get {
                if (this.IsConnected) return new BinaryWriter(serial.BaseStream);
                return null;
            }
        }
    }
}
