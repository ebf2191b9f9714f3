// Stand-in for the alarm control panel (a device, not rebuilt): it answers the A4 protocol that
// CoreLib's ProtocolloA4 speaks, one request frame at a time, from its own state (EEPROM image,
// real-time tables, event memory, voice-message flash, peripheral firmware pages).
using System;
using System.Collections.Generic;
using System.IO;
using CoreLib.Connections;

namespace PanelDevice
{
    /// <summary>
    /// Bit meaning of the real-time state bytes, kept in one place. The DATI_* classes of
    /// 002_Xtream6 read the same bytes.
    /// </summary>
    public static class StatoBit
    {
        // zone record (0x2E)
        public const byte ZONA_APERTA = 0x01;
        public const byte ZONA_ESCLUSA = 0x02;
        public const byte ZONA_TAMPER = 0x04;
        public const byte ZONA_BATTERIA_BASSA = 0x08;
        public const byte ZONA_ANTIMASCHERAMENTO = 0x10;
        public const byte ZONA_SOPRAVVIVENZA = 0x20;
        public const byte ZONA_ANOMALIA_SENSORE = 0x40;
        // sector record (0x2D): one mode bit, 0 = disarmed
        public const byte SETTORE_ON = 0x01;
        public const byte SETTORE_HOME = 0x02;
        public const byte SETTORE_AREA = 0x04;
        public const byte SETTORE_PERIMETRO = 0x08;
        // output record (0x29)
        public const byte USCITA_ATTIVA = 0x01;
        // system record (0x80) payload: [0] flags A, [1] flags B, [2] blown fuses (bit n = fuse
        // n+1), [3] current in tenths of an ampere; the panel (type 0) adds [4] GSM level,
        // [5] phone line volts, [6..7] SIM credit in cents.
        public const byte SIS_MANCANZA_RETE = 0x01;
        public const byte SIS_BATTERIA_BASSA = 0x02;
        public const byte SIS_BATTERIA_MANCANTE = 0x04;
        public const byte SIS_TAMPER_SW = 0x08;
        public const byte SIS_TAMPER_COMM = 0x10;
        public const byte SIS_FIRE = 0x20;
        public const byte SIS_INTERFERENZA = 0x40;
        public const byte SIS_SIRENA = 0x80;
        public const byte SIS_RELE = 0x01;
        public const byte SIS_OC_TA = 0x02;
        public const byte SIS_MANCANZA_LINEA_TEL = 0x04;
        public const byte SIS_ANOMALIA_GSM = 0x08;
    }

    /// <summary>
    /// evCod1 of the events this panel writes to its memory; zpu is the zero-based zone, sector,
    /// output or user index, evCod2 the arming mode (0 ON, 1 HOME, 2 AREA, 3 PERIMETER), aux the
    /// zero-based index of the user who gave the command.
    /// </summary>
    public static class CodiceEvento
    {
        public const byte APERTURA_ZONA = 1;
        public const byte CHIUSURA_ZONA = 2;
        public const byte ESCLUSIONE_ZONA = 3;
        public const byte INCLUSIONE_ZONA = 4;
        public const byte INSERIMENTO_SETTORE = 5;
        public const byte DISINSERIMENTO_SETTORE = 6;
        public const byte ATTIVAZIONE_USCITA = 7;
        public const byte DISATTIVAZIONE_USCITA = 8;
        public const byte ACCESSO_UTENTE = 9;
    }

    public enum Tabella : byte
    {
        Zone = 0x2E,
        Settori = 0x2D,
        Uscite = 0x29
    }

    public partial class Centrale
    {
        public const int LUNGHEZZA_EEPROM = 86016;
        public const int DIMENSIONE_SEGMENTO = 2048;
        public const int VERSIONE_FIRMWARE = 0x00010000;
        public const int VERSIONE_EEPROM = 0x0100;
        public const int MAX_CHUNK = 53;
        public const int DIMENSIONE_PAGINA = 256;
        public const int DIMENSIONE_FLASH_FONIE = 4 * 1024 * 1024;
        public const int DIMENSIONE_FLASH_PERSONALIZZATE = 4 * 1024 * 1024;
        public const int NUMERO_FONIE_PERSONALIZZATE = 32;
        public const int DIMENSIONE_EVENTO = 18;
        public const int MAX_EVENTI = 1024;

        // Offsets in the image, from the Append order of Xtream6EEprom (002_Xtream6).
        // codici_utente: 512 codes of [3 bytes of digits, first digit in the low nibble][length].
        public const int INDIRIZZO_CODICI_UTENTE = 45176;
        public const int NUMERO_CODICI_UTENTE = 512;

        /// <summary>
        /// The user area (0x15), [address, length]: what the users change at the panel and the PC
        /// keeps on upload. codici_utente (45176, 512 x 4); filler_parut_0 .. filler_parut_3 with
        /// dataAvvisoScadenzaSIM and regolazioniTastiereLcd (47224, 40 + 32 x 2);
        /// stringhe_person.utente, the user names (71920, 512 x 16).
        /// </summary>
        public static readonly int[][] AREA_UTENTE =
        {
            new int[] { 45176, 2048 },
            new int[] { 47224, 104 },
            new int[] { 71920, 8192 }
        };

        // Bit i of the key sent is bit PERMUTAZIONE[i] of the key used (the PC's AntiTrasformaBIT undoes it).
        private static readonly int[] PERMUTAZIONE = { 11, 9, 3, 5, 7, 14, 1, 2, 10, 6, 0, 12, 13, 15, 4, 8 };
        private static readonly int[] POSIZIONI_CLIENTE = { 4, 8, 11, 12, 18, 29 };
        private static readonly int[] POSIZIONI_ACCESSO = { 2, 7, 8, 12, 21, 27 };
        private static readonly int[] POSIZIONI_PROGRAMMAZIONE = { 4, 10, 17, 20, 25, 30 };

        private readonly object blocco = new object();
        private readonly Random caso = new Random();

        private byte[] eeprom = new byte[LUNGHEZZA_EEPROM];
        private readonly Dictionary<Tabella, SortedDictionary<int, byte>> tabelle = new Dictionary<Tabella, SortedDictionary<int, byte>>();
        private readonly SortedDictionary<int, byte[]> sistema = new SortedDictionary<int, byte[]>();
        private readonly List<byte[]> eventi = new List<byte[]>();
        private readonly byte[] flashFonie = new byte[DIMENSIONE_FLASH_FONIE];
        private readonly byte[] flashPersonalizzate = new byte[DIMENSIONE_FLASH_PERSONALIZZATE];
        private readonly byte[] intestazioneFonie = new byte[NUMERO_FONIE_PERSONALIZZATE];
        private readonly Dictionary<int, SortedDictionary<int, byte[]>> paginePeriferiche = new Dictionary<int, SortedDictionary<int, byte[]>>();
        private readonly Dictionary<int, int> tipoFilePeriferiche = new Dictionary<int, int>();

        // session
        private bool infoInviate;
        private bool autenticato;
        private int utenteConnesso = -1;
        private byte[] pagina;
        private int posizionePagina;
        private List<byte> foniaInArrivo;
        private int tipoPeriferica = -1;

        public int TipoCentrale;
        public int CodiceCliente;
        /// <summary>Answer DataInfoPC with NACK: real-time access only.</summary>
        public bool SoloTempoReale;
        /// <summary>When set, the image is written to this file after every change.</summary>
        public string FileImmagine;
        /// <summary>Set from the last DataInfoPC (-1 until then).</summary>
        public int CodiceAccessoRicevuto = -1;
        public int CodiceProgrammazioneRicevuto = -1;
        public int SettoreLogin = -1;
        public Action<string> Log;

        public Centrale(int tipoCentrale, int codiceCliente)
        {
            TipoCentrale = tipoCentrale;
            CodiceCliente = codiceCliente;

            // versione_eep 1.0 and user 1 with code 123456
            eeprom[0] = 0x01;
            eeprom[1] = 0x00;
            ScriviCodiceUtente(0, "123456");

            foreach (Tabella t in Enum.GetValues(typeof(Tabella)))
                tabelle[t] = new SortedDictionary<int, byte>();
            for (int i = 1; i <= 16; i++)
                tabelle[Tabella.Zone][i] = 0;
            for (int i = 1; i <= 8; i++)
            {
                tabelle[Tabella.Settori][i] = 0;
                tabelle[Tabella.Uscite][i] = 0;
            }
            sistema[0x0000] = new byte[] { 0, 0, 0, 5, 20, 48, 0x03, 0xE8 };
            sistema[0x0101] = new byte[] { 0, 0, 0, 1 };
            sistema[0x0102] = new byte[] { 0, 0, 0, 1 };
            sistema[0x0201] = new byte[] { 0, 0, 0, 2 };

            for (int i = 0; i < DIMENSIONE_FLASH_FONIE; i++)
                flashFonie[i] = 0xFF;
            CancellaPersonalizzate();

            // scripted openings: zone 2 opened and closed, zone 5 opened and still open
            DateTime ora = DateTime.Now;
            AggiungiEvento(ora.AddMinutes(-30), CodiceEvento.APERTURA_ZONA, 0, 1, 0);
            AggiungiEvento(ora.AddMinutes(-29), CodiceEvento.CHIUSURA_ZONA, 0, 1, 0);
            AggiungiEvento(ora.AddMinutes(-10), CodiceEvento.APERTURA_ZONA, 0, 4, 0);
            eventi[eventi.Count - 1][10] = 0x03; // the alarm called phone numbers 1 and 2
            tabelle[Tabella.Zone][5] = StatoBit.ZONA_APERTA;
        }

        #region accesso dall'esterno (tests, Main)

        public byte[] GetEEprom()
        {
            lock (blocco)
                return (byte[]) eeprom.Clone();
        }

        public void SetEEprom(byte[] immagine)
        {
            lock (blocco)
            {
                eeprom = new byte[LUNGHEZZA_EEPROM];
                Array.Copy(immagine, eeprom, Math.Min(immagine.Length, LUNGHEZZA_EEPROM));
                Salva();
            }
        }

        /// <summary>Loads the image from the file if it exists, else writes the current one there; later writes go to it.</summary>
        public void CaricaImmagine(string file)
        {
            lock (blocco)
            {
                FileImmagine = file;
                if (File.Exists(file))
                    SetEEprom(File.ReadAllBytes(file));
                else
                    Salva();
            }
        }

        /// <summary>Writes a user code (0-based index) as the programming panel does: digits in cross nibbles, then the length.</summary>
        public void ScriviCodiceUtente(int utente, string codice)
        {
            lock (blocco)
            {
                int b = INDIRIZZO_CODICI_UTENTE + 4 * utente;
                string s = codice.PadRight(6, 'F');
                for (int i = 0; i < 3; i++)
                    eeprom[b + i] = (byte) ((Nibble(s[2 * i + 1]) << 4) | Nibble(s[2 * i]));
                eeprom[b + 3] = (byte) codice.Length;
                Salva();
            }
        }

        public SortedDictionary<int, byte> GetTabella(Tabella t)
        {
            lock (blocco)
                return new SortedDictionary<int, byte>(tabelle[t]);
        }

        public void SetTabella(Tabella t, IDictionary<int, byte> valori)
        {
            lock (blocco)
                tabelle[t] = new SortedDictionary<int, byte>(valori);
        }

        public void SetStato(Tabella t, int numero, byte stato)
        {
            lock (blocco)
                tabelle[t][numero] = stato;
        }

        /// <summary>System records: key (type &lt;&lt; 8) | number, value the payload (at most 15 bytes).</summary>
        public SortedDictionary<int, byte[]> GetSistema()
        {
            lock (blocco)
                return new SortedDictionary<int, byte[]>(sistema);
        }

        public void SetSistema(int tipo, int numero, byte[] payload)
        {
            lock (blocco)
                sistema[(tipo << 8) | numero] = payload;
        }

        /// <summary>Opens or closes a zone (1-based), writing the event.</summary>
        public void ApriZona(int zona, bool aperta)
        {
            lock (blocco)
            {
                byte s;
                tabelle[Tabella.Zone].TryGetValue(zona, out s);
                tabelle[Tabella.Zone][zona] = aperta ? (byte) (s | StatoBit.ZONA_APERTA) : (byte) (s & ~StatoBit.ZONA_APERTA);
                AggiungiEvento(DateTime.Now, aperta ? CodiceEvento.APERTURA_ZONA : CodiceEvento.CHIUSURA_ZONA, 0, zona - 1, 0);
            }
        }

        /// <summary>Event records of 18 bytes, oldest first.</summary>
        public List<byte[]> GetEventi()
        {
            lock (blocco)
                return new List<byte[]>(eventi);
        }

        public void AggiungiEvento(DateTime t, byte evCod1, byte evCod2, int zpu, byte aux)
        {
            lock (blocco)
            {
                byte[] e = new byte[DIMENSIONE_EVENTO];
                e[0] = (byte) t.Hour;
                e[1] = (byte) t.Minute;
                e[2] = (byte) t.Day;
                e[3] = (byte) t.Month;
                e[4] = (byte) (t.Year % 100);
                e[5] = evCod1;
                e[6] = evCod2;
                e[7] = (byte) (zpu >> 8);
                e[8] = (byte) zpu;
                e[9] = aux;
                eventi.Add(e);
                if (eventi.Count > MAX_EVENTI)
                    eventi.RemoveAt(0);
            }
        }

        public byte[] GetFlashFonie()
        {
            lock (blocco)
                return (byte[]) flashFonie.Clone();
        }

        /// <summary>Custom messages: sizes in KiB by slot, 0xFF = free; their bytes follow one another in the custom flash.</summary>
        public byte[] GetIntestazioneFonie()
        {
            lock (blocco)
                return (byte[]) intestazioneFonie.Clone();
        }

        public byte[] GetFlashPersonalizzate()
        {
            lock (blocco)
                return (byte[]) flashPersonalizzate.Clone();
        }

        /// <summary>Pages of peripheral firmware written for a peripheral type (page number → 256 bytes).</summary>
        public SortedDictionary<int, byte[]> GetPaginePeriferica(int tipo)
        {
            lock (blocco)
                return paginePeriferiche.ContainsKey(tipo) ? new SortedDictionary<int, byte[]>(paginePeriferiche[tipo]) : null;
        }

        public int GetTipoFilePeriferica(int tipo)
        {
            lock (blocco)
                return tipoFilePeriferiche.ContainsKey(tipo) ? tipoFilePeriferiche[tipo] : -1;
        }

        public bool Autenticato
        {
            get { lock (blocco) return autenticato; }
        }

        /// <summary>Index of the user logged in, -1 if none.</summary>
        public int UtenteConnesso
        {
            get { lock (blocco) return utenteConnesso; }
        }

        public void NuovaSessione()
        {
            lock (blocco)
            {
                infoInviate = false;
                autenticato = false;
                utenteConnesso = -1;
                SettoreLogin = -1;
                pagina = null;
                foniaInArrivo = null;
                tipoPeriferica = -1;
            }
            NuovaSessioneBus();
        }

        #endregion

        /// <summary>The frames that answer one request (none for BYE).</summary>
        public List<PacchettoA4> Rispondi(PacchettoA4 richiesta)
        {
            List<PacchettoA4> bus;
            if (PerIlBus(richiesta, out bus))
                return bus;
            lock (blocco)
            {
                List<PacchettoA4> r = new List<PacchettoA4>();
                byte dst = richiesta.Src;
                byte cmd = (byte) richiesta.Cmd;
                byte[] d = richiesta.Data ?? new byte[0];
                if (Log != null)
                    Log(String.Format("<- {0:X2} [{1}]", cmd, d.Length));

                if (!autenticato && cmd != 0x61 && cmd != 0x1F && cmd != 0x99)
                    return Rifiuta(r, dst, cmd);
                if (SoloTempoReale && (cmd == 0x01 || cmd == 0x05 || cmd == 0x08 || cmd == 0x12 || cmd == 0x15 || cmd == 0x38 || (cmd >= 0x70 && cmd <= 0x75)))
                    return Rifiuta(r, dst, cmd);

                switch (cmd)
                {
                    case 0x61:
                        if (autenticato)
                            r.Add(PacchettoA4.ACK(dst));
                        else
                        {
                            infoInviate = true;
                            r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.DataInfo, DatiInfo()));
                        }
                        break;
                    case 0x1F:
                        if (!infoInviate || d.Length < 36)
                            return Rifiuta(r, dst, cmd);
                        LeggiRispostaPC(d);
                        autenticato = true;
                        r.Add(SoloTempoReale ? PacchettoA4.NACK(dst) : PacchettoA4.ACK(dst));
                        break;
                    case 0x99:
                        NuovaSessione();
                        break;
                    case 0x51:
                        Login(r, dst, d);
                        break;
                    case 0x52:
                        r.Add(PacchettoA4.ACK(dst));
                        NuovaSessione();
                        break;
                    case 0x03:
                        r.Add(PacchettoA4.ACK(dst));
                        break;
                    case 0x01:
                        ushort crc = PacchettoA4.GetA4CRC(eeprom, 0, eeprom.Length);
                        r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.DataGCRC, (byte) (crc >> 8), (byte) crc));
                        break;
                    case 0x05:
                        ListaCRC(r, dst);
                        break;
                    case 0x38:
                        Leggi(r, dst, d);
                        break;
                    case 0x12:
                        for (int a = 0; a < eeprom.Length; a += MAX_CHUNK)
                            r.Add(PacchettoA4.BChunk(dst, a, eeprom, a, Math.Min(MAX_CHUNK, eeprom.Length - a)));
                        r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.EndOp));
                        break;
                    case 0x08:
                        Scrivi(r, dst, d);
                        break;
                    case 0x15:
                        AreaUtente(r, dst);
                        break;
                    case 0x2E:
                    case 0x2D:
                    case 0x29:
                        Records(r, dst, (Tabella) cmd, tabelle[(Tabella) cmd].Keys);
                        break;
                    case 0x80:
                        Sistema(r, dst);
                        break;
                    case 0x44:
                    case 0x45:
                    case 0x46:
                        Comando(r, dst, cmd, d);
                        break;
                    case 0x89:
                        MemoriaEventi(r, dst, d);
                        break;
                    case 0x70:
                        ComandoFlash(r, dst, d);
                        break;
                    case 0x71:
                        if (pagina == null || posizionePagina + d.Length > DIMENSIONE_PAGINA)
                            return Rifiuta(r, dst, cmd);
                        Array.Copy(d, 0, pagina, posizionePagina, d.Length);
                        posizionePagina += d.Length;
                        r.Add(PacchettoA4.ACK(dst));
                        break;
                    case 0x72:
                        if (foniaInArrivo == null || foniaInArrivo.Count + d.Length > 254 * 1024)
                            return Rifiuta(r, dst, cmd);
                        foniaInArrivo.AddRange(d);
                        r.Add(PacchettoA4.ACK(dst));
                        break;
                    case 0x74:
                    case 0x75:
                        LeggiFlash(r, dst, cmd, d);
                        break;
                    default:
                        r.Add(PacchettoA4.NACK(dst));
                        break;
                }
                return r;
            }
        }

        // A refused request: NACK, and EndOp after it where the PC waits for a stream.
        private List<PacchettoA4> Rifiuta(List<PacchettoA4> r, byte dst, byte cmd)
        {
            r.Clear();
            r.Add(PacchettoA4.NACK(dst));
            if (Array.IndexOf(new byte[] { 0x05, 0x12, 0x15, 0x2E, 0x2D, 0x29, 0x80, 0x44, 0x45, 0x46, 0x89 }, cmd) >= 0)
                r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.EndOp));
            return r;
        }

        #region identificazione

        private byte[] DatiInfo()
        {
            byte[] d = new byte[45];
            MettiNumero(d, 0, 4, VERSIONE_FIRMWARE);
            MettiNumero(d, 4, 2, VERSIONE_EEPROM);
            d[6] = (byte) TipoCentrale;
            MettiNumero(d, 7, 4, LUNGHEZZA_EEPROM);
            MettiNumero(d, 11, 2, DIMENSIONE_SEGMENTO);

            // The key: random bytes with the customer code's digits at their places, bytes 2..31
            // xored with the two bytes of a random key, which goes in bytes 0..1 with its bits moved.
            byte[] k = new byte[32];
            caso.NextBytes(k);
            string cifre = (CodiceCliente % 1000000).ToString().PadLeft(6, '0');
            for (int i = 0; i < 6; i++)
                k[POSIZIONI_CLIENTE[i]] = (byte) (cifre[i] - '0');
            int chiave = (k[1] << 8) | k[0];
            for (int i = 2; i < 32; i++)
                k[i] ^= (byte) (i % 2 == 0 ? chiave : chiave >> 8);
            chiave = TrasformaBit(chiave);
            k[0] = (byte) chiave;
            k[1] = (byte) (chiave >> 8);
            Array.Copy(k, 0, d, 13, 32);
            return d;
        }

        // The PC's answer key: the same scheme, with the access and programming codes.
        private void LeggiRispostaPC(byte[] d)
        {
            byte[] k = new byte[32];
            Array.Copy(d, 4, k, 0, 32);
            int chiave = AntiTrasformaBit((k[1] << 8) | k[0]);
            for (int i = 2; i < 32; i++)
                k[i] ^= (byte) (i % 2 == 0 ? chiave : chiave >> 8);
            CodiceAccessoRicevuto = 0;
            CodiceProgrammazioneRicevuto = 0;
            for (int i = 0; i < 6; i++)
            {
                CodiceAccessoRicevuto = CodiceAccessoRicevuto * 10 + k[POSIZIONI_ACCESSO[i]];
                CodiceProgrammazioneRicevuto = CodiceProgrammazioneRicevuto * 10 + k[POSIZIONI_PROGRAMMAZIONE[i]];
            }
        }

        // n bytes of v, most significant first
        private static void MettiNumero(byte[] d, int inizio, int n, int v)
        {
            for (int i = 0; i < n; i++)
                d[inizio + i] = (byte) (v >> (8 * (n - 1 - i)));
        }

        private static int TrasformaBit(int v)
        {
            int r = 0;
            for (int i = 0; i < 16; i++)
                if (((v >> PERMUTAZIONE[i]) & 1) != 0)
                    r |= 1 << i;
            return r;
        }

        private static int AntiTrasformaBit(int v)
        {
            int r = 0;
            for (int i = 0; i < 16; i++)
                if (((v >> i) & 1) != 0)
                    r |= 1 << PERMUTAZIONE[i];
            return r;
        }

        private void Login(List<PacchettoA4> r, byte dst, byte[] d)
        {
            string codice = "";
            for (int i = 0; i < 6 && i < d.Length; i++)
                codice += d[i] <= 9 ? (char) ('0' + d[i]) : '?';
            int utente = d.Length >= 8 ? TrovaUtente(codice) : -1;
            if (utente < 0)
            {
                // a refused code leaves nobody logged in
                utenteConnesso = -1;
                r.Add(PacchettoA4.NACK(dst));
                return;
            }
            utenteConnesso = utente;
            SettoreLogin = (d[6] << 8) | d[7];
            AggiungiEvento(DateTime.Now, CodiceEvento.ACCESSO_UTENTE, 0, utente, 0);
            r.Add(PacchettoA4.ACK(dst));
        }

        // The 0-based user whose code in codici_utente, left-padded with zeros to 6 digits, is codice.
        private int TrovaUtente(string codice)
        {
            for (int u = 0; u < NUMERO_CODICI_UTENTE; u++)
            {
                int b = INDIRIZZO_CODICI_UTENTE + 4 * u;
                int lungh = eeprom[b + 3];
                if (lungh < 1 || lungh > 6)
                    continue;
                string s = "";
                for (int j = 0; j < lungh; j++)
                {
                    int n = (j % 2 == 0) ? eeprom[b + j / 2] & 0x0F : eeprom[b + j / 2] >> 4;
                    if (n > 9)
                        break;
                    s += (char) ('0' + n);
                }
                if (s.Length == lungh && s.PadLeft(6, '0') == codice)
                    return u;
            }
            return -1;
        }

        private static int Nibble(char c)
        {
            return c >= '0' && c <= '9' ? c - '0' : 0x0F;
        }

        #endregion

        #region eeprom

        private void ListaCRC(List<PacchettoA4> r, byte dst)
        {
            int n = (eeprom.Length + DIMENSIONE_SEGMENTO - 1) / DIMENSIONE_SEGMENTO;
            List<byte> dati = new List<byte>();
            for (int s = 0; s < n; s++)
            {
                ushort crc = PacchettoA4.GetA4CRC(eeprom, s * DIMENSIONE_SEGMENTO, Math.Min(DIMENSIONE_SEGMENTO, eeprom.Length - s * DIMENSIONE_SEGMENTO));
                dati.AddRange(new byte[] { (byte) (s >> 8), (byte) s, (byte) (crc >> 8), (byte) crc });
                if (dati.Count == 14 * 4 || s == n - 1)
                {
                    r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.DataBCRC, dati.ToArray()));
                    dati.Clear();
                }
            }
            r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.EndOp));
        }

        private void Leggi(List<PacchettoA4> r, byte dst, byte[] d)
        {
            int a = d.Length >= 4 ? (d[0] << 16) | (d[1] << 8) | d[2] : -1;
            int n = d.Length >= 4 ? d[3] : 0;
            if (a < 0 || n < 1 || n > MAX_CHUNK || a + n > eeprom.Length)
            {
                r.Add(PacchettoA4.NACK(dst));
                return;
            }
            r.Add(PacchettoA4.BChunk(dst, a, eeprom, a, n));
        }

        private void Scrivi(List<PacchettoA4> r, byte dst, byte[] d)
        {
            int a = d.Length >= 4 ? (d[0] << 16) | (d[1] << 8) | d[2] : -1;
            if (a < 0 || a + d.Length - 3 > eeprom.Length)
            {
                r.Add(PacchettoA4.NACK(dst));
                return;
            }
            Array.Copy(d, 3, eeprom, a, d.Length - 3);
            Salva();
            r.Add(PacchettoA4.ACK(dst));
        }

        private void AreaUtente(List<PacchettoA4> r, byte dst)
        {
            List<byte> dati = new List<byte>();
            foreach (int[] area in AREA_UTENTE)
                dati.AddRange(new byte[] { (byte) (area[0] >> 16), (byte) (area[0] >> 8), (byte) area[0], (byte) (area[1] >> 8), (byte) area[1] });
            for (int i = 0; i < dati.Count; i += 55)
                r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.Cmd_UserArea, dati.GetRange(i, Math.Min(55, dati.Count - i)).ToArray()));
            r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.EndOp));
        }

        private void Salva()
        {
            if (!String.IsNullOrEmpty(FileImmagine))
                File.WriteAllBytes(FileImmagine, eeprom);
        }

        #endregion

        #region tempo reale

        private void Records(List<PacchettoA4> r, byte dst, Tabella t, IEnumerable<int> numeri)
        {
            List<byte> dati = new List<byte>();
            foreach (int n in numeri)
            {
                dati.AddRange(new byte[] { (byte) (n >> 8), (byte) n, tabelle[t][n] });
                if (dati.Count == 18 * 3)
                {
                    r.Add(new PacchettoA4(dst, (PacchettoA4.CmdCode) t, dati.ToArray()));
                    dati.Clear();
                }
            }
            if (dati.Count > 0)
                r.Add(new PacchettoA4(dst, (PacchettoA4.CmdCode) t, dati.ToArray()));
            r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.EndOp));
        }

        // Records [((payload length) << 4) | type][number][payload].
        private void Sistema(List<PacchettoA4> r, byte dst)
        {
            List<byte> dati = new List<byte>();
            foreach (KeyValuePair<int, byte[]> s in sistema)
            {
                int l = Math.Min(s.Value.Length, 15);
                if (dati.Count + l + 2 > PacchettoA4.MAX_DATA_LEN)
                {
                    r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_SISTEMA_EST, dati.ToArray()));
                    dati.Clear();
                }
                dati.Add((byte) ((l << 4) | ((s.Key >> 8) & 0x0F)));
                dati.Add((byte) s.Key);
                for (int i = 0; i < l; i++)
                    dati.Add(s.Value[i]);
            }
            if (dati.Count > 0)
                r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_SISTEMA_EST, dati.ToArray()));
            r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.EndOp));
        }

        // Zone exclusion 0x44, sector mode 0x45 (sector 0 = all), output 0x46, for a logged-in user.
        private void Comando(List<PacchettoA4> r, byte dst, byte cmd, byte[] d)
        {
            Tabella t = cmd == 0x44 ? Tabella.Zone : cmd == 0x45 ? Tabella.Settori : Tabella.Uscite;
            int n = d.Length >= 3 ? (d[0] << 8) | d[1] : -1;
            SortedDictionary<int, byte> tab = tabelle[t];
            if (utenteConnesso < 0 || n < 0 || (n == 0 && t != Tabella.Settori) || (n > 0 && !tab.ContainsKey(n)) || (t == Tabella.Settori && d[2] > 4))
            {
                Rifiuta(r, dst, cmd);
                return;
            }
            List<int> numeri = n == 0 ? new List<int>(tab.Keys) : new List<int> { n };
            byte v = d[2];
            foreach (int i in numeri)
            {
                if (t == Tabella.Zone)
                {
                    tab[i] = v != 0 ? (byte) (tab[i] | StatoBit.ZONA_ESCLUSA) : (byte) (tab[i] & ~StatoBit.ZONA_ESCLUSA);
                    AggiungiEvento(DateTime.Now, v != 0 ? CodiceEvento.ESCLUSIONE_ZONA : CodiceEvento.INCLUSIONE_ZONA, 0, i - 1, (byte) utenteConnesso);
                }
                else if (t == Tabella.Settori)
                {
                    tab[i] = v == 4 ? (byte) 0 : (byte) (1 << v);
                    AggiungiEvento(DateTime.Now, v == 4 ? CodiceEvento.DISINSERIMENTO_SETTORE : CodiceEvento.INSERIMENTO_SETTORE, (byte) (v == 4 ? 0 : v), i - 1, (byte) utenteConnesso);
                }
                else
                {
                    tab[i] = v != 0 ? (byte) (tab[i] | StatoBit.USCITA_ATTIVA) : (byte) (tab[i] & ~StatoBit.USCITA_ATTIVA);
                    AggiungiEvento(DateTime.Now, v != 0 ? CodiceEvento.ATTIVAZIONE_USCITA : CodiceEvento.DISATTIVAZIONE_USCITA, 0, i - 1, (byte) utenteConnesso);
                }
            }
            Records(r, dst, t, numeri);
        }

        // The newest n events, three 18-byte records a frame.
        private void MemoriaEventi(List<PacchettoA4> r, byte dst, byte[] d)
        {
            int n = d.Length >= 2 ? Math.Min((d[0] << 8) | d[1], eventi.Count) : 0;
            for (int i = 0; i < n; i += 3)
            {
                List<byte> dati = new List<byte>();
                for (int j = i; j < i + 3 && j < n; j++)
                    dati.AddRange(eventi[eventi.Count - 1 - j]);
                r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.GET_MEMORY_DUMP, dati.ToArray()));
            }
            r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.EndOp));
        }

        #endregion

        #region fonie e periferiche

        private void ComandoFlash(List<PacchettoA4> r, byte dst, byte[] d)
        {
            byte sub = d.Length > 0 ? d[0] : (byte) 0;
            bool ok = true;
            switch (sub)
            {
                case 0x02:
                    for (int i = 0; i < flashFonie.Length; i++)
                        flashFonie[i] = 0xFF;
                    break;
                case 0x01:
                    pagina = new byte[DIMENSIONE_PAGINA];
                    for (int i = 0; i < DIMENSIONE_PAGINA; i++)
                        pagina[i] = 0xFF;
                    posizionePagina = 0;
                    break;
                case 0x03:
                    int p = d.Length >= 3 ? (d[1] << 8) | d[2] : -1;
                    ok = pagina != null && p >= 0 && (p + 1) * DIMENSIONE_PAGINA <= flashFonie.Length;
                    if (ok)
                    {
                        Array.Copy(pagina, 0, flashFonie, p * DIMENSIONE_PAGINA, DIMENSIONE_PAGINA);
                        LogPagina("fonie pagina " + p);
                    }
                    pagina = null;
                    break;
                case 0x11:
                    CancellaPersonalizzate();
                    break;
                case 0x21:
                    byte[] intestazione = new byte[2 + NUMERO_FONIE_PERSONALIZZATE];
                    // [0] 0, [1] messages stored, then the slots
                    intestazione[1] = (byte) PrimoLibero();
                    Array.Copy(intestazioneFonie, 0, intestazione, 2, NUMERO_FONIE_PERSONALIZZATE);
                    r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.CC_DAT_PERS_DIR, intestazione));
                    return;
                case 0x12:
                    ok = PrimoLibero() < NUMERO_FONIE_PERSONALIZZATE;
                    foniaInArrivo = ok ? new List<byte>() : null;
                    break;
                case 0x13:
                    int slot = PrimoLibero();
                    int kib = foniaInArrivo == null ? 0 : (foniaInArrivo.Count + 1023) / 1024;
                    int inizio = 0;
                    for (int i = 0; i < slot; i++)
                        inizio += intestazioneFonie[i] * 1024;
                    ok = kib > 0 && slot < NUMERO_FONIE_PERSONALIZZATE && inizio + kib * 1024 <= flashPersonalizzate.Length;
                    if (ok)
                    {
                        foniaInArrivo.CopyTo(flashPersonalizzate, inizio);
                        intestazioneFonie[slot] = (byte) kib;
                    }
                    foniaInArrivo = null;
                    break;
                case 0x41:
                    ok = d.Length >= 3;
                    if (ok)
                    {
                        tipoPeriferica = d[1];
                        paginePeriferiche[d[1]] = new SortedDictionary<int, byte[]>();
                        tipoFilePeriferiche[d[1]] = d[2];
                    }
                    break;
                case 0x42:
                    // [type + carry][page]: the carry is the high byte of the page number
                    ok = tipoPeriferica >= 0 && pagina != null && d.Length >= 3;
                    if (ok)
                    {
                        int n = (((d[1] - tipoPeriferica) & 0xFF) << 8) | d[2];
                        paginePeriferiche[tipoPeriferica][n] = pagina;
                        LogPagina("periferica " + tipoPeriferica + " pagina " + n);
                    }
                    pagina = null;
                    break;
                default:
                    ok = false;
                    break;
            }
            r.Add(ok ? PacchettoA4.ACK(dst) : PacchettoA4.NACK(dst));
        }

        /// <summary>A committed page in the log, in hex, to compare with what was sent.</summary>
        private void LogPagina(string nome)
        {
            if (Log != null)
                Log("   " + nome + ": " + BitConverter.ToString(pagina).Replace("-", ""));
        }

        private int PrimoLibero()
        {
            int i = Array.IndexOf(intestazioneFonie, (byte) 0xFF);
            return i < 0 ? NUMERO_FONIE_PERSONALIZZATE : i;
        }

        private void CancellaPersonalizzate()
        {
            for (int i = 0; i < flashPersonalizzate.Length; i++)
                flashPersonalizzate[i] = 0xFF;
            for (int i = 0; i < NUMERO_FONIE_PERSONALIZZATE; i++)
                intestazioneFonie[i] = 0xFF;
        }

        // [address 32][n] → the same command with the 5 request bytes, then n bytes (0xFF past the end).
        private void LeggiFlash(List<PacchettoA4> r, byte dst, byte cmd, byte[] d)
        {
            if (d.Length < 5 || d[4] > PacchettoA4.MAX_DATA_LEN - 5)
            {
                r.Add(PacchettoA4.NACK(dst));
                return;
            }
            byte[] flash = cmd == 0x74 ? flashFonie : flashPersonalizzate;
            long a = ((long) d[0] << 24) | ((long) d[1] << 16) | ((long) d[2] << 8) | d[3];
            byte[] risposta = new byte[5 + d[4]];
            Array.Copy(d, risposta, 5);
            for (int i = 0; i < d[4]; i++)
                risposta[5 + i] = a + i < flash.Length ? flash[a + i] : (byte) 0xFF;
            r.Add(new PacchettoA4(dst, (PacchettoA4.CmdCode) cmd, risposta));
        }

        #endregion
    }
}
