/*
 * Runs the program's sync screen end to end against a real FTP server started for each test and a
 * MySQL database for each simulated PC. ServerFtp finds a free loopback port, launches the server
 * script on it and waits until it accepts connections. NuovoPc builds a PC folder and database,
 * and Usa points the process-wide state at one PC: current directory, connection string, Program
 * fields and main window. Every SQL helper, sync and import then acts on whichever PC Usa chose
 * last. Sincronizza and Importa return or check the captions of the message boxes they raise, and
 * Dispose restores the global state and drops the databases it created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using MySqlConnector;
using QSoft;
using QSoft.QDB3;
using Xunit;
using Xwin;
using Xwin.Bar;
using Xwin.Class;
using Xwin.Forms;
using CoreLib.Class;

namespace Program.Tests
{
    /// <summary>
    /// The FTP server of the sync for one test: scripts/ftp-server.sh (Debian's python3-pyftpdlib)
    /// on 127.0.0.1 at a free port, its two accounts' folders under a temporary root.
    /// </summary>
    public class ServerFtp : IDisposable
    {
        /// <summary>
        /// Found by binding a listener to port 0, so the operating system picks a free port; it is
        /// handed to the script through FTP_PORT.
        /// </summary>
        public readonly int Port;
        /// <summary>
        /// Temporary folder handed to the script as FTP_ROOT; Cliente and the tests build
        /// server-side paths under it.
        /// </summary>
        public readonly string Root;
        private readonly Process server;

        public ServerFtp(string repo)
        {
            // The GUID in "N" format (32 hex digits, no dashes) makes the folder unique to this
            // server.
            Root = Path.Combine(Path.GetTempPath(), "xwin-ftp-" + Guid.NewGuid().ToString("N"));
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint) l.LocalEndpoint).Port;
            // The listener is stopped at once, so the port is free again for the script to bind.
            l.Stop();
            // The script path is quoted, so a repository path with spaces stays a single argument
            // to bash.
            ProcessStartInfo psi = new ProcessStartInfo("bash", "\"" + Path.Combine(repo, "scripts", "ftp-server.sh") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            psi.EnvironmentVariables["FTP_PORT"] = Port.ToString();
            psi.EnvironmentVariables["FTP_ROOT"] = Root;
            server = Process.Start(psi);
            // Both streams are redirected and read asynchronously with empty handlers, so the
            // script's output is drained and discarded instead of filling the pipes.
            server.OutputDataReceived += (s, e) => { };
            server.ErrorDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            // Polls until the server accepts a connection. Failures while i is 0 to 99 are caught
            // and followed by a 100 ms sleep, about 10 s in all. A failure at i == 100 passes the
            // filter, so the SocketException leaves the constructor.
            for (int i = 0; ; i++)
            {
                try
                {
                    // A connection that succeeds means the server is listening; the client is
                    // closed by the using block and the loop ends.
                    using (TcpClient c = new TcpClient("127.0.0.1", Port))
                        break;
                }
                catch (SocketException) when (i < 100)
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Maps a server-relative path into the "cliente" folder under Root, e.g. "download/OP1"
        /// becomes Root/cliente/download/OP1.
        /// </summary>
        public string Cliente(string percorso)
        {
            return Path.Combine(Root, "cliente", percorso);
        }

        /// <summary>
        /// Kills the script and waits up to 5 s for it to exit before deleting Root. Every
        /// exception is ignored, so cleanup never fails a test.
        /// </summary>
        public void Dispose()
        {
            try
            {
                server.Kill();
                server.WaitForExit(5000);
                Directory.Delete(Root, true);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// FrmSincronizza against a local FTP server, for an administrator's and an operator's PC:
    /// each PC is a working folder (Config, Defs, FilesTemplate, Languages from 003_Xwin) and a
    /// database of its own, and the Program fields that the program's start and login set.
    /// </summary>
    [Collection("db")]
    public class SyncTests : IDisposable
    {
        /// <summary>
        /// One simulated PC: its working folder, its own database and the operator code written to
        /// init.xml and to Program.CODICE_UTENTE.
        /// </summary>
        private class Pc
        {
            public string Dir;
            public string Database;
            public string Codice;
        }

        private readonly DbFixture db;
        private readonly ServerFtp ftp;
        private readonly string repo;
        private readonly string dir;
        private readonly string cwd;
        /// <summary>
        /// Every database NuovoPc creates, dropped by Dispose.
        /// </summary>
        private readonly List<string> databases = new List<string>();
        /// <summary>
        /// The current main window; Usa replaces it on each switch, and Dispose releases the last
        /// one.
        /// </summary>
        private FrmMain frmMain;

        public SyncTests(DbFixture db)
        {
            this.db = db;
            // Saved because Usa changes the process's current directory, which Dispose must
            // restore.
            cwd = Directory.GetCurrentDirectory();
            repo = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up the parent folders from the test binaries until one holds Program.sln; that
            // folder is the repository root.
            while (!File.Exists(Path.Combine(repo, "Program.sln")))
                repo = Path.GetDirectoryName(repo.TrimEnd(Path.DirectorySeparatorChar));
            // Parent of all PC folders for this test. It is not created here; Copia creates it
            // with the first PC's folders.
            dir = Path.Combine(Path.GetTempPath(), "xwin-sync-" + Guid.NewGuid().ToString("N"));
            ftp = new ServerFtp(repo);
        }

        /// <summary>
        /// Restores the current directory and GlobalQDB.ConnectionString to the fixture's values,
        /// so later tests in the "db" collection start from the fixture's database. It then
        /// disposes the windows, drops every recorded database and deletes the PC folders, ignoring
        /// any error.
        /// </summary>
        public void Dispose()
        {
            ftp.Dispose();
            Directory.SetCurrentDirectory(cwd);
            GlobalQDB.ConnectionString = db.ConnectionString;
            if (FrmMain.frmActionBar != null)
                FrmMain.frmActionBar.Dispose();
            if (frmMain != null)
                frmMain.Dispose();
            try
            {
                using (MySqlConnection c = new MySqlConnection(db.ConnectionString))
                {
                    c.Open();
                    foreach (string d in databases)
                        new MySqlCommand("DROP DATABASE " + d, c).ExecuteNonQuery();
                }
                Directory.Delete(dir, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies a folder tree recursively. File.Copy does not overwrite, which holds here because
        /// each target folder is new.
        /// </summary>
        private static void Copia(string da, string a)
        {
            Directory.CreateDirectory(a);
            foreach (string f in Directory.GetFiles(da))
                File.Copy(f, Path.Combine(a, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(da))
                Copia(d, Path.Combine(a, Path.GetFileName(d)));
        }

        /// <summary>
        /// The order matters. The copied init.xml gets the operator code and the test server's port
        /// in both FTP entries, then the database is created, then Usa switches to the PC. Only
        /// then are the Defs\IN tables created, since the relative ".\\Defs\\IN\\" path resolves
        /// against the directory Usa sets.
        /// </summary>
        private Pc NuovoPc(string codice)
        {
            // "sync_" plus 32 hex digits uses only letters, digits and underscores, so it works as
            // an unquoted MySQL database name in CREATE and DROP.
            Pc pc = new Pc { Dir = Path.Combine(dir, codice), Codice = codice, Database = "sync_" + Guid.NewGuid().ToString("N") };
            foreach (string d in new[] { "Config", "Defs", "FilesTemplate", "Languages" })
                Copia(Path.Combine(repo, "003_Xwin", d), Path.Combine(pc.Dir, d));
            QXml init = new QXml(Path.Combine(pc.Dir, "Config", "init.xml"));
            init.SetXmlValue("Operatore.codice", codice);
            init.SetXmlValue("Ftp.DRAMEVAN.Port", ftp.Port.ToString());
            init.SetXmlValue("Ftp.Customer.Port", ftp.Port.ToString());
            using (MySqlConnection c = new MySqlConnection(db.ConnectionString))
            {
                c.Open();
                new MySqlCommand("CREATE DATABASE " + pc.Database, c).ExecuteNonQuery();
            }
            // Recorded right after CREATE, so Dispose drops the database even if a later step
            // throws.
            databases.Add(pc.Database);
            Usa(pc);
            DefLoader defIN = new DefLoader(".\\Defs\\IN\\");
            foreach (string tabella in defIN.ht_def_file.Keys)
                defIN.CreateTableOnDB(tabella, false, true);
            return pc;
        }

        /// <summary>What the program's start and login set for this PC, and its main window.</summary>
        private void Usa(Pc pc)
        {
            // Set first, because every relative path below (Config, Languages, Skins) resolves
            // against the current directory.
            Directory.SetCurrentDirectory(pc.Dir);
            GlobalQDB.Driver = QDB.DRIVERS.MYSQL;
            // Keeps the fixture's server and credentials and swaps in only this PC's database.
            GlobalQDB.ConnectionString = new MySqlConnectionStringBuilder(db.ConnectionString) { Database = pc.Database }.ConnectionString;
            Xwin.Program.gestoreLog = new QLog();
            Xwin.Program.mainXML = new QXml(".\\Config\\init.xml");
            Xwin.Program.gestoreLingua = new GestoreLingua(false);
            Xwin.Program.gestoreLingua.LoadLanguageFile(@".\Languages\" + Xwin.Program.mainXML.GetXmlValue("Operatore.language"));
            Xwin.Program.gestoreSkin = new QSkin(Path.Combine(".", "Skins", "default"));
            Xwin.Program.CODICE_UTENTE = pc.Codice;
            // Administrator only when the code is exactly "ADMIN".
            Xwin.Program.I_AM_ADMINISTRATOR = pc.Codice == "ADMIN";
            // Any previous action bar and main window are disposed before new ones are built, so
            // only one pair exists after a switch.
            if (FrmMain.frmActionBar != null)
                FrmMain.frmActionBar.Dispose();
            if (frmMain != null)
                frmMain.Dispose();
            frmMain = new FrmMain();
            FrmMain.frmActionBar = new FrmActionBar(frmMain);
            // The state is forced after the new windows are built, so every switch of PC leaves
            // FrmMain.gestoreStato at RESTART.
            InRiavvio();
        }

        /// <summary>
        /// A test host can't restart (Application.Restart would start a second one): the state
        /// machine stands at RESTART already, and CambiaStato ignores a request for the current
        /// state, so the sync's restart after its offer is seen only as the offer.
        /// </summary>
        private static void InRiavvio()
        {
            // Writes the private field by reflection and bypasses CambiaStato, so no transition
            // runs. The field name must match GestioneStato's field exactly, or GetField returns
            // null and this call throws.
            typeof(GestioneStato).GetField("stato_corrente", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(FrmMain.gestoreStato, GestioneStato.STATI.RESTART);
        }

        /// <summary>Runs the action, answering OK to each message box; gives their captions.</summary>
        private static List<string> Messaggi(Action azione)
        {
            // A WinForms timer ticks only while the UI thread pumps messages. A modal box pumps
            // its own loop, so the ticks still reach it while the action is blocked inside the
            // box.
            List<string> didascalie = new List<string>();
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 })
            {
                t.Tick += (s, e) =>
                {
                    // The list is copied first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Message boxes are recognised by type name and visibility. Each one's
                        // caption is recorded in the order the boxes appear, and setting
                        // DialogResult closes it as if OK had been pressed.
                        if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                        {
                            didascalie.Add(f.Text);
                            f.DialogResult = DialogResult.OK;
                        }
                    }
                };
                // Started before the action and disposed by the using block after it, so no tick
                // can run once the captions are returned.
                t.Start();
                azione();
            }
            return didascalie;
        }

        /// <summary>START on the sync screen (full sync), or the update-only request.</summary>
        private static List<string> Sincronizza(bool soloAggiornamenti = false)
        {
            // The form is shown first, because Button.PerformClick raises Click only when the
            // button can be selected, which needs it visible and enabled.
            using (FrmSincronizza frm = new FrmSincronizza())
            {
                frm.Show();
                return Messaggi(() =>
                {
                    if (soloAggiornamenti)
                        frm.EseguiAggiornamento();
                    else
                        ((Button) frm.Controls["btnInviaRicevi"]).PerformClick();
                });
            }
        }

        /// <summary>What the restarted program does first: the import of Sync\IN (IMPORT_DATA).</summary>
        private void Importa()
        {
            // the import's worker posts to the UI thread: here, to this one, in order
            using (new ContestoUI())
            {
                // Asks for the IMPORT_DATA state, then pumps the message queue every 10 ms until
                // the state machine reaches READY or 60 s pass. A timeout leaves a different
                // state, which the assertion below turns into a test failure.
                Messaggi(() =>
                {
                    FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.IMPORT_DATA);
                    Stopwatch sw = Stopwatch.StartNew();
                    while (FrmMain.gestoreStato.StatoCorrente != GestioneStato.STATI.READY && sw.Elapsed.TotalSeconds < 60)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                });
            }
            Assert.Equal(GestioneStato.STATI.READY, FrmMain.gestoreStato.StatoCorrente);
            // Back to RESTART, so the next sync's restart request is again seen only as the offer.
            InRiavvio();
        }

        private static void Sql(string sql, params object[] valori)
        {
            using (MySqlConnection c = new MySqlConnection(GlobalQDB.ConnectionString))
            {
                c.Open();
                MySqlCommand cmd = new MySqlCommand(sql, c);
                for (int i = 0; i < valori.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valori[i]);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The adapter opens and closes the connection itself during Fill.
        /// </summary>
        private static DataTable Leggi(string sql)
        {
            using (MySqlConnection c = new MySqlConnection(GlobalQDB.ConnectionString))
            {
                DataTable dt = new DataTable();
                new MySqlDataAdapter(sql, c).Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Entry names are sorted, so the assertions don't depend on the order in the archive.
        /// </summary>
        private static string[] Voci(string zip)
        {
            using (ZipFile z = new ZipFile(zip))
                return z.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n).ToArray();
        }

        private static string Testo(string zip, string voce)
        {
            using (ZipFile z = new ZipFile(zip))
            using (StreamReader r = new StreamReader(z.GetInputStream(z.GetEntry(voce))))
                return r.ReadToEnd();
        }

        /// <summary>
        /// A missing folder gives an empty array, like an empty one, so Assert.Empty covers both.
        /// </summary>
        private static string[] Nomi(string cartella)
        {
            if (!Directory.Exists(cartella))
                return new string[0];
            return Directory.GetFiles(cartella).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// New customers start with clienti_exported_ 0. The tests expect a successful send to
        /// change it to 1 and a failed one to leave it at 0.
        /// </summary>
        private static void NuovoCliente(int codice, string nome)
        {
            Sql("insert into clienti (codice, Nome, Citta, codice_centrale, versione, clienti_exported_) values (@p0, @p1, 'Torino', 114, 256, 0)", codice, nome);
        }

        [Fact]
        public void AmministratoreEOperatoreSincronizzanoUnNuovoClienteNeiDueSensi()
        {
            string oggi = DateTime.Now.ToString("yyyyMMdd");
            Pc admin = NuovoPc("ADMIN");
            // OP1 is enabled and OP2 disabled; both get a user.xml on the server.
            Sql("insert into users (codice, password, Enable) values ('OP1', 'pw-op1', 1), ('OP2', 'pw-op2', 0)");
            NuovoCliente(1, "Rossi");
            // Two panel images: one has a sync timestamp, the other an empty
            // TimeStampSincronizzazione. Only the first is expected in the operator's archive.
            Sql("insert into log_eeprom_centrali (codice_cliente, TimeStamp, codice_centrale, versione, descrizione, eeprom, TimeStampSincronizzazione, log_eeprom_centrali_exported_) values " +
                "(1, '20240101100000000', 114, 256, 'scritta', 'AAE=', '20240101100000000', 0), (1, '20240101110000000', 114, 256, 'salvata', 'AAI=', '', 0)");

            Assert.Equal(new[] { "Conferma" }, Sincronizza());
            Assert.Contains("<password>pw-op1</password>", File.ReadAllText(ftp.Cliente("OP1/user.xml")));
            // A disabled user's file carries the fixed text ciphered with PRODUCT_KEY instead of
            // its own password.
            Assert.Contains("<password>" + QSecurity.Cifra("<DISABLED_USER_PASSWORD>", Xwin.Program.PRODUCT_KEY) + "</password>", File.ReadAllText(ftp.Cliente("OP2/user.xml")));
            string[] perOp1 = Nomi(ftp.Cliente("download/OP1"));
            Assert.Single(perOp1);
            // The archive name is "data_" plus today's yyyyMMdd plus six more digits and ".zip".
            Assert.Matches("^data_" + oggi + "[0-9]{6}\\.zip$", perOp1[0]);
            string zipOp1 = ftp.Cliente("download/OP1/" + perOp1[0]);
            Assert.Equal(new[] { "clienti.xml", "log_eeprom_centrali.xml" }, Voci(zipOp1));
            Assert.Contains("Rossi", Testo(zipOp1, "clienti.xml"));
            Assert.Contains("scritta", Testo(zipOp1, "log_eeprom_centrali.xml"));
            Assert.DoesNotContain("salvata", Testo(zipOp1, "log_eeprom_centrali.xml"));
            Assert.Single(Nomi(ftp.Cliente("download/OP2")));
            Assert.Equal(1, Convert.ToInt32(Leggi("select clienti_exported_ from clienti").Rows[0][0]));
            // the image never written to a panel wasn't sent, so it stays to export
            Assert.Equal(new[] { "scritta 1", "salvata 0" }, Leggi("select descrizione, log_eeprom_centrali_exported_ from log_eeprom_centrali order by TimeStamp").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]).ToArray());

            // the operator: its own new customer goes to the administrator, what came is imported
            Pc op = NuovoPc("OP1");
            NuovoCliente(2, "Bianchi");
            // A file that isn't a zip in the operator's download folder must stay on the server,
            // as the assertion below checks.
            File.WriteAllText(ftp.Cliente("download/OP1/leggimi.txt"), "non zip");
            Assert.Equal(new[] { "Download aggiornamenti" }, Sincronizza());
            // The user.xml the administrator uploaded is taken from OP1's server folder and lands
            // in Sync\IN with the archive's contents.
            Assert.Empty(Nomi(ftp.Cliente("OP1")));
            Assert.Equal(new[] { "leggimi.txt" }, Nomi(ftp.Cliente("download/OP1")));
            Assert.Equal(new[] { "clienti.xml", "log_eeprom_centrali.xml", "user.xml" }, Nomi(Path.Combine(op.Dir, "Sync", "IN")));
            string[] perAdmin = Nomi(ftp.Cliente("download/ADMIN"));
            Assert.Single(perAdmin);
            // The operator's upload is named with its own code, then the date and six digits.
            Assert.Matches("^OP1_" + oggi + "[0-9]{6}\\.zip$", perAdmin[0]);
            string zipAdmin = ftp.Cliente("download/ADMIN/" + perAdmin[0]);
            Assert.Equal(new[] { "clienti.xml" }, Voci(zipAdmin));
            Assert.Contains("Bianchi", Testo(zipAdmin, "clienti.xml"));
            // At upload time this database holds only Bianchi; Rossi arrives through the import
            // below.
            Assert.DoesNotContain("Rossi", Testo(zipAdmin, "clienti.xml"));
            // After the import, Rossi (received) and Bianchi (sent) are both marked exported, and
            // only the image that was sent exists here.
            Importa();
            DataTable clientiOp = Leggi("select codice, Nome, clienti_exported_ from clienti order by codice");
            Assert.Equal(new[] { "1 Rossi 1", "2 Bianchi 1" }, clientiOp.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]).ToArray());
            Assert.Equal(1, Leggi("select * from log_eeprom_centrali").Rows.Count);

            // the administrator receives it and keeps it to send on (not exported)
            Usa(admin);
            // The administrator only downloads, and its download folder is emptied.
            Assert.Equal(new[] { "Download aggiornamenti" }, Sincronizza());
            Assert.Empty(Nomi(ftp.Cliente("download/ADMIN")));
            Importa();
            DataTable clientiAdmin = Leggi("select codice, Nome, clienti_exported_ from clienti order by codice");
            // Bianchi came from an operator, so it stays at 0 for the administrator's next sync.
            Assert.Equal(new[] { "1 Rossi 1", "2 Bianchi 0" }, clientiAdmin.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]).ToArray());
        }

        [Fact]
        public void LAggiornamentoArrivaSoloSePiuNuovoDelProgramma()
        {
            Pc pc = NuovoPc("OP1");
            NuovoCliente(1, "Rossi");
            string update = Path.Combine(ftp.Root, "dramevan", "update");
            string versione = Application.ProductVersion;
            // An older and an equal version: neither is downloaded, and the sync ends with
            // "Conferma".
            File.WriteAllText(Path.Combine(update, "0.0.1.zip"), "vecchio");
            File.WriteAllText(Path.Combine(update, versione + ".zip"), "uguale");

            Assert.Equal(new[] { "Conferma" }, Sincronizza(true));
            Assert.Empty(Nomi(Path.Combine(pc.Dir, "Sync", "IN")));

            string[] parti = versione.Split('.');
            parti[0] = (int.Parse(parti[0]) + 1).ToString();
            string nuova = string.Join(".", parti) + ".zip";
            File.WriteAllText(Path.Combine(update, nuova), "nuovo");
            Assert.Equal(new[] { "Download aggiornamenti" }, Sincronizza(true));
            Assert.Equal(new[] { nuova }, Nomi(Path.Combine(pc.Dir, "Sync", "IN")));
            Assert.Equal("nuovo", File.ReadAllText(Path.Combine(pc.Dir, "Sync", "IN", nuova)));
            // The download copies the archive; all three files stay on the server.
            Assert.Equal(3, Directory.GetFiles(update).Length);
            // update only: nothing of the customer server's sync
            Assert.Empty(Nomi(ftp.Cliente("download/ADMIN")));
            // Update-only mode leaves the customer data alone: nothing is uploaded and the row is
            // still not exported.
            Assert.Equal(0, Convert.ToInt32(Leggi("select clienti_exported_ from clienti").Rows[0][0]));

            // versions go by their numbers: 10.0.0 is the newest, though "9.0.0" sorts after it as text
            File.WriteAllText(Path.Combine(update, "9.0.0.zip"), "nove");
            File.WriteAllText(Path.Combine(update, "10.0.0.zip"), "dieci");
            Assert.Equal(new[] { "Download aggiornamenti" }, Sincronizza(true));
            Assert.Equal("dieci", File.ReadAllText(Path.Combine(pc.Dir, "Sync", "IN", "10.0.0.zip")));

            // a missing update folder ends in the error message
            Xwin.Program.mainXML.SetXmlValue("Ftp.DRAMEVAN.Directories.Update_dir", "/manca");
            Assert.Equal(new[] { "Errore" }, Sincronizza(true));
        }

        [Fact]
        public void UnaPasswordSbagliataFinisceNelMessaggioDErrore()
        {
            NuovoPc("OP1");
            NuovoCliente(1, "Rossi");
            // A wrong customer-server password ciphered with PRODUCT_KEY: the sync shows "Errore",
            // uploads nothing and leaves the customer not exported.
            Xwin.Program.mainXML.SetXmlValue("Ftp.Customer.Pass", QSecurity.Cifra("sbagliata", Xwin.Program.PRODUCT_KEY));
            Assert.Equal(new[] { "Errore" }, Sincronizza());
            Assert.Empty(Nomi(ftp.Cliente("download/ADMIN")));
            Assert.Equal(0, Convert.ToInt32(Leggi("select clienti_exported_ from clienti").Rows[0][0]));

            // A wrong password for the update server also ends in "Errore" in update-only mode.
            Xwin.Program.mainXML.SetXmlValue("Ftp.DRAMEVAN.Pass", QSecurity.Cifra("sbagliata", Xwin.Program.PRODUCT_KEY).Replace("=", "*"));
            Assert.Equal(new[] { "Errore" }, Sincronizza(true));
        }

        [Fact]
        public void UnInvioNonRiuscitoLasciaIDatiDaEsportare()
        {
            NuovoPc("OP1");
            NuovoCliente(1, "Rossi");
            // OP1's own folder on the server is created in advance.
            Directory.CreateDirectory(ftp.Cliente("OP1"));
            // the operator's upload folder can't be made
            Directory.Delete(ftp.Cliente("download"), true);
            // A plain file named "download" stands where the folder should be, so the upload fails
            // and the customer stays at 0.
            File.WriteAllText(ftp.Cliente("download"), "un file, non una cartella");
            Assert.Equal(new[] { "Errore" }, Sincronizza());
            Assert.Equal(0, Convert.ToInt32(Leggi("select clienti_exported_ from clienti").Rows[0][0]));
        }
    }
}
