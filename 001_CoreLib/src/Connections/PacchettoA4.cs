using System;
using System.Reflection;
using CoreLib.Connections;


namespace CoreLib.Connections
{
    /// <summary>
    /// Classe gestione pacchetti A4
    /// </summary>
    public class PacchettoA4
    {
        /// <summary>
        /// Caps len at 57 and a frame at 63 bytes.
        /// </summary>
        public const byte MAX_DATA_LEN = 56;

        private byte dst; //Byte di destinazione
        private byte syn; //Byte di sincronismo
        private byte src; //Byte sorgente
        private byte len; //Lunghezza pacchetto

        private CmdCode cmd; //codice comando
        private byte[] data; //dati pacchetto;

        private byte crc_h;  //crc
        private byte crc_l;  //crc

        /// <summary>
        /// Many ASK_/GET_ pairs share one value, so a received byte cast to CmdCode cannot tell
        /// request from reply. Compare values, not enum names.
        /// </summary>
        public enum CmdCode : byte
        {
            NULL = 0x00,
            ASK = 0x61,         //con asks 

            ACK = 0x10,      //con ack
            NACK = 0x11,     //con nack

            ReqBCRC = 0x05,
            ReqGCRC = 0x01,

            DataBCRC = 0x06, //con crc

            DataGCRC = 0x02, //con crc

            BChunk = 0x08,   //begin chunk

            EndOp = 0x54,    //dalla centrale

            //Verifica Identificativo centrale
            DataInfo = 0x0F,
            DataInfoPC = 0x1F,  //dal pc verso la centrale
            ReqALL = 0x12,


            ReqRead = 0x38,

            CmdBYE = 0x99,

            Req_CBACK = 0x03,   //ADDITIONAL PROTOCOL		

            //Lettura E2P condivisa
            Cmd_UserArea = 0x15,
            //START 3.3.1.3 GESTIONE LOGIN (DPR019 - DPQ009)
            /// <summary>
            /// comando di LOGIN verso centrale o centralino
            /// </summary>
            LOGIN = 0x51,
            /// <summary>
            /// comando di LOGOUT verso centrale o centralino
            /// </summary>
            LOGOUT = 0x52,
            /// <summary>
            /// comando CHANGE_SETT verso centrale o centralino
            /// </summary>
            CHANGE_SETT = 0x53,

            /// <summary>
            /// comando ask stato zone centrale/espansioni
            /// </summary>
            ASK_ZONE_EST = 0x2E,
            /// <summary>
            /// comando get stato zone centrale/espansioni
            /// </summary>
            GET_ZONE_EST = 0x2E,
            /// <summary>
            /// comando ask stato settori remoti centrali/espansioni
            /// </summary>
            ASK_SETTORI_EST = 0x2D,
            /// <summary>
            /// comando get stato settori remoti centrali/espansioni
            /// </summary>
            GET_SETTORI_EST = 0x2D,
            /// <summary>
            /// comando ask stato uscite remoti centrali/espansioni
            /// </summary>
            ASK_USCITE_EST = 0x29,
            /// <summary>
            /// comando get stato uscite remoti centrali/espansioni
            /// </summary>
            GET_USCITE_EST = 0x29,
            /// <summary>
            /// comando ask stato sistema centrali/espansioni
            /// </summary>
            ASK_SISTEMA_EST = 0x80,
            /// <summary>
            /// comando get stato sistema centrali/espansioni
            /// </summary>
            GET_SISTEMA_EST = 0x80,
            /// <summary>
            /// comando esclusione zona
            /// </summary>
            SET_ESCLUSIONE_ZONA = 0x44,
            /// <summary>
            /// comando stato settore
            /// </summary>
            SET_STATO_SETT = 0x45,
            /// <summary>
            /// comando stato uscite
            /// </summary>
            SET_STATO_OC = 0x46,
            /// <summary>
            /// comando di visualizzazione dump RAM
            /// </summary>
            ASK_MEMORY_DUMP = 0x89,
            /// <summary>
            /// comando di risposta al comando ASK_MEMORY_DUMP
            /// </summary>
            GET_MEMORY_DUMP = 0x89,
            //END 3.3.1.3 GESTIONE LOGIN (DPR019 - DPQ009)

            //START 3.3.1.8 SERVIZI DI AGGIORNAMENTO SW (DPR020, DPR022, DPR024)
            /// <summary>
            /// primo byte contenuto qualsiasi comando verso la centrale in modalità SERBOOT
            /// </summary>
            CC_CMD = 0x70,
            /// <summary>
            /// primo byte contenuto dati codice fw in centrale
            /// </summary>
            CC_DAT = 0x71,
            /// <summary>
            /// primo byte contenuto trasferimento FW in centrali PERSISTENTE
            /// </summary>
            CC_DAT_PERS = 0x72,
            /// <summary>
            /// primo byte contenuto che indica la direzione della tratta che si sta trasferendo. Questo messaggio è seguito di sotto-livello da CC_PERS_S
            /// </summary>
            CC_DAT_PERS_DIR = 0x73,
            /// <summary>
            /// primo byte contenuto che indica la preparazzione della centrale in trasferimento tratta di codice FLASH: erase blocco 0-47, spostamento RAM di lavoro, fix riferimenti tratte sovrapposte, salvataggio avvenuto in RAM indirizzo regione terza tratta
            /// </summary>
            CC_DAT_READ_F = 0x74,
            /// <summary>
            /// primo byte contenuto che indica la preparazzione della centrale in trasferimento tratta di RAM di parametri: salvataggio avvenuto in RAM indirizzo tratta RAM
            /// </summary>
            CC_DAT_READ_P = 0x75,
            //END 3.3.1.8 SERVIZI DI AGGIORNAMENTO SW (DPR020, DPR022, DPR024)

            ASK_SCALE = 0xA0,
            GET_SCALE = 0xA0,


            ASK_SCALE2 = 0xC9,
            GET_SCALE2 = 0xC9,

            SET_DATE_TIME = 0xC1,

            ASK_DATE_TIME = 0xC5,
            GET_DATE_TIME = 0xC5,

            ASK_SIGNAL = 0xA1,
            GET_SIGNAL = 0xA1,

            ASK_LEVEL = 0xA2,
            GET_LEVEL = 0xA2,

            SET_LEVEL = 0xC0,

            SET_CONFIG_SERB = 0xCC,

            SET_ACCOUNT = 0xCD,

            ASK_TP = 0xA5,
            GET_TP = 0xA5,

            ASK_TEMP = 0xA6,
            GET_TEMP = 0xA6,

            ASK_COMP = 0xA7,
            GET_COMP = 0xA7,

            ASK_STATUS = 0xA9,

            ASK_VALUE = 0xC8,
            GET_VALUE = 0xC8,

            ASK_TYPE = 0xAA,
            GET_TYPE = 0xAA,

            ASK_OUTPUTS = 0xA8,
            GET_OUTPUTS = 0xA8,

            ASK_PWSP = 0xAB,
            GET_PWSP = 0xAB,

            ASK_REC_LIST = 0xA3,
            GET_REC_LIST = 0xA3,

            ASK_RECORD = 0xA4,
            GET_RECORD = 0xA4,

            ASK_SAMPLE_LIST = 0xAC,
            GET_SAMPLE_LIST = 0xAC,

            ASK_SAMPLE = 0xAD,
            GET_SAMPLE = 0xAD,

            DELETE_SAMPLE = 0xC3,

            DELETE_LIBRARY = 0xCF,

            COPY_TO_SAMPLE = 0xC2,

            SET_ALARM_MODE = 0xCA,

            ASK_ALARM_MODE = 0xAE,
            GET_ALARM_MODE = 0xAE,

            ASK_CURRENT = 0xD8,
            GET_CURRENT = 0xD8,

            ASK_DEVICES_LIST = 0xD7,
            GET_DEVICES_LIST = 0xD7,


        }

        public enum SubCmd : byte
        {
            _CC_CMD_ERASE_0_47 = 2,
            _CC_CMD_PAGEP = 1,
            _C_CMD_WRITE = 3,
            _CC_CMD_PERS_ERASE_48_63 = 17,
            _CC_CMD_PERS_GDIR = 33,
            _CC_CMD_PERS_SETUP = 18,
            _CC_CMD_PERS_STOP = 19,
            _CC_CMD_ERASE_F2 = 65,
            CC_CMD_WRITE_F2 = 66,
            _SET_ALARM_MODE_NORMAL_MODE = 0,
            _SET_ALARM_MODE_ALARM_IDENTIFY_MODE = 170,



        }

        /// <summary>
        /// Used for parsing. len 0 makes the frame without CRC 4 bytes, so ToByteArray returns an
        /// empty array and the CRC is 0 until the fields are overwritten.
        /// </summary>
        public PacchettoA4(byte dst)
        {
            this.dst = dst;
            this.len = 0;
            this.data = null;

            this.SetCRC();
        }

        /// <summary>
        /// syn and src are always 0x16 and 0x30 here. Data over 56 bytes is cut to the first 56
        /// without error. Null or empty data gives len 1, a 7-byte frame. Example: 3 data bytes
        /// give len 4 and a 10-byte frame. The bytes are copied, so later changes to the caller's
        /// array do not reach the packet.
        /// </summary>
        public PacchettoA4(byte dst, CmdCode cmd, params byte[] data)
        {
            this.dst = dst;
            this.syn = 0x16;
            this.src = 0x30;

            if (data != null)
            {
                if (data.Length > MAX_DATA_LEN)
                    len = MAX_DATA_LEN + 1;
                else
                    len = (byte)(data.Length + 1);

                this.data = new byte[len - 1];
                for (int i = 0; i < len - 1; i++)
                    this.data[i] = data[i];
            }
            else
            {
                len = 1;
                this.data = null;
            }


            this.cmd = cmd;

            this.SetCRC();
        }

        //Imposta i byte di Cyclical Redundancy Check
        private void SetCRC()
        {
            if (len < 0)
                len = 0;

            // Keeps len within what ToByteArray can lay out, including for packets that were
            // parsed.
            if (len > MAX_DATA_LEN + 1)
                len = MAX_DATA_LEN + 1;

            ushort calc_crc = 0;

            // The CRC covers every byte from dst through the last data byte, starting from 0.
            byte[] bcrc = this.ToByteArray(false);

            foreach (byte b in bcrc)
            {
                calc_crc = _crc_calc(calc_crc, b);

            }

            // The high byte goes on the wire first.
            crc_h = (byte)(calc_crc >> 8);
            crc_l = (byte)(calc_crc & 0xFF);
        }


        //Verifica CRC
        private bool CheckCRC()
        {
            ushort calc_crc = 0;

            byte[] bcrc = this.ToByteArray(false);

            foreach (byte b in bcrc)
                calc_crc = _crc_calc(calc_crc, b);

            byte h = (byte)(calc_crc >> 8);
            byte l = (byte)(calc_crc & 0xFF);

            if (h == crc_h && l == crc_l)
                return true;
            else
                return false;
        }

        //returns the CRC as an unsigned 16-bit integer, which for convenience is split into crc_h (upper byte) and crc_l (lower byte)
        public static ushort GetA4CRC(byte[] data, int start, int len)
        {
            ushort crc = 0;
            for (int i = start; i < start + len; i++)
                if (i >= 0 && i < data.Length)
                    crc = _crc_calc(crc, data[i]);

            return crc;
        }
        


        //Aggiorna il CRC a 16 bit con il byte passato
        private static ushort _crc_calc(ushort crc, byte dato)
        {
            // Processes one byte with no lookup table. Every intermediate is cast to byte, so bits
            // pushed past bit 7 by a << 4 or a << 5 are dropped. Widening these values would
            // change every checksum.
            byte tmp, a, b;

            a = (byte)((crc >> 8) ^ dato);
            b = (byte)((crc & 0xFF) ^ (a << 4) ^ (a >> 3) ^ (a >> 7) ^ (a & 0xF0));
            tmp = (byte)(a ^ (a >> 4) ^ (a << 5) ^ ((a << 1) & 0xE0));

            return (ushort)((b << 8) | (tmp));
        }

        public static PacchettoA4 NULL(byte dst)
        {
            return new PacchettoA4(dst, CmdCode.NULL, new byte[] { });
        }

        public static PacchettoA4 ACK(byte dst)
        {

            return new PacchettoA4(dst, CmdCode.ACK, new byte[] { });
        }

        public static PacchettoA4 NACK(byte dst)
        {

            return new PacchettoA4(dst, CmdCode.NACK, new byte[] { });
        }

        public static PacchettoA4 ReqBCRC(byte dst, byte iib)
        {

            return new PacchettoA4(dst, CmdCode.ReqBCRC, iib);
        }
        
        public static PacchettoA4 ReqALL(byte dst)
        {
            return new PacchettoA4(dst, CmdCode.ReqALL, new byte[] { });
        }
        

        /// <summary>
        /// The address is sent as 3 bytes, high byte first, and bits above 23 are dropped. Example:
        /// 0x012345 gives 01 23 45. With len over 53, the tail is cut by the 56-byte limit.
        /// data[start..start+len) must exist.
        /// </summary>
        public static PacchettoA4 BChunk(byte dst, int address, byte[] data, int start, int len)
        {
            byte dataad_H = (byte)((address & 0xFF0000) >> 16);
            byte dataad_M = (byte)((address & 0x00FF00) >> 8);
            byte dataad_L = (byte)((address & 0x0000FF));

            byte[] new_data = new byte[len + 3];
            new_data[0] = dataad_H;
            new_data[1] = dataad_M;
            new_data[2] = dataad_L;

            for (int i = 0; i < len; i++)
                new_data[i + 3] = data[start + i];

            return new PacchettoA4(dst, CmdCode.BChunk, new_data);

        }

        public static PacchettoA4 ReqRead(byte dst, int address, byte len)
        {
            byte dataad_H = (byte)((address & 0xFF0000) >> 16);
            byte dataad_M = (byte)((address & 0x00FF00) >> 8);
            byte dataad_L = (byte)((address & 0x0000FF));

            // len here is the requested byte count. It is capped so the reply fits in one packet.
            if (len > MAX_DATA_LEN)
                len = MAX_DATA_LEN;

            return new PacchettoA4(dst, CmdCode.ReqRead, dataad_H, dataad_M, dataad_L, len);
        }

        public static PacchettoA4 DataInfoPC(byte dst, byte[] auth_data)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyName assemblyName = assembly.GetName();

            byte[] data = new byte[36];
            data[0] = (byte)assemblyName.Version.Major;
            data[1] = (byte)assemblyName.Version.MajorRevision;
            data[2] = (byte)assemblyName.Version.Minor;
            data[3] = (byte)assemblyName.Version.MinorRevision;
            for (int i = 0; i < 32 && i < auth_data.Length; i++)
                data[4 + i] = auth_data[i];

            return new PacchettoA4(dst, CmdCode.DataInfoPC, data);
        }



        public byte Dst
        {
            get { return this.dst; }
        }

        public byte Src
        {
            get { return this.src; }
        }
        
        public CmdCode Cmd
        {
            get
            {
                return cmd;
            }
        }

        public byte[] Data
        {
            // Returns the internal array. It is empty, not null, for packets built with an empty
            // array.
            get { return data; }
        }

        public byte Len
        {
            get { return len; }
        }

        public byte[] ToByteArray()
        {
            return ToByteArray(true);
        }

        public byte[] ToByteArray(bool includiCRC)
        {
            // The CRC is recomputed on every call, so changes to the fields are always reflected.
            // On a parsed packet this replaces the received CRC.
            if (includiCRC)
                this.SetCRC();


            byte[] ret;
            if (includiCRC)
                ret = new byte[7 + len - 1];
            else
                ret = new byte[7 + len - 1 - 2];

            if (ret.Length >= 5)
            {
                ret[0] = dst;
                ret[1] = syn;
                ret[2] = src;
                ret[3] = len;
                ret[4] = (byte)cmd;

                for (int i = 0; i < len - 1; i++)
                {
                    // Positions that data does not cover are sent as 0.
                    if (data != null && data.Length > i)
                        ret[5 + i] = data[i];
                    else
                        ret[i + 5] = 0;
                }

                if (includiCRC)
                {
                    ret[ret.Length - 2] = crc_h;
                    ret[ret.Length - 1] = crc_l;
                }
            }
            else
            {
                return new byte[0];
            }

            return ret;
        }



        public static PacchettoA4 FromByteArray(byte dst, byte[] pack, out ReciveStatus reciveInfo)
        {
            // Anything shorter than header plus CRC, 7 bytes, is rejected.
            if (pack.Length < 5 + 2)
            {
                reciveInfo = ReciveStatus.BAD_DATA;
                // Failures return a NULL packet addressed to the dst argument, not to the received
                // one.
                return NULL(dst);
            }

            PacchettoA4 p = new PacchettoA4(dst);

            p.dst = pack[0];
            p.syn = pack[1];
            p.src = pack[2];
            p.len = pack[3];
            p.cmd = (CmdCode)pack[4];

            p.data = new byte[pack.Length - (5 + 2)];

            // The len byte must agree with the received size. This check does not apply
            // MAX_DATA_LEN, so a longer frame is accepted, but re-serialising it clamps len to 57
            // and drops the extra data.
            if (p.len != p.data.Length + 1 || p.len < 0)
            {
                reciveInfo = ReciveStatus.BAD_DATA;
                return NULL(dst);
            }

            for (int i = 0; i < p.len - 1; i++)
                p.data[i] = pack[5 + i];

            p.crc_h = pack[pack.Length - 2];
            p.crc_l = pack[pack.Length - 1];

            if (!p.CheckCRC())
            {
                reciveInfo = ReciveStatus.CRC_ERROR;
                return NULL(dst);
            }


            reciveInfo = ReciveStatus.OK;
            return p;
        }
    }
}
