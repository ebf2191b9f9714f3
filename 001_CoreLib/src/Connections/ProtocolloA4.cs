/*
 * Implements the client side of a framed packet protocol over one IConnectable link. Every packet
 * sent or received goes through InviaPacchetto and RiceviPacchetto, which frame, log and time
 * packets built by PacchettoA4. StabilisciConnessione runs the handshake: it reads the device's
 * DataInfo packet (versions, EEPROM size, segment size and a masked 32-byte key), answers with a
 * masked key carrying the access and programming codes, and records the connected state. Nested
 * classes reuse one ProtocolloA4 instance for background or blocking bulk reads and writes, a
 * bitmap sync loop, data-transfer sequences and two device-specific command sets, reading
 * multi-packet replies until EndOp or a receive failure. They share the destination byte and the
 * connection timeouts, so operations on one instance must not overlap, and a change made by one
 * carries into the next.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CoreLib.EEProm;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.ComponentModel;

namespace CoreLib.Connections
{
    /// <summary>
    /// Owns the connection and the values learned in the handshake. The nested helper classes use
    /// its private connection, a4_Dest, InviaPacchetto, RiceviPacchetto and GetAnswerAuthKey
    /// directly, so all of them work through this instance's destination byte and timeouts.
    /// </summary>
    public class ProtocolloA4
    {
        /// <summary>
        /// Destination byte written into the packets this class and its helpers build;
        /// NorleNorProtocol's device list and current reading use a fixed 0xC0 instead. It starts
        /// at 0xAA, and the NorleNorProtocol and FogSystemProtocol constructors overwrite it.
        /// </summary>
        private byte a4_Dest = 0xAA;

        /// <summary>
        /// Software version from payload bytes 0 to 3 of the DataInfo reply; it stays -1 until a
        /// handshake receives at least four bytes, and a shorter reply leaves the previous value in
        /// place.
        /// </summary>
        private long versioneSwCentrale = -1;
        public long VersioneSwCentrale
        {
            get { return versioneSwCentrale; }
        }

        private IConnectable connection;
        /// <summary>
        /// Set to true only by StabilisciConnessione, after an ACK or NACK to the key answer; while
        /// true, StabilisciConnessione and StabilisciConnessioneRecall return 1 at once without
        /// sending anything.
        /// </summary>
        public bool IamConnected;
        /// <summary>
        /// Set false on an ACK and true on a NACK to the handshake answer; this class only writes
        /// it, so its meaning is up to the callers.
        /// </summary>
        public bool RealTimeOnly;
        /// <summary>
        /// When true, a successful receive on a SerialConnection skips the 30 ms pause
        /// RiceviPacchetto otherwise adds; the pause after a failed receive is taken regardless.
        /// </summary>
        private bool noTimeout;
        public byte A4_Dest
        {
            get
            {
                return a4_Dest;
            }
            set
            {
                a4_Dest = value;
            }
        }
        public bool NoTimeout
        {
            get
            {
                return this.noTimeout;
            }
            set
            {
                this.noTimeout = value;
            }
        }

        /// <summary>
        /// Segment size from payload bytes 11 and 12 of the DataInfo reply, big-endian, or 0 when
        /// the reply is shorter.
        /// </summary>
        private int dimensioneSegmento;
        public int DimensioneSegmento
        {
            get
            {
                return dimensioneSegmento;
            }
        }

        /// <summary>
        /// EEPROM length from payload bytes 7 to 10 of the DataInfo reply; ReciveEEprom divides by
        /// it for its progress, so the percentages only make sense after a completed handshake.
        /// </summary>
        private int lunghezzaEEprom;
        public int LunghezzaEEprom
        {
            get
            {
                return lunghezzaEEprom;
            }
        }

        /// <summary>
        /// Leaves the connection's timeouts as they are; later calls with explicit timeouts write
        /// them onto the connection.
        /// </summary>
        public ProtocolloA4(IConnectable connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// Writes both timeouts straight onto the connection object, so anything else holding the
        /// same IConnectable sees the new values.
        /// </summary>
        public ProtocolloA4(IConnectable connection, int reciveTimeout, int sendTimeout)
        {
            this.connection = connection;
            connection.ReciveTimeout = reciveTimeout;
            connection.SendTimeout = sendTimeout;
        }

        /// <summary>
        /// Uses the receive timeout currently set on the connection, which may be a value left
        /// there by an earlier call that passed its own timeout.
        /// </summary>
        private PacchettoA4 RiceviPacchetto(out ReciveStatus reciveInfo)
        {
            return RiceviPacchetto(connection.ReciveTimeout, out reciveInfo);
        }

        /// <summary>
        /// Reads one framed packet and hands the raw bytes to PacchettoA4.FromByteArray, which
        /// decides the final status. With no live connection it returns PacchettoA4.NULL with
        /// NOT_CONNECTED; any exception during the reads gives PacchettoA4.NULL with
        /// RECIVE_TIMEOUT.
        /// </summary>
        private PacchettoA4 RiceviPacchetto(int timeout, out ReciveStatus reciveInfo)
        {
            reciveInfo = ReciveStatus.OK;
            if (connection == null || !connection.IsConnected)
            {
                reciveInfo = ReciveStatus.NOT_CONNECTED;
                return PacchettoA4.NULL(a4_Dest);
            }

            List<byte> receivedData = new List<byte>();

            int lunghezza;
            try
            {
                // The timeout is written only when it differs and is never put back, so it stays
                // on the connection for later reads that use the connection's own value.
                if (connection.ReciveTimeout != timeout)
                {
                    connection.ReciveTimeout = timeout;
                }
                Console.WriteLine("Inizio lettura pacchetto A4...");
                // Frame layout read here: five header bytes whose fourth (index 3) is a length,
                // then length - 1 more bytes, then two trailing bytes. A length of 10 gives 5 + 9
                // + 2 = 16 bytes in all.
                receivedData.AddRange(connection.ReciveStrem.ReadBytes(5));
                lunghezza = receivedData[3];
                // A length of 0 skips the middle read, giving a 7-byte frame just like a length of
                // 1.
                if (lunghezza >= 1)
                {
                    receivedData.AddRange(connection.ReciveStrem.ReadBytes(lunghezza - 1));
                }
                receivedData.AddRange(connection.ReciveStrem.ReadBytes(2));
            }
            catch (Exception ex)
            {
                reciveInfo = ReciveStatus.RECIVE_TIMEOUT;
                Console.WriteLine("Errore ricezione pacchetto: {0}.", ex.Message);
                // On a serial link the 30 ms pause after a failure is taken whatever NoTimeout
                // says.
                if (connection is SerialConnection)
                    Thread.Sleep(30);
                return PacchettoA4.NULL(a4_Dest);
            }

            // FromByteArray overwrites reciveInfo, so a frame that was read completely can still
            // come back with a status other than OK.
            PacchettoA4 packInfo = PacchettoA4.FromByteArray(a4_Dest, receivedData.ToArray(), out reciveInfo);

            Console.WriteLine("ricevuto pacchetto A4: comando: {0}, len: {1},  esito_recive={2}", packInfo.Cmd, packInfo.Len, reciveInfo.ToString());
            // Hex dump of the frame: the format string is upper-cased to {0:X} and padded to two
            // characters, so 0x0A prints as 0A.
            foreach (byte b in receivedData.ToArray())
                Console.Write(String.Format("{0:x}".ToUpper(), b).PadLeft(2, '0'));
            Console.WriteLine("");

            // Pause after every successful receive on a serial link unless NoTimeout is set; each
            // request/reply round on serial therefore costs at least 30 ms.
            if (!noTimeout && connection is SerialConnection)
                Thread.Sleep(30);

            return packInfo;
        }

        /// <summary>
        /// Uses the connection's current send timeout.
        /// </summary>
        private SendStatus InviaPacchetto(PacchettoA4 pack)
        {
            return InviaPacchetto(pack, connection.SendTimeout);
        }

        /// <summary>
        /// Writes one packet and flushes. It returns NOT_CONNECTED without touching the stream when
        /// there is no live link, SEND_TIMEOUT for any exception during the write or flush, and OK
        /// otherwise. As on the receive side, a changed timeout stays on the connection.
        /// </summary>
        private SendStatus InviaPacchetto(PacchettoA4 pack, int timeout)
        {
            if (connection == null || !connection.IsConnected)
            {
                Console.WriteLine("non posso inviare pacchetto A4: comando: {0}, len: {1}", pack.Cmd, pack.Len);
                foreach (byte b in pack.ToByteArray())
                    Console.Write(String.Format("{0:x}".ToUpper(), b).PadLeft(2, '0'));
                Console.WriteLine("");

                Console.WriteLine("Non connesso");
                return SendStatus.NOT_CONNECTED;
            }

            try
            {
                if (connection.SendTimeout != timeout)
                {
                    connection.SendTimeout = timeout;
                }
                Console.WriteLine("SendToStream...");
                connection.SendStrem.Write(pack.ToByteArray());
                // Flush pushes the whole frame out before the caller starts waiting for the reply.
                connection.SendStrem.Flush();
            }
            catch (Exception ex)
            {
                Console.WriteLine("SendToStream...non ok: "+ex.ToString());
                return SendStatus.SEND_TIMEOUT;
            }

            Console.WriteLine("inviato pacchetto A4: comando: {0}, len: {1}", pack.Cmd, pack.Len);
            foreach (byte b in pack.ToByteArray())
                Console.Write(String.Format("{0:x}".ToUpper(), b).PadLeft(2, '0'));
            Console.WriteLine("");

            return SendStatus.OK;
        }

        /// <summary>
        /// Handshake that uses the connection's current receive timeout for the key answer and
        /// passes -1 as the recall account.
        /// </summary>
        public int StabilisciConnessione(int codiceCentrale, int tipoCentrale, int versioneEEprom, int codiceAccesso, int codiceProgrammazione)
        {
            return StabilisciConnessione(connection.ReciveTimeout, codiceCentrale, tipoCentrale, versioneEEprom, codiceAccesso, codiceProgrammazione, -1);
        }

        /// <summary>
        /// Same handshake with an explicit timeout for the key answer and -1 as the recall account.
        /// </summary>
        public int StabilisciConnessione(int timeout, int codiceCentrale, int tipoCentrale, int versioneEEprom, int codiceAccesso, int codiceProgrammazione)
        {
            return StabilisciConnessione(timeout, codiceCentrale, tipoCentrale, versioneEEprom, codiceAccesso, codiceProgrammazione, -1);
        }

        /// <summary>
        /// Return codes: 1 connected or already connected, 0 no DataInfo or a failed answer send,
        /// -1 device type mismatch, -2 device code mismatch, -3 EEPROM version mismatch, -4 the
        /// answer got neither ACK nor NACK, -5 the link could not be opened, -6 accepted but the
        /// decoded device code is 0. The checks run in that fixed order (type, version, code)
        /// before the answer is sent, so a failed check sends nothing further.
        /// </summary>
        public int StabilisciConnessione(int timeout, int codiceCentrale, int tipoCentrale, int versioneEEprom, int codiceAccesso, int codiceProgrammazione, int user_accont_recall)
        {
            Console.WriteLine("Inizio procedura  StabilisciConnessione");
            if (!connection.IsConnected)
            {
                Console.WriteLine("non connesso...");
                // For a ModemConnection whose RichiediRichiamata is set, the credentials and
                // recall account go to SetRecallAuth before Connect is tried.
                if (connection is ModemConnection && ((ModemConnection)connection).RichiediRichiamata)
                    ((ModemConnection)connection).SetRecallAuth(codiceCentrale, tipoCentrale, versioneEEprom, codiceAccesso, codiceProgrammazione, user_accont_recall);
                if (!connection.Connect())
                {
                    return -5;
                }
            }

            // A link that is already authenticated skips the whole exchange and returns 1.
            if (IamConnected)
            {
                Console.WriteLine("già connesso...");
                return 1;
            }
            
            Console.WriteLine("invio ask...");
            // Opening request, command 0x61; its send status is not checked, and only the reply
            // read below decides what happens.
            InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)0x61));

            ReciveStatus reciveInfo;
            // The DataInfo wait uses a fixed 15 s; the timeout argument applies only to the key
            // answer exchange further down.
            int timeOut = 15000;
            PacchettoA4 pack = RiceviPacchetto(timeOut, out reciveInfo);

            // Controllo che sia un datainfo.
            if (pack.Cmd != PacchettoA4.CmdCode.DataInfo || reciveInfo != ReciveStatus.OK)
            {
                // Only a receive timeout earns one retry of the 0x61 request. Any other status, or
                // an OK packet that is not DataInfo, returns 0 at once.
                if (reciveInfo == ReciveStatus.RECIVE_TIMEOUT)
                {
                    InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)0x61));
                    pack = RiceviPacchetto(timeOut, out reciveInfo);
                    if (pack.Cmd != PacchettoA4.CmdCode.DataInfo || reciveInfo != ReciveStatus.OK)
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }

            int codiceCliente;

            //estraggo le versioni
            codiceCliente = 0;
            // Each field is parsed only when the payload is long enough, so a short DataInfo
            // leaves the later fields at 0. Values are big-endian: bytes 00 01 02 03 give
            // 0x00010203 = 66051.
            if (pack.Data.Length >= 4)
            {
                versioneSwCentrale = pack.Data[0] << 24;
                versioneSwCentrale += pack.Data[1] << 16;
                versioneSwCentrale += pack.Data[2] << 8;
                versioneSwCentrale += pack.Data[3];
            }

            int versioneEElettronica = 0;
            if (pack.Data.Length >= 6)
            {
                versioneEElettronica = pack.Data[4] << 8;
                versioneEElettronica += pack.Data[5];
            }

            int tipoCentraleDaRisposta = 0;
            if (pack.Data.Length >= 7)
            {
                tipoCentraleDaRisposta = pack.Data[6];
            }

            // Reset before parsing so that a short reply does not keep the length from an earlier
            // handshake.
            lunghezzaEEprom = 0;
            if (pack.Data.Length >= 11)
            {
                lunghezzaEEprom = pack.Data[7] << 24;
                lunghezzaEEprom += pack.Data[8] << 16;
                lunghezzaEEprom += pack.Data[9] << 8;
                lunghezzaEEprom += pack.Data[10];
            }

            int dimensioneSegmento = 0;
            if (pack.Data.Length >= 13)
            {
                dimensioneSegmento = pack.Data[11] << 8;
                dimensioneSegmento += pack.Data[12];
            }
            this.dimensioneSegmento = dimensioneSegmento;

            // The masked 32-byte key is copied from payload offsets 13 to 44, and only when at
            // least 45 bytes arrived.
            byte[] auth_key = new byte[32];
            if (pack.Data.Length >= 45)
            {
                for (int i = 0; i < 32; i++)
                {
                    auth_key[i] = pack.Data[13 + i];
                }
            }

            // VerificaTipoCentrale accepts an exact match or the 0x71/0x73 pair in either order.
            if (!VerificaTipoCentrale(tipoCentrale, tipoCentraleDaRisposta))
            {
                return -1;
            }

            // The caller's expected EEPROM layout version must equal payload bytes 4 and 5, read
            // big-endian, exactly.
            if (versioneEEprom != versioneEElettronica)
            {
                return -3;
            }

            // Decodes the device code from the received key and builds the masked answer; the
            // received key array is changed in place by the decoding.
            byte[] answer_auth_key = GetAnswerAuthKey(auth_key, codiceAccesso, codiceProgrammazione, out codiceCliente);

            // A decoded code of 0 passes this check whatever code the caller expects, and leads to
            // -6 if the device then accepts.
            if (!VerificaCodiceCentrale(codiceCentrale, codiceCliente))
            {
                return -2;
            }

            // The answer is sent and its reply awaited with the caller's timeout.
            PacchettoA4 packAsk = PacchettoA4.DataInfoPC(a4_Dest, answer_auth_key);
            SendStatus sendInfo = InviaPacchetto(packAsk, timeout);
            if (sendInfo != SendStatus.OK)
            {
                return 0;
            }
            PacchettoA4 response = RiceviPacchetto(timeout, out reciveInfo);
            // An ACK gives RealTimeOnly false and a NACK gives true. In both cases IamConnected is
            // set before the -6 test, so a -6 result still leaves the instance marked as
            // connected.
            if (response.Cmd == PacchettoA4.CmdCode.ACK && reciveInfo == ReciveStatus.OK)
            {
                IamConnected = true;
                RealTimeOnly = false;

                if (codiceCliente == 0)
                {
                    return -6;
                }
                return 1;
            }
            else if (response.Cmd == PacchettoA4.CmdCode.NACK && reciveInfo == ReciveStatus.OK)
            {
                IamConnected = true;
                RealTimeOnly = true;

                if (codiceCliente == 0)
                {
                    return -6;
                }
                return 1;
            }
            return -4;
        }

        /// <summary>
        /// Compares the type the caller expects with the one the device reported.
        /// </summary>
        private bool VerificaTipoCentrale(int tipoCentrale, int c_tipoCentrale)
        {
            if (tipoCentrale == c_tipoCentrale)
                return true;

            // caso centrale 2000 vecchia release
            if (tipoCentrale == 0x71 && c_tipoCentrale == 0x73)
                return true;
            if (tipoCentrale == 0x73 && c_tipoCentrale == 0x71)
                return true;

            return false;
        }

        /// <summary>
        /// A device that reports code 0 is accepted whatever code the caller expects.
        /// </summary>
        private bool VerificaCodiceCentrale(int codiceCentrale, int c_codiceCentrale)
        {
            if (codiceCentrale == c_codiceCentrale || c_codiceCentrale == 0)
                return true;

            return false;
        }

        /// <summary>
        /// Handshake on a link that is already open: it never calls Connect (returning -5 when
        /// closed), answers with access and programming codes of 0, skips the type, version and
        /// code checks, and returns 1 on ACK or NACK, 0 otherwise. It does not set IamConnected or
        /// RealTimeOnly.
        /// </summary>
        public int StabilisciConnessioneRecall(int timeout)
        {
            Console.WriteLine("Inizio procedura  StabilisciConnessioneRecall");
            if (!connection.IsConnected)
            {
                return -5;
            }

            if (IamConnected)
            {
                Console.WriteLine("già connesso...");
                return 1;
            }

            Console.WriteLine("invio ask...");
            InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)0x61));

            ReciveStatus reciveInfo;
            int timeOut = 15000;
            PacchettoA4 pack = RiceviPacchetto(timeOut, out reciveInfo);

            // Controllo che sia un datainfo.
            if (pack.Cmd != PacchettoA4.CmdCode.DataInfo || reciveInfo != ReciveStatus.OK)
            {
                if (reciveInfo == ReciveStatus.RECIVE_TIMEOUT)
                {
                    InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)0x61));
                    pack = RiceviPacchetto(timeOut, out reciveInfo);
                    if (pack.Cmd != PacchettoA4.CmdCode.DataInfo || reciveInfo != ReciveStatus.OK)
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }

            // Key extraction identical to StabilisciConnessione: offsets 13 to 44, only with at
            // least 45 payload bytes.
            byte[] auth_key = new byte[32];
            if (pack.Data.Length >= 45)
            {
                for (int i = 0; i < 32; i++)
                {
                    auth_key[i] = pack.Data[13 + i];
                }
            }

            int codiceCliente;
            // Codes of 0 are encoded as the digits 000000.
            byte[] answer_auth_key = GetAnswerAuthKey(auth_key, 0, 0, out codiceCliente);

            PacchettoA4 packAsk = PacchettoA4.DataInfoPC(a4_Dest, answer_auth_key);
            SendStatus sendInfo = InviaPacchetto(packAsk, timeout);
            if (sendInfo != SendStatus.OK)
            {
                return 0;
            }
            PacchettoA4 response = RiceviPacchetto(timeout, out reciveInfo);
            if (reciveInfo != ReciveStatus.OK || (response.Cmd != PacchettoA4.CmdCode.ACK && response.Cmd != PacchettoA4.CmdCode.NACK))
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Metodo di decodifica codice di autenticazione
        /// </summary>
        private byte[] GetAnswerAuthKey(byte[] auth_key, int codiceAccesso, int codiceProgrammazione, out int codiceCliente)
        {
            // A key shorter than 32 bytes gives codiceCliente 0 and a new 32-byte array, with none
            // of the encoding below.
            codiceCliente = 0;
            if (auth_key.Length < 32)
            {
                return new byte[32];
            }

            // Bytes 0 and 1 hold the mask in little-endian order (LSB 0x34 and MSB 0x12 give
            // 0x1234); AntiTrasformaBIT undoes the bit permutation that TrasformaBIT applies on
            // the answer side.
            byte iLSB = auth_key[0];
            byte iMSB = auth_key[1];

            ushort raw_key = (ushort)((iMSB << 8) + iLSB);

            raw_key = AntiTrasformaBIT(raw_key);
            byte raw_MSB = (byte)(raw_key >> 8);
            byte raw_LSB = (byte)(raw_key & 0xFF);

            // Unmasking: even offsets are XORed with the mask's low byte and odd offsets with its
            // high byte, while bytes 0 and 1 stay as received. XORing twice with the same byte
            // restores the value, which is why the answer side uses the same loop.
            for (int i = 2; i < 32; i++)
            {
                if (i % 2 == 0)
                {
                    auth_key[i] = (byte)(auth_key[i] ^ raw_LSB);
                }
                else
                {
                    auth_key[i] = (byte)(auth_key[i] ^ raw_MSB);
                }
            }


            //composizione codice di centrale
            codiceCliente += auth_key[4] * 100000;
            // Offsets 4, 8, 11, 12, 18 and 29 each hold one decimal digit, most significant first:
            // the digits 1, 2, 3, 4, 5, 6 there give 123456.
            codiceCliente += auth_key[8] * 10000;
            codiceCliente += auth_key[11] * 1000;
            codiceCliente += auth_key[12] * 100;
            codiceCliente += auth_key[18] * 10;
            codiceCliente += auth_key[29];

            
            // The answer starts as 32 random bytes, so every position not written below is filler.
            byte[] answer_key = new byte[32];
            Random rnd = new Random();

            rnd.NextBytes(answer_key);

            //Codice di accesso
            string s_codiceAccesso = codiceAccesso.ToString().PadLeft(6, '0');
            // Six decimal digits, left-padded with zeros and stored as characters minus '0' (48).
            // Access code 1234 becomes 001234, so offsets 2, 7, 8, 12, 21 and 27 get 0, 0, 1, 2, 3
            // and 4. Only the first six characters are used, so a longer number loses its tail.
            answer_key[27] = (byte)(s_codiceAccesso[5] - 48);
            answer_key[21] = (byte)(s_codiceAccesso[4] - 48);
            answer_key[12] = (byte)(s_codiceAccesso[3] - 48);
            answer_key[8] = (byte)(s_codiceAccesso[2] - 48);
            answer_key[7] = (byte)(s_codiceAccesso[1] - 48);
            answer_key[2] = (byte)(s_codiceAccesso[0] - 48);

            //Codice di programmazione
            string s_codiceProgrammazione = codiceProgrammazione.ToString().PadLeft(6, '0');
            // Programming code digits go in the same way to offsets 4, 10, 17, 20, 25 and 30.
            answer_key[30] = (byte)(s_codiceProgrammazione[5] - 48);
            answer_key[25] = (byte)(s_codiceProgrammazione[4] - 48);
            answer_key[20] = (byte)(s_codiceProgrammazione[3] - 48);
            answer_key[17] = (byte)(s_codiceProgrammazione[2] - 48);
            answer_key[10] = (byte)(s_codiceProgrammazione[1] - 48);
            answer_key[4] = (byte)(s_codiceProgrammazione[0] - 48);

            // Day, month, year minus 2000, hour and minute fill offsets 3, 5, 6, 9 and 11. Byte 6
            // keeps its random value when the year is not above 2000.
            answer_key[3] = (byte)DateTime.Today.Day;
            answer_key[5] = (byte)DateTime.Today.Month;
            if (DateTime.Today.Year > 2000)
            {
                answer_key[6] = (byte)(DateTime.Today.Year - 2000);
            }
            answer_key[9] = (byte)DateTime.Now.Hour;
            answer_key[11] = (byte)DateTime.Now.Minute;

            // Mask for the answer: the random bytes 0 and 1 are read as a little-endian word and
            // applied with the same even/odd XOR used for unmasking above.
            ushort dst = (ushort)((answer_key[1] << 8) + answer_key[0]);

            byte dmsb = (byte)(dst >> 8);
            byte dlsb = (byte)(dst & 0xFF);
            for (int i = 2; i < 32; i++)
            {
                if (i % 2 == 0)
                    answer_key[i] = (byte)(answer_key[i] ^ dlsb);
                else
                    answer_key[i] = (byte)(answer_key[i] ^ dmsb);
            }

            // Bytes 0 and 1 are then bit-permuted by TrasformaBIT and stored back little-endian.
            // The same two steps this method applies to the incoming key (AntiTrasformaBIT, then
            // the XOR) recover the plain bytes.
            dst = TrasformaBIT((ushort)((answer_key[1] << 8) + answer_key[0]));
            dmsb = (byte)(dst >> 8);
            dlsb = (byte)(dst & 0xFF);
            answer_key[0] = dlsb;
            answer_key[1] = dmsb;

            return answer_key;
        }

        /// <summary>
        /// Fixed permutation of the 16 bit positions of a BITMAP16: output position k takes the
        /// input bit named on its line, so input bit 0 lands at output position 10. Each input
        /// position is used exactly once, so no information is lost.
        /// </summary>
        private ushort TrasformaBIT(ushort b)
        {
            BITMAP16 b16 = (BITMAP16)(new BITMAP16().FromInt(b));
            BITMAP16 b16_new = new BITMAP16();

            b16_new.SetAt(0, b16.GetAt(11));
            b16_new.SetAt(1, b16.GetAt(9));
            b16_new.SetAt(2, b16.GetAt(3));
            b16_new.SetAt(3, b16.GetAt(5));
            b16_new.SetAt(4, b16.GetAt(7));
            b16_new.SetAt(5, b16.GetAt(14));
            b16_new.SetAt(6, b16.GetAt(1));
            b16_new.SetAt(7, b16.GetAt(2));
            b16_new.SetAt(8, b16.GetAt(10));
            b16_new.SetAt(9, b16.GetAt(6));
            b16_new.SetAt(10, b16.GetAt(0));
            b16_new.SetAt(11, b16.GetAt(12));
            b16_new.SetAt(12, b16.GetAt(13));
            b16_new.SetAt(13, b16.GetAt(15));
            b16_new.SetAt(14, b16.GetAt(4));
            b16_new.SetAt(15, b16.GetAt(8));

            int value = b16_new.ToInt();
            ushort ret = (ushort)value;
            return ret;
        }

        /// <summary>
        /// Exact inverse of TrasformaBIT: each line swaps the two indices of the matching line
        /// there, so AntiTrasformaBIT(TrasformaBIT(x)) equals x for every 16-bit x; input position
        /// 10 goes back to 0.
        /// </summary>
        private ushort AntiTrasformaBIT(ushort b)
        {
            BITMAP16 b16 = (BITMAP16)(new BITMAP16().FromInt(b));
            BITMAP16 b16_new = new BITMAP16();

            b16_new.SetAt(11, b16.GetAt(0));
            b16_new.SetAt(9, b16.GetAt(1));
            b16_new.SetAt(3, b16.GetAt(2));
            b16_new.SetAt(5, b16.GetAt(3));
            b16_new.SetAt(7, b16.GetAt(4));
            b16_new.SetAt(14, b16.GetAt(5));
            b16_new.SetAt(1, b16.GetAt(6));
            b16_new.SetAt(2, b16.GetAt(7));
            b16_new.SetAt(10, b16.GetAt(8));
            b16_new.SetAt(6, b16.GetAt(9));
            b16_new.SetAt(0, b16.GetAt(10));
            b16_new.SetAt(12, b16.GetAt(11));
            b16_new.SetAt(13, b16.GetAt(12));
            b16_new.SetAt(15, b16.GetAt(13));
            b16_new.SetAt(4, b16.GetAt(14));
            b16_new.SetAt(8, b16.GetAt(15));

            int value = b16_new.ToInt();
            ushort ret = (ushort)value;
            return ret;
        }

        /// <summary>
        /// Runs numeroScambi rounds of command 0x61 each expecting an ACK, and stops at the first
        /// failure. After every successful round, the last included, it sleeps 2 s, so three rounds
        /// take at least 6 s. A count of zero or less returns true with no traffic.
        /// </summary>
        public bool AskTest(int numeroScambi)
        {
            while (numeroScambi-- > 0)
            {
                SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)0x61));
                if (sendInfo != SendStatus.OK)
                    return false;

                ReciveStatus reciveInfo;
                PacchettoA4 pack = RiceviPacchetto(out reciveInfo);
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                    return false;

                Thread.Sleep(2000);
            }
            return true;
        }

        /// <summary>
        /// One 0x61 round; success needs an OK receive carrying ACK, so a DataInfo reply like the
        /// one in the handshake counts as failure.
        /// </summary>
        public bool AskTest()
        {
            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)0x61));
            if (sendInfo != SendStatus.OK)
                return false;

            ReciveStatus reciveInfo;
            PacchettoA4 pack = RiceviPacchetto(out reciveInfo);
            if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                return false;

            return true;
        }

        /// <summary>
        /// Sends command 0x03 only on an open link and returns true only for an OK ACK.
        /// </summary>
        public bool RequestRecall()
        {
            if (!isConnected())
            {
                return false;
            }
            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)0x03));
            if (sendInfo != SendStatus.OK)
                return false;

            ReciveStatus reciveInfo;
            PacchettoA4 pack = RiceviPacchetto(out reciveInfo);
            if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ACK)
                return true;

            return false;
        }

        /// <summary>
        /// Command 0x01. The reply must be DataGCRC with at least two payload bytes, read
        /// big-endian (0x12 0x34 give 0x1234). g_rcr stays 0 whenever false is returned.
        /// </summary>
        public bool RequestGlobalCRC(out ushort g_rcr)
        {
            g_rcr = 0;

            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)0x01));
            if (sendInfo != SendStatus.OK)
                return false;

            ReciveStatus reciveInfo;
            PacchettoA4 pack = RiceviPacchetto(out reciveInfo);
            if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.DataGCRC)
                return false;

            if (pack.Data != null && pack.Data.Length >= 2)
            {
                g_rcr = (ushort)(pack.Data[0] << 8);
                g_rcr = (ushort)(g_rcr + (ushort)((pack.Data[1]) & 0xFF));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Command 0x99 is sent without waiting for any reply, so true only means the write
        /// succeeded.
        /// </summary>
        public bool SendCmdBYE()
        {
            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)(0x99)));
            return sendInfo == SendStatus.OK;
        }

        /// <summary>
        /// Closes the link through the connection; IamConnected and RealTimeOnly are not changed
        /// here.
        /// </summary>
        public bool EndConnection()
        {
            return connection.Disconnect();
        }

        public bool isConnected()
        {
            return connection.IsConnected;
        }

        public IConnectable GetConnection()
        {
            return connection;
        }

        /// <summary>
        /// Command 81 (decimal) with eight bytes: the user code as six decimal digits, one per byte
        /// (42 gives 0, 0, 0, 0, 4, 2), then the sector big-endian. Returns 1 for ACK, 0 for NACK,
        /// and -1 for no link, a failed send or any other reply.
        /// </summary>
        public int DoLogin(int codiceUtente, short settore)
        {
            if(!connection.IsConnected)
                return -1;
            byte[] data = new byte[8];
            string s_codiceCentrale = codiceUtente.ToString().PadLeft(6, '0');
            for (int i = 0; i < 6; i++)
            {
                data[i] = (byte)(s_codiceCentrale[i] - 48);
            }

            data[6] = (byte)((settore & 0xFF00) >> 8);
            data[7] = (byte)(settore & 0xFF);
            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)81, data));
            if(sendInfo == SendStatus.OK)
            {
                ReciveStatus reciveInfo;
                PacchettoA4 pack = RiceviPacchetto(out reciveInfo);
                    if(reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ACK)
                        return 1;
                    else
                        if(reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.NACK)
                            return 0;
            }
            return -1;
        }

        /// <summary>
        /// Command 82 with no payload; same 1 / 0 / -1 mapping as DoLogin.
        /// </summary>
        public int DoLogOut()
        {
            if(!connection.IsConnected)
                return -1;
            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)82));
            if(sendInfo == SendStatus.OK)
            {
                ReciveStatus reciveInfo;
                PacchettoA4 pack = RiceviPacchetto(out reciveInfo);
                if(reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ACK)
                    return 1;
                else
                    if(reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.NACK)
                        return 0;
            }
            return -1;
        }

        #region Funzioni per la richiesta stati zone

        /// <summary>
        /// Sends command 46, then reads packets until EndOp or a failed receive and returns
        /// whatever was gathered, so a failure gives a partial dictionary. Packets with other
        /// command codes are skipped. Each ASK_ZONE_EST payload is a run of 3-byte records: the
        /// zone number big-endian, then its status byte.
        /// </summary>
        public Dictionary<short, byte> RichiediStatoZoneEst()
        {
            Dictionary<short, byte> tmp_dict = new Dictionary<short, byte>();
            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)46));
            if (sendInfo == SendStatus.OK)
            {
                ReciveStatus reciveInfo;
                PacchettoA4 pack;
                do
                {
                    pack = RiceviPacchetto(out reciveInfo);
                    if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_ZONE_EST)
                    {
                        byte[] data = pack.Data;
                        // The Length - 2 bound drops an incomplete tail: with 7 bytes, records
                        // start at 0 and 3 and the last byte is ignored. The first status seen for
                        // a zone is kept and later duplicates are dropped.
                        for (int i = 0; i < data.Length - 2; i += 3)
                        {
                            short zona = (short)((data[i] << 8) + data[i + 1]);
                            byte stato_zona = data[i + 2];
                            if (!tmp_dict.ContainsKey(zona))
                            {
                                tmp_dict.Add(zona, stato_zona);
                            }
                        }
                    }
                } while (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp);
            }
            return tmp_dict;
        }

        /// <summary>
        /// Same flow as the zone request, with command 45 and ASK_SETTORI_EST records (sector
        /// number, status).
        /// </summary>
        public Dictionary<short, byte> RichiediStatoSettoriEst()
        {
            Dictionary<short, byte> tmp_dict = new Dictionary<short, byte>();
            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)45));
            if (sendInfo == SendStatus.OK)
            {
                ReciveStatus reciveInfo;
                PacchettoA4 pack;
                do
                {
                    pack = RiceviPacchetto(out reciveInfo);
                    if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_SETTORI_EST)
                    {
                        byte[] data = pack.Data;
                        for (int i = 0; i < data.Length - 2; i += 3)
                        {
                            short settore = (short)((data[i] << 8) + data[i + 1]);
                            byte stato_zona = data[i + 2];
                            if (!tmp_dict.ContainsKey(settore))
                            {
                                tmp_dict.Add(settore, stato_zona);
                            }
                        }
                    }
                } while (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp);
            }
            return tmp_dict;
        }

        /// <summary>
        /// Same flow with command 41 and ASK_USCITE_EST records (output number, status).
        /// </summary>
        public Dictionary<short, byte> RichiediStatoUsciteEst()
        {
            Dictionary<short, byte> tmp_dict = new Dictionary<short, byte>();
            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)41));
            if (sendInfo == SendStatus.OK)
            {
                ReciveStatus reciveInfo;
                PacchettoA4 pack;
                do
                {
                    pack = RiceviPacchetto(out reciveInfo);
                    if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_USCITE_EST)
                    {
                        byte[] data = pack.Data;
                        for (int i = 0; i < data.Length - 2; i += 3)
                        {
                            short uscita = (short)((data[i] << 8) + data[i + 1]);
                            byte stato_uscita = data[i + 2];
                            if (!tmp_dict.ContainsKey(uscita))
                            {
                                tmp_dict.Add(uscita, stato_uscita);
                            }
                        }
                    }
                } while (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp);
            }
            return tmp_dict;
        }

        /// <summary>
        /// Command 128. ASK_SISTEMA_EST payloads hold variable-length records packed back to back,
        /// and each record is kept whole as a bitmap, header bytes included.
        /// </summary>
        public Dictionary<short, BITMAP_N> RichiediStatoSistemaEst()
        {
            Dictionary<short, BITMAP_N> tmp_dict = new Dictionary<short, BITMAP_N>();
            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)128));
            if (sendInfo == SendStatus.OK)
            {
                ReciveStatus reciveInfo;
                PacchettoA4 pack;
                do
                {
                    pack = RiceviPacchetto(out reciveInfo);
                    if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_SISTEMA_EST)
                    {
                        byte[] data = pack.Data;
                        int start = 0;
                        // The loop stops once fewer than two bytes remain, too few for a record
                        // header.
                        while (start + 2 <= data.Length)
                        {
                            // The low nibble of the first byte and the second byte form a 12-bit
                            // key; the high nibble is added to a base of 2 to give the record
                            // length. Bytes 0x21 0x05 give key 0x105 (261) and length 4, so the
                            // bitmap has 32 bits and the next record starts 4 bytes later.
                            short stato_sistema = (short)(((((Int16)data[start]) & 0xF) << 8) + data[start + 1]);
                            int stato_sistema_len = ((data[start] & 0xf0) >> 4) + 2;
                            BITMAP_N stato_sistema_bitmap = new BITMAP_N(8 * stato_sistema_len);
                            // A record that runs past the end of the payload is stored with only
                            // the bytes present; the rest of its bitmap stays as BITMAP_N's
                            // constructor left it.
                            for (int j = 0; j < stato_sistema_len && (start + j) < data.Length; j++)
                            {
                                stato_sistema_bitmap.SetByteAt(data[start + j], j);
                            }
                            start += stato_sistema_len;
                            if (!tmp_dict.ContainsKey(stato_sistema))
                            {
                                tmp_dict.Add(stato_sistema, stato_sistema_bitmap);
                            }
                        }

                    }
                } while (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp);
            }
            return tmp_dict;
        }

        #endregion

        #region Funzioni per la gestione zone

        /// <summary>
        /// Command 68 with the zone number big-endian and a flag byte, 1 when escludiZona is true
        /// and 0 otherwise. The device answers with ASK_ZONE_EST records, parsed as in
        /// RichiediStatoZoneEst, until EndOp.
        /// </summary>
        public Dictionary<short, byte> EscludiZona(int nZona, bool escludiZona, out bool errore)
        {
            errore = false;
            Dictionary<short, byte> tmp_dict = new Dictionary<short, byte>();
            byte[] data = new byte[3];
            data[0] = (byte)((nZona & 0xFF00) >> 8);
            data[1] = (byte)(nZona & 0xFF);
            if (escludiZona)
                data[2] = 1;

            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)68, data));
            if (sendInfo == SendStatus.OK)
            {
                ReciveStatus reciveInfo;
                PacchettoA4 pack;
                do
                {
                    pack = RiceviPacchetto(out reciveInfo);
                    if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_ZONE_EST)
                    {
                        byte[] dataResp = pack.Data;
                        for (int i = 0; i < dataResp.Length - 2; i += 3)
                        {
                            short zona = (short)((dataResp[i] << 8) + dataResp[i + 1]);
                            byte stato_zona = dataResp[i + 2];
                            if (!tmp_dict.ContainsKey(zona))
                            {
                                tmp_dict.Add(zona, stato_zona);
                            }
                        }
                    }
                    else if (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp)
                    {
                        // errore marks only an OK packet with an unexpected command; a failed
                        // receive just ends the loop with errore still false and a partial
                        // dictionary.
                        errore = true;
                    }
                } while (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp);
            }
            return tmp_dict;
        }

        /// <summary>
        /// Command 69 with the sector big-endian and the value byte as given; the replies and
        /// errore follow the EscludiZona pattern, with ASK_SETTORI_EST records.
        /// </summary>
        public Dictionary<short, byte> SetStatoSettore(int nSett, byte valore, out bool errore)
        {
            errore = false;
            Dictionary<short, byte> tmp_dict = new Dictionary<short, byte>();
            byte[] data = new byte[3];
            data[0] = (byte)((nSett & 0xFF00) >> 8);
            data[1] = (byte)(nSett & 0xFF);
            data[2] = valore;

            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)69, data));
            if (sendInfo == SendStatus.OK)
            {
                ReciveStatus reciveInfo;
                PacchettoA4 pack;
                do
                {
                    pack = RiceviPacchetto(out reciveInfo);
                    if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_SETTORI_EST)
                    {
                        byte[] dataResp = pack.Data;
                        for (int i = 0; i < dataResp.Length - 2; i += 3)
                        {
                            short settore = (short)((dataResp[i] << 8) + dataResp[i + 1]);
                            byte stato_zona = dataResp[i + 2];
                            if (!tmp_dict.ContainsKey(settore))
                            {
                                tmp_dict.Add(settore, stato_zona);
                            }
                        }
                    }
                    else if (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp)
                    {
                        errore = true;
                    }
                } while (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp);
            }
            return tmp_dict;
        }

        /// <summary>
        /// Command 70 with the output number big-endian and 1 when stato is true, 0 otherwise; the
        /// replies are parsed as ASK_USCITE_EST records, with errore as in EscludiZona.
        /// </summary>
        public Dictionary<short, byte> SetStatoUscite(int numOc, bool stato, out bool errore)
        {
            errore = false;
            Dictionary<short, byte> tmp_dict = new Dictionary<short, byte>();
            byte[] data = new byte[3];
            data[0] = (byte)((numOc & 0xFF00) >> 8);
            data[1] = (byte)(numOc & 0xFF);
            if (stato)
                data[2] = 1;

            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)70, data));
            if (sendInfo == SendStatus.OK)
            {
                ReciveStatus reciveInfo;
                PacchettoA4 pack;
                do
                {
                    pack = RiceviPacchetto(out reciveInfo);
                    if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_USCITE_EST)
                    {
                        byte[] dataResp = pack.Data;
                        for (int i = 0; i < dataResp.Length - 2; i += 3)
                        {
                            short uscita = (short)((dataResp[i] << 8) + dataResp[i + 1]);
                            byte stato_uscita = dataResp[i + 2];
                            if (!tmp_dict.ContainsKey(uscita))
                            {
                                tmp_dict.Add(uscita, stato_uscita);
                            }
                        }
                    }
                    else if (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp)
                    {
                        errore = true;
                    }
                } while (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp);
            }
            return tmp_dict;
        }


        #endregion

        /// <summary>
        /// Asks with command 137 for numeroEventi events, sending only the low 16 bits of the
        /// count, big-endian. A count of 0 or less returns an empty array with no traffic.
        /// ASK_MEMORY_DUMP replies are cut into 18-byte EventoMemoria records until EndOp.
        /// </summary>
        public EventoMemoria[] GetEventiMemoria(int numeroEventi, out bool errore)
        {
            errore = false;
            List<EventoMemoria> tmp_eventi = new List<EventoMemoria>();
            if (numeroEventi <= 0)
            {
                return tmp_eventi.ToArray();
            }
            byte[] data = new byte[2];
            data[0] = (byte)((numeroEventi & 0xFF00) >> 8);
            data[1] = (byte)(numeroEventi & 0xFF);
            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)137, data));
            if (sendInfo == SendStatus.OK)
            {
                ReciveStatus reciveInfo;
                PacchettoA4 pack;
                do
                {
                    pack = RiceviPacchetto(out reciveInfo);
                    if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_MEMORY_DUMP)
                    {
                        byte[] dataResp = pack.Data;
                        // Only whole records are read: a 40-byte payload yields records at offsets
                        // 0 and 18, and its last 4 bytes are dropped.
                        for (int i = 0; i <= dataResp.Length - EventoMemoria.DIM_EVENTO; i += EventoMemoria.DIM_EVENTO)
                        {
                            EventoMemoria em = new EventoMemoria();
                            if (em.LoadData(dataResp, i))
                            {
                                tmp_eventi.Add(em);
                            }
                        }
                    }
                    else if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.EndOp)
                    {
                        // Unlike the zone functions, a failed receive sets errore here too, as
                        // does any command other than EndOp.
                        errore = true;
                    }
                } while (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp);
            }
            return tmp_eventi.ToArray();
        }

        /// <summary>
        /// One fixed-size event record from the memory dump; the fields hold the raw bytes with no
        /// conversion.
        /// </summary>
        public class EventoMemoria
        {
            public const int DIM_EVENTO = 18;
            public byte ora;
            public byte minuti;
            public byte giorno;
            public byte mese;
            public byte anno;
            public byte evCod1;
            public byte evCod2;
            public byte zpu_h;
            public byte zpu_l;
            public byte aux;
            public byte[] tel = new byte[8];

            /// <summary>
            /// Copies DIM_EVENTO bytes from start in field order (offsets 0 to 9), then the eight
            /// tel bytes from offset 10. It returns false and leaves every field untouched when
            /// fewer than 18 bytes remain.
            /// </summary>
            public bool LoadData(byte[] data, int start)
            {
                if (start + DIM_EVENTO <= data.Length)
                {
                    ora = data[start];
                    minuti = data[start + 1];
                    giorno = data[start + 2];
                    mese = data[start + 3];
                    anno = data[start + 4];
                    evCod1 = data[start + 5];
                    evCod2 = data[start + 6];
                    zpu_h = data[start + 7];
                    zpu_l = data[start + 8];
                    aux = data[start + 9];
                    for (int i = 0; i < 8; i++)
                    {
                        tel[i] = data[start + i + 10];
                    }
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// Command 0x15, then Cmd_UserArea packets are read with a fixed 5 s wait each until EndOp.
        /// Returns true only when the stream ends on EndOp with no failed receive; on a failure,
        /// user_area holds what arrived before it.
        /// </summary>
        public bool GetUserArea(out Dictionary<int,int> user_area)
        {
            user_area = new Dictionary<int, int>();
            SendStatus sendInfo = InviaPacchetto(new PacchettoA4(a4_Dest, (PacchettoA4.CmdCode)0x15));
            ReciveStatus reciveInfo;

            bool errore = true;
            if (sendInfo == SendStatus.OK)
            {
                PacchettoA4 pack;
                do
                {
                    pack = RiceviPacchetto(5000, out reciveInfo);
                    if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.Cmd_UserArea)
                    {
                        byte[] dataResp = pack.Data;
                        // 5-byte records: a 24-bit big-endian customer code, then a 16-bit value.
                        // Bytes 01 02 03 00 05 give key 66051 and value 5. The first value seen
                        // for a code is kept.
                        for (int i = 0; i < dataResp.Length - 4; i += 5)
                        {
                            int codCliente = dataResp[i] << 16;
                            codCliente += dataResp[i + 1] << 8;
                            codCliente += dataResp[i + 2];
                            int assocUtente = dataResp[i + 3] << 8;
                            assocUtente += dataResp[i + 4];
                            if (!user_area.ContainsKey(codCliente))
                            {
                                user_area.Add(codCliente, assocUtente);
                            }
                        }
                    }
                    else if (reciveInfo != ReciveStatus.OK)
                    {
                        errore = true;
                    }
                    // A failed receive leaves the loop here, before the EndOp test on the packet
                    // that came back.
                    if(reciveInfo != ReciveStatus.OK) { 
                        break;
                    }
                } while (pack.Cmd != PacchettoA4.CmdCode.EndOp);
                // errore is recomputed from the last status, so the assignments inside the loop do
                // not change the result.
                errore = reciveInfo != ReciveStatus.OK;
            }
            else
            {
                errore = true;
            }
            return !errore;
        }
	
        /// <summary>
        /// Runs the handshake on a BackgroundWorker started by the constructor and reports back
        /// through ProgressChanged. BackgroundWorker raises that event on the thread that called
        /// RunWorkerAsync when that thread has a synchronization context, such as a WinForms UI
        /// thread. 100 calls onEnd, and 0 with the return code calls onErr.
        /// </summary>
        public class StabilisciConnessione_Async
        {
            public delegate void OnEnded();
            public delegate void OnError(int tipoErrore);
            public delegate void OnProgress(int avanzamento);

            private ProtocolloA4 pa4;
            private int timeout;
            private int codCentrale = 0;
            private int tipoCentrale = 0;
            private int versioneEE = 0;
            private int codiceAccesso = 0;
            private int codiceProg = 0;
            private OnEnded onend;
            private OnError onerr;
            /// <summary>
            /// Replaced in the constructor; the instance from this initializer is never started.
            /// </summary>
            private BackgroundWorker bw = new BackgroundWorker();

            public StabilisciConnessione_Async(int codCentrale, int tipoCentrale, int versioneEE, int codiceAccesso, int codiceProg, ProtocolloA4 pa4, int timeout, OnEnded onEnd, OnError onErr)
            {
                this.pa4 = pa4;
                this.timeout = timeout;
                this.onend = onEnd;
                this.onerr = onErr;
                this.codCentrale = codCentrale;
                this.tipoCentrale = tipoCentrale;
                this.versioneEE = versioneEE;
                this.codiceProg = codiceProg;
                this.codiceAccesso = codiceAccesso;

                bw = new BackgroundWorker();
                bw.WorkerReportsProgress = true;
                bw.WorkerSupportsCancellation = true;
                bw.DoWork += new DoWorkEventHandler(_StabilisciConnessione_Async);
                bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                Console.WriteLine(@"Avvio procedura asincrona per stabilire una connessione con la centrale");
                bw.RunWorkerAsync();
            }

            private void _StabilisciConnessione_Async(object sender, DoWorkEventArgs e)
            {
                Console.WriteLine(@"Richiamo funzione pa4.StabilisciConnessione");
                int state;
                try
                {
                    // The five-argument overload takes the connection's receive timeout for the
                    // key answer, so this assignment is what makes the timeout argument apply.
                    pa4.connection.ReciveTimeout = timeout;
                    state = pa4.StabilisciConnessione(codCentrale, tipoCentrale, versioneEE, codiceAccesso, codiceProg);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    // Any exception during the handshake is reported as -5, the same code as a
                    // failed Connect.
                    state = -5;
                }
                // Only 1 counts as success; 0 and every negative code go to onErr with the code as
                // UserState.
                if (state == 1)
                {
                    bw.ReportProgress(100);
                }
                else
                {
                    bw.ReportProgress(0, state);
                    return;
                }
            }

            /// <summary>
            /// This worker reports only 0 and 100; a null callback simply skips the notice.
            /// </summary>
            void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
            {
                if (e.ProgressPercentage == 0 && onerr != null)
                {
                    int tipoErrore = (int)e.UserState;
                    onerr(tipoErrore);
                }
                else if (e.ProgressPercentage == 100 && onend != null)
                {
                    onend();
                }
            }

            /// <summary>
            /// Only sets CancellationPending; the work method never reads it, so a handshake
            /// already running goes on to its end.
            /// </summary>
            public void AnnullaAsyncOp()
            {
                if (bw != null && !bw.CancellationPending)
                    bw.CancelAsync();
            }
        }

        /// <summary>
        /// Fetches the per-chunk CRC list with one ReqBCRC request and collects DataBCRC replies
        /// into a dictionary keyed by chunk index until EndOp. With bloccante true it runs in the
        /// constructor on the caller's thread and GetSyncResult gives the result. Otherwise a
        /// BackgroundWorker runs it and reports -1 (error text), 100 (done) or the last chunk index
        /// as progress.
        /// </summary>
        public class RequestCRCList
        {
            public delegate void OnEnded(Dictionary<ushort, ushort> result, ReciveStatus reciveStatus);
            public delegate void OnError(string descrizione_errore);
            public delegate void OnProgress(int segmentiLetti);

            private ProtocolloA4 pa4;
            private int timeout = 0;
            private bool bloccante;
            /// <summary>
            /// Stays null unless the list arrives completely and ends on EndOp.
            /// </summary>
            private Dictionary<ushort, ushort> result;
            /// <summary>
            /// Last receive status. It starts as NOT_SET and becomes NOT_CONNECTED or GENERIC_ERROR
            /// when the request itself cannot be sent.
            /// </summary>
            private ReciveStatus reciveStatus;
            private OnProgress onprog;
            private OnEnded onend;
            private OnError onerr;
            private BackgroundWorker bw = new BackgroundWorker();

            public RequestCRCList(ProtocolloA4 pa4, int timeout, bool bloccante, OnProgress onPr, OnEnded onEnd, OnError onErr)
            {
                this.pa4 = pa4;
                this.timeout = timeout;
                this.reciveStatus = ReciveStatus.NOT_SET;
                this.bloccante = bloccante;
                this.onprog = onPr;
                this.onend = onEnd;
                this.onerr = onErr;

                if (bloccante)
                {
                    // Blocking mode: the work finishes before the constructor returns, and no
                    // callback is used.
                    _RequestCRCList(null, null);
                }
                else
                {
                    bw = new BackgroundWorker();
                    bw.WorkerReportsProgress = true;
                    bw.WorkerSupportsCancellation = true;
                    bw.DoWork += new DoWorkEventHandler(_RequestCRCList);
                    bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                    bw.RunWorkerAsync();
                }
            }
            private void _RequestCRCList(object sender, DoWorkEventArgs e)
            {
                // Sets the connection's receive timeout for the whole run; it is not put back when
                // the run ends.
                pa4.connection.ReciveTimeout = timeout;
                Dictionary<ushort, ushort> tmp_CRC_dict = new Dictionary<ushort, ushort>();
                PacchettoA4 ask_pack = PacchettoA4.ReqBCRC(pa4.a4_Dest, 1);
                SendStatus sendInfo = pa4.InviaPacchetto(ask_pack, timeout);
                if (sendInfo != SendStatus.OK)
                {
                    if (sendInfo == SendStatus.NOT_CONNECTED)
                        reciveStatus = ReciveStatus.NOT_CONNECTED;
                    else
                        reciveStatus = ReciveStatus.GENERIC_ERROR;
                    if (!bloccante)
                        bw.ReportProgress(-1, reciveStatus.ToString());
                    return;
                }
                PacchettoA4 recivedPack;
                do
                {
                    recivedPack = pa4.RiceviPacchetto(timeout, out reciveStatus);
                    if (reciveStatus == ReciveStatus.OK && recivedPack.Cmd == PacchettoA4.CmdCode.DataBCRC)
                    {
                        // Len counts one byte more than the data, so Len 9 means 8 data bytes and
                        // two 4-byte records: the chunk index big-endian, then the CRC big-endian.
                        // The Data.Length bound keeps a short payload from being read past its
                        // end.
                        byte LeftDataByteNumber = (byte)(recivedPack.Len - 1);
                        byte chunkNumero = (byte)(LeftDataByteNumber / 4);
                        for (int i = 0; i < chunkNumero && i * 4 + 3 < recivedPack.Data.Length; i++)
                        {
                            ushort chunkIndex = (ushort)(recivedPack.Data[i * 4] << 8);
                            chunkIndex += recivedPack.Data[i * 4 + 1];
                            ushort chunkCRC = (ushort)(recivedPack.Data[i * 4 + 2] << 8);
                            chunkCRC += recivedPack.Data[i * 4 + 3];
                            // A repeated index keeps the newest CRC.
                            if (!tmp_CRC_dict.ContainsKey(chunkIndex))
                                tmp_CRC_dict.Add(chunkIndex, chunkCRC);
                            else
                                tmp_CRC_dict[chunkIndex] = chunkCRC;
                            if (!bloccante)
                            {
                                // Progress is the chunk index itself. Index 100 is lowered to 99,
                                // after it has been stored, because bw_ProgressChanged treats 100
                                // as the end signal.
                                if (chunkIndex == 100)
                                    chunkIndex = 99;
                                bw.ReportProgress(chunkIndex);
                            }
                        }
                    }
                    else
                    {
                        // Packets other than DataBCRC, EndOp included, are only logged.
                        Console.WriteLine(recivedPack.Cmd);
                    }
                } while (reciveStatus == ReciveStatus.OK && recivedPack.Cmd != PacchettoA4.CmdCode.EndOp);
                // OK here means the loop ended on EndOp.
                if (reciveStatus == ReciveStatus.OK)
                {
                    result = tmp_CRC_dict;
                    if (!bloccante)
                    {
                        bw.ReportProgress(100);
                    }
                }
                else
                {
                    Console.WriteLine("si è verificato un errore, svuoto lo strem in ricezione");
                    // After a failure, up to 1024 raw reads with a 2 s timeout discard whatever is
                    // still arriving, so the next exchange starts on a fresh frame. The first
                    // exception ends the draining, and the earlier timeout is restored.
                    int tmp_timeout = pa4.connection.ReciveTimeout;
                    pa4.connection.ReciveTimeout = 2000;
                    try
                    {
                        int chiusura_sicura = 1024;
                        while (chiusura_sicura-- > 0)
                        {
                            pa4.connection.ReciveStrem.Read();
                        }
                    }
                    catch { }
                    pa4.connection.ReciveTimeout = tmp_timeout;
                    if (!bloccante)
                    {
                        bw.ReportProgress(-1, reciveStatus.ToString());
                    }
                }
            }
            /// <summary>
            /// With a null onerr, a -1 falls through to onprog(-1); onend and onprog are called
            /// without null checks.
            /// </summary>
            void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
            {
                if (e.ProgressPercentage == -1 && onerr != null)
                {
                    onerr(e.UserState.ToString());
                }
                else if (e.ProgressPercentage == 100)
                {
                    onend(result, reciveStatus);
                }
                else
                {
                    onprog(e.ProgressPercentage);
                }
            }
            /// <summary>
            /// Meaningful after a blocking run; dict is null when that run failed.
            /// </summary>
            public void GetSyncResult(out Dictionary<ushort, ushort> dict, out ReciveStatus recivestatus)
            {
                dict = result;
                recivestatus = reciveStatus;
            }
            /// <summary>
            /// Only sets CancellationPending, which the work method never checks.
            /// </summary>
            public void AnnullaAsyncOp()
            {
                if (!bloccante && bw != null && !bw.CancellationPending)
                    bw.CancelAsync();
            }
        }
        /// <summary>
        /// Writes memory with BChunk packets of at most 53 bytes, each acknowledged on its own. The
        /// constructor picks the source: bitmaps written at their own Address, one byte array at
        /// address_start, or a dictionary of start addresses to arrays. Blocking mode runs in the
        /// constructor and sets esito_sync_op; non-blocking mode uses a BackgroundWorker and
        /// reports through callbacks.
        /// </summary>
        public class SendData
        {
            public delegate void OnEndedBitmaps(List<BITMAP_N> non_ack_bitmaps, ReciveStatus reciveStatus);
            public delegate void OnEndedBytes(Dictionary<int, int> non_ack_pack, ReciveStatus reciveStatus);
            public delegate void OnError(string descrizione_errore);
            public delegate void OnProgress(int percentuale_invio);

            /// <summary>
            /// Bitmaps whose write was not acknowledged. Each entry is added at most once per run,
            /// because its chunk loop stops at the first failure.
            /// </summary>
            private List<BITMAP_N> non_ack_bitmaps = new List<BITMAP_N>();
            /// <summary>
            /// Failed byte chunks, keyed by absolute start address, with the chunk length as value.
            /// </summary>
            private Dictionary<int, int> non_ack_bytes = new Dictionary<int, int>();
            private ProtocolloA4 pa4;
            private int timeout;
            private bool bloccante;
            private BITMAP_N[] bitmaps;
            private int address_start;
            private byte[] data_bytes;
            private Dictionary<int, byte[]> data_to_send;
            /// <summary>
            /// True after a blocking run with no failures; non-blocking runs leave it false.
            /// </summary>
            public bool esito_sync_op = false;
            private ReciveStatus reciveStatus;
            private OnProgress onprog;
            private OnEndedBitmaps onendbitmaps;
            private OnEndedBytes onendbytes;
            private OnError onerr;
            private BackgroundWorker bw = new BackgroundWorker();

            public void AnnullaAsyncOp()
            {
                if (!bloccante && bw != null && !bw.CancellationPending)
                    bw.CancelAsync();
            }
            
            public SendData(ProtocolloA4 pa4, int timeout, bool bloccante, BITMAP_N[] bitmaps, OnProgress onPr, OnEndedBitmaps onEnd, OnError onErr)
            {
                this.pa4 = pa4;
                this.timeout = timeout;
                this.reciveStatus = ReciveStatus.NOT_SET;
                this.bloccante = bloccante;
                this.onprog = onPr;
                this.onendbitmaps = onEnd;
                this.onerr = onErr;
                this.bitmaps = bitmaps;
                if (bloccante)
                {
                    _SendBitmaps(null, null);
                }
                else
                {
                    bw = new BackgroundWorker();
                    bw.WorkerReportsProgress = true;
                    bw.WorkerSupportsCancellation = true;
                    bw.DoWork += new DoWorkEventHandler(_SendBitmaps);
                    bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                    bw.RunWorkerAsync();
                }
            }
            public SendData(ProtocolloA4 pa4, int timeout, bool bloccante, int address_start, byte[] data_bytes, OnProgress onPr, OnEndedBytes onEnd, OnError onErr)
            {
                this.pa4 = pa4;
                this.timeout = timeout;
                this.reciveStatus = ReciveStatus.NOT_SET;
                this.bloccante = bloccante;
                this.onprog = onPr;
                this.onendbytes = onEnd;
                this.onerr = onErr;
                this.address_start = address_start;
                this.data_bytes = data_bytes;
                if (bloccante)
                {
                    _SendBytes(null, null);
                }
                else
                {
                    bw = new BackgroundWorker();
                    bw.WorkerReportsProgress = true;
                    bw.WorkerSupportsCancellation = true;
                    bw.DoWork += new DoWorkEventHandler(_SendBytes);
                    bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                    bw.RunWorkerAsync();
                }
            }
            public SendData(ProtocolloA4 pa4, int timeout, bool bloccante, Dictionary<int, byte[]> data_to_send, OnProgress onPr, OnEndedBytes onEnd, OnError onErr)
            {
                this.pa4 = pa4;
                this.timeout = timeout;
                this.reciveStatus = ReciveStatus.NOT_SET;
                this.bloccante = bloccante;
                this.onprog = onPr;
                this.onendbytes = onEnd;
                this.onerr = onErr;
                this.data_to_send = data_to_send;
                if (bloccante)
                {
                    _SendBytesArray(null, null);
                }
                else
                {
                    bw = new BackgroundWorker();
                    bw.WorkerReportsProgress = true;
                    bw.WorkerSupportsCancellation = true;
                    bw.DoWork += new DoWorkEventHandler(_SendBytesArray);
                    bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                    bw.RunWorkerAsync();
                }
            }

            private void _SendBitmaps(object sender, DoWorkEventArgs e)
            {
                esito_sync_op = false;
                pa4.connection.ReciveTimeout = timeout;
                int n_bitmap_processati = 0;
                int n_bitmap = bitmaps.Length;
                non_ack_bitmaps = new List<BITMAP_N>();
                foreach (BITMAP_N bitmap in bitmaps)
                {
                    int current_address_char = bitmap.Address;
                    // A bitmap with a negative address stops the whole run. Later bitmaps are
                    // neither sent nor listed as failed.
                    if (current_address_char < 0)
                    {
                        if (bloccante)
                        {
                            // break su eccezionale terminazione del ciclo
                            break;
                        }
                        else
                        {
                            bw.ReportProgress(-1, "Address not set on bitmap " + n_bitmap_processati.ToString());
                            // break su eccezionale terminazione del ciclo
                            break;
                        }
                    }
                    int start_bitmap_pack = 0;
                    int lunghezza_bitmap = bitmap.ByteCount;
                    byte[] bitmap_bytes = bitmap.ToByteArray();
                    // Chunks of up to 53 bytes go to Address + offset, so a 120-byte bitmap is
                    // sent as 53, 53 and 14 bytes at offsets 0, 53 and 106. An empty bitmap sends
                    // nothing and counts as done.
                    while (lunghezza_bitmap > 0 && start_bitmap_pack < lunghezza_bitmap)
                    {
                        int len_to_send = 53;
                        if (lunghezza_bitmap - start_bitmap_pack < len_to_send)
                            len_to_send = lunghezza_bitmap - start_bitmap_pack;
                        PacchettoA4 pack = PacchettoA4.BChunk(pa4.a4_Dest, current_address_char + start_bitmap_pack, bitmap_bytes, start_bitmap_pack, len_to_send);

                        SendStatus sendInfo = pa4.InviaPacchetto(pack, timeout);

                        if (sendInfo != SendStatus.OK)
                        {
                            // The break below leaves only this bitmap's chunk loop; the run goes
                            // on with the next bitmap.
                            non_ack_bitmaps.Add(bitmap);
                            if (bloccante)
                            {
                                // break su eccezionale terminazione del ciclo
                                break;
                            }
                            else
                            {
                                bw.ReportProgress(-1, sendInfo.ToString());
                                // break su eccezionale terminazione del ciclo
                                break;
                            }
                        }

                        PacchettoA4 recivedPack = pa4.RiceviPacchetto(out reciveStatus);
                        if (!bloccante)
                        {
                            // Percent of bitmaps finished before this one, capped at 99 so that
                            // only the final report means completion: with 4 bitmaps, the third
                            // bitmap's chunks report 50.
                            int percValue = (n_bitmap_processati * 100) / n_bitmap;
                            if (percValue == 100)
                                percValue = 99;
                            bw.ReportProgress(percValue);
                        }
                        // A NACK, any other reply and a failed receive all count as not
                        // acknowledged.
                        if (reciveStatus != ReciveStatus.OK || recivedPack.Cmd != PacchettoA4.CmdCode.ACK)
                        {
                            non_ack_bitmaps.Add(bitmap);
                            if (bloccante)
                            {
                                // break su eccezionale terminazione del ciclo
                                break;
                            }
                            else
                            {
                                bw.ReportProgress(-1, reciveStatus.ToString());
                                // break su eccezionale terminazione del ciclo
                                break;
                            }
                        }
                        start_bitmap_pack += len_to_send;
                    }
                    n_bitmap_processati++;
                }
                // A non-blocking run reports 100 even when some bitmaps failed; the end callback
                // receives the failure list.
                if (!bloccante)
                {
                    bw.ReportProgress(100);
                }
                else
                {
                    esito_sync_op = non_ack_bitmaps.Count == 0;
                }
            }
            /// <summary>
            /// Unlike the bitmap path, a failure does not stop this run. After a failed send the
            /// reply is still read, every chunk is attempted, and each failed one is recorded under
            /// its absolute address.
            /// </summary>
            private void _SendBytes(object sender, DoWorkEventArgs e)
            {
                esito_sync_op = false;
                pa4.connection.ReciveTimeout = timeout;
                non_ack_bytes = new Dictionary<int, int>();
                int total_pack_processati = 0;
                // Chunk count for progress is the length divided by 53, rounded down, with a
                // minimum of 1. For 120 bytes it is 2, so the third chunk would give 100 and is
                // held at 99.
                int total_pack = data_bytes.Length / 53;
                if (total_pack == 0)
                    total_pack = 1;
                int start_bitmap_pack = 0;
                while (start_bitmap_pack < data_bytes.Length)
                {
                    int len_to_send = 53;
                    if (data_bytes.Length - start_bitmap_pack < len_to_send)
                        len_to_send = data_bytes.Length - start_bitmap_pack;
                    PacchettoA4 pack = PacchettoA4.BChunk(pa4.a4_Dest, address_start + start_bitmap_pack, data_bytes, start_bitmap_pack, len_to_send);
                    SendStatus sendInfo = pa4.InviaPacchetto(pack, timeout);
                    if (sendInfo != SendStatus.OK)
                    {
                        // Keyed by address_start + offset: the second chunk of data starting at
                        // 0x1000 is recorded under 0x1035 (4149) with its length.
                        if (!non_ack_bytes.ContainsKey(start_bitmap_pack + address_start))
                            non_ack_bytes.Add(start_bitmap_pack + address_start, len_to_send);
                        else
                            non_ack_bytes[start_bitmap_pack + address_start] = len_to_send;
                        if (!bloccante)
                            bw.ReportProgress(-1, sendInfo.ToString());
                    }

                    PacchettoA4 recivedPack = pa4.RiceviPacchetto(out reciveStatus);
                    if (!bloccante)
                    {
                        int percValue = (total_pack_processati * 100) / total_pack;
                        if (percValue == 100)
                            percValue = 99;
                        bw.ReportProgress(percValue);
                    }
                    if (reciveStatus != ReciveStatus.OK || recivedPack.Cmd != PacchettoA4.CmdCode.ACK)
                    {
                        if (!non_ack_bytes.ContainsKey(start_bitmap_pack + address_start))
                            non_ack_bytes.Add(start_bitmap_pack + address_start, len_to_send);
                        else
                            non_ack_bytes[start_bitmap_pack + address_start] = len_to_send;
                        if (!bloccante)
                        {
                            bw.ReportProgress(-1, reciveStatus.ToString());
                        }
                    }
                    start_bitmap_pack += len_to_send;
                    total_pack_processati++;
                }
                if (!bloccante)
                {
                    bw.ReportProgress(100);
                }
                else
                {
                    esito_sync_op = non_ack_bytes.Count == 0;
                }
            }
            /// <summary>
            /// Same chunking for each dictionary entry. address_start and data_bytes are
            /// overwritten with each entry in turn, so after the run they hold the last entry.
            /// </summary>
            private void _SendBytesArray(object sender, DoWorkEventArgs e)
            {
                esito_sync_op = false;
                pa4.connection.ReciveTimeout = timeout;
                non_ack_bytes = new Dictionary<int, int>();
                int total_pack_processati = 0;
                int total_pack = 0;
                // The progress total counts chunks over all entries: the sum of all lengths
                // divided by 53, with a minimum of 1.
                foreach (int address_sq in data_to_send.Keys)
                {
                    total_pack += data_to_send[address_sq].Length;
                }
                total_pack = total_pack / 53;
                if (total_pack == 0)
                    total_pack = 1;

                foreach (int address_sq in data_to_send.Keys)
                {
                    this.address_start = address_sq;
                    this.data_bytes = data_to_send[address_sq];

                    int start_bitmap_pack = 0;
                    while (start_bitmap_pack < data_bytes.Length)
                    {
                        int len_to_send = 53;
                        if (data_bytes.Length - start_bitmap_pack < len_to_send)
                            len_to_send = data_bytes.Length - start_bitmap_pack;
                        PacchettoA4 pack = PacchettoA4.BChunk(pa4.a4_Dest, address_start + start_bitmap_pack, data_bytes, start_bitmap_pack, len_to_send);
                        SendStatus sendInfo = pa4.InviaPacchetto(pack, timeout);
                        if (sendInfo != SendStatus.OK)
                        {
                            if (!non_ack_bytes.ContainsKey(start_bitmap_pack + address_start))
                                non_ack_bytes.Add(start_bitmap_pack + address_start, len_to_send);
                            else
                                non_ack_bytes[start_bitmap_pack + address_start] = len_to_send;
                            if (!bloccante)
                                bw.ReportProgress(-1, sendInfo.ToString());
                        }

                        PacchettoA4 recivedPack = pa4.RiceviPacchetto(out reciveStatus);
                        if (!bloccante)
                        {
                            int percValue = (total_pack_processati * 100) / total_pack;
                            if (percValue == 100)
                                percValue = 99;
                            bw.ReportProgress(percValue);
                        }
                        if (reciveStatus != ReciveStatus.OK || recivedPack.Cmd != PacchettoA4.CmdCode.ACK)
                        {
                            if (!non_ack_bytes.ContainsKey(start_bitmap_pack + address_start))
                                non_ack_bytes.Add(start_bitmap_pack + address_start, len_to_send);
                            else
                                non_ack_bytes[start_bitmap_pack + address_start] = len_to_send;
                            if (!bloccante)
                            {
                                bw.ReportProgress(-1, reciveStatus.ToString());
                            }
                        }
                        start_bitmap_pack += len_to_send;
                        total_pack_processati++;
                    }
                }
                if (!bloccante)
                {
                    bw.ReportProgress(100);
                }
                else
                {
                    esito_sync_op = non_ack_bytes.Count == 0;
                }
            }

            /// <summary>
            /// A bitmap run reaches onendbitmaps; a byte run leaves it null and reaches onendbytes.
            /// A -1 with no onerr falls through to onprog.
            /// </summary>
            void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
            {
                if (e.ProgressPercentage == -1 && onerr != null)
                {
                    onerr(e.UserState.ToString());
                }
                else if (e.ProgressPercentage == 100 && onendbitmaps != null)
                {
                    onendbitmaps(non_ack_bitmaps, reciveStatus);
                }
                else if (e.ProgressPercentage == 100 && onendbytes != null)
                {
                    onendbytes(non_ack_bytes, reciveStatus);
                }
                else
                {
                    onprog(e.ProgressPercentage);
                }
            }
            /// <summary>
            /// Returns only the bitmap failure list; byte failures are handed out only through
            /// OnEndedBytes.
            /// </summary>
            public void GetSyncResult(out List<BITMAP_N> non_ack_bitmaps, out ReciveStatus recivestatus)
            {
                non_ack_bitmaps = this.non_ack_bitmaps;
                recivestatus = reciveStatus;
            }
        }
        /// <summary>
        /// Reads memory with ReqRead requests of at most 53 bytes, expecting one BChunk reply for
        /// each, whose payload is a 3-byte big-endian start address followed by the data. The three
        /// constructors mirror SendData: bitmaps filled in place, a byte range whose array only
        /// gives the length, or a dictionary of start addresses to lengths.
        /// </summary>
        public class ReciveData
        {
            public delegate void OnEndedBitmaps(List<BITMAP_N> ack_bitmaps, ReciveStatus reciveStatus);
            public delegate void OnEndedBytes(Dictionary<int, byte[]> ack_pack, ReciveStatus reciveStatus);
            public delegate void OnError(string descrizione_errore);
            public delegate void OnProgress(int percentuale_invio);

            /// <summary>
            /// Bitmaps read completely: the same instances passed in, now refilled with the
            /// received bytes.
            /// </summary>
            private List<BITMAP_N> ack_bitmaps = new List<BITMAP_N>();
            /// <summary>
            /// Received data keyed by the start address reported in each reply.
            /// </summary>
            private Dictionary<int, byte[]> ack_bytes = new Dictionary<int, byte[]>();
            private ProtocolloA4 pa4;
            private int timeout;
            private bool bloccante;
            private BITMAP_N[] bitmaps;
            private int address_start;
            private byte[] data_bytes;
            private Dictionary<int, int> data_request;
            private ReciveStatus reciveStatus;
            private OnProgress onprog;
            private OnEndedBitmaps onendbitmaps;
            private OnEndedBytes onendbytes;
            private OnError onerr;
            private BackgroundWorker bw = new BackgroundWorker();

            public void AnnullaAsyncOp()
            {
                if (!bloccante && bw != null && !bw.CancellationPending)
                    bw.CancelAsync();
            }
            
            public ReciveData(ProtocolloA4 pa4, int timeout, bool bloccante, BITMAP_N[] bitmaps, OnProgress onPr, OnEndedBitmaps onEnd, OnError onErr)
            {
                this.pa4 = pa4;
                this.timeout = timeout;
                this.reciveStatus = ReciveStatus.NOT_SET;
                this.bloccante = bloccante;
                this.onprog = onPr;
                this.onendbitmaps = onEnd;
                this.onerr = onErr;
                this.bitmaps = bitmaps;
                if (bloccante)
                {
                    _ReciveBitmaps(null, null);
                }
                else
                {
                    bw = new BackgroundWorker();
                    bw.WorkerReportsProgress = true;
                    bw.WorkerSupportsCancellation = true;
                    bw.DoWork += new DoWorkEventHandler(_ReciveBitmaps);
                    bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                    bw.RunWorkerAsync();
                }
            }
            public ReciveData(ProtocolloA4 pa4, int timeout, bool bloccante, int address_start, byte[] data_bytes, OnProgress onPr, OnEndedBytes onEnd, OnError onErr)
            {
                this.pa4 = pa4;
                this.timeout = timeout;
                this.reciveStatus = ReciveStatus.NOT_SET;
                this.bloccante = bloccante;
                this.onprog = onPr;
                this.onendbytes = onEnd;
                this.onerr = onErr;
                this.address_start = address_start;
                this.data_bytes = data_bytes;
                if (bloccante)
                {
                    _ReciveBytes(null, null);
                }
                else
                {
                    bw = new BackgroundWorker();
                    bw.WorkerReportsProgress = true;
                    bw.WorkerSupportsCancellation = true;
                    bw.DoWork += new DoWorkEventHandler(_ReciveBytes);
                    bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                    bw.RunWorkerAsync();
                }
            }
            public ReciveData(ProtocolloA4 pa4, int timeout, bool bloccante, Dictionary<int, int> data_request, OnProgress onPr, OnEndedBytes onEnd, OnError onErr)
            {
                this.pa4 = pa4;
                this.timeout = timeout;
                this.reciveStatus = ReciveStatus.NOT_SET;
                this.bloccante = bloccante;
                this.onprog = onPr;
                this.onendbytes = onEnd;
                this.onerr = onErr;
                this.data_request = data_request;
                if (bloccante)
                {
                    _ReciveBytesArray(null, null);
                }
                else
                {
                    bw = new BackgroundWorker();
                    bw.WorkerReportsProgress = true;
                    bw.WorkerSupportsCancellation = true;
                    bw.DoWork += new DoWorkEventHandler(_ReciveBytesArray);
                    bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                    bw.RunWorkerAsync();
                }
            }

            private void _ReciveBitmaps(object sender, DoWorkEventArgs e)
            {
                // Sets the connection's receive timeout for the whole run, without putting it back
                // afterwards.
                pa4.connection.ReciveTimeout = timeout;
                int n_bitmap_processati = 0;
                int n_bitmap = bitmaps.Length;
                ack_bitmaps = new List<BITMAP_N>();
                foreach (BITMAP_N bitmap in bitmaps)
                {
                    int current_address_char = bitmap.Address;
                    if (current_address_char < 0)
                    {
                        if (bloccante)
                        {
                            // break su eccezionale terminazione del ciclo
                            break;
                        }
                        else
                        {
                            bw.ReportProgress(-1, "Address not set on bitmap " + n_bitmap_processati.ToString());
                            // break su eccezionale terminazione del ciclo
                            break;
                        }
                    }
                    int start_bitmap_pack = 0;
                    int lunghezza_bitmap = bitmap.ByteCount;
                    byte[] bitmap_bytes = bitmap.ToByteArray();
                    // Same 53-byte split as SendData: a 120-byte bitmap is requested as 53, 53 and
                    // 14 bytes.
                    while (lunghezza_bitmap > 0 && start_bitmap_pack < lunghezza_bitmap)
                    {
                        int len_to_send = 53;
                        if (lunghezza_bitmap - start_bitmap_pack < len_to_send)
                            len_to_send = lunghezza_bitmap - start_bitmap_pack;
                        // The length fits in one byte because it never exceeds 53.
                        PacchettoA4 pack = PacchettoA4.ReqRead(pa4.a4_Dest, current_address_char + start_bitmap_pack, (byte)len_to_send);

                        SendStatus sendInfo = pa4.InviaPacchetto(pack, timeout);

                        if (sendInfo != SendStatus.OK)
                        {
                            if (bloccante)
                            {
                                // break su eccezionale terminazione del ciclo
                                break;
                            }
                            else
                            {
                                bw.ReportProgress(-1, sendInfo.ToString());
                                // break su eccezionale terminazione del ciclo
                                break;
                            }
                        }

                        PacchettoA4 recivedPack = pa4.RiceviPacchetto(out reciveStatus);
                        if (reciveStatus == ReciveStatus.OK && recivedPack.Cmd == PacchettoA4.CmdCode.BChunk)
                        {
                            // Len - 1 payload bytes minus the 3 address bytes give the data count,
                            // so Len 20 means 16 data bytes. The copy is also limited by the
                            // requested length and the payload size, and in this mode the reply's
                            // address is not compared with the request.
                            byte lunghezzaPacchetto = (byte)(recivedPack.Len - 1);
                            byte lunghezzaDati = (byte)(lunghezzaPacchetto - 3);
                            if (lunghezzaDati > 0)
                            {
                                for (int i = 0; i < lunghezzaDati && i < len_to_send && i + 3 < recivedPack.Data.Length; i++)
                                    bitmap_bytes[start_bitmap_pack + i] = recivedPack.Data[i + 3];
                                // Only the chunk that ends exactly at the bitmap length loads the
                                // bytes back into the bitmap and marks it as read, so a bitmap
                                // whose chunk loop stopped early is never added.
                                if (start_bitmap_pack + len_to_send == lunghezza_bitmap)
                                {
                                    bitmap.FromByteArray(bitmap_bytes, 0);
                                    ack_bitmaps.Add(bitmap);
                                    if (!bloccante)
                                    {
                                        // Percent based on the bitmaps finished before this one,
                                        // capped at 99.
                                        int percValue = (100 * n_bitmap_processati) / bitmaps.Length;
                                        if (percValue == 100)
                                            percValue = 99;
                                        bw.ReportProgress(percValue);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A failed receive or an unexpected command stops this bitmap; the run
                            // goes on with the next one.
                            if (bloccante)
                            {
                                // break su eccezionale terminazione del ciclo
                                break;
                            }
                            else
                            {
                                bw.ReportProgress(-1, reciveStatus.ToString());
                                // break su eccezionale terminazione del ciclo
                                break;
                            }
                        }
                        start_bitmap_pack += len_to_send;
                    }
                    n_bitmap_processati++;
                }
                if (!bloccante)
                {
                    bw.ReportProgress(100);
                }
            }
            /// <summary>
            /// data_bytes supplies only the length to read, and results go to ack_bytes. Since
            /// there is one loop, the first failure of any kind ends the whole run.
            /// </summary>
            private void _ReciveBytes(object sender, DoWorkEventArgs e)
            {
                pa4.connection.ReciveTimeout = timeout;
                ack_bytes = new Dictionary<int, byte[]>();
                int total_pack_processati = 0;
                int total_pack = data_bytes.Length / 53;
                if (total_pack == 0)
                    total_pack = 1;
                int start_bitmap_pack = 0;
                while (start_bitmap_pack < data_bytes.Length)
                {
                    int len_to_send = 53;
                    if (data_bytes.Length - start_bitmap_pack < len_to_send)
                        len_to_send = data_bytes.Length - start_bitmap_pack;
                    PacchettoA4 pack = PacchettoA4.ReqRead(pa4.a4_Dest, address_start + start_bitmap_pack, (byte)len_to_send);

                    SendStatus sendInfo = pa4.InviaPacchetto(pack, timeout);

                    if (sendInfo != SendStatus.OK)
                    {
                        if (bloccante)
                        {
                            // break su eccezionale terminazione del ciclo
                            break;
                        }
                        else
                        {
                            bw.ReportProgress(-1, sendInfo.ToString());
                            // break su eccezionale terminazione del ciclo
                            break;
                        }
                    }

                    PacchettoA4 recivedPack = pa4.RiceviPacchetto(out reciveStatus);
                    if (reciveStatus == ReciveStatus.OK && recivedPack.Cmd == PacchettoA4.CmdCode.BChunk)
                    {
                        byte lunghezzaPacchetto = (byte)(recivedPack.Len - 1);
                        byte lunghezzaDati = (byte)(lunghezzaPacchetto - 3);
                        // The payload must hold the 3 address bytes plus every announced data byte
                        // before anything is copied.
                        if (lunghezzaDati > 0 && recivedPack.Data.Length >= lunghezzaDati + 3)
                        {
                            // 24-bit big-endian address reported by the device: 00 10 00 is 4096.
                            // A repeated address keeps the newest data.
                            int start_address_chunk = recivedPack.Data[0] << 16;
                            start_address_chunk += recivedPack.Data[1] << 8;
                            start_address_chunk += recivedPack.Data[2];
                            byte[] chunkData = new byte[lunghezzaDati];
                            for (int i = 0; i < lunghezzaDati; i++)
                            {
                                chunkData[i] = recivedPack.Data[i + 3];
                            }

                            if (ack_bytes.ContainsKey(start_address_chunk))
                            {
                                ack_bytes[start_address_chunk] = chunkData;
                            }
                            else
                            {
                                ack_bytes.Add(start_address_chunk, chunkData);
                            }
                            if (!bloccante)
                            {
                                int percValue = (total_pack_processati * 100) / total_pack;
                                if (percValue == 100)
                                    percValue = 99;
                                bw.ReportProgress(percValue);
                            }
                        }
                    }
                    else
                    {
                        if (bloccante)
                        {
                            // break su eccezionale terminazione del ciclo
                            break;
                        }
                        else
                        {
                            bw.ReportProgress(-1, reciveStatus.ToString());
                            // break su eccezionale terminazione del ciclo
                            break;
                        }
                    }
                    start_bitmap_pack += len_to_send;
                    total_pack_processati++;
                }
                if (!bloccante)
                {
                    bw.ReportProgress(100);
                }
            }
            /// <summary>
            /// Same as _ReciveBytes for each dictionary entry of start address and length. A
            /// failure leaves only the current entry's loop, so the following entries are still
            /// requested.
            /// </summary>
            private void _ReciveBytesArray(object sender, DoWorkEventArgs e)
            {
                pa4.connection.ReciveTimeout = timeout;
                ack_bytes = new Dictionary<int, byte[]>();
                int total_pack_processati = 0;
                int total_pack = 0;

                foreach (int address_sq in data_request.Keys)
                {
                    total_pack += data_request[address_sq];
                }
                // The progress total counts chunks over all requested lengths, with a minimum of
                // 1.
                total_pack = total_pack / 53;
                if (total_pack == 0)
                    total_pack = 1;

                foreach (int address_sq in data_request.Keys)
                {
                    this.address_start = address_sq;

                    int len_tr = data_request[address_start];
                    int start_bitmap_pack = 0;
                    while (start_bitmap_pack < len_tr)
                    {
                        int len_to_send = 53;
                        if (len_tr - start_bitmap_pack < len_to_send)
                            len_to_send = len_tr - start_bitmap_pack;

                        PacchettoA4 pack = PacchettoA4.ReqRead(pa4.a4_Dest, address_start + start_bitmap_pack, (byte)len_to_send);
                        SendStatus sendInfo = pa4.InviaPacchetto(pack, timeout);

                        if (sendInfo != SendStatus.OK)
                        {
                            if (bloccante)
                            {
                                // break su eccezionale terminazione del ciclo
                                break;
                            }
                            else
                            {
                                bw.ReportProgress(-1, sendInfo.ToString());
                                // break su eccezionale terminazione del ciclo
                                break;
                            }
                        }

                        PacchettoA4 recivedPack = pa4.RiceviPacchetto(out reciveStatus);
                        if (reciveStatus == ReciveStatus.OK && recivedPack.Cmd == PacchettoA4.CmdCode.BChunk)
                        {
                            byte lunghezzaPacchetto = (byte)(recivedPack.Len - 1);
                            byte lunghezzaDati = (byte)(lunghezzaPacchetto - 3);
                            if (lunghezzaDati > 0 && recivedPack.Data.Length >= lunghezzaDati + 3)
                            {
                                int start_address_chunk = recivedPack.Data[0] << 16;
                                start_address_chunk += recivedPack.Data[1] << 8;
                                start_address_chunk += recivedPack.Data[2];
                                byte[] chunkData = new byte[lunghezzaDati];
                                for (int i = 0; i < lunghezzaDati; i++)
                                {
                                    chunkData[i] = recivedPack.Data[i + 3];
                                }

                                if (ack_bytes.ContainsKey(start_address_chunk))
                                {
                                    ack_bytes[start_address_chunk] = chunkData;
                                }
                                else
                                {
                                    ack_bytes.Add(start_address_chunk, chunkData);
                                }
                                if (!bloccante)
                                {
                                    int percValue = (total_pack_processati * 100) / total_pack;
                                    if (percValue == 100)
                                        percValue = 99;
                                    bw.ReportProgress(percValue);
                                }
                            }
                        }
                        else
                        {
                            if (bloccante)
                            {
                                // break su eccezionale terminazione del ciclo
                                break;
                            }
                            else
                            {
                                bw.ReportProgress(-1, reciveStatus.ToString());
                                // break su eccezionale terminazione del ciclo
                                break;
                            }
                        }
                        start_bitmap_pack += len_to_send;
                        total_pack_processati++;
                    }
                }
                if (!bloccante)
                {
                    bw.ReportProgress(100);
                }
            }
            

            /// <summary>
            /// Same dispatch as SendData: the mode decides which end callback is set, and a -1 with
            /// no onerr goes to onprog.
            /// </summary>
            void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
            {
                if (e.ProgressPercentage == -1 && onerr != null)
                {
                    onerr(e.UserState.ToString());
                }
                else if (e.ProgressPercentage == 100 && onendbitmaps != null)
                {
                    onendbitmaps(ack_bitmaps, reciveStatus);
                }
                else if (e.ProgressPercentage == 100 && onendbytes != null)
                {
                    onendbytes(ack_bytes, reciveStatus);
                }
                else
                {
                    onprog(e.ProgressPercentage);
                }
            }

            /// <summary>
            /// Result of a blocking bitmap read.
            /// </summary>
            public void GetSyncResult(out List<BITMAP_N> ack_bitmaps, out ReciveStatus recivestatus)
            {
                ack_bitmaps = this.ack_bitmaps;
                recivestatus = reciveStatus;
            }
            /// <summary>
            /// Result of a blocking byte read.
            /// </summary>
            public void GetSyncResult(out Dictionary<int, byte[]> ack_bytes, out ReciveStatus recivestatus)
            {
                ack_bytes = this.ack_bytes;
                recivestatus = reciveStatus;
            }
        }

        /// <summary>
        /// Dumps the whole EEPROM with a single ReqALL request and collects BChunk replies, keyed
        /// by their 3-byte start address, until EndOp. Progress compares the bytes received with
        /// LunghezzaEEprom from the last handshake, and is 0 when that length is not known.
        /// </summary>
        public class ReciveEEprom
        {
            public delegate void OnEnded(Dictionary<int, byte[]> result, ReciveStatus reciveStatus);
            public delegate void OnError(string descrizione_errore);
            public delegate void OnProgress(int byte_letti);

            private ProtocolloA4 pa4;
            private int timeout = 0;
            private bool bloccante;
            private Dictionary<int, byte[]> result;
            private ReciveStatus reciveStatus;
            private OnProgress onprog;
            private OnEnded onend;
            private OnError onerr;
            private BackgroundWorker bw = new BackgroundWorker();

            public void AnnullaAsyncOp()
            {
                if (!bloccante && bw != null && !bw.CancellationPending)
                    bw.CancelAsync();
            }
            
            public ReciveEEprom(ProtocolloA4 pa4, int timeout, bool bloccante, OnProgress onPr, OnEnded onEnd, OnError onErr)
            {
                this.pa4 = pa4;
                this.timeout = timeout;
                this.reciveStatus = ReciveStatus.NOT_SET;
                this.bloccante = bloccante;
                this.onprog = onPr;
                this.onend = onEnd;
                this.onerr = onErr;

                if (bloccante)
                {
                    _ReciveEEprom(null, null);
                }
                else
                {
                    bw = new BackgroundWorker();
                    bw.WorkerReportsProgress = true;
                    bw.WorkerSupportsCancellation = true;
                    bw.DoWork += new DoWorkEventHandler(_ReciveEEprom);
                    bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                    bw.RunWorkerAsync();
                }
            }
            private void _ReciveEEprom(object sender, DoWorkEventArgs e)
            {
                pa4.connection.ReciveTimeout = timeout;
                result = new Dictionary<int, byte[]>();
                int byte_letti = 0;
                PacchettoA4 ask_pack = PacchettoA4.ReqALL(pa4.a4_Dest);
                SendStatus sendInfo = pa4.InviaPacchetto(ask_pack, timeout);
                if (sendInfo != SendStatus.OK)
                {
                    if (sendInfo == SendStatus.NOT_CONNECTED)
                        reciveStatus = ReciveStatus.NOT_CONNECTED;
                    else
                        reciveStatus = ReciveStatus.GENERIC_ERROR;
                    if (!bloccante)
                        bw.ReportProgress(-1, reciveStatus.ToString());
                    return;
                }
                PacchettoA4 recivedPack;
                do
                {
                    recivedPack = pa4.RiceviPacchetto(timeout, out reciveStatus);
                    if (reciveStatus == ReciveStatus.OK && recivedPack.Cmd == PacchettoA4.CmdCode.BChunk)
                    {
                        // Same length arithmetic as ReciveData: Len 20 gives 16 data bytes after
                        // the address.
                        byte DimensionePacchetto = (byte)(recivedPack.Len - 1);
                        byte NumeroDatiBTest = (byte)(DimensionePacchetto - 3);
                        if (NumeroDatiBTest > 0 && recivedPack.Data.Length >= NumeroDatiBTest + 3)
                        {
                            int start_address_chunk = recivedPack.Data[0] << 16;
                            start_address_chunk += recivedPack.Data[1] << 8;
                            start_address_chunk += recivedPack.Data[2];

                            byte[] tmp_bytes = new byte[NumeroDatiBTest];
                            // byte_letti counts every accepted chunk, repeats included.
                            byte_letti += tmp_bytes.Length;
                            for (int i = 0; i < NumeroDatiBTest; i++)
                            { 
                                tmp_bytes[i] = recivedPack.Data[i + 3];
                            }

                            if (result.ContainsKey(start_address_chunk))
                                result[start_address_chunk] = tmp_bytes;
                            else
                                result.Add(start_address_chunk, tmp_bytes);
                            if (!bloccante)
                            {
                                // Computed in long so that large sizes cannot overflow int: 512
                                // bytes out of 2048 gives 25. Values of 100 or more are held at 99
                                // so that only the final report means completion.
                                int perc = pa4.LunghezzaEEprom > 0 ? (int)((long)byte_letti * 100 / pa4.LunghezzaEEprom) : 0;
                                if (perc >= 100)
                                    perc = 99;
                                bw.ReportProgress(perc);
                            }
                        }
                    }
                } while (reciveStatus == ReciveStatus.OK && recivedPack.Cmd != PacchettoA4.CmdCode.EndOp);
                // On a failure the incoming stream is drained as in RequestCRCList before the
                // error is reported.
                if (reciveStatus != ReciveStatus.OK)
                {
                    int tmp_timeout = pa4.connection.ReciveTimeout;
                    pa4.connection.ReciveTimeout = 2000;
                    try
                    {
                        int chiusura_sicura = 1024;
                        while (chiusura_sicura-- > 0)
                        {
                            pa4.connection.ReciveStrem.Read();
                        }
                    }
                    catch { }
                    pa4.connection.ReciveTimeout = tmp_timeout;
                    
                    if (!bloccante)
                    {
                        bw.ReportProgress(-1, reciveStatus.ToString());
                    }
                    return;
                }
                if (!bloccante)
                {
                    bw.ReportProgress(100);//segnalo la fine della procedura
                }
            }
            /// <summary>
            /// A -1 with no onerr goes to onprog; onend and onprog have no null checks.
            /// </summary>
            void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
            {
                if (e.ProgressPercentage == -1 && onerr != null)
                {
                    onerr(e.UserState.ToString());
                }
                else if (e.ProgressPercentage == 100)
                {
                    onend(result, reciveStatus);
                }
                else
                {
                    onprog(e.ProgressPercentage);
                }
            }
        }

        /// <summary>
        /// Background loop, started by the constructor, that keeps a device in step with bitmaps
        /// queued through AddToSync. Each bitmap taken from the queue is written and then read back
        /// in blocking mode, and a 0x61 check runs after about 30 s without a successful sync.
        /// Setting FINE_THREAD ends the loop at its next pass, and THREAD_ENDED turns true once it
        /// has left.
        /// </summary>
        public class OnLineConnections
        {
            public delegate void OnEndedBitmaps();
            public delegate void OnError(BITMAP_N bitmap);
            public delegate void OnProgress(int percentuale_invio, BITMAP_N last_bitmap_sended);

            private ProtocolloA4 pa4;
            private int timeout;
            /// <summary>
            /// Queue shared between the caller's thread (AddToSync, GetBitmapCount) and the worker;
            /// every access locks on the list itself.
            /// </summary>
            private List<BITMAP_N> sync_bitmaps;
            /// <summary>
            /// Checked once per pass. A pass can last a full write and read-back or an AskTest, so
            /// stopping is not immediate.
            /// </summary>
            public bool FINE_THREAD = false;
            /// <summary>
            /// Starts true, becomes false when the worker begins, and true again when it returns.
            /// </summary>
            public bool THREAD_ENDED = true;
            private OnEndedBitmaps onend;
            private OnError onerr;
            private OnProgress onpr;
            private BackgroundWorker bw = new BackgroundWorker();
            public OnLineConnections(ProtocolloA4 pa4, int timeout, OnEndedBitmaps onEnd, OnError onErr, OnProgress onPr)
            {
                this.pa4 = pa4;
                this.timeout = timeout;
                this.onend = onEnd;
                this.onerr = onErr;
                this.onpr = onPr;

                this.sync_bitmaps = new List<BITMAP_N>();

                bw = new BackgroundWorker();
                bw.WorkerReportsProgress = true;
                bw.WorkerSupportsCancellation = true;
                bw.DoWork += new DoWorkEventHandler(_OnLineConnections);
                bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                bw.RunWorkerAsync();
            }

            private void _OnLineConnections(object sender, DoWorkEventArgs e)
            {
                // Starting tempo_corrente at tempo_ask makes the first pass run the check at once.
                // The counter grows by 250 on every pass, slept or not, so the 30 s is counted in
                // passes rather than measured.
                int tempo_ask = 30 * 1000;
                int tempo_corrente = tempo_ask;
                int tempo_sleep = 250;
                THREAD_ENDED = false;
                while (!FINE_THREAD)
                {
                    if (pa4 == null)
                        break;
                    if (tempo_corrente >= tempo_ask)
                    {
                        // AskTest(1) itself sleeps 2 s after a successful round. A failure is
                        // reported as -1 only when onerr is set.
                        bool esito_test = pa4.AskTest(1);
                        tempo_corrente = 0;
                        if (!esito_test && onerr != null)
                            bw.ReportProgress(-1);
                    }
                    tempo_corrente += tempo_sleep;
                    // sincronizzazione da tastiera

                    // aggiorno le bitmap dalla tastiera
                    BITMAP_N bitmap = null;
                    bool bitmap_found = false;
                    int n_bitmap_wait = 0;
                    // Takes one bitmap at a time and reads, under the same lock, how many are
                    // still waiting.
                    lock (sync_bitmaps)
                    {
                        if (sync_bitmaps.Count > 0)
                        {
                            bitmap = sync_bitmaps[0];
                            sync_bitmaps.Remove(bitmap);
                            n_bitmap_wait = sync_bitmaps.Count;
                            bitmap_found = true;
                        }
                    }
                    if (bitmap_found)
                    {
                        // A failed sync is reported twice: SincronizzaBitmap has already sent -3
                        // or -4, and -2 follows here when onerr is set.
                        bool esito = SincronizzaBitmap(bitmap);
                        if (!esito && onerr != null)
                        {
                            bw.ReportProgress((int)-2, bitmap);
                        }
                        else
                        {
                            // A successful sync puts off the next check by a full interval.
                            tempo_corrente = 0;
                            // Progress carries the number still waiting. 100 is moved to 101 and 0
                            // becomes 100, so the value 100 means the queue is empty and fires
                            // onend.
                            if (n_bitmap_wait == 100)
                                n_bitmap_wait = 101;
                            if (n_bitmap_wait == 0)
                                n_bitmap_wait = 100;
                            bw.ReportProgress(n_bitmap_wait, bitmap);
                        }
                    }
                    // No sleep after a bitmap, so queued bitmaps are handled back to back.
                    if (!bitmap_found)
                        Thread.Sleep(tempo_sleep);
                }
                THREAD_ENDED = true;
            }
            /// <summary>
            /// Writes the bitmap with a blocking SendData, and only when that shows no failures and
            /// an OK status reads it back with a blocking ReciveData. Success means the read-back
            /// list holds this same instance. The read-back overwrites the bitmap's bytes with what
            /// the device returned.
            /// </summary>
            private bool SincronizzaBitmap(BITMAP_N bitmap)
            {
                bool esito = false;
                BITMAP_N[] lista_bitmap = new BITMAP_N[] { bitmap };
                // Null callbacks are enough because blocking mode never reports progress.
                SendData send = new SendData(pa4, timeout, true, lista_bitmap, null, null, null);
                List<BITMAP_N> errori;
                ReciveStatus status;
                send.GetSyncResult(out errori, out status);
                if (errori.Count == 0 && status == ReciveStatus.OK)
                {
                    ReciveData reci = new ReciveData(pa4, timeout, true, lista_bitmap, null, null, null);
                    List<BITMAP_N> ack_bitmaps;
                    ReciveStatus reci_status;
                    reci.GetSyncResult(out ack_bitmaps, out reci_status);
                    if (ack_bitmaps.Count > 0 && reci_status == ReciveStatus.OK && ack_bitmaps[0] == bitmap)
                    {
                        esito = true;
                    }
                    else
                        bw.ReportProgress(-4, bitmap);
                }
                else
                {
                    bw.ReportProgress(-3, bitmap);
                }
                return esito;
            }

            /// <summary>
            /// When the queue empties (100), onend runs and then onpr is called with 100 as well,
            /// since the last test excludes only -1. Codes -2 and -1 call onerr without a null
            /// check.
            /// </summary>
            void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
            {
                if (e.ProgressPercentage == 100 && onend != null)
                {
                    onend();
                }
                if (e.ProgressPercentage == -4 && onerr != null)
                    onerr((BITMAP_N)e.UserState);
                if (e.ProgressPercentage == -3 && onerr != null)
                    onerr((BITMAP_N)e.UserState);
                if (e.ProgressPercentage == -2)
                    onerr((BITMAP_N)e.UserState);
                if (e.ProgressPercentage == -1)
                    onerr((BITMAP_N)null);
                else if (e.ProgressPercentage >= 0)
                    onpr(e.ProgressPercentage, (BITMAP_N)e.UserState);
            }

            /// <summary>
            /// Queues a bitmap for the worker; the same instance may be queued more than once.
            /// </summary>
            public void AddToSync(BITMAP_N bitmap)
            {
                lock (sync_bitmaps)
                {
                    sync_bitmaps.Add(bitmap);
                }
            }
            /// <summary>
            /// Number of bitmaps still waiting, the one being synced excluded.
            /// </summary>
            public int GetBitmapCount()
            {
                int ret = 0;
                lock (sync_bitmaps)
                {
                    ret = sync_bitmaps.Count;
                }
                return ret;
            }
        }

        /// <summary>
        /// Data transfers through command 0x70 (a control command with a sub-command byte) and the
        /// data commands 0x71, 0x72, 0x74 and 0x75. Each step waits for its ACK or data reply, and
        /// any failure ends the method at once with false or null, with no retry.
        /// </summary>
        public class GestioneFonie
        {
            public enum TipoFonia
            {
                FISSE = 0,
                PERSONALIZZATE = 1
            }
            public delegate void OnProgressFonie(int perc);
            private ProtocolloA4 pa4;
            private OnProgressFonie onProgressFonie;
            public GestioneFonie(ProtocolloA4 pa4)
            {
                this.pa4 = pa4;
            }
            public ProtocolloA4 Pa4
            {
                get { return pa4; }
            }
			
            /// <summary>
            /// Sub-command 0x02, with up to 60 s for the ACK.
            /// </summary>
            public bool ClearAllFoniePrincipali()
            {
                int timeout = 60 * 1000;
                //invio comando cancellazione
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x70, new byte[] { (byte)0x02 }));
                if (sendInfo != SendStatus.OK)
                {
                    return false;
                }
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(timeout, out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ACK)
                {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Sub-command 0x11, with up to 30 s for the ACK.
            /// </summary>
            public bool ClearAllFoniePersonalizzate()
            {
                int timeout = 30 * 1000;
                //invio comando cancellazione
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x70, new byte[] { (byte)0x11 }));
                if (sendInfo != SendStatus.OK)
                {
                    return false;
                }
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(timeout, out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ACK)
                {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Sends data in rows of 256 bytes, each split into 0x71 packets of up to 56 bytes (56,
            /// 56, 56, 56, 32). After each row, or at the end of the data, sub-command 0x03 sends
            /// the row number (high byte, then low byte), and 0x01 reopens the transfer while data
            /// remains. 300 bytes thus go as a 256-byte row numbered 0, then a 44-byte row numbered
            /// 1. Empty data sends only the opening 0x01.
            /// </summary>
            public bool InviaFoniePrincipali(byte[] data, OnProgressFonie onProgressFoniePrincipali)
            {
                SendStatus sendInfo;
                ReciveStatus reciveInfo;
                PacchettoA4 pack;
                int progress = -1; //la uso come flag per chiamare onProgress
                //prego il centro di abilitare la trasmissione
                sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x70, new byte[] { (byte)0x01 }));
                if (sendInfo != SendStatus.OK)
                    return false;
                pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                    return false;
                long address = 0;
                int tmp_sqlAdd1_start = 0;
                int tmp_sqlAdd2_start = 0;
                int start_bitmap_pack = 0;
                while (address < data.Length)
                {
                    int current_pack_len = 56;
                    // Shortens the packet so that it never crosses the 256-byte row boundary.
                    if (start_bitmap_pack + current_pack_len > 256)
                        current_pack_len = 256 - start_bitmap_pack;
                    if (address + current_pack_len > data.Length)
                        current_pack_len = (int)(data.Length - address);
                    byte[] tmp_payload = new byte[current_pack_len];
                    for (int i = 0; i < current_pack_len; i++)
                    {
                        tmp_payload[i] = data[address + i];
                    }
                    start_bitmap_pack += current_pack_len;
                    address += current_pack_len;
                    //invio i dati di questa riga
                    sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x71, tmp_payload));
                    if (sendInfo != SendStatus.OK)
                        return false;
                    pack = pa4.RiceviPacchetto(out reciveInfo);
                    if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                        return false;
                    // The row number sent is the one just finished, counting from 0.
                    if (start_bitmap_pack >= 256 || address >= data.Length)
                    {
                        // modifico l'indirizzo
                        sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x70, new byte[] { (byte)0x03, (byte)tmp_sqlAdd2_start, (byte)tmp_sqlAdd1_start }));
                        if (sendInfo != SendStatus.OK)
                            return false;
                        pack = pa4.RiceviPacchetto(out reciveInfo);
                        if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                            return false;
                        if (address < data.Length)
                        {
                            // attivo a centrale l'ulteriore trasmissione
                            sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x70, new byte[] { (byte)0x01 }));
                            if (sendInfo != SendStatus.OK)
                                return false;
                            pack = pa4.RiceviPacchetto(out reciveInfo);
                            if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                                return false;
                        }
                        start_bitmap_pack = 0;
                        // The low byte counts rows and carries into the high byte at 0x100, so row
                        // 256 is sent as 1, 0.
                        tmp_sqlAdd1_start++;
                        if (tmp_sqlAdd1_start >= 0x100)
                        {
                            tmp_sqlAdd2_start++;
                            tmp_sqlAdd1_start = 0;
                        }
                    }
                    if (onProgressFoniePrincipali != null)
                    {
                        //se la percentuale di caricamento è cambiata notifico l'invocazione
                        if (progress != (int)((address * 100) / data.Length))
                        {
                            // Integer percent of bytes sent; the callback runs only when the value
                            // changes, and the last call reports 100.
                            progress = (int)((address * 100) / data.Length);
                            onProgressFoniePrincipali(progress);
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// Sub-command 0x21; the CC_DAT_PERS_DIR reply must have more than 3 payload bytes.
            /// prog is payload byte 1 and intestazione is everything from byte 2, so a 10-byte
            /// payload gives an 8-byte header; byte 0 is not used.
            /// </summary>
            public bool GetIntestazioneFonie(out byte[] intestazione, out byte prog)
            {
                prog = (byte)0;
                intestazione = new byte[0];
                SendStatus sendInfo;
                ReciveStatus reciveInfo;
                PacchettoA4 pack;
                //prego il centro di inviarmi l'intestazione delle fonie
                sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x70, new byte[] { (byte)0x21 }));
                if (sendInfo != SendStatus.OK)
                    return false;
                pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.CC_DAT_PERS_DIR)
                {
                    int len = pack.Data.Length;
                    if (len > 3)
                    {
                        prog = pack.Data[1];
                        intestazione = new byte[len - 2];
                        for (int i = 2; i < len; i++)
                        {
                            intestazione[i - 2] = pack.Data[i];
                        }
                        return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// Opens with sub-command 0x12, pads the data with zeros to a multiple of 1024 bytes,
            /// sends it in 0x72 packets of 56 bytes, and closes with 0x13. 1500 bytes become 2048,
            /// sent as 36 full packets and one of 32.
            /// </summary>
            public bool AggiungiFoniaPersonalizzata(byte[] data, OnProgressFonie onProgressFoniePrincipali)
            {
                SendStatus sendInfo;
                ReciveStatus reciveInfo;
                PacchettoA4 pack;
                int progress = -1; //la uso come flag per chiamare onProgress
                //prego il centro di abilitare la trasmissione personalizzata
                sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x70, new byte[] { (byte)0x12 }));
                if (sendInfo != SendStatus.OK)
                    return false;
                pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                    return false;
                List<byte> tmp_data = new List<byte>();
                tmp_data.AddRange(data);
                // riempio le righe fino a 1024 byte
                while (tmp_data.Count % 1024 > 0)
                    tmp_data.Add((byte)0);
                // trasmetto
                int address = 0;
                // Empty data needs no padding (0 is already a multiple) and goes straight to the
                // closing 0x13.
                while (address < tmp_data.Count)
                {
                    int current_pack_len = 56;
                    if (tmp_data.Count - address < 56)
                        current_pack_len = tmp_data.Count - address;
                    byte[] tmp_payload = new byte[current_pack_len];
                    for (int i = 0; i < current_pack_len; i++)
                    {
                        tmp_payload[i] = tmp_data[address + i];
                    }
                    address += current_pack_len;
                    //invio i dati di questa riga
                    sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x72, tmp_payload));
                    if (sendInfo != SendStatus.OK)
                        return false;
                    pack = pa4.RiceviPacchetto(out reciveInfo);
                    if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                        return false;
                    if (onProgressFoniePrincipali != null)
                    {
                        //se la percentuale di caricamento è cambiata notifico l'invocazione
                        if ((address * 100) / tmp_data.Count != progress)
                        {
                            progress = (address * 100) / tmp_data.Count;
                            onProgressFoniePrincipali(progress);
                        }
                    }
                }
                // prego il centro a creare la dir delle fonie ottenute (DIR fino a PROG)
                sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x70, new byte[] { (byte)0x13 }));
                if (sendInfo != SendStatus.OK)
                    return false;
                pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                    return false;
                return true;
            }
            /// <summary>
            /// Reads len bytes from address in requests of up to 48 bytes, with command 0x74 for
            /// FISSE and 0x75 otherwise; each request carries the address as four big-endian bytes,
            /// then the length. Either read reply code is accepted, and the data starts at payload
            /// byte 5. Returns null for a misaligned address or length or on any failure, otherwise
            /// the bytes joined in order.
            /// </summary>
            public byte[] LetturaFlashFonie(TipoFonia tipoF, int address, int len, OnProgressFonie onProgressFoniePrincipali)
            {
                // !N.B. La lunghezza deve essere multiplo di 8
                if (address % 8 > 0 || len % 8 > 0)
                    return null;
                byte address_first, address_second, address_third, address_four;
                int progress = -1; //la uso come flag per chiamare onProgress
                List<byte> retValue = new List<byte>();
                SendStatus sendInfo;
                ReciveStatus reciveInfo;
                PacchettoA4 pack;
                int tmp_address = address;
                while (tmp_address < address + len)
                {
                    int current_pack_len = 48;
                    // The last request is cut to end exactly at address + len; with both values
                    // multiples of 8 it stays a multiple of 8 too.
                    if (tmp_address + current_pack_len > address + len)//sfora lo spazio di memoria disponibile
                        current_pack_len = address + len - tmp_address;
                    address_first = (byte)((tmp_address & 0x000000FF));
                    address_second = (byte)((tmp_address & 0x0000FF00) >> 8);
                    address_third = (byte)((tmp_address & 0x00FF0000) >> 16);
                    address_four = (byte)((tmp_address & 0xFF000000) >> 24);
                    //Richiedo i dati
                    if (tipoF == TipoFonia.FISSE)
                        sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x74, new byte[] { address_four, address_third, address_second, address_first, (byte)current_pack_len }));
                    else
                        sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x75, new byte[] { address_four, address_third, address_second, address_first, (byte)current_pack_len }));
                    if (sendInfo != SendStatus.OK)
                        return null;
                    pack = pa4.RiceviPacchetto(out reciveInfo);
                    if (reciveInfo != ReciveStatus.OK || (pack.Cmd != PacchettoA4.CmdCode.CC_DAT_READ_F && pack.Cmd != PacchettoA4.CmdCode.CC_DAT_READ_P))
                        return null;//errore
                    
                    //Estraggo i dati iniziando dal 6° byte.
                    if (pack.Data.Length > 5)
                    {
                        // Payload bytes 0 to 4 are skipped; a reply of 5 bytes or fewer adds
                        // nothing, yet the loop still moves on by the requested length.
                        int data_len = pack.Data.Length - 5;
                        byte[] tmp_data = new byte[data_len];
                        for (int i = 0; i < data_len; i++)
                        {
                            tmp_data[i] = pack.Data[i + 5];
                        }
                        retValue.AddRange(tmp_data);
                    }
                    
                    if (onProgressFoniePrincipali != null)
                    {
                        //se la percentuale di caricamento è cambiata notifico l'invocazione
                        if ((tmp_address * 100) / (address + len) != progress)
                        {
                            // The percent is taken against the end address before this chunk is
                            // counted: reading 96 bytes from 0 reports 0 and then 50, never 100,
                            // and a non-zero start makes the first value non-zero.
                            progress = (tmp_address * 100) / (address + len);
                            onProgressFoniePrincipali(progress);
                        }
                    }
                    tmp_address += current_pack_len;
                }
                return retValue.ToArray();
            }
        }

        /// <summary>
        /// Command set for a device at 0xC0 + numeroSensore, built on a shared ProtocolloA4. Most
        /// requests wait for one typed reply; streamed answers are read until EndOp.
        /// </summary>
        public class NorleNorProtocol
        {
            public delegate void OnData(PacchettoA4 pack);
            public const int MAX_ADDRESS_LEN = 32;
            /// <summary>
            /// Fixed destination used only by GetDevices and GetCurrent, whatever the sensor
            /// number.
            /// </summary>
            private const byte codice_ricevente = 0xC0;
            private ProtocolloA4 pa4;
            private byte numeroSensore;
            private OnData onData;

            public NorleNorProtocol(ProtocolloA4 pa4, byte numeroSensore)
            {
                this.pa4 = pa4;
                this.numeroSensore = numeroSensore;
                // Changes A4_Dest on the shared ProtocolloA4, so every later request through it,
                // from any class, goes to this sensor until something sets it again. The byte cast
                // wraps numbers above 63 back through 0x00.
                byte b = (byte)(0xC0 + numeroSensore);//i sensori HP viaggiano su codici tra $C0 e $FF
                this.pa4.A4_Dest = b;
            }
            public ProtocolloA4 GetPa4
            {
                get { return pa4; }
            }
            public byte NumeroSensore
            {
                get { return numeroSensore; }
            }
            
            /// <summary>
            /// Returns -2 without a link. It returns 1 when the 0x61 request is answered with ACK,
            /// or when the key answer to a DataInfo reply is ACKed within 10 s, and -1 otherwise.
            /// The decoded device code is not checked here.
            /// </summary>
            public int EffettuaAutenticazione(int codiceAccesso, int codiceProgrammazione)
            {
                if (!pa4.isConnected())
                    return -2; // errore di connessione
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x61));
                if (sendInfo != SendStatus.OK)
                    return -1; // errore di trasmissione
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if ((reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ACK))
                    return 1; // giá connesso localmente
                if ((reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.DataInfo))
                {
                    Console.WriteLine("Inizio procedura autenticazione NorleNor");
                    PacchettoA4 ricezione = pack;
                    // MAX_ADDRESS_LEN (32) also serves as the key length GetAnswerAuthKey expects.
                    byte[] auth_key = new byte[MAX_ADDRESS_LEN];
                    if (ricezione.Data.Length >= 45)
                    {
                        for (int i = 0; i < MAX_ADDRESS_LEN; i++)
                        {
                            auth_key[i] = ricezione.Data[13 + i];
                        }
                    }

                    int codiceCliente;
                    byte[] answer_auth_key = pa4.GetAnswerAuthKey(auth_key, codiceAccesso, codiceProgrammazione, out codiceCliente);

                    PacchettoA4 packAsk = PacchettoA4.DataInfoPC(pa4.a4_Dest, answer_auth_key);
                    // Sent with the connection's current send timeout; only the reply wait below
                    // uses 10 s.
                    sendInfo = pa4.InviaPacchetto(packAsk);
                    if (sendInfo != SendStatus.OK)
                        return -1; // errore di trasmissione
                    PacchettoA4 response = pa4.RiceviPacchetto(10000, out reciveInfo);//con attesa di 10 secondi per i sensori esterni
                    if (response.Cmd == PacchettoA4.CmdCode.ACK && reciveInfo == ReciveStatus.OK)
                        return 1; // stabilita connessione locale
                }
                return -1; // errore sconosciuto
            }

            #region Funzioni per la ricezione stati
            
            /// <summary>
            /// Gestione dispositivi
            /// </summary>
            /// <returns>
            /// 0 - Non presente
            /// 1 - Presente
            /// 2 - Manutenzione
            /// 3 - Allarme
            /// -1 - Non esiste
            /// </returns>
            public int[] GetDevices(byte n_sat)
            {
                // ret starts with -1 in every slot and ret_return with all zeros; which array
                // comes back depends on how the exchange ends.
                int[] ret = new int[MAX_ADDRESS_LEN];
                int[] ret_return = new int[MAX_ADDRESS_LEN];
                for (int i = 0; i < ret.Length; i++)
                {
                    ret[i] = -1;
                    ret_return[i] = 0;
                }
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4((byte)codice_ricevente, (PacchettoA4.CmdCode)0xD7, new byte[] { n_sat }));
                if (sendInfo != SendStatus.OK)
                {
                    return ret_return;
                }
                int timeout = pa4.connection.ReciveTimeout;
                // The 10 s wait is set just for this reply and restored right after it.
                pa4.connection.ReciveTimeout = 10000; //con attesa di 10 secondi per i sensori esterni
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                pa4.connection.ReciveTimeout = timeout;
                // A NACK gives an empty array, a failure the all-zero array, and a list reply the
                // mapped codes.
                if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.NACK)
                {
                    return new int[0];
                }
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ASK_DEVICES_LIST)
                {
                    return ret_return;
                }
                // Slots beyond the reply stay -1. Code 0 becomes -1, code 4 or anything above 6
                // becomes 0, and 1, 2, 3, 5 and 6 are kept, so reply 02 00 07 gives 2, -1, 0.
                for (int i = 0; i < pack.Data.Length && i < MAX_ADDRESS_LEN; i++)
                {
                    ret[i] = pack.Data[i];
                    if (ret[i] == 0)
                        ret[i] = -1;
                    if (ret[i] == 4 || ret[i] > 6)
                        ret[i] = 0;
                }
                return ret;
            }
            /// <summary>
            /// Command 0xD8 to the fixed 0xC0 destination. The ASK_CURRENT reply is decoded by
            /// HpRet, and any failure gives an unset HpRet.
            /// </summary>
            public HpRet GetCurrent()
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4((byte)codice_ricevente, (PacchettoA4.CmdCode)0xD8));
                if (sendInfo != SendStatus.OK)
                {
                    return new HpRet();
                }
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ASK_CURRENT)
                {
                    return new HpRet();
                }
                HpRet ret = HpRet.GetData(pack.Data);
                return ret;
            }
            /// <summary>
            /// Command 0xA0. The ASK_SCALE reply is decoded by HpRet and read as a double, with -1
            /// for a failure or for a value of 0, which includes text that does not parse.
            /// </summary>
            public double GetScale()
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xA0));
                if (sendInfo != SendStatus.OK)
                    return -1;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ASK_SCALE)
                    return -1;
                HpRet ret = HpRet.GetData(pack.Data);
                if(ret.DuobleValue == 0)
                    return -1;
                return ret.DuobleValue;
            }
            /// <summary>
            /// Command 0xA2 with index n; the level is payload byte 1 of the ASK_LEVEL reply, or
            /// -1.
            /// </summary>
            public int GetLevel(byte n)
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xA2, new byte[] { n }));
                if (sendInfo != SendStatus.OK)
                    return -1;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ASK_LEVEL)
                    return -1;
                if (pack.Data.Length >= 2)
                    return pack.Data[1];
                return -1;
            }
            /// <summary>
            /// Command 0xC0 with index and value; success is signalled by an ASK_LEVEL reply, not
            /// an ACK.
            /// </summary>
            public bool SetLevel(byte n, byte val)
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xC0, new byte[] { n, val }));
                if (sendInfo != SendStatus.OK)
                    return false;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_LEVEL)
                    return true;
                return false;
            }

            /// <summary>
            /// Command 0xC5. The payload bytes are hour, minute, day, month and year minus 2000. An
            /// out-of-range field makes the DateTime constructor throw, which is caught and gives
            /// DateTime.MinValue.
            /// </summary>
            public DateTime GetDateTime()
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xC5));
                if (sendInfo != SendStatus.OK)
                    return DateTime.MinValue;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.ASK_DATE_TIME)
                    return DateTime.MinValue;
                try
                {
                    byte[] rec = pack.Data;
                    if (rec.Length >= 5)
                    {
                        DateTime dt = new DateTime(2000 + rec[4], rec[3], rec[2], rec[0], rec[1], 0);
                        return dt;
                    }
                }
                catch { }
                return DateTime.MinValue;
            }
            /// <summary>
            /// Sends the local clock in the layout GetDateTime reads: hour, minute, day, month,
            /// then year minus 2000.
            /// </summary>
            public bool SetDateTime()
            {
                byte[] values = new byte[5];
                values[0] = (byte)DateTime.Now.Hour;
                values[1] = (byte)DateTime.Now.Minute;
                values[2] = (byte)DateTime.Now.Day;
                values[3] = (byte)DateTime.Now.Month;
                values[4] = (byte)(DateTime.Now.Year - 2000);
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xC1, values));
                if (sendInfo != SendStatus.OK)
                    return false;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ACK)
                    return true;
                return false;
            }
            /// <summary>
            /// 0: Protocollo Orbis
            /// 1: Protocollo 9456
            /// 2: Protocollo Aritech
            /// </summary>
            public bool SetAlarmMode(byte val)
            {
                // Command 0xCA with the mode byte unchanged; an ACK means it was accepted.
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xCA, new byte[] { val }));
                if (sendInfo != SendStatus.OK)
                    return false;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ACK)
                    return true;
                return false;
            }
            /// <summary>
            /// 0: Protocollo Orbis
            /// 1: Protocollo 9456
            /// 2: Protocollo Aritech
            /// </summary>
            public bool GetAlarmMode(out byte val)
            {
                // Command 0xAE; val is byte 0 of a non-empty ASK_ALARM_MODE reply and stays 0
                // whenever false is returned.
                val = 0;
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xAE));
                if (sendInfo != SendStatus.OK)
                    return false;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_ALARM_MODE && pack.Data.Length > 0)
                {
                    val = pack.Data[0];
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Command 0xA9, then every reply packet goes to the callback; true means the stream
            /// ended on EndOp without a failed receive.
            /// </summary>
            public bool AskStatus(OnData onRecivedData)
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xA9));
                if (sendInfo != SendStatus.OK)
                    return false;
                return !ReadData(onRecivedData);
            }

            /// <summary>
            /// Command 0xAC with a type byte. ASK_SAMPLE_LIST payloads are 3-byte records (sample
            /// number big-endian, then type), where type 0 means ALLARME and any other value
            /// FALSO_ALLARME. Returns null when the send or any receive fails, even after records
            /// were collected.
            /// </summary>
            public Sample[] AskSampleList(byte tipo)
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xAC, new byte[] { tipo }));
                if (sendInfo != SendStatus.OK)
                    return null;
                List<Sample> listSamples = new List<Sample>();
                ReciveStatus reciveInfo;
                PacchettoA4 pack = new PacchettoA4(pa4.a4_Dest);
                do
                {
                    pack = pa4.RiceviPacchetto(out reciveInfo);
                    if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_SAMPLE_LIST)
                    {
                        for (int i = 0; i + 2 < pack.Data.Length; i += 3)
                        {
                            int nSample = pack.Data[i] << 8;
                            nSample += pack.Data[i + 1];
                            byte tipo_sample = pack.Data[i + 2];
                            Sample s;
                            if (tipo_sample == 0)
                                s = new Sample(nSample, Sample.Tipo_Sample.ALLARME);
                            else
                                s = new Sample(nSample, Sample.Tipo_Sample.FALSO_ALLARME);
                            listSamples.Add(s);
                        }
                    }
                } while (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp);
                if (reciveInfo == ReciveStatus.OK)
                {
                    return listSamples.ToArray();
                }
                else return null;
            }
            /// <summary>
            /// Command 0xAD with the record number big-endian. Each ASK_SAMPLE packet of at least
            /// two bytes becomes one RecordValue: byte 0 is nc and each later byte is stored under
            /// its series index, so payload 05 0A 14 gives nc 5 with series 0 = 10 and series 1 =
            /// 20.
            /// </summary>
            public RecordValue[] AskSample(int n_record)
            {
                List<RecordValue> retV = new List<RecordValue>();
                byte n_reord_h1 = (byte)((n_record & 0xFF00) >> 8);
                byte n_reord_h0 = (byte)(n_record & 0xFF);
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xAD, new byte[] { n_reord_h1, n_reord_h0 }));
                if (sendInfo != SendStatus.OK)
                    return null;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = new PacchettoA4(pa4.a4_Dest);
                do
                {
                    pack = pa4.RiceviPacchetto(out reciveInfo);
                    if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_SAMPLE && pack.Data.Length > 1)
                    {
                        byte nc = pack.Data[0];
                        RecordValue vl = new RecordValue(nc);
                        for (int i = 1; i < pack.Data.Length; i++)
                        {
                            byte serie = (byte)(i - 1);
                            vl.AddValue(serie, pack.Data[i]);
                        }
                        retV.Add(vl);
                    }
                } while (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp);
                if (reciveInfo == ReciveStatus.OK)
                {
                    return retV.ToArray();
                }
                else return null;
            }
            /// <summary>
            /// Command 0xC2 with the record number big-endian and the type byte; an ACK means
            /// success.
            /// </summary>
            public bool CopyToSample(int n_record, byte tipo)
            {
                byte n_reord_h1 = (byte)((n_record & 0xFF00) >> 8);
                byte n_reord_h0 = (byte)(n_record & 0xFF);
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xC2, new byte[] { n_reord_h1, n_reord_h0, tipo }));
                if (sendInfo != SendStatus.OK)
                    return false;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                    return false;
                return true;
            }
            /// <summary>
            /// Command 0xC3 with the record number big-endian; an ACK means success.
            /// </summary>
            public bool DeleteSample(int n_record)
            {
                byte n_reord_h1 = (byte)((n_record & 0xFF00) >> 8);
                byte n_reord_h0 = (byte)(n_record & 0xFF);
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xC3, new byte[] { n_reord_h1, n_reord_h0 }));
                if (sendInfo != SendStatus.OK)
                    return false;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                    return false;
                return true;
            }
            /// <summary>
            /// Command 0xCF with no payload; an ACK means success.
            /// </summary>
            public bool DeleteLibrary()
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xCF));
                if (sendInfo != SendStatus.OK)
                    return false;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                    return false;
                return true;
            }

            /// <summary>
            /// Command 0xA3 with ne big-endian. ASK_REC_LIST payloads are 7-byte records: record
            /// number big-endian, then day, month, year minus 2000, hour and minute. A record whose
            /// date cannot be built is kept with DateTime.MinValue.
            /// </summary>
            public Record[] AskRecList(int ne)
            {
                byte n_record_h = (byte)((ne & 0xFF00) >> 8);
                byte n_record_l = (byte)(ne & 0xFF);
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xA3, new byte[] { n_record_h, n_record_l }));
                if (sendInfo != SendStatus.OK)
                    return null;
                List<Record> listRecord = new List<Record>();
                ReciveStatus reciveInfo;
                PacchettoA4 pack = new PacchettoA4(pa4.a4_Dest);
                do
                {
                    pack = pa4.RiceviPacchetto(out reciveInfo);
                    if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_REC_LIST)
                    {
                        for (int i = 0; i + 6 < pack.Data.Length; i += 7)
                        {
                            int nRecord = pack.Data[i] << 8;
                            nRecord += pack.Data[i + 1];
                            byte day, month, year, hour, minute;
                            day = pack.Data[i + 2];
                            month = pack.Data[i + 3];
                            year = pack.Data[i + 4];
                            hour = pack.Data[i + 5];
                            minute = pack.Data[i + 6];
                            DateTime dateTime = DateTime.MinValue;
                            try
                            {
                                dateTime = new DateTime(2000 + year, month, day, hour, minute, 0);
                            }
                            catch { }
                            Record rec = new Record(nRecord,dateTime);
                            listRecord.Add(rec);
                        }
                    }
                } while (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp);
                if (reciveInfo == ReciveStatus.OK)
                {
                    return listRecord.ToArray();
                }
                else return null;
            }

            /// <summary>
            /// Command 0xA4. Besides ASK_RECORD rows parsed like AskSample, the stream may carry
            /// ASK_TEMP, ASK_TP and ASK_PWSP packets that fill the three out values, a later packet
            /// replacing an earlier one. A failed receive returns null, but out values already
            /// filled stay set.
            /// </summary>
            public RecordValue[] AskRecord(int n_record, out HpRet temperatura, out HpRet test_point, out HpRet alimentazione)
            {
                temperatura = null;
                test_point = null;
                alimentazione = null;
                List<RecordValue> retV = new List<RecordValue>();
                byte n_reord_h1 = (byte)((n_record & 0xFF00) >> 8);
                byte n_reord_h0 = (byte)(n_record & 0xFF);
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xA4, new byte[] { n_reord_h1, n_reord_h0 }));
                if (sendInfo != SendStatus.OK)
                    return null;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = new PacchettoA4(pa4.a4_Dest);
                do
                {
                    pack = pa4.RiceviPacchetto(out reciveInfo);
                    if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_RECORD)
                    {
                        if (pack.Data.Length > 1)
                        {
                            byte nc = pack.Data[0];
                            RecordValue vl = new RecordValue(nc);
                            for (int i = 1; i < pack.Data.Length; i++)
                            {
                                byte serie = (byte)(i - 1);
                                vl.AddValue(serie, pack.Data[i]);
                            }
                            retV.Add(vl);
                        }
                    }
                    else if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_TEMP)
                        temperatura = HpRet.GetData(pack.Data);
                    else if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_TP)
                        test_point = HpRet.GetData(pack.Data);
                    else if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_PWSP)
                        alimentazione = HpRet.GetData(pack.Data);
                } while (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.EndOp);
                if (reciveInfo == ReciveStatus.OK)
                {
                    return retV.ToArray();
                }
                else return null;
            }

            
            /// <summary>
            /// Command 0xA1, then the reply stream is handed to the callback; true means it ended
            /// on EndOp without a failed receive.
            /// </summary>
            public bool AskSignal(OnData onRecivedData)
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xA1));
                if (sendInfo != SendStatus.OK)
                    return false;
                return !ReadData(onRecivedData);
            }
            
            /// <summary>
            /// Sets a 2 s receive timeout for serial and modem links, then passes every OK packet,
            /// the closing EndOp included, to the callback. Returns true when a receive failed, and
            /// restores the earlier timeout in both cases.
            /// </summary>
            private bool ReadData(OnData onRecivedData)
            {
                onData = onRecivedData;
                int tmp_timeout = pa4.connection.ReciveTimeout;
                if (pa4.connection is SerialConnection)
                {
                    pa4.connection.ReciveTimeout = 2000;
                }
                else if (pa4.connection is ModemConnection)
                {
                    pa4.connection.ReciveTimeout = 2000;
                }
                bool timeout = false;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = new PacchettoA4(pa4.a4_Dest);
                do
                {
                    pack = pa4.RiceviPacchetto(out reciveInfo);
                    if (reciveInfo != ReciveStatus.OK)
                        timeout = true;
                    else if(!timeout && onData != null)
                        onData(pack);
                } while (!timeout && pack.Cmd != PacchettoA4.CmdCode.EndOp);
                pa4.connection.ReciveTimeout = tmp_timeout;
                return timeout;
            }

            #endregion
            /// <summary>
            /// Typed value decoded from a payload whose first byte is a type letter: 'b' one byte,
            /// 'w' two bytes, 's' ASCII text, 'd' digit string, 'p' percent. The value is kept as
            /// text in the current culture's format and converted when read.
            /// </summary>
            public class HpRet
            {
                public enum dataType
                {
                    Not_Set,
                    Byte,
                    Word,
                    String,
                    Decimal,
                    Perc
                }
                private dataType tipo = dataType.Not_Set;
                public bool isSetted
                {
                    get { return tipo != dataType.Not_Set; }
                }
                public void UnSet()
                {
                    tipo = dataType.Not_Set;
                    value = "";
                }
                /// <summary>
                /// Needs the type byte plus at least one data byte; a shorter payload gives an
                /// unset value.
                /// </summary>
                public static HpRet GetData(byte[] data)
                {
                    HpRet ret = new HpRet();
                    if (data.Length > 1)
                    {
                        byte[] tmp = new byte[data.Length - 1];
                        byte type = data[0];
                        for (int i = 1; i < data.Length; i++)
                        {
                            tmp[i - 1] = data[i];
                        }
                        return GetData(type, tmp);
                    }
                    return ret;
                }

                public static HpRet GetData(byte type, byte[] data)
                {
                    HpRet ret = new HpRet();
                    string sepDec = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;//separatore decimale

                    switch (type)
                    {
                        case (byte)'b':
                            if (data.Length >= 1)
                            {
                                ret.tipo = dataType.Byte;
                                ret.value = data[0].ToString();
                            }
                            break;
                        case (byte)'w':
                            if (data.Length >= 2)
                            {
                                ret.tipo = dataType.Word;
                                // 'w' joins the two bytes as integer part and fraction: 3 and 25
                                // become 3.25 or 3,25 depending on the culture.
                                ret.value = data[0].ToString() + sepDec + data[1].ToString();
                            }
                            break;
                        case (byte)'s':
                            ret.tipo = dataType.String;
                            ret.value = System.Text.Encoding.ASCII.GetString(data);
                            break;
                        case (byte)'d':
                            ret.tipo = dataType.Decimal;
                            // 'd' bytes are ASCII digits with ',' as the decimal mark: the bytes
                            // of 12,5 give 12.5 under a culture that uses a point.
                            foreach (byte b in data)
                            {
                                if (b == ',')
                                    ret.value += sepDec;
                                else
                                    ret.value += (b - '0').ToString();
                            }
                            break;
                        case (byte)'p':
                            if (data.Length >= 1)
                            {
                                ret.tipo = dataType.Perc;
                                ret.value = data[0].ToString() + '%';
                            }
                            break;
                    }
                    // An unknown type letter leaves the value unset with empty text.
                    return ret;
                }

                /// <summary>
                /// Parses the text for byte, percent and string types, dropping the '%' sign; other
                /// types and text that is not a number from 0 to 255 give -1.
                /// </summary>
                public int ByteValue
                {
                    get
                    {
                        try
                        {
                            if (tipo == dataType.Byte)
                                return Convert.ToByte(value);
                            if (tipo == dataType.Perc)
                                return Convert.ToByte(value.Replace("%", ""));
                            if (tipo == dataType.String)
                                return Convert.ToByte(value);
                        }
                        catch
                        {

                        }
                        return -1;
                    }
                }
                public string StringValue
                {
                    get
                    {
                        return value;
                    }
                }
                /// <summary>
                /// Gives 0 when the text is not a number in the current culture, an unset value
                /// included.
                /// </summary>
                public double DuobleValue
                {
                    get
                    {
                        try
                        {
                            return Convert.ToDouble(value);
                        }
                        catch { }
                        return 0;
                    }
                }
                private string value = "";
                public HpRet()
                {

                }
            }

            /// <summary>
            /// One entry of the record list: its number and its timestamp, DateTime.MinValue when
            /// the date could not be built.
            /// </summary>
            public class Record
            {
                public int num;
                public DateTime dt;
                public Record(int n, DateTime dt)
                {
                    this.num = n;
                    this.dt = dt;
                }
            }

            /// <summary>
            /// One entry of the sample list with its number and its alarm classification.
            /// </summary>
            public class Sample
            {
                public enum Tipo_Sample
                {
                    ALLARME,
                    FALSO_ALLARME
                }
                public int num;
                public Tipo_Sample tipo;
                public Sample(int n, Tipo_Sample tipo)
                {
                    this.num = n;
                    this.tipo = tipo;
                }

            }

            /// <summary>
            /// Values of one reading keyed by series index, with nc taken from the first payload
            /// byte.
            /// </summary>
            public class RecordValue
            {
                public byte nc;
                public Dictionary<byte, int> ht_serie;
                public RecordValue(byte nc)
                {
                    this.nc = nc;
                    ht_serie = new Dictionary<byte, int>();
                }

                /// <summary>
                /// A repeated series index replaces the earlier value.
                /// </summary>
                public void AddValue(byte serie, int valore)
                {
                    if (ht_serie.ContainsKey(serie))
                    {
                        ht_serie[serie] = valore;
                    }
                    else
                        ht_serie.Add(serie, valore);
                }
            }
        }

        /// <summary>
        /// Command set for devices at 0xF0 + numeroPeriferica, sharing the ProtocolloA4 in the same
        /// way as NorleNorProtocol; unlike it, GetDevices and GetCurrent send to A4_Dest.
        /// </summary>
        public class FogSystemProtocol
        {
            public delegate void OnData(PacchettoA4 pack);
            public const int MAX_ADDRESS_LEN = 16;
            private ProtocolloA4 pa4;
            private byte numeroPeriferica;
            private OnData onData;
            public static int curr_value = 0;

            public FogSystemProtocol(ProtocolloA4 pa4, byte numeroPeriferica)
            {
                this.pa4 = pa4;
                this.numeroPeriferica = numeroPeriferica;
                // Changes A4_Dest on the shared ProtocolloA4 for all later requests; numbers above
                // 15 wrap through 0x00 because of the byte cast.
                byte b = (byte)(0xF0 + numeroPeriferica);//i sensori Nebbia viaggiano su codici tra $F0 e $FF
                this.pa4.A4_Dest = b;
            }
            public ProtocolloA4 GetPa4
            {
                get { return pa4; }
            }
            public byte NumeroPeriferica
            {
                get { return numeroPeriferica; }
            }

            /// <summary>
            /// Like the NorleNor version, but with an expected device code. When that code differs
            /// from the decoded one, a first reply is read and an ACK there returns -2; otherwise a
            /// further reply is read, and an ACK returns 1. With matching codes only one reply is
            /// read.
            /// </summary>
            public int EffettuaAutenticazione(int codiceCentrale, int codiceAccesso, int codiceProgrammazione)
            {
                if (!pa4.isConnected())
                    return -2; // errore di connessione
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x61));
                if (sendInfo != SendStatus.OK)
                    return -1; // errore di trasmissione
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if ((reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ACK))
                    return 1; // giá connesso localmente
                if ((reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.DataInfo))
                {
                    Console.WriteLine("Inizio procedura autenticazione FogSystem");
                    PacchettoA4 ricezione = pack;
                    byte[] auth_key = new byte[32];
                    if (ricezione.Data.Length >= 45)
                    {
                        for (int i = 0; i < 32; i++)
                        {
                            auth_key[i] = ricezione.Data[13 + i];
                        }
                    }

                    int codiceCliente;
                    byte[] answer_auth_key = pa4.GetAnswerAuthKey(auth_key, codiceAccesso, codiceProgrammazione, out codiceCliente);

                    PacchettoA4 packAsk = PacchettoA4.DataInfoPC(pa4.a4_Dest, answer_auth_key);
                    sendInfo = pa4.InviaPacchetto(packAsk);
                    if (sendInfo != SendStatus.OK)
                        return -1; // errore di trasmissione

                    if (codiceCentrale != codiceCliente)
                    {
                        PacchettoA4 response = pa4.RiceviPacchetto(10000, out reciveInfo);//con attesa di 10 secondi per i sensori esterni
                        if (response.Cmd == PacchettoA4.CmdCode.ACK && reciveInfo == ReciveStatus.OK)
                            return -2; // Settaggio errato! per il modestro centrale
                    }
                    
                    PacchettoA4 response2 = pa4.RiceviPacchetto(10000, out reciveInfo);//con attesa di 10 secondi per i sensori esterni
                    if (response2.Cmd == PacchettoA4.CmdCode.ACK && reciveInfo == ReciveStatus.OK)
                        return 1; // stabilita connessione locale
                }
                return -1; // errore sconosciuto
            }

            /// <summary>
            /// Command 0xA1; ReadData's result is not used, so true only means the request was
            /// sent.
            /// </summary>
            public bool AskSignal(OnData onRecivedData)
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xA1));
                if (sendInfo != SendStatus.OK)
                    return false;
                ReadData(onRecivedData);
                return true;
            }

            #region Funzioni per la ricezione stati

            /// <summary>
            /// Gestione dispositivi
            /// </summary>
            /// <returns>
            /// 0 - Non presente
            /// 4 - Manutenzione
            /// -1 - Non esiste
            /// </returns>
            public int[] GetDevices(byte n_sat)
            {
                // Same request as the NorleNor version but sent to A4_Dest, with 16 slots and a
                // simpler mapping: 0 becomes -1, 4 is kept and any other code becomes 0, so reply
                // 04 00 02 gives 4, -1, 0.
                int[] ret = new int[MAX_ADDRESS_LEN];
                int[] ret_return = new int[MAX_ADDRESS_LEN];
                for (int i = 0; i < ret.Length; i++)
                {
                    ret[i] = -1;
                    ret_return[i] = 0;
                }
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.A4_Dest, (PacchettoA4.CmdCode)0xD7, new byte[] { n_sat }));
                if (sendInfo != SendStatus.OK)
                {
                    return ret_return;
                }
                int timeout = pa4.connection.ReciveTimeout;
                pa4.connection.ReciveTimeout = 10000; //con attesa di 10 secondi per i sensori esterni
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                pa4.connection.ReciveTimeout = timeout;
                if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.NACK)
                {
                    return new int[0];
                }
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ASK_DEVICES_LIST)
                {
                    return ret_return;
                }
                for (int i = 0; i < pack.Data.Length && i < MAX_ADDRESS_LEN; i++)
                {
                    ret[i] = pack.Data[i];
                    if (ret[i] == 0)
                        ret[i] = -1;
                    else if (ret[i] != 4)
                        ret[i] = 0;
                }
                return ret;
            }
            public FoggyRet GetCurrent()
            {
                // Command 0xD8 to A4_Dest; the ASK_CURRENT reply is decoded by FoggyRet, and any
                // failure gives an unset value.
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.A4_Dest, (PacchettoA4.CmdCode)0xD8));
                if (sendInfo != SendStatus.OK)
                {
                    return new FoggyRet();
                }
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ASK_CURRENT)
                {
                    return new FoggyRet();
                }
                FoggyRet ret = FoggyRet.GetData(pack.Data);
                return ret;
            }
            /// <summary>
            /// Command 0xC9; the ASK_SCALE2 reply must have at least 7 bytes. Byte 0 is the total
            /// length, bytes 1-2 the maximum and 3-4 the minimum (big-endian), byte 5 the sampling
            /// period, byte 6 the scale, and bytes from 7 up to the total length the unit, itself a
            /// typed FoggyRet payload.
            /// </summary>
            public bool GetScale2(out int min_y, out int max_y, out byte periodo_camp, out byte scala_y, out string udm_y)
            {
                byte val_def = 0;
                // The chained assignment sets all four numeric outputs to 0 before anything is
                // received.
                min_y = max_y = periodo_camp = scala_y = val_def;
                udm_y = "";

                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xC9));//Send Asw201
                if (sendInfo != SendStatus.OK)
                    return false;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ASK_SCALE2)//Ricevi Asw201
                    return false;
                if (pack.Data.Length >= 7)
                {
                    byte dimensione;
                    byte max_yh, max_yl, min_yh, min_yl;
                    dimensione = pack.Data[0];
                    max_yh = pack.Data[1];
                    max_yl = pack.Data[2];
                    min_yh = pack.Data[3];
                    min_yl = pack.Data[4];
                    
                    max_y = (max_yh << 8) + max_yl;
                    min_y = (min_yh << 8) + min_yl;
                    periodo_camp = pack.Data[5];
                    scala_y = pack.Data[6];

                    try
                    {
                        // With a total length of 10, bytes 7 to 9 form the unit. A length under 7
                        // or one past the payload throws, is caught, and the method still returns
                        // true with an empty unit.
                        byte[] unita_byte_array = new byte[dimensione - 7];
                        Array.Copy(pack.Data, 7, unita_byte_array, 0, dimensione - 7);

                        udm_y = FoggyRet.GetData(unita_byte_array).StringValue;
                        return true;
                    }
                    catch (Exception)
                    {
                        return true;
                    }
                }
                else
                    return false;
            }

            /// <summary>
            /// Command 0xA2 with index n; the level is payload byte 1 of the ASK_LEVEL reply, or
            /// -1.
            /// </summary>
            public int GetLevel(byte n)
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xA2, new byte[] { n }));
                if (sendInfo != SendStatus.OK)
                    return -1;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ASK_LEVEL)
                    return -1;
                if (pack.Data.Length >= 2)
                    return pack.Data[1];
                return -1;
            }
            /// <summary>
            /// Command 0xC0 with index and value; success is signalled by an ASK_LEVEL reply.
            /// </summary>
            public bool SetLevel(byte n, byte val)
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xC0, new byte[] { n, val }));
                if (sendInfo != SendStatus.OK)
                    return false;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ASK_LEVEL)
                    return true;
                return false;
            }

            /// <summary>
            /// Command 0xC5 with the same hour, minute, day, month, year-minus-2000 layout as the
            /// NorleNor version; an invalid date gives DateTime.MinValue.
            /// </summary>
            public DateTime GetDateTime()
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xC5));
                if (sendInfo != SendStatus.OK)
                    return DateTime.MinValue;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.ASK_DATE_TIME)
                    return DateTime.MinValue;
                try
                {
                    byte[] rec = pack.Data;
                    if (rec.Length >= 5)
                    {
                        DateTime dt = new DateTime(2000 + rec[4], rec[3], rec[2], rec[0], rec[1], 0);
                        return dt;
                    }
                }
                catch { }
                return DateTime.MinValue;
            }
            /// <summary>
            /// Command 0xAA; the reply is decoded as a typed FoggyRet, and failures give an unset
            /// value.
            /// </summary>
            public FoggyRet GetDevType()
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xAA));
                if (sendInfo != SendStatus.OK)
                    return new FoggyRet();
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd != PacchettoA4.CmdCode.ASK_TYPE)
                    return new FoggyRet();
                try
                {
                    byte[] rec = pack.Data;
                    return FoggyRet.GetData(rec);
                }
                catch { }
                return new FoggyRet();
            }

            /// <summary>
            /// Sends the local clock as hour, minute, day, month and year minus 2000 with command
            /// 0xC1.
            /// </summary>
            public bool SetDateTime()
            {
                byte[] values = new byte[5];
                values[0] = (byte)DateTime.Now.Hour;
                values[1] = (byte)DateTime.Now.Minute;
                values[2] = (byte)DateTime.Now.Day;
                values[3] = (byte)DateTime.Now.Month;
                values[4] = (byte)(DateTime.Now.Year - 2000);
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xC1, values));
                if (sendInfo != SendStatus.OK)
                    return false;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ACK)
                    return true;
                return false;
            }
            
            /// <summary>
            /// Command 0xCC with the caller's bytes as the payload, unchanged; an ACK means they
            /// were accepted.
            /// </summary>
            public bool SetConfigSerb(byte[] param)
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xCC, param));
                if (sendInfo != SendStatus.OK)
                    return false;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ACK)
                    return true;
                return false;
            }
            /// <summary>
            /// Command 0xCD with a 0x00 byte followed by the code as six ASCII digits: 42 goes out
            /// as 00 '0' '0' '0' '0' '4' '2'. A code above 999999 yields more than six digits.
            /// </summary>
            public bool SetAccountCode(int code)
            {
                string code_str = code.ToString("000000");
                List<byte> param = new List<byte>();
                param.Add((byte)0x00);
                param.AddRange(Encoding.ASCII.GetBytes(code_str));

                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xCD, param.ToArray()));
                if (sendInfo != SendStatus.OK)
                    return false;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ACK)
                    return true;
                return false;
            }
            /// <summary>
            /// Command 0xC8 with the byte 0xFF, then the reply stream; true when it ended on EndOp
            /// without a failed receive.
            /// </summary>
            public bool AskStatus(OnData onRecivedData)
            {
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0xC8, new byte[] { 0xff }));
                if (sendInfo != SendStatus.OK)
                    return false;
                return !ReadData(onRecivedData);
            }

            /// <summary>
            /// Same as the NorleNor ReadData: a 2 s timeout on serial and modem links, each OK
            /// packet to the callback, the earlier timeout restored, true on a failed receive.
            /// </summary>
            private bool ReadData(OnData onRecivedData)
            {
                onData = onRecivedData;
                int tmp_timeout = pa4.connection.ReciveTimeout;
                if (pa4.connection is SerialConnection)
                {
                    pa4.connection.ReciveTimeout = 2000;
                }
                else if (pa4.connection is ModemConnection)
                {
                    pa4.connection.ReciveTimeout = 2000;
                }
                bool timeout = false;
                ReciveStatus reciveInfo;
                PacchettoA4 pack = new PacchettoA4(pa4.a4_Dest);
                do
                {
                    pack = pa4.RiceviPacchetto(out reciveInfo);
                    if (reciveInfo != ReciveStatus.OK)
                        timeout = true;
                    else if (!timeout && onData != null)
                        onData(pack);
                } while (!timeout && pack.Cmd != PacchettoA4.CmdCode.EndOp);
                pa4.connection.ReciveTimeout = tmp_timeout;
                return timeout;
            }
            #endregion

            /// <summary>
            /// Same decoding as HpRet (type letter, then data), used by FogSystemProtocol.
            /// </summary>
            public class FoggyRet
            {
                public enum dataType
                {
                    Not_Set,
                    Byte,
                    Word,
                    String,
                    Decimal,
                    Perc
                }
                private dataType tipo = dataType.Not_Set;
                public bool isSetted
                {
                    get { return tipo != dataType.Not_Set; }
                }
                public void UnSet()
                {
                    tipo = dataType.Not_Set;
                    value = "";
                }
                /// <summary>
                /// Needs the type byte plus at least one data byte; a shorter payload gives an
                /// unset value.
                /// </summary>
                public static FoggyRet GetData(byte[] data)
                {
                    FoggyRet ret = new FoggyRet();
                    if (data.Length > 1)
                    {
                        byte[] tmp = new byte[data.Length - 1];
                        byte type = data[0];
                        for (int i = 1; i < data.Length; i++)
                        {
                            tmp[i - 1] = data[i];
                        }
                        return GetData(type, tmp);
                    }
                    return ret;
                }

                public static FoggyRet GetData(byte type, byte[] data)
                {
                    FoggyRet ret = new FoggyRet();
                    // The current culture's separator lets DuobleValue parse 'w' and 'd' values
                    // back.
                    string sepDec = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;//separatore decimale
                    switch (type)
                    {
                        case (byte)'b':
                            if (data.Length >= 1)
                            {
                                ret.tipo = dataType.Byte;
                                ret.value = data[0].ToString();
                            }
                            break;
                        case (byte)'w':
                            if (data.Length >= 2)
                            {
                                ret.tipo = dataType.Word;
                                ret.value = data[0].ToString() + sepDec + data[1].ToString();
                            }
                            break;
                        case (byte)'s':
                            ret.tipo = dataType.String;
                            ret.value = System.Text.Encoding.ASCII.GetString(data);
                            break;
                        case (byte)'d':
                            ret.tipo = dataType.Decimal;
                            foreach (byte b in data)
                            {
                                if (b == ',')
                                    ret.value += sepDec;
                                else
                                    ret.value += (b - '0').ToString();
                            }
                            break;
                        case (byte)'p':
                            if (data.Length >= 1)
                            {
                                ret.tipo = dataType.Perc;
                                ret.value = data[0].ToString() + '%';
                            }
                            break;
                    }
                    return ret;
                }

                /// <summary>
                /// Byte, percent and string types are parsed, the '%' sign removed; anything else,
                /// or text outside 0 to 255, gives -1.
                /// </summary>
                public int ByteValue
                {
                    get
                    {
                        try
                        {
                            if (tipo == dataType.Byte)
                                return Convert.ToByte(value);
                            if (tipo == dataType.Perc)
                                return Convert.ToByte(value.Replace("%", ""));
                            if (tipo == dataType.String)
                                return Convert.ToByte(value);
                        }
                        catch
                        {

                        }
                        return -1;
                    }
                }
                public string StringValue
                {
                    get
                    {
                        return value;
                    }
                }
                /// <summary>
                /// Gives 0 when the text is not a number in the current culture.
                /// </summary>
                public double DuobleValue
                {
                    get
                    {
                        try
                        {
                            return Convert.ToDouble(value);
                        }
                        catch { }
                        return 0;
                    }
                }
                private string value = "";
                public FoggyRet()
                {

                }
            }
        }

        /// <summary>
        /// Sends programming data in 256-byte rows with the same 0x70 / 0x71 flow as
        /// GestioneFonie.InviaFoniePrincipali, except that the row address uses sub-command 0x42
        /// and its high byte starts at sett_start.
        /// </summary>
        public class AggiornamentoPeriferiche
        {
            public enum TipoFonia
            {
                FISSE = 0,
                PERSONALIZZATE = 1
            }

            public delegate void OnProgress(int perc);

            private ProtocolloA4 pa4;
            private OnProgress onProgress;

            public AggiornamentoPeriferiche(ProtocolloA4 pa4)
            {
                this.pa4 = pa4;
            }

            public ProtocolloA4 Pa4
            {
                get { return pa4; }
            }

            /// <summary>
            /// Sub-command 0x41 with the first and last sector, and up to 60 s for the ACK.
            /// </summary>
            public bool ClearProgrammazione(byte sett_start, byte sett_end)
            {
                int timeout = 60 * 1000;
                //invio comando cancellazione
                SendStatus sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x70, new byte[] { (byte)0x41, sett_start, sett_end }));
                if (sendInfo != SendStatus.OK)
                {
                    return false;
                }
                ReciveStatus reciveInfo;
                PacchettoA4 pack = pa4.RiceviPacchetto(timeout, out reciveInfo);
                if (reciveInfo == ReciveStatus.OK && pack.Cmd == PacchettoA4.CmdCode.ACK)
                {
                    return true;
                }
                return false;
            }
            public bool InviaProgrammazione(byte sett_start, byte[] data, OnProgress onProgress)
            {
                SendStatus sendInfo;
                ReciveStatus reciveInfo;
                PacchettoA4 pack;
                int progress = -1; //la uso come flag per chiamare onProgress
                //prego il centro di abilitare la trasmissione
                sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x70, new byte[] { (byte)0x01 }));
                if (sendInfo != SendStatus.OK)
                    return false;
                pack = pa4.RiceviPacchetto(out reciveInfo);
                if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                    return false;
                long address = 0;
                int tmp_sqlAdd1_start = 0;
                // Row numbers start at (sett_start, 0) and advance as in InviaFoniePrincipali:
                // with sett_start 3 the second row is announced as 3, 1.
                int tmp_sqlAdd2_start = sett_start;
                int start_bitmap_pack = 0;
                while (address < data.Length)
                {
                    int current_pack_len = 56;
                    if (start_bitmap_pack + current_pack_len > 256)
                        current_pack_len = 256 - start_bitmap_pack;
                    if (address + current_pack_len > data.Length)
                        current_pack_len = (int)(data.Length - address);
                    byte[] tmp_payload = new byte[current_pack_len];
                    for (int i = 0; i < current_pack_len; i++)
                    {
                        tmp_payload[i] = data[address + i];
                    }
                    start_bitmap_pack += current_pack_len;
                    address += current_pack_len;
                    //invio i dati di questa riga
                    sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x71, tmp_payload));
                    if (sendInfo != SendStatus.OK)
                        return false;
                    pack = pa4.RiceviPacchetto(out reciveInfo);
                    if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                        return false;
                    // After each full row, or after the last bytes, sub-command 0x42 announces the
                    // row just sent, and 0x01 reopens the transfer only while data remains.
                    if (start_bitmap_pack >= 256 || address >= data.Length)
                    {
                        // modifico l'indirizzo
                        sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x70, new byte[] { (byte)0x42, (byte)tmp_sqlAdd2_start, (byte)tmp_sqlAdd1_start }));
                        if (sendInfo != SendStatus.OK)
                            return false;
                        pack = pa4.RiceviPacchetto(out reciveInfo);
                        if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                            return false;
                        if (address < data.Length)
                        {
                            // attivo a centrale l'ulteriore trasmissione
                            sendInfo = pa4.InviaPacchetto(new PacchettoA4(pa4.a4_Dest, (PacchettoA4.CmdCode)0x70, new byte[] { (byte)0x01 }));
                            if (sendInfo != SendStatus.OK)
                                return false;
                            pack = pa4.RiceviPacchetto(out reciveInfo);
                            if (reciveInfo != ReciveStatus.OK || pack.Cmd != PacchettoA4.CmdCode.ACK)
                                return false;
                        }
                        start_bitmap_pack = 0;
                        tmp_sqlAdd1_start++;
                        if (tmp_sqlAdd1_start >= 0x100)
                        {
                            tmp_sqlAdd2_start++;
                            tmp_sqlAdd1_start = 0;
                        }
                    }
                    if (onProgress != null)
                    {
                        //se la percentuale di caricamento è cambiata notifico l'invocazione
                        if (progress != (int)((address*100) / data.Length))
                        {
                            // Integer percent of bytes sent, passed to the callback only when it
                            // changes; the last call reports 100.
                            progress = (int)((address*100) / data.Length);
                            onProgress(progress);
                        }
                    }
                }
                return true;
            }
        }
    }
}
