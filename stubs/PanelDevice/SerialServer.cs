// Stand-in for the alarm control panel's serial port: the device's end of a pseudo-terminal pair
// made by Debian's socat (the program opens the other end as its serial port). On a direct cable
// each A4 request frame goes to the Centrale and its answer is written back before reading on; with
// a ModemFront the line speaks AT commands first. Command line (Program):
//   socat pty,raw,echo=0,link=/tmp/ttyXW0 pty,raw,echo=0,link=/tmp/ttyXW1 &
//   mono PanelDevice.exe --serial /tmp/ttyXW1 [--modem [--busy|--nocarrier]] [--tipo ...] ...
// and the program opens /tmp/ttyXW0, preloading bin/libptylines.so (see ptylines.c).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using CoreLib.Connections;

namespace PanelDevice
{
    public class SerialServer
    {
        private readonly Centrale centrale;
        private readonly string percorso;
        private readonly object bloccoScrittura = new object();
        private FileStream ingresso;
        private FileStream uscita;
        private Thread thread;

        /// <summary>The modem on the line; null for a direct cable.</summary>
        public ModemFront Modem;

        public SerialServer(Centrale centrale, string percorso)
        {
            this.centrale = centrale;
            this.percorso = percorso;
        }

        public Centrale Centrale
        {
            get { return centrale; }
        }

        public void Start()
        {
            ingresso = new FileStream(percorso, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            uscita = new FileStream(percorso, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            thread = new Thread(Ciclo);
            thread.IsBackground = true;
            thread.Name = "PanelDevice:" + percorso;
            thread.Start();
        }

        private void Ciclo()
        {
            centrale.NuovaSessione();
            try
            {
                if (Modem != null)
                    Modem.Servi(this);
                else
                {
                    int b;
                    List<PacchettoA4> risposte;
                    while ((b = LeggiByte()) >= 0)
                        ServiFrame(b, out risposte);
                }
            }
            catch (Exception)
            {
                // the line is gone (socat ended)
            }
        }

        /// <summary>The next byte of the line, -1 at its end.</summary>
        internal int LeggiByte()
        {
            return ingresso.ReadByte();
        }

        internal void Scrivi(byte[] b)
        {
            lock (bloccoScrittura)
            {
                uscita.Write(b, 0, b.Length);
                uscita.Flush();
            }
        }

        /// <summary>
        /// Reads the rest of a frame whose first byte is given ([dst][syn][src][len][cmd], len - 1
        /// data bytes, 2 CRC bytes) and writes the answer; returns the request, null if it was bad.
        /// </summary>
        internal PacchettoA4 ServiFrame(int primo, out List<PacchettoA4> risposte)
        {
            risposte = new List<PacchettoA4>();
            byte[] testa = new byte[5];
            testa[0] = (byte) primo;
            if (!Leggi(testa, 1))
                return null;
            byte[] frame = new byte[5 + Math.Max(testa[3] - 1, 0) + 2];
            testa.CopyTo(frame, 0);
            if (!Leggi(frame, 5))
                return null;

            ReciveStatus stato;
            PacchettoA4 richiesta = PacchettoA4.FromByteArray(testa[2], frame, out stato);
            if (stato == ReciveStatus.OK)
                risposte = centrale.Rispondi(richiesta);
            else
                risposte.Add(PacchettoA4.NACK(testa[2]));
            MemoryStream ms = new MemoryStream();
            foreach (PacchettoA4 p in risposte)
            {
                byte[] b = p.ToByteArray();
                ms.Write(b, 0, b.Length);
            }
            Scrivi(ms.ToArray());
            return stato == ReciveStatus.OK ? richiesta : null;
        }

        private bool Leggi(byte[] b, int da)
        {
            while (da < b.Length)
            {
                int r = ingresso.Read(b, da, b.Length - da);
                if (r <= 0)
                    return false;
                da += r;
            }
            return true;
        }
    }
}
