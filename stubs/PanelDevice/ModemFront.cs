// Stand-in for the PC's modem and the phone line to the panel, as seen from the PC's serial port:
// answers the AT commands that CoreLib's ModemConnection sends (ATD + number -> CONNECT, then the A4
// protocol with the panel; "+++" -> OK; ATH hangs up; BUSY or NO CARRIER when told), and once the
// panel has granted a recall (A4 0x03) and the line is hung up, the panel calls back: RING until ATA,
// then CONNECT.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using CoreLib.Connections;

namespace PanelDevice
{
    public class ModemFront
    {
        public enum Esito
        {
            Connect,
            Busy,
            NoCarrier
        }

        /// <summary>How a dialled call ends.</summary>
        public Esito EsitoChiamata = Esito.Connect;

        private readonly object blocco = new object();
        private SerialServer linea;
        private bool inDati;
        private bool richiamata;
        private bool squilla;

        internal void Servi(SerialServer linea)
        {
            this.linea = linea;
            StringBuilder riga = new StringBuilder();
            int b;
            while ((b = linea.LeggiByte()) >= 0)
            {
                if (inDati)
                {
                    // '+' and LF never start an A4 frame: the escape to command mode, the end of the last command
                    if (b == '\n')
                        continue;
                    if (b == '+')
                    {
                        if (linea.LeggiByte() != '+' || linea.LeggiByte() != '+')
                            continue;
                        Thread.Sleep(1000);
                        inDati = false;
                        Log("+++");
                        Rispondi("OK");
                        continue;
                    }
                    List<PacchettoA4> risposte;
                    PacchettoA4 r = linea.ServiFrame(b, out risposte);
                    if (r != null && (byte) r.Cmd == 0x03 && risposte.Count > 0 && risposte[0].Cmd == PacchettoA4.CmdCode.ACK)
                        richiamata = true;
                    continue;
                }
                linea.Scrivi(new byte[] { (byte) b });
                if (b == '\r')
                {
                    Comando(riga.ToString().Trim());
                    riga.Length = 0;
                }
                else if (b != '\n')
                    riga.Append((char) b);
            }
        }

        private void Comando(string c)
        {
            string s = c.ToUpperInvariant();
            int inizio = s.IndexOf("AT");
            if (inizio < 0)
                return;
            s = s.Substring(inizio);
            Log(c);
            if (s.StartsWith("ATD"))
            {
                Thread.Sleep(500);
                if (EsitoChiamata == Esito.Busy)
                    Rispondi("BUSY");
                else if (EsitoChiamata == Esito.NoCarrier)
                    Rispondi("NO CARRIER");
                else
                    Connetti();
            }
            else if (s.StartsWith("ATA"))
            {
                bool chiamata;
                lock (blocco)
                {
                    chiamata = squilla;
                    squilla = false;
                }
                if (chiamata)
                    Connetti();
                else
                    Rispondi("NO CARRIER");
            }
            else if (s.StartsWith("ATH"))
            {
                Rispondi("OK");
                linea.Centrale.NuovaSessione();
                if (richiamata)
                {
                    richiamata = false;
                    Thread t = new Thread(Squilla);
                    t.IsBackground = true;
                    t.Start();
                }
            }
            else
                Rispondi("OK");
        }

        private void Connetti()
        {
            linea.Centrale.NuovaSessione();
            Rispondi("CONNECT 9600");
            inDati = true;
        }

        // The panel's call back: RING every 2 s for a minute, until ATA.
        private void Squilla()
        {
            Thread.Sleep(2000);
            lock (blocco)
                squilla = true;
            for (int i = 0; i < 30; i++)
            {
                lock (blocco)
                {
                    if (!squilla)
                        return;
                    Rispondi("RING");
                }
                Thread.Sleep(2000);
            }
            lock (blocco)
                squilla = false;
        }

        private void Rispondi(string s)
        {
            Log("-> " + s);
            linea.Scrivi(Encoding.ASCII.GetBytes("\r\n" + s + "\r\n"));
        }

        private void Log(string s)
        {
            if (linea.Centrale.Log != null)
                linea.Centrale.Log("modem " + s);
        }
    }
}
