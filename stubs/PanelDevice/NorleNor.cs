// Stand-in for a NorleNor sensor on the alarm panel's bus (address 0xC0+n): scale, alarm mode,
// status, recorded events and the library of samples that ProtocolloA4.NorleNorProtocol reads
// and changes, over what DispositivoBus answers.
using System;
using System.Collections.Generic;
using CoreLib.Connections;

namespace PanelDevice
{
    public class NorleNor : DispositivoBus
    {
        public const byte INDIRIZZO_BASE = 0xC0;
        public const int NUMERO_DISPOSITIVI = 32;

        public class Registrazione
        {
            public int Numero;
            public DateTime Data;
            /// <summary>[channel][values ≤ 55], one frame each.</summary>
            public List<byte[]> Canali = new List<byte[]>();
            public byte[] Temperatura = Valore('d', "21,5");
            public byte[] TestPoint = Valore('d', "2,4");
            public byte[] Alimentazione = Valore('d', "13,6");
        }

        public class Campione
        {
            public int Numero;
            /// <summary>0 alarm, 1 false alarm.</summary>
            public byte Tipo;
            public List<byte[]> Canali = new List<byte[]>();
        }

        public byte[] Scala = Valore('d', "2,5");
        /// <summary>0, 1, 2: the alarm protocol towards the panel.</summary>
        public byte ModoAllarme;
        /// <summary>The status (0xA9): [command][typed value] frames, in order.</summary>
        public List<KeyValuePair<byte, byte[]>> Stato = new List<KeyValuePair<byte, byte[]>>
        {
            new KeyValuePair<byte, byte[]>(0xA6, Valore('d', "21,5")),
            new KeyValuePair<byte, byte[]>(0xA5, Valore('d', "2,4")),
            new KeyValuePair<byte, byte[]>(0xA7, Valore('p', 35)),
            new KeyValuePair<byte, byte[]>(0xA8, Valore('b', 0)),
            new KeyValuePair<byte, byte[]>(0xAB, Valore('d', "13,6"))
        };
        public List<Registrazione> Registrazioni = new List<Registrazione>();
        public List<Campione> Campioni = new List<Campione>();

        public NorleNor(Centrale centrale, byte numero)
            : base(centrale, INDIRIZZO_BASE, numero, NUMERO_DISPOSITIVI)
        {
            DateTime ora = DateTime.Now;
            for (int i = 1; i <= 2; i++)
            {
                Registrazione reg = new Registrazione();
                reg.Numero = i;
                reg.Data = new DateTime(ora.Year, ora.Month, ora.Day, ora.Hour, ora.Minute, 0).AddDays(i - 3);
                reg.Canali.Add(Curva(0, 50, 100 * i));
                reg.Canali.Add(Curva(1, 50, 40 * i));
                Registrazioni.Add(reg);
            }
            Campione c = new Campione();
            c.Numero = 1;
            c.Canali.AddRange(Registrazioni[0].Canali);
            Campioni.Add(c);
        }

        /// <summary>GetDevices and GetCurrent go to the bus's receiving address 0xC0.</summary>
        public override bool Serve(PacchettoA4 richiesta)
        {
            return base.Serve(richiesta)
                || (richiesta.Dst == INDIRIZZO_BASE && (richiesta.Cmd == PacchettoA4.CmdCode.ASK_DEVICES_LIST || richiesta.Cmd == PacchettoA4.CmdCode.ASK_CURRENT));
        }

        protected override bool Flusso(byte cmd)
        {
            return cmd == 0xA9 || cmd == 0xAC || cmd == 0xAD || cmd == 0xA3 || cmd == 0xA4;
        }

        protected override bool Comando(List<PacchettoA4> r, byte dst, byte cmd, byte[] d)
        {
            int n = d.Length >= 2 ? (d[0] << 8) | d[1] : -1;
            switch (cmd)
            {
                case 0xA0:
                    r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_SCALE, Scala));
                    return true;
                case 0xCA:
                    if (d.Length < 1)
                        return false;
                    ModoAllarme = d[0];
                    r.Add(PacchettoA4.ACK(dst));
                    return true;
                case 0xAE:
                    r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_ALARM_MODE, ModoAllarme));
                    return true;
                case 0xA9:
                    foreach (KeyValuePair<byte, byte[]> s in Stato)
                        r.Add(new PacchettoA4(dst, (PacchettoA4.CmdCode) s.Key, s.Value));
                    break;
                case 0xA3:
                    // the newest n, 7-byte records [number 16][dd MM yy hh mm], 8 a frame
                    List<byte> lista = new List<byte>();
                    for (int i = Registrazioni.Count - 1; i >= 0 && i >= Registrazioni.Count - n; i--)
                    {
                        Registrazione reg = Registrazioni[i];
                        lista.AddRange(new byte[] { (byte) (reg.Numero >> 8), (byte) reg.Numero,
                            (byte) reg.Data.Day, (byte) reg.Data.Month, (byte) (reg.Data.Year % 100), (byte) reg.Data.Hour, (byte) reg.Data.Minute });
                    }
                    Elenco(r, dst, PacchettoA4.CmdCode.ASK_REC_LIST, lista, 7);
                    break;
                case 0xA4:
                    Registrazione trovata = Registrazioni.Find(x => x.Numero == n);
                    if (trovata == null)
                        return false;
                    foreach (byte[] canale in trovata.Canali)
                        r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_RECORD, canale));
                    r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_TEMP, trovata.Temperatura));
                    r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_TP, trovata.TestPoint));
                    r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_PWSP, trovata.Alimentazione));
                    break;
                case 0xAC:
                    // samples of the type asked, 3-byte records [number 16][type]
                    if (d.Length < 1)
                        return false;
                    List<byte> campioni = new List<byte>();
                    foreach (Campione c in Campioni)
                        if (c.Tipo == d[0])
                            campioni.AddRange(new byte[] { (byte) (c.Numero >> 8), (byte) c.Numero, c.Tipo });
                    Elenco(r, dst, PacchettoA4.CmdCode.ASK_SAMPLE_LIST, campioni, 3);
                    break;
                case 0xAD:
                    Campione campione = Campioni.Find(x => x.Numero == n);
                    if (campione == null)
                        return false;
                    foreach (byte[] canale in campione.Canali)
                        r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_SAMPLE, canale));
                    break;
                case 0xC2:
                    // [record 16][type]: the record's channels become a new sample
                    Registrazione origine = Registrazioni.Find(x => x.Numero == n);
                    if (origine == null || d.Length < 3)
                        return false;
                    Campione nuovo = new Campione();
                    foreach (Campione c in Campioni)
                        nuovo.Numero = Math.Max(nuovo.Numero, c.Numero);
                    nuovo.Numero++;
                    nuovo.Tipo = d[2];
                    nuovo.Canali.AddRange(origine.Canali);
                    Campioni.Add(nuovo);
                    r.Add(PacchettoA4.ACK(dst));
                    return true;
                case 0xC3:
                    if (Campioni.RemoveAll(x => x.Numero == n) == 0)
                        return false;
                    r.Add(PacchettoA4.ACK(dst));
                    return true;
                case 0xCF:
                    Campioni.Clear();
                    r.Add(PacchettoA4.ACK(dst));
                    return true;
                default:
                    return false;
            }
            r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.EndOp));
            return true;
        }

        // Fixed-size records, as many as fit in a frame.
        private static void Elenco(List<PacchettoA4> r, byte dst, PacchettoA4.CmdCode cmd, List<byte> dati, int dimensione)
        {
            int perFrame = PacchettoA4.MAX_DATA_LEN / dimensione * dimensione;
            for (int i = 0; i < dati.Count; i += perFrame)
                r.Add(new PacchettoA4(dst, cmd, dati.GetRange(i, Math.Min(perFrame, dati.Count - i)).ToArray()));
        }
    }
}
