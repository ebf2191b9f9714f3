// Stand-in for the program's .\LibSound\sox.exe (SoX for Windows): runs Debian's sox with the same
// arguments, Windows paths turned to '/' paths, and returns its exit code.
using System.Diagnostics;
using System.Text;

namespace Sox
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string a in args)
                sb.Append(" \"").Append(a.Replace('\\', '/').Replace("\"", "\\\"")).Append('"');
            ProcessStartInfo psi = new ProcessStartInfo("sox", sb.ToString());
            psi.UseShellExecute = false;
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }
    }
}
