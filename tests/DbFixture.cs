/*
 * Starts a private MariaDB server once for the "db" collection. It initialises a data folder in a
 * temporary directory, launches the server on a free loopback port, retries until a connection
 * succeeds and creates the xwin database. It then sets the global QDB connection string, so code
 * under test reaches that database. Dispose kills the server and removes the folder. The
 * collection definition turns off parallel runs so that tests sharing this server, the working
 * directory and global settings never overlap.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MySqlConnector;
using QSoft.QDB3;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// A MariaDB server of the test run's own (Debian's mariadbd on a temporary data folder and a
    /// free port), with an empty database that QSoft.QDB3 points at.
    /// </summary>
    public class DbFixture : IDisposable
    {
        private readonly string dir;
        private readonly Process server;
        public readonly string ConnectionString;

        public DbFixture()
        {
            dir = Path.Combine(Path.GetTempPath(), "xwin-db-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The data folder must exist before the server starts, and Run blocks until the
            // install tool exits.
            Run("mariadb-install-db", "--user=root --auth-root-authentication-method=normal --datadir=" + dir + "/data");
            int port = FreePort();
            server = Process.Start(new ProcessStartInfo("mariadbd",
                "--no-defaults --user=root --datadir=" + dir + "/data --port=" + port + " --bind-address=127.0.0.1 --socket=" + dir + "/sock --skip-log-bin")
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            // Both output streams are redirected and drained asynchronously, so a full pipe cannot
            // stall the server.
            server.ErrorDataReceived += (s, e) => { };
            server.BeginErrorReadLine();
            server.BeginOutputReadLine();
            string root = "Server=127.0.0.1;Port=" + port + ";User ID=root;Password=;";
            // The server takes time to accept connections. Each failed attempt waits 200 ms, and
            // the filter lets the failure at i = 100 propagate: 101 attempts, about 20 seconds in
            // all.
            for (int i = 0; ; i++)
            {
                try
                {
                    using (MySqlConnection c = new MySqlConnection(root))
                    {
                        c.Open();
                        new MySqlCommand("CREATE DATABASE xwin", c).ExecuteNonQuery();
                    }
                    break;
                }
                catch (MySqlException) when (i < 100)
                {
                    Thread.Sleep(200);
                }
            }
            ConnectionString = root + "Database=xwin;";
            GlobalQDB.ConnectionString = ConnectionString;
        }

        private static void Run(string exe, string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                // Draining the output before WaitForExit keeps the child from blocking on a full
                // pipe.
                p.StandardOutput.ReadToEnd();
                p.StandardError.ReadToEnd();
                p.WaitForExit();
            }
        }

        internal static int FreePort()
        {
            // Binding to port 0 lets the OS choose a free port. The listener is stopped so that
            // mariadbd can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint) l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            // Cleanup errors are swallowed, so a server that will not die or a folder that cannot
            // be deleted does not fail the run.
            try
            {
                server.Kill();
                server.WaitForExit(5000);
                Directory.Delete(dir, true);
            }
            catch (Exception)
            {
            }
        }
    }

    // Run alone: its tests (ImportTests) change the process's working folder.
    [CollectionDefinition("db", DisableParallelization = true)]
    public class DbCollection : ICollectionFixture<DbFixture>
    {
    }
}
