// Stand-in for the alarm control panel: command line of the device.
// mono PanelDevice.exe --port 10001 [--tipo 114] [--cliente N] [--image path.bin] [--nack]
using System;
using System.Threading;

namespace PanelDevice
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int porta = 10001, tipo = 114, cliente = 0;
            string immagine = null;
            bool nack = false;
            for (int i = 0; i < args.Length; i++)
            {
                string v = i + 1 < args.Length ? args[i + 1] : "";
                switch (args[i])
                {
                    case "--port": porta = int.Parse(v); i++; break;
                    case "--tipo": tipo = int.Parse(v); i++; break;
                    case "--cliente": cliente = int.Parse(v); i++; break;
                    case "--image": immagine = v; i++; break;
                    case "--nack": nack = true; break;
                    default:
                        Console.Error.WriteLine("uso: PanelDevice.exe --port N [--tipo 114|108] [--cliente N] [--image file.bin] [--nack]");
                        return 2;
                }
            }

            Centrale centrale = new Centrale(tipo, cliente);
            centrale.SoloTempoReale = nack;
            centrale.Log = s =>
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + s);
                Console.Out.Flush();
            };
            if (immagine != null)
                centrale.CaricaImmagine(immagine);

            TcpServer server = new TcpServer(centrale, porta);
            server.Start();
            Console.WriteLine("PanelDevice: 127.0.0.1:{0}, tipo {1}, cliente {2}{3}{4}", server.Porta, tipo, cliente,
                immagine != null ? ", immagine " + immagine : "", nack ? ", solo tempo reale" : "");
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
