// Stand-in for a device on the alarm panel's bus (the NorleNor sensors at 0xC0+n, the FogSystem
// units at 0xF0+n, reached through the panel): what CoreLib's ProtocolloA4.NorleNorProtocol and
// FogSystemProtocol ask of it, answered from its own state. This file holds what both speak.
using System;
using System.Collections.Generic;
using System.Text;
using CoreLib.Connections;

namespace PanelDevice
{
    public abstract class DispositivoBus
    {
        public const int NUMERO_LIVELLI = 8;

        protected readonly object blocco = new object();
        private readonly Centrale centrale;

        // session
        private bool infoInviate;
        private bool autenticato;

        public readonly byte Numero;
        public readonly byte Indirizzo;
        /// <summary>State of each device on the bus by number, as GetDevices (0xD7) reads it (0 = none).</summary>
        public byte[] StatiDispositivi;
        /// <summary>Typed values: [type 'b','w','s','d','p'][payload].</summary>
        public byte[] Corrente = Valore('d', "0,12");
        public byte[] Livelli = { 10, 20, 30, 40, 50, 60, 70, 80 };
        /// <summary>The live signal, one [channel][values ≤ 55] record a frame (0xA1).</summary>
        public List<byte[]> Segnale = new List<byte[]>();
        /// <summary>The device's clock is the PC's one plus this.</summary>
        public TimeSpan ScartoOrologio;

        protected DispositivoBus(Centrale centrale, byte indirizzoBase, byte numero, int numeroDispositivi)
        {
            this.centrale = centrale;
            Numero = numero;
            Indirizzo = (byte) (indirizzoBase + numero);
            StatiDispositivi = new byte[numeroDispositivi];
            if (numero < numeroDispositivi)
                StatiDispositivi[numero] = 1;
            Segnale.Add(Curva(0, 40, 30));
            Segnale.Add(Curva(1, 40, 12));
        }

        public DateTime Orologio
        {
            get { return DateTime.Now + ScartoOrologio; }
            set { ScartoOrologio = value - DateTime.Now; }
        }

        public bool Autenticato
        {
            get { lock (blocco) return autenticato; }
        }

        /// <summary>Whether the frame is for this device.</summary>
        public virtual bool Serve(PacchettoA4 richiesta)
        {
            return richiesta.Dst == Indirizzo;
        }

        public void NuovaSessione()
        {
            lock (blocco)
            {
                infoInviate = false;
                autenticato = false;
            }
        }

        public List<PacchettoA4> Rispondi(PacchettoA4 richiesta)
        {
            lock (blocco)
            {
                List<PacchettoA4> r = new List<PacchettoA4>();
                byte dst = richiesta.Src;
                byte cmd = (byte) richiesta.Cmd;
                byte[] d = richiesta.Data ?? new byte[0];

                if (!autenticato && cmd != 0x61 && cmd != 0x1F && cmd != 0x99)
                    return Rifiuta(r, dst, cmd);

                switch (cmd)
                {
                    case 0x61:
                        if (autenticato)
                            r.Add(PacchettoA4.ACK(dst));
                        else
                        {
                            infoInviate = true;
                            r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.DataInfo, centrale.DatiInfoBus()));
                        }
                        break;
                    case 0x1F:
                        // the panel's --nack: the device refuses the PC
                        if (!infoInviate || d.Length < 36 || centrale.SoloTempoReale)
                            return Rifiuta(r, dst, cmd);
                        autenticato = true;
                        r.Add(PacchettoA4.ACK(dst));
                        break;
                    case 0x99:
                        infoInviate = false;
                        autenticato = false;
                        break;
                    case 0xD7:
                        r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_DEVICES_LIST, StatiDispositivi));
                        break;
                    case 0xD8:
                        r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_CURRENT, Corrente));
                        break;
                    case 0xA2:
                    case 0xC0:
                        if (d.Length < (cmd == 0xA2 ? 1 : 2) || d[0] >= Livelli.Length)
                            return Rifiuta(r, dst, cmd);
                        if (cmd == 0xC0)
                            Livelli[d[0]] = d[1];
                        r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_LEVEL, d[0], Livelli[d[0]]));
                        break;
                    case 0xC5:
                        DateTime ora = Orologio;
                        r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_DATE_TIME,
                            (byte) ora.Hour, (byte) ora.Minute, (byte) ora.Day, (byte) ora.Month, (byte) (ora.Year % 100)));
                        break;
                    case 0xC1:
                        try
                        {
                            Orologio = new DateTime(2000 + d[4], d[3], d[2], d[0], d[1], 0);
                        }
                        catch (Exception)
                        {
                            return Rifiuta(r, dst, cmd);
                        }
                        r.Add(PacchettoA4.ACK(dst));
                        break;
                    case 0xA1:
                        foreach (byte[] canale in Segnale)
                            r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.ASK_SIGNAL, canale));
                        r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.EndOp));
                        break;
                    default:
                        if (!Comando(r, dst, cmd, d))
                            return Rifiuta(r, dst, cmd);
                        break;
                }
                return r;
            }
        }

        /// <summary>The commands of one kind of device; false refuses the request.</summary>
        protected abstract bool Comando(List<PacchettoA4> r, byte dst, byte cmd, byte[] d);

        /// <summary>Whether the PC reads the answer to cmd as a stream ending with EndOp.</summary>
        protected abstract bool Flusso(byte cmd);

        // A refused request: NACK, and EndOp after it where the PC waits for a stream.
        protected List<PacchettoA4> Rifiuta(List<PacchettoA4> r, byte dst, byte cmd)
        {
            r.Clear();
            r.Add(PacchettoA4.NACK(dst));
            if (cmd == 0xA1 || Flusso(cmd))
                r.Add(new PacchettoA4(dst, PacchettoA4.CmdCode.EndOp));
            return r;
        }

        /// <summary>A typed value: 'b' byte, 'p' percent (a number), 's' text, 'd' digits with ',' (a text).</summary>
        public static byte[] Valore(char tipo, object v)
        {
            List<byte> r = new List<byte> { (byte) tipo };
            if (v is string)
                r.AddRange(Encoding.ASCII.GetBytes((string) v));
            else
                r.Add(Convert.ToByte(v));
            return r.ToArray();
        }

        /// <summary>A record [channel][n values] of a smooth wave with the given peak.</summary>
        protected static byte[] Curva(byte canale, int n, int picco)
        {
            byte[] r = new byte[n + 1];
            r[0] = canale;
            for (int i = 0; i < n; i++)
                r[i + 1] = (byte) Math.Round(picco * (1 - Math.Cos(2 * Math.PI * i / n)) / 2);
            return r;
        }
    }
}
