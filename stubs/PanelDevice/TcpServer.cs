// Stand-in for the alarm control panel's TCP link: listens on 127.0.0.1, serves one client at a
// time and hands each A4 request frame to the Centrale, writing back its answer before reading on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CoreLib.Connections;

namespace PanelDevice
{
    public class TcpServer
    {
        private readonly Centrale centrale;
        private TcpListener listener;
        private TcpClient client;
        private Thread thread;
        private volatile bool attivo;

        /// <summary>The port listened on; 0 before Start picks a free one.</summary>
        public int Porta;

        public TcpServer(Centrale centrale, int porta)
        {
            this.centrale = centrale;
            this.Porta = porta;
        }

        public Centrale Centrale
        {
            get { return centrale; }
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, Porta);
            listener.Start();
            Porta = ((IPEndPoint) listener.LocalEndpoint).Port;
            attivo = true;
            thread = new Thread(Ciclo);
            thread.IsBackground = true;
            thread.Name = "PanelDevice:" + Porta;
            thread.Start();
        }

        public void Stop()
        {
            attivo = false;
            listener.Stop();
            TcpClient c = client;
            if (c != null)
                c.Close();
            thread.Join(5000);
        }

        private void Ciclo()
        {
            while (attivo)
            {
                TcpClient c;
                try
                {
                    c = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    break;
                }
                client = c;
                centrale.NuovaSessione();
                try
                {
                    Servi(c.GetStream());
                }
                catch (Exception)
                {
                }
                finally
                {
                    c.Close();
                    client = null;
                    centrale.NuovaSessione();
                }
            }
        }

        // A frame: [dst][syn][src][len][cmd], len - 1 data bytes, 2 CRC bytes.
        private void Servi(NetworkStream s)
        {
            byte[] testa;
            while (attivo && (testa = Leggi(s, 5)) != null)
            {
                byte[] resto = Leggi(s, Math.Max(testa[3] - 1, 0) + 2);
                if (resto == null)
                    return;
                byte[] frame = new byte[testa.Length + resto.Length];
                testa.CopyTo(frame, 0);
                resto.CopyTo(frame, testa.Length);

                ReciveStatus stato;
                PacchettoA4 richiesta = PacchettoA4.FromByteArray(testa[2], frame, out stato);
                List<PacchettoA4> risposte = stato == ReciveStatus.OK
                    ? centrale.Rispondi(richiesta)
                    : new List<PacchettoA4> { PacchettoA4.NACK(testa[2]) };
                MemoryStream ms = new MemoryStream();
                foreach (PacchettoA4 p in risposte)
                {
                    byte[] b = p.ToByteArray();
                    ms.Write(b, 0, b.Length);
                }
                s.Write(ms.GetBuffer(), 0, (int) ms.Length);
            }
        }

        private static byte[] Leggi(NetworkStream s, int n)
        {
            byte[] b = new byte[n];
            int letti = 0;
            while (letti < n)
            {
                int r = s.Read(b, letti, n - letti);
                if (r <= 0)
                    return null;
                letti += r;
            }
            return b;
        }
    }
}
