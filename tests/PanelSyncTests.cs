/*
 * Drives the EEPROM sync control ctrlSyncEEprom and the SPOT path of ActiveForm against a Centrale
 * served by a TcpServer. Each test then checks the local image, the requests the panel logged, the
 * events the control raised and the rows written to log_eeprom_centrali. Each test instance builds
 * its own Centrale, server and host form, and the constructor clears the customer's rows so that
 * Salvate returns only what the current test saved. Sincronizza puts the control on the host and
 * hands over to Start. Start presses btnSync and waits under ContestoUI until the button is
 * enabled again, answering modal dialogs through Risposte in the order given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CoreLib.Connections;
using PanelDevice;
using QSoft.QDB3;
using Xtream6;
using Xtream6.EEprom;
using Xtream6.Windows;
using Xtream6.Windows.Panels;
using Xunit;
using static Program.Tests.Xtream6PanelTests;

namespace Program.Tests
{
    /// <summary>
    /// Reading the image from the panel, writing it to the panel and SPOT programming, through
    /// ctrlSyncEEprom and ctrlProgrammaEE as ActiveForm starts them, against the panel stand-in.
    /// </summary>
    [Collection("db")]
    public class PanelSyncTests : IDisposable
    {
        /// <summary>
        /// CLIENTE is the customer code for Libreria.Parametri, the Centrale and the database rows,
        /// so a change here keeps all three in step.
        /// </summary>
        private const int CLIENTE = 4711;
        /// <summary>
        /// The same 114 is passed to Libreria.Parametri, so the program and the panel are set up
        /// with matching values.
        /// </summary>
        private readonly Centrale centrale = new Centrale(114, CLIENTE);
        private readonly TcpServer server;
        /// <summary>
        /// Filled from the server's threads through Centrale.Log, so every read and write takes the
        /// lock on the list.
        /// </summary>
        private readonly List<string> richieste = new List<string>();
        /// <summary>
        /// Collects the event kinds the sync control reports through SetEvent; a successful run is
        /// expected to add exactly one.
        /// </summary>
        private readonly List<ctrlSyncEEprom.TipoEvento> eventi = new List<ctrlSyncEEprom.TipoEvento>();
        private readonly Form host = new Form();

        public PanelSyncTests(DbFixture db)
        {
            using (QDB q = new QDB())
            {
                // Creating the table when it is missing lets the tests run on an empty database;
                // the key is customer plus TimeStamp.
                q.ExecuteQuery("CREATE TABLE IF NOT EXISTS log_eeprom_centrali (codice_cliente INT, TimeStamp VARCHAR(20), codice_centrale INT, versione INT, descrizione VARCHAR(255), eeprom LONGTEXT, TimeStampSincronizzazione VARCHAR(20), log_eeprom_centrali_exported_ INT, PRIMARY KEY (codice_cliente, TimeStamp))");
                // Clearing this customer's rows first makes Salvate return only the rows saved
                // during this test.
                q.ExecuteQuery("DELETE FROM log_eeprom_centrali WHERE codice_cliente=" + CLIENTE);
            }
            // Sets the customer and panel values the library keeps statically, before any control
            // is built.
            Libreria.Parametri(CLIENTE, 114);
            // Keeps a three-character direction mark plus the two-character command code, which
            // Richieste matches as "<- " followed by the code.
            centrale.Log = s => { lock (richieste) richieste.Add(s.Substring(0, 5)); };
            // Port 0 lets the server pick a free port, which the tests read back through
            // server.Porta.
            server = new TcpServer(centrale, 0);
            server.Start();
        }

        public void Dispose()
        {
            host.Dispose();
            server.Stop();
        }

        /// <summary>
        /// Counts logged requests with the given code, for example every entry equal to "&lt;- 38"
        /// for Richieste("38").
        /// </summary>
        private int Richieste(string cmd)
        {
            lock (richieste)
                return richieste.Count(r => r == "<- " + cmd);
        }

        /// <summary>
        /// Writes the name into the image at the address of the field's first byte, padded with
        /// spaces to the field length. A name longer than the field is cut, because only
        /// campo.Length bytes are copied. The copy treats the field as contiguous.
        /// </summary>
        private static void Nome(byte[] immagine, CoreLib.EEProm.BITMAP8[] campo, string nome)
        {
            byte[] b = Encoding.ASCII.GetBytes(nome.PadRight(campo.Length));
            Array.Copy(b, 0, immagine, campo[0].Address, campo.Length);
        }

        /// <summary>
        /// Returns one string per saved row in TimeStamp order: the Base64 image, plus "
        /// sincronizzata" when the sync time stamp is not empty. Tests compare these strings with
        /// Convert.ToBase64String of the expected image.
        /// </summary>
        private static string[] Salvate()
        {
            using (QDB q = new QDB())
            {
                q.SetQuery("SELECT * FROM log_eeprom_centrali WHERE codice_cliente=" + CLIENTE + " ORDER BY TimeStamp");
                return Enumerable.Range(0, q.GetDataTable().Rows.Count)
                    .Select(i => q.GetRecordString(i, "eeprom") + (q.GetRecordString(i, "TimeStampSincronizzazione") != "" ? " sincronizzata" : "")).ToArray();
            }
        }

        /// <summary>
        /// The sync panel on ee, started with its Start button; returns the dialogs seen (answered
        /// in turn) when it has closed the link.
        /// </summary>
        private List<string> Sincronizza(ctrlSyncEEprom.SyncOperations op, Xtream6EEprom ee, Action<ctrlSyncEEprom> opzioni, params Action<Form>[] risposte)
        {
            // The control gets its own ProtocolloA4 over a new TCP link to the local server's
            // port.
            ctrlSyncEEprom sync = new ctrlSyncEEprom(op, ee, new ProtocolloA4(new TcpConnection("127.0.0.1", server.Porta)));
            // Only the event kind is kept; the protocol argument is ignored.
            sync.SetEvent((t, pa4) => eventi.Add(t));
            host.Controls.Add(sync);
            host.Show();
            // The options run after the control is on the shown host, so they set checkboxes as a
            // user would before pressing Start.
            opzioni(sync);
            return Start(sync, risposte);
        }

        private static List<string> Start(ctrlSyncEEprom sync, params Action<Form>[] risposte)
        {
            Button start = Campo<Button>(sync, "btnSync");
            // the background workers report to the test's thread, as to the UI thread in the program
            using (new ContestoUI())
            using (Risposte r = new Risposte(risposte))
            {
                start.PerformClick();
                // Start stays disabled while the background work runs, so its re-enabling marks
                // the end of the run; the wait gives up after 30.
                ContestoUI.Attendi(() => start.Enabled, 30);
                // Viste lists the dialogs that appeared, in the order they were answered.
                return r.Viste;
            }
        }

        private static Action<Form> Messaggio(Action<string> testo)
        {
            // Builds a dialog answer that reads the message box text from its msgbox_text field,
            // passes it to testo and closes the box with OK.
            return f =>
            {
                testo(Campo<string>(f, "msgbox_text"));
                f.DialogResult = DialogResult.OK;
            };
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ReadingLoadsThePanelsImageChecksItAndSavesItSynchronized(bool completa)
        {
            // The panel image is the default image with two changes: the zone 0 name and the type
            // byte of zone 2.
            Xtream6EEprom ee = new Xtream6EEprom();
            byte[] pannello = ee.ToByteArray();
            Nome(pannello, ee.stringhe_person.zona[0], "Ingresso");
            pannello[ee.dati_zona[2].tipo.Address] = 6;
            centrale.SetEEprom(pannello);

            // No dialog is expected, and chkFullDownload chooses between incremental reads and one
            // full read.
            Assert.Empty(Sincronizza(ctrlSyncEEprom.SyncOperations.DOWNLOAD, ee, s => Campo<CheckBox>(s, "chkFullDownload").Checked = completa));

            Assert.Equal(ctrlSyncEEprom.TipoEvento.SYNC_DOWN_OK, Assert.Single(eventi));
            // After the download the local image matches the panel byte for byte.
            Assert.Equal(pannello, ee.ToByteArray());
            Assert.Equal("Ingresso", CoreLib.EEProm.BITMAP8.GetAsciiString(ee.stringhe_person.zona[0]).Trim());
            // two segments differ: 39 reads of at most 53 bytes each, or one full read
            Assert.Equal(completa ? 0 : 78, Richieste("38"));
            // A full download shows up as exactly one "12" request and no "38" requests.
            Assert.Equal(completa ? 1 : 0, Richieste("12"));
            // Exactly one row is saved, holding the panel's image and marked as synchronized.
            Assert.Equal(new[] { Convert.ToBase64String(pannello) + " sincronizzata" }, Salvate());
            Assert.Equal(ee.GetGCRC(), Xtream6Class.last_save_crc);
            // The link has been closed, so the panel is no longer authenticated.
            Assert.False(centrale.Autenticato);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WritingSendsTheImageAndKeepsThePanelsUserAreaUnlessOverwritten(bool sovrascrivi)
        {
            Xtream6EEprom ee = new Xtream6EEprom();
            byte[] pannello = ee.ToByteArray();
            Nome(pannello, ee.stringhe_person.utente[0], "Mario");
            centrale.SetEEprom(pannello);
            // Adds a user code on the panel, and the image is read back so that pannello includes
            // it.
            centrale.ScriviCodiceUtente(0, "123456");
            pannello = centrale.GetEEprom();
            CoreLib.EEProm.BITMAP8.SetAsciiString(ee.stringhe_person.zona[0], "Cucina");
            CoreLib.EEProm.BITMAP8.SetAsciiString(ee.stringhe_person.utente[0], "Luigi");
            // On the program side zone 0 becomes "Cucina" and user 0 becomes "Luigi".
            byte[] pc = ee.ToByteArray();

            Assert.Empty(Sincronizza(ctrlSyncEEprom.SyncOperations.UPLOAD, ee, s => Campo<CheckBox>(s, "chkOverrideUserData").Checked = sovrascrivi));

            // The expected result is the program's image. When the user area is not overwritten,
            // each AREA_UTENTE range (start, length) is taken back from the panel's image, so user
            // 0 stays "Mario".
            byte[] atteso = (byte[])pc.Clone();
            if (!sovrascrivi)
                foreach (int[] area in Centrale.AREA_UTENTE)
                    Array.Copy(pannello, area[0], atteso, area[0], area[1]);
            Assert.Equal(ctrlSyncEEprom.TipoEvento.SYNC_UP_OK, Assert.Single(eventi));
            // The panel and the local image both end up with the expected bytes, so the kept user
            // area is also copied back into ee.
            Assert.Equal(atteso, centrale.GetEEprom());
            Assert.Equal(atteso, ee.ToByteArray());
            Assert.Equal(sovrascrivi ? "Luigi" : "Mario", CoreLib.EEProm.BITMAP8.GetAsciiString(ee.stringhe_person.utente[0]).Trim());
            Assert.Equal(new[] { Convert.ToBase64String(atteso) + " sincronizzata" }, Salvate());
        }

        [Theory]
        [InlineData(999999, false, "Codice centrale non congruo")]
        [InlineData(CLIENTE, true, "Autorizzazione negata")]
        public void APanelOfAnotherCustomerOrARealTimeOnlyLinkIsRefused(int codicePannello, bool soloTempoReale, string motivo)
        {
            // One case sets a customer code that does not match; the other marks the link as
            // real-time only.
            centrale.CodiceCliente = codicePannello;
            centrale.SoloTempoReale = soloTempoReale;
            Xtream6EEprom ee = new Xtream6EEprom();
            byte[] prima = ee.ToByteArray();
            string messaggio = null;
            // Only the refusal message box is expected, and its text is kept in messaggio.
            Sincronizza(ctrlSyncEEprom.SyncOperations.DOWNLOAD, ee, s => { }, Messaggio(m => messaggio = m));

            Assert.EndsWith(motivo, messaggio);
            // After the refusal no "05" request reaches the panel, no event or row is produced,
            // and the local image is unchanged.
            Assert.Equal(0, Richieste("05"));
            Assert.Empty(eventi);
            Assert.Empty(Salvate());
            Assert.Equal(prima, ee.ToByteArray());

            // Start again on the same link, the panel set right
            centrale.CodiceCliente = CLIENTE;
            centrale.SoloTempoReale = false;
            // Reuses the control still on the host and expects no dialog this time.
            Assert.Empty(Start((ctrlSyncEEprom)host.Controls[0]));
            Assert.Equal(ctrlSyncEEprom.TipoEvento.SYNC_DOWN_OK, Assert.Single(eventi));
        }

        [Fact]
        public void ABitmapReadBackTakesThePanelsValue()
        {
            Xtream6EEprom ee = new Xtream6EEprom();
            byte[] pannello = ee.ToByteArray();
            Nome(pannello, ee.stringhe_person.zona[0], "Garage");
            centrale.SetEEprom(pannello);
            // This link sets explicit timeouts of 5000 on the connection.
            ProtocolloA4 pa4 = new ProtocolloA4(new TcpConnection("127.0.0.1", server.Porta, 5000, 5000));
            // StabilisciConnessione returns 1 once the link is up with the panel's customer code.
            Assert.Equal(1, pa4.StabilisciConnessione(5000, CLIENTE, 114, 0x0100, 0, 0));
            List<CoreLib.EEProm.BITMAP_N> lette;
            ReciveStatus esito;
            // Reads only the zone 0 name field; the out results are not checked, only the value
            // written into ee.
            new ProtocolloA4.ReciveData(pa4, 5000, true, ee.stringhe_person.zona[0], null, null, null).GetSyncResult(out lette, out esito);
            Assert.Equal("Garage", CoreLib.EEProm.BITMAP8.GetAsciiString(ee.stringhe_person.zona[0]).Trim());
            // Sends BYE before the connection is ended.
            pa4.SendCmdBYE();
            pa4.EndConnection();
        }

        /// <summary>
        /// With cambiataAltrove the panel's image is also changed outside the program, so the
        /// closing check is expected to report errors.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SpotModeSendsEachChangeAndReadsItBackThenChecksTheGlobalCrc(bool cambiataAltrove)
        {
            Xtream6EEprom ee = new Xtream6EEprom();
            byte[] pannello = ee.ToByteArray();
            Nome(pannello, ee.stringhe_person.zona[0], "Garage");
            centrale.SetEEprom(pannello);
            // Answers FrmChooseConnection by choosing TCP, the local host and the server's port,
            // then pressing OK.
            Action<Form> tcp = f =>
            {
                Campo<RadioButton>(f, "rdbTcp").Checked = true;
                Campo<TextBox>(f, "txtHost").Text = "127.0.0.1";
                Campo<TextBox>(f, "txtPorta").Text = server.Porta.ToString();
                Campo<Button>(f, "btnOk").PerformClick();
            };
            string messaggio = null;
            using (new ContestoUI())
            using (Risposte r = new Risposte(tcp, Messaggio(m => messaggio = m)))
            using (ActiveForm af = new ActiveForm(ee))
            {
                af.Show();
                // Going online and pressing btnSync on the current panel first runs a download,
                // then swaps in a ctrlProgrammaEE.
                Campo<Button>(af, "btnOnline").PerformClick();
                Campo<Button>(Campo<Control>(af, "pannello"), "btnSync").PerformClick();
                ContestoUI.Attendi(() => Campo<Control>(af, "pannello") is ctrlProgrammaEE, 30);
                ctrlProgrammaEE p = (ctrlProgrammaEE)Campo<Control>(af, "pannello");
                Assert.Equal("Garage", CoreLib.EEProm.BITMAP8.GetAsciiString(ee.stringhe_person.zona[0]).Trim());
                Assert.EndsWith("--- SPOT MODE ---", Xtream6Class.mainP.LblTitleBar.Text);

                TabControl pagine = Campo<TabControl>(p, "tabControlMain");
                pagine.SelectedTab = Campo<TabPage>(p, "tabPageZone");
                // Selecting zone 2 and ticking zone test makes a change that SPOT mode sends at
                // once.
                Campo<ListBox>(p, "lstZoneLogiche").SelectedIndex = 2;
                int scritture = Richieste("08"), letture = Richieste("38");
                Campo<CheckBox>(p, "chkZoneTest").Checked = true;
                // SyncNow disables the pages until the panel has confirmed the change
                ContestoUI.Attendi(() => Richieste("38") > letture && pagine.Enabled, 30);
                // The change reaches the panel as exactly one more "08" write, with 0x02 in the
                // attributi_hw byte of zone 2.
                Assert.Equal(0x02, centrale.GetEEprom()[ee.dati_zona[2].attributi_hw.Address]);
                Assert.Equal(scritture + 1, Richieste("08"));

                if (cambiataAltrove)
                {
                    byte[] img = centrale.GetEEprom();
                    // Changes the type of zone 5 on the panel only, so the panel and the program
                    // no longer match.
                    img[ee.dati_zona[5].tipo.Address] = 9;
                    centrale.SetEEprom(img);
                }
                // Closing the panel ends SPOT mode and shows the result in a message box.
                af.ClosePanel();
                Assert.Equal(new[] { "FrmChooseConnection", "MessageBoxForm" }, r.Viste);
            }

            Assert.StartsWith(cambiataAltrove ? "Si sono verificati degli errori" : "Procedura di sincronizzazione SPOT conclusa", messaggio);
            string[] salvate = Salvate();
            // The first row is the image read at the start. A second row with the panel's final
            // image is saved only when the closing check passed.
            Assert.Equal(Convert.ToBase64String(pannello) + " sincronizzata", salvate[0]);
            Assert.Equal(cambiataAltrove ? 1 : 2, salvate.Length);
            if (!cambiataAltrove)
                Assert.Equal(Convert.ToBase64String(centrale.GetEEprom()), salvate[1]);
            // The title bar loses the SPOT marker, and the link is closed.
            Assert.DoesNotContain("SPOT MODE", Xtream6Class.mainP.LblTitleBar.Text);
            Assert.False(centrale.Autenticato);
        }
    }
}
