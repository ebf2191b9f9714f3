// Stand-in for the program's updater AutoUpdate.exe, started by Xwin's import (FrmMain.bgw_import)
// as: AutoUpdate.exe ".\Xwin.exe" . ".\Sync\IN"
// It waits for the program to end, moves the *.exe and *.dll found in the update folder into the
// program's folder and starts the program again (under Mono through the same mono executable).
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace AutoUpdate
{
    static class Program
    {
        private static string log_file;

        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Uso: AutoUpdate.exe PROGRAMMA CARTELLA_PROGRAMMA CARTELLA_AGGIORNAMENTI");
                return 2;
            }
            string programma = Percorso(args[0]);
            string cartella = Percorso(args[1]);
            string aggiornamenti = Percorso(args[2]);
            log_file = Path.Combine(Path.Combine(cartella, "Log"), "AutoUpdate.log");

            Scrivi("Aggiornamento di " + programma + " da " + aggiornamenti);
            AttendiChiusura(Path.GetFileName(programma));

            bool ok = true;
            foreach (string estensione in new string[] { "*.exe", "*.dll" })
            {
                foreach (string f in Directory.GetFiles(aggiornamenti, estensione))
                {
                    if (!Sposta(f, Path.Combine(cartella, Path.GetFileName(f))))
                        ok = false;
                }
            }

            ProcessStartInfo info = new ProcessStartInfo();
            info.UseShellExecute = false;
            info.WorkingDirectory = cartella;
            if (Type.GetType("Mono.Runtime") != null)
            {
                info.FileName = Process.GetCurrentProcess().MainModule.FileName;
                info.Arguments = "\"" + Path.GetFullPath(programma) + "\"";
            }
            else
            {
                info.FileName = Path.GetFullPath(programma);
            }
            Scrivi("Avvio " + info.FileName + " " + info.Arguments);
            Process.Start(info);
            return ok ? 0 : 1;
        }

        // The program's paths are written with '\'.
        private static string Percorso(string p)
        {
            return p.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static void AttendiChiusura(string programma)
        {
            DateTime limite = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < limite)
            {
                if (!InEsecuzione(programma))
                    return;
                Thread.Sleep(250);
            }
            Scrivi(programma + " ancora in esecuzione dopo 60 s: aggiorno comunque");
        }

        // Under Mono every program is a "mono" process: there the program is found by the
        // assembly that the command line of the process names.
        private static bool InEsecuzione(string programma)
        {
            int mio_pid = Process.GetCurrentProcess().Id;
            if (!Directory.Exists("/proc"))
            {
                foreach (Process p in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(programma)))
                {
                    if (p.Id != mio_pid)
                        return true;
                }
                return false;
            }
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(dir), out pid) || pid == mio_pid)
                    continue;
                string[] argv;
                try
                {
                    argv = File.ReadAllText(Path.Combine(dir, "cmdline")).Split('\0');
                }
                catch
                {
                    continue;
                }
                int a = 0;
                if (Path.GetFileName(argv[0]).StartsWith("mono"))
                {
                    for (a = 1; a < argv.Length && argv[a].StartsWith("-"); a++) { }
                }
                if (a < argv.Length && string.Equals(Path.GetFileName(Percorso(argv[a])), programma, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        private static bool Sposta(string origine, string destinazione)
        {
            for (int tentativo = 0; ; tentativo++)
            {
                try
                {
                    File.Copy(origine, destinazione, true);
                    File.Delete(origine);
                    Scrivi("Aggiornato " + destinazione);
                    return true;
                }
                catch (Exception ex)
                {
                    if (tentativo == 20)
                    {
                        Scrivi("ERRORE aggiornamento " + destinazione + ": " + ex.Message);
                        return false;
                    }
                    Thread.Sleep(500);
                }
            }
        }

        private static void Scrivi(string testo)
        {
            Console.WriteLine(testo);
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(log_file));
                File.AppendAllText(log_file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + testo + Environment.NewLine);
            }
            catch { }
        }
    }
}
