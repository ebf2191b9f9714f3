// Stand-in for the alarm control panel: command line of the device.
// mono PanelDevice.exe --port 10001 [--tipo 114] [--cliente N] [--image path.bin] [--nack]
//     [--norlenor n] [--fog n]: a NorleNor sensor at 0xC0+n, a FogSystem unit at 0xF0+n on the bus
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
            int norlenor = -1, fog = -1;
            string seriale = null;
            ModemFront modem = null;
            for (int i = 0; i < args.Length; i++)
            {
                string v = i + 1 < args.Length ? args[i + 1] : "";
                switch (args[i])
                {
                    case "--serial": seriale = v; i++; break;
                    case "--modem": modem = modem ?? new ModemFront(); break;
                    case "--busy": (modem = modem ?? new ModemFront()).EsitoChiamata = ModemFront.Esito.Busy; break;
                    case "--nocarrier": (modem = modem ?? new ModemFront()).EsitoChiamata = ModemFront.Esito.NoCarrier; break;
                    case "--port": porta = int.Parse(v); i++; break;
                    case "--tipo": tipo = int.Parse(v); i++; break;
                    case "--cliente": cliente = int.Parse(v); i++; break;
                    case "--image": immagine = v; i++; break;
                    case "--nack": nack = true; break;
                    case "--norlenor": norlenor = int.Parse(v); i++; break;
                    case "--fog": fog = int.Parse(v); i++; break;
                    default:
                        Console.Error.WriteLine("uso: PanelDevice.exe --port N [--tipo 114|108] [--cliente N] [--image file.bin] [--nack]");
                        Console.Error.WriteLine("     [--norlenor 0..31] [--fog 0..15]");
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
            if (norlenor >= 0)
                centrale.DispositiviBus.Add(new NorleNor(centrale, (byte) norlenor));
            if (fog >= 0)
                centrale.DispositiviBus.Add(new FogSystem(centrale, (byte) fog));

            if (seriale != null)
            {
                SerialServer linea = new SerialServer(centrale, seriale);
                linea.Modem = modem;
                linea.Start();
                Console.WriteLine("PanelDevice: {0}{1}, tipo {2}, cliente {3}", seriale, modem != null ? " (modem, " + modem.EsitoChiamata + ")" : "", tipo, cliente);
                Console.Out.Flush();
                Thread.Sleep(Timeout.Infinite);
            }

            TcpServer server = new TcpServer(centrale, porta);
            server.Start();
            Console.WriteLine("PanelDevice: 127.0.0.1:{0}, tipo {1}, cliente {2}{3}{4}", server.Porta, tipo, cliente,
                immagine != null ? ", immagine " + immagine : "", nack ? ", solo tempo reale" : "");
            foreach (DispositivoBus d in centrale.DispositiviBus)
                Console.WriteLine("  {0} 0x{1:X2}", d.GetType().Name, d.Indirizzo);
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
