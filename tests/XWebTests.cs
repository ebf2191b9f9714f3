/*
 * Each test starts XWebServer.exe as a child process with a port from DbFixture.FreePort, the
 * password, and a server folder inside a temporary directory of its own, then waits until the
 * server answers HTTP. The tests drive FrmPublish or FrmXWebUploadFile through reflection, answer
 * their modal dialogs with Risposte and the actions from Invia, and afterwards inspect the files
 * the server wrote through Ricevuto. Dispose kills the process and deletes the whole directory, so
 * files written by one test never reach another.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using CoreLib.Class.XWeb;
using CoreLib.EEProm;
using CoreLib.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xtream6.EEprom;
using Xtream6.Windows.XWeb;
using Xunit;
using static Program.Tests.Xtream6PanelTests;

namespace Program.Tests
{
    /// <summary>
    /// XWeb publishing (FrmPublish, FrmXWebUploadFile) against the XWeb stand-in, started for each
    /// test on a free port with a folder of its own. In the "db" collection with the other tests
    /// that answer dialogs from Application.OpenForms.
    /// </summary>
    [Collection("db")]
    public class XWebTests : IDisposable
    {
        /// <summary>
        /// Passed to the server on its command line and typed into txtPw by Invia; a test that
        /// sends any other string expects the refusal message.
        /// </summary>
        private const string PASSWORD = "segreta";
        /// <summary>
        /// xUnit builds one instance per test, so the new GUID gives every test an empty folder and
        /// server root, which Dispose removes recursively.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "xweb-test-" + Guid.NewGuid().ToString("N"));
        private readonly string host;
        private readonly Process server;

        public XWebTests()
        {
            Directory.CreateDirectory(dir);
            int port = DbFixture.FreePort();
            // Only the loopback address is used, both by the readiness probe below and by the
            // forms that upload.
            host = "http://127.0.0.1:" + port;
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XWebServer.exe");
            // The arguments are the port, the password, then the quoted server root; the quotes
            // keep a temp path with spaces as one argument, and Ricevuto resolves received files
            // against the same server subfolder.
            string args = port + " " + PASSWORD + " \"" + Path.Combine(dir, "server") + "\"";
            // Under the Mono runtime the .exe is not started directly but handed to the mono
            // launcher as its first quoted argument.
            bool mono = Type.GetType("Mono.Runtime") != null;
            server = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args)
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Output is redirected and read asynchronously so the server cannot stall on a full
            // pipe; no handler is attached, so the lines are only drained.
            server.BeginOutputReadLine();
            // Retries the root URL every 100 ms; the WebException is caught only while i < 100, so
            // after about ten seconds without a successful answer it escapes and the constructor
            // fails.
            for (int i = 0; ; i++)
            {
                try
                {
                    new WebClient().DownloadString(host + "/");
                    break;
                }
                catch (WebException) when (i < 100)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            server.Kill();
            // WaitForExit makes sure the process has ended before its folder is deleted.
            server.WaitForExit();
            Directory.Delete(dir, true);
        }

        private string Ricevuto(string nome)
        {
            // nome uses forward slashes such as config/labels.js; Path.Combine keeps them as
            // written.
            return Path.Combine(dir, "server", nome);
        }

        /// <summary>
        /// FrmXWebUploadFile given this server and each password in turn, and sent; after the
        /// answer's own timer tick, so that the message boxes it shows are answered too.
        /// </summary>
        private Action<Form> Invia(params string[] password)
        {
            // With two passwords, the first click's error box is modal, so PerformClick waits
            // until Risposte answers it before the second password is typed and sent.
            return f => f.BeginInvoke((MethodInvoker)delegate
            {
                Campo<TextBox>(f, "txtHost").Text = host;
                foreach (string p in password)
                {
                    Campo<TextBox>(f, "txtPw").Text = p;
                    Campo<Button>(f, "btnSend").PerformClick();
                }
            });
        }

        /// <summary>A PNG of random pixels: it does not compress, so it takes several 1024-byte appends.</summary>
        private string Png(string nome, int lato)
        {
            // Seeding with the side length makes each image reproducible, while images of
            // different sizes get different pixels.
            Random r = new Random(lato);
            string file = Path.Combine(dir, nome);
            using (Bitmap b = new Bitmap(lato, lato))
            {
                for (int x = 0; x < lato; x++)
                    for (int y = 0; y < lato; y++)
                        b.SetPixel(x, y, Color.FromArgb(r.Next(256), r.Next(256), r.Next(256)));
                b.Save(file, ImageFormat.Png);
            }
            return file;
        }

        [Fact]
        public void PublishingSendsTheNamesOfTheImageAndTheMapsToTheServer()
        {
            Libreria.Parametri(1, 114);
            // Type fields are set for zone 1, zone 3 and output 2 only; the expected labels.js
            // lists zona_1 with its name, zona_3 under a generic name, and oc_2, while Cantina and
            // Luce, written to entries with no type set, do not appear.
            Xtream6EEprom ee = new Xtream6EEprom();
            ee.dati_zona[0].tipo.IntValue = 1;
            BITMAP8.SetAsciiString(ee.stringhe_person.zona[0], "Ingresso");
            ee.dati_zona[2].tipoP2.IntValue = 1;
            BITMAP8.SetAsciiString(ee.stringhe_person.zona[4], "Cantina");
            ee.oc[1].categoria.IntValue = 8;
            BITMAP8.SetAsciiString(ee.stringhe_person.oc[1], "Cancello");
            BITMAP8.SetAsciiString(ee.stringhe_person.oc[3], "Luce");
            GMap gmap = new GMap();
            Map piano = new Map("Piano terra", Png("piano.png", 64));
            piano.AddIcon(new Icona("Porta", Png("zona.png", 8)) { tipo = 2, numero = 1, startX = 120, startY = 40 });
            piano.AddIcon(new Icona("Giorno", Png("settore.png", 9)) { tipo = 3, numero = 2, startX = 300, startY = 200 });
            gmap.AddMap(piano);

            using (FrmPublish fp = new FrmPublish(ee, gmap))
            using (Risposte r = new Risposte(Invia(PASSWORD), Bottone(DialogResult.OK)))
            {
                fp.Show();
                Campo<Button>(fp, "btnPubb").PerformClick();
                // The upload form comes first, then the message box after sending; the publish
                // form is expected to have hidden itself afterwards.
                Assert.Equal(new[] { "FrmXWebUploadFile", "MessageBoxForm" }, r.Viste);
                Assert.False(fp.Visible);
            }

            Assert.StartsWith("var appconfig = {", File.ReadAllText(Ricevuto("config/appconfig.js")));
            // Line endings are normalised so the check holds whichever newline the writer used;
            // only a prefix is compared because the text ends with an export timestamp.
            string labels = File.ReadAllText(Ricevuto("config/labels.js")).Replace("\r\n", "\n");
            Assert.StartsWith("var labelName = {\"zona_1\": \"Ingresso\" , \n\"zona_3\": \"Zona 3\" , \n\"oc_2\": \"Cancello\" , \n" +
                "\"settore_2\": \"Giorno\" , \n __export_ts: \"", labels);
            string gweb = Path.Combine(dir, "gweb");
            // The uploaded gweb_update.gweb is a zip archive; extracting it shows whether the map
            // and icon images travel byte for byte under maps and icons with their file names
            // kept.
            new FastZip().ExtractZip(Ricevuto("gweb_update.gweb"), gweb, null);
            Assert.Equal(File.ReadAllBytes(piano.mapPath), File.ReadAllBytes(Path.Combine(gweb, "maps", "piano.png")));
            Assert.Equal(File.ReadAllBytes(piano.Icons[1].icoPath), File.ReadAllBytes(Path.Combine(gweb, "icons", "settore.png")));
            // The map configuration is read back with GMap.FromJSON and Encoding.Default, so names
            // and coordinates are compared after a full round trip.
            GMap letta = GMap.FromJSON(gweb + Path.DirectorySeparatorChar, File.ReadAllText(Path.Combine(gweb, "map_config.js"), Encoding.Default));
            Map m = Assert.Single(letta.Maps);
            Assert.Equal("Piano terra", m.mapName);
            // Each string is name, tipo, sottotipo, numero, startX, startY; sottotipo reads back
            // as -1 although the icons never set it.
            Assert.Equal(new[] { "Porta 2 -1 1 120 40", "Giorno 3 -1 2 300 200" },
                m.Icons.Select(i => i.Name + " " + i.tipo + " " + i.sottotipo + " " + i.numero + " " + i.startX + " " + i.startY));
        }

        [Fact]
        public void AWrongPasswordIsRefusedAndShownAndTheRightOneThenStoresTheFile()
        {
            MainParameters mp = Libreria.Parametri(1, 114);
            string logo = Png("logo.png", 40);
            string errore = null;
            using (FrmXWebUploadFile fx = new FrmXWebUploadFile(mp, logo, "%webroot%\\config\\logo_inst.png"))
            using (Risposte r = new Risposte(Invia("sbagliata", PASSWORD),
                f => { errore = Campo<string>(f, "msgbox_text"); f.DialogResult = DialogResult.OK; }, Bottone(DialogResult.OK)))
            {
                fx.ShowDialog();
                Assert.Contains("password non valida", errore);
                Assert.Equal(new[] { "FrmXWebUploadFile", "MessageBoxForm", "MessageBoxForm" }, r.Viste);
                // publish_ok is read after ShowDialog returns, so it reflects the last send, the
                // one with the right password.
                Assert.True(fx.publish_ok);
            }
            // The target given as %webroot%\\config\\logo_inst.png is expected at
            // config/logo_inst.png under the server root.
            Assert.Equal(File.ReadAllBytes(logo), File.ReadAllBytes(Ricevuto("config/logo_inst.png")));
        }
    }
}
