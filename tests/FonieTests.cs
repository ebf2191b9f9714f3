/*
 * Drives the voice-message panel, the voice-message protocol classes and the update window against
 * a Centrale served over TCP on the loopback address. Each test then checks what reached the
 * panel's memory, the request log and the description file. The constructor starts the server and
 * a ContestoUI on the test thread; Dispose undoes both and removes the temporary folder and the
 * description file. Dialogs are answered by the Action<Form> handlers given to Risposte, listed in
 * the order the test expects them. Wav, Casuali and Riempi build inputs and expected bytes from
 * fixed seeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CoreLib.Connections;
using PanelDevice;
using Xtream6.EEprom;
using Xtream6.Windows;
using Xtream6.Windows.Panels;
using Xunit;
using static Program.Tests.Xtream6PanelTests;
using TipoFonia = CoreLib.Connections.ProtocolloA4.GestioneFonie.TipoFonia;
using TipoAggiornamento = Xtream6.Windows.FrmAggiornamento.TipoAggiornamento;

namespace Program.Tests
{
    /// <summary>
    /// Voice messages (ctrlFonie, GestioneFonie) and the update window for peripheral firmware and
    /// main voice messages (FrmAggiornamento, AggiornamentoPeriferiche) against the panel stand-in
    /// over TCP. In the "db" collection with the other tests that answer dialogs.
    /// </summary>
    [Collection("db")]
    public class FonieTests : IDisposable
    {
        private const int CLIENTE = 4242;
        private readonly Centrale centrale = new Centrale(114, CLIENTE);
        private readonly TcpServer server;
        /// <summary>The stand-in's log: "&lt;- 71 [56]" for each request, one line for each page committed.</summary>
        private readonly List<string> log = new List<string>();
        /// <summary>
        /// Text of each dialog answered through Messaggio, in order; tests index it by position, so
        /// an extra or missing dialog shifts every later check.
        /// </summary>
        private readonly List<string> messaggi = new List<string>();
        /// <summary>Dialogs answered that a worker thread showed (they belong on the UI thread).</summary>
        private int fuoriDalThreadUI;
        /// <summary>
        /// A fresh folder for each test instance, so .wav and .pcm files of different tests never
        /// share a path.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "xwin-fonie-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A path relative to the working directory, here Fonie\Desc_004242.xml: the description
        /// file that Righe reads and the archive test seeds.
        /// </summary>
        private readonly string descrizioni = Path.Combine("Fonie", "Desc_" + CLIENTE.ToString("000000") + ".xml");

        /// <summary>As on the program's UI thread: the workers' progress and end come back through the message loop.</summary>
        private readonly ContestoUI contesto = new ContestoUI();

        public FonieTests()
        {
            Libreria.Parametri(CLIENTE, 114);
            Directory.CreateDirectory(dir);
            // Removes a description file left by an earlier test, so the slot descriptions start
            // empty.
            File.Delete(descrizioni);
            // Adds to the log are locked, as are its reads in Richieste and its clearing in the
            // flash test.
            centrale.Log = s => { lock (log) log.Add(s); };
            server = new TcpServer(centrale, 0);
            server.Start();
        }

        public void Dispose()
        {
            contesto.Dispose();
            server.Stop();
            Directory.Delete(dir, true);
            File.Delete(descrizioni);
        }

        private string[] Richieste(string cmd)
        {
            // Keeps the requests whose command starts with cmd and drops the "<- " prefix: with
            // cmd "7", "<- 71 [56]" becomes "71 [56]".
            lock (log)
                return log.Where(s => s.StartsWith("<- " + cmd)).Select(s => s.Substring(3)).ToArray();
        }

        private ProtocolloA4 Connetti()
        {
            ProtocolloA4 p = new ProtocolloA4(new TcpConnection("127.0.0.1", server.Porta, 5000, 5000));
            // A return of 1 is success; the customer code and 114 match those the Centrale was
            // built with.
            Assert.Equal(1, p.StabilisciConnessione(5000, CLIENTE, 114, 0x0100, 0, 0));
            return p;
        }

        private static void Chiudi(ProtocolloA4 p)
        {
            // Closing matters: the panel serves one link at a time, so any later connection waits
            // for this one to end.
            p.SendCmdBYE();
            p.EndConnection();
        }

        /// <summary>Mono's open / save dialog: the name typed, then its Open or Save button.</summary>
        private static Action<Form> Scegli(string file)
        {
            return f =>
            {
                // The exact-type check skips controls derived from ComboBox; the last plain
                // ComboBox takes the name.
                f.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = file;
                f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }

        /// <summary>FrmChooseConnection pointed at the stand-in.</summary>
        private Action<Form> Connessione
        {
            get
            {
                return f =>
                {
                    // InvokeRequired is true when the dialog was shown from a thread other than
                    // the form's own; tests expect this count to stay 0.
                    fuoriDalThreadUI += f.InvokeRequired ? 1 : 0;
                    Campo<TextBox>(f, "txtPorta").Text = server.Porta.ToString();
                    Campo<Button>(f, "btnOk").PerformClick();
                };
            }
        }

        private Action<Form> Messaggio(DialogResult r = DialogResult.OK)
        {
            return f =>
            {
                fuoriDalThreadUI += f.InvokeRequired ? 1 : 0;
                messaggi.Add(Campo<string>(f, "msgbox_text"));
                // Setting DialogResult on a modal form closes it with that answer.
                f.DialogResult = r;
            };
        }

        private static byte[] Casuali(int n, int seme)
        {
            byte[] b = new byte[n];
            // A fixed seed gives the same bytes on every run, so expected buffers can be rebuilt
            // from the same call.
            new Random(seme).NextBytes(b);
            return b;
        }

        /// <summary>An 8 kHz mono 8-bit .wav: sox turns it into these samples as signed bytes.</summary>
        private string Wav(string nome, int campioni, int seme, out byte[] s8)
        {
            byte[] u8 = Casuali(campioni, seme);
            // XOR with 0x80 turns unsigned 8-bit PCM into signed: 0x00 becomes 0x80 (-128), 0x80
            // becomes 0 and 0xFF becomes 0x7F (127).
            s8 = u8.Select(b => (byte) (b ^ 0x80)).ToArray();
            string file = Path.Combine(dir, nome + ".wav");
            using (BinaryWriter w = new BinaryWriter(File.Create(file)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size counts everything after this field: "WAVE" (4), the fmt chunk (8 +
                // 16) and the data header (8) make 36, plus one byte per sample.
                w.Write(36 + campioni);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16);
                // PCM, one channel, 8000 Hz, a byte rate of 8000 × 1 channel × 1 byte, one byte
                // per frame, 8 bits per sample.
                w.Write((short) 1);
                w.Write((short) 1);
                w.Write(8000);
                w.Write(8000);
                w.Write((short) 1);
                w.Write((short) 8);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(campioni);
                w.Write(u8);
            }
            return file;
        }

        /// <summary>The samples of an 8-bit .wav, as signed bytes.</summary>
        private static byte[] CampioniWav(string file)
        {
            byte[] f = File.ReadAllBytes(file);
            // Offset 12 skips "RIFF", its size and "WAVE"; each chunk is a 4-byte id and a 4-byte
            // size followed by that many bytes, so in a file written by Wav the 24-byte fmt chunk
            // is skipped and "data" is found at 36.
            int i = 12;
            while (Encoding.ASCII.GetString(f, i, 4) != "data")
                i += 8 + BitConverter.ToInt32(f, i + 4);
            // The samples start 8 bytes past the data id and number as many as its size field
            // says.
            return f.Skip(i + 8).Take(BitConverter.ToInt32(f, i + 4)).Select(b => (byte) (b ^ 0x80)).ToArray();
        }

        private static byte[] Riempi(byte[] b, int n, byte v)
        {
            // n must be at least b.Length: 3000 bytes padded to 3072 gain 72 copies of v.
            return b.Concat(Enumerable.Repeat(v, n - b.Length)).ToArray();
        }

        private static ctrlFonie Pannello(Form host)
        {
            ctrlFonie c = new ctrlFonie(new Xtream6EEprom());
            host.Controls.Add(c);
            // Showing the host creates the handles, so the control's buttons and grid answer
            // clicks.
            host.Show();
            return c;
        }

        private static void Clicca(DataGridView g, int riga)
        {
            // OnCellContentClick is protected, so reflection calls it; it raises CellContentClick
            // for column 2 of the row, as a click on that cell's content would.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(g, new object[] { new DataGridViewCellEventArgs(2, riga) });
        }

        private static string[] Righe(string file)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(file);
            // ReadXml makes a table from the repeated Descrizioni elements; its first two columns
            // are Id and Desc.
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).ToArray();
        }

        [Fact]
        public void AWavBecomesACustomMessageInTheFirstFreeSlotAndATooLongOneOrARefusedConnectionStopsIt()
        {
            byte[] s8, primo, secondo;
            // 239618 samples last 29.95 s at 8000 Hz, yet the file is refused with a message
            // naming 30 sec, and the empty log shows no request reached the panel.
            string lungo = Wav("lungo", 239618, 1, out s8);
            string allarme = Wav("allarme", 3000, 2, out primo);
            string uscita = Wav("uscita", 1500, 3, out secondo);
            using (Form host = new Form())
            using (new Risposte(Scegli(lungo), Messaggio(),
                Scegli(allarme), Connessione, Messaggio(),
                Scegli(allarme), Connessione, Messaggio(),
                Scegli(uscita), Connessione, Messaggio()))
            {
                Button aggiungi = Campo<Button>(Pannello(host), "btnAddFonia");
                aggiungi.PerformClick();
                Assert.Contains("30 sec", messaggi[0]);
                Assert.Empty(log);
                // The panel now answers with another customer code, so the connection is refused
                // with the mismatch message.
                centrale.CodiceCliente = CLIENTE + 1;
                aggiungi.PerformClick();
                Assert.Equal(2, messaggi.Count);
                Assert.EndsWith("Codice centrale non congruo", messaggi[1]);
                centrale.CodiceCliente = CLIENTE;
                aggiungi.PerformClick();
                aggiungi.PerformClick();
            }
            // The fourth message belongs to uscita, the second message stored.
            Assert.EndsWith("posizione: 2", messaggi[3]);
            // Each header byte matches the kilobytes its message takes: 3000 samples round up to 3
            // KB and 1500 to 2 KB; 0xFF marks the first free slot.
            Assert.Equal(new byte[] { 3, 2, 0xFF }, centrale.GetIntestazioneFonie().Take(3));
            byte[] flash = centrale.GetFlashPersonalizzate();
            // Slots lie back to back, each padded with 0: 3072 + 2048 = 5120 bytes.
            Assert.Equal(Riempi(primo, 3072, 0).Concat(Riempi(secondo, 2048, 0)), flash.Take(5120));
            Assert.Equal(new[] { "0:allarme", "1:uscita" }, Righe(descrizioni));
        }

        [Fact]
        public void TheArchiveListsTheSlotsReadsOneBackAddsNewRowsAndDeletesAll()
        {
            // ciao (1500 bytes) takes 2 KB and tono (2100 bytes) 3 KB.
            byte[] ciao = Casuali(1500, 4), tono = Casuali(2100, 5), nuova;
            ProtocolloA4 p = Connetti();
            ProtocolloA4.GestioneFonie gf = new ProtocolloA4.GestioneFonie(p);
            Assert.True(gf.AggiungiFoniaPersonalizzata(ciao, null));
            Assert.True(gf.AggiungiFoniaPersonalizzata(tono, null));
            Chiudi(p);
            Directory.CreateDirectory("Fonie");
            // Ids 0 and 1 match the slots just filled.
            File.WriteAllText(descrizioni, "<FoniePersonalizzate><Descrizioni><Id>0</Id><Desc>ciao</Desc></Descrizioni>" +
                "<Descrizioni><Id>1</Id><Desc>tono</Desc></Descrizioni></FoniePersonalizzate>");
            string letta = Path.Combine(dir, "letta.wav");
            string wav = Wav("nuova", 1000, 6, out nuova);

            using (Form host = new Form())
            using (new Risposte(Connessione,
                Scegli(letta), Messaggio(),
                Scegli(wav), Messaggio(DialogResult.Yes), Messaggio(DialogResult.No),
                Messaggio(DialogResult.Yes), Messaggio()))
            {
                ctrlFonie c = Pannello(host);
                DataGridView g = Campo<DataGridView>(c, "dgGest");
                Campo<Button>(c, "btnGestFonie").PerformClick();
                Assert.Equal(new[] { "ciao", "tono" }, g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[1].Value));

                // Row 1 is tono; read back into letta it comes out padded to 3072 with 0.
                Clicca(g, 1);
                Assert.Equal("Download completato", messaggi[0]);
                Assert.Equal(Riempi(tono, 3072, 0), CampioniWav(letta));

                Clicca(g, g.NewRowIndex);
                Campo<Button>(c, "btnSaveGest").PerformClick();
                // The 1000-sample message takes 1 KB in the third slot, after 2 + 3 KB, so its
                // samples start at 5 × 1024.
                Assert.Equal(new byte[] { 2, 3, 1, 0xFF }, centrale.GetIntestazioneFonie().Take(4));
                Assert.Equal(nuova, centrale.GetFlashPersonalizzate().Skip(5 * 1024).Take(1000));
                // After saving, the Ids are rewritten with two digits, counting from 01.
                Assert.Equal(new[] { "01:ciao", "02:tono", "03:nuova" }, Righe(descrizioni));

                Campo<Button>(c, "button1").PerformClick();
                Assert.Equal("Eliminazione fonie completata", messaggi.Last());
                // After button1 every header byte is 0xFF.
                Assert.All(centrale.GetIntestazioneFonie(), b => Assert.Equal(0xFF, b));
            }
        }

        [Fact]
        public void AMessageThatTheFullPanelRefusesStaysLoadedToBeSentAgain()
        {
            ProtocolloA4 p = Connetti();
            ProtocolloA4.GestioneFonie gf = new ProtocolloA4.GestioneFonie(p);
            // Fills every custom slot, so the next message cannot be stored.
            for (int i = 0; i < Centrale.NUMERO_FONIE_PERSONALIZZATE; i++)
                Assert.True(gf.AggiungiFoniaPersonalizzata(Casuali(10, i), null));
            Chiudi(p);
            byte[] s8;
            string wav = Wav("nuova", 1000, 6, out s8);

            using (Form host = new Form())
            using (new Risposte(Connessione, Scegli(wav), Messaggio(DialogResult.Yes), Messaggio(DialogResult.No)))
            {
                ctrlFonie c = Pannello(host);
                DataGridView g = Campo<DataGridView>(c, "dgGest");
                Campo<Button>(c, "btnGestFonie").PerformClick();
                Clicca(g, g.NewRowIndex);
                Campo<Button>(c, "btnSaveGest").PerformClick();
                Assert.StartsWith("Si sono verificati degli errori", messaggi.Last());
                // The row just before the new row is the one loaded; its rowType, read by
                // reflection, stays FILE_CARICATO.
                object riga = g.Rows[g.NewRowIndex - 1].Tag;
                Assert.Equal("FILE_CARICATO", riga.GetType().GetField("rowType").GetValue(riga).ToString());
            }
        }

        [Fact]
        public void MainPagesAndCustomChunksLandInTheStandInsFlashAndReadBack()
        {
            byte[] principali = Casuali(700, 7), personalizzata = Casuali(1000, 8);
            ProtocolloA4 p = Connetti();
            ProtocolloA4.GestioneFonie gf = new ProtocolloA4.GestioneFonie(p);
            lock (log)
                log.Clear();
            Assert.True(gf.InviaFoniePrincipali(principali, null));
            Assert.True(gf.AggiungiFoniaPersonalizzata(personalizzata, null));

            // Between "70 [1]" and "70 [3]" a page carries 4 × 56 + 32 = 256 bytes; 700 bytes make
            // 256 + 256 + 188, the last page being 3 × 56 + 20.
            string[] pagina = { "70 [1]", "71 [56]", "71 [56]", "71 [56]", "71 [56]", "71 [32]", "70 [3]" };
            string[] ultima = { "70 [1]", "71 [56]", "71 [56]", "71 [56]", "71 [20]", "70 [3]" };
            // The custom message goes out padded to 1024 bytes: 18 × 56 + 16 = 1024 in 72
            // requests.
            string[] fonia = new[] { "70 [1]" }.Concat(Enumerable.Repeat("72 [56]", 18)).Concat(new[] { "72 [16]", "70 [1]" }).ToArray();
            Assert.Equal(pagina.Concat(pagina).Concat(ultima).Concat(fonia), Richieste("7"));
            // The main flash tail is padded with 0xFF, the custom one with 0.
            Assert.Equal(Riempi(principali, 1024, 0xFF), centrale.GetFlashFonie().Take(1024));
            Assert.Equal(Riempi(personalizzata, 1024, 0), centrale.GetFlashPersonalizzate().Take(1024));

            // 700 bytes give null while 704 and 1000 are read; both accepted lengths are multiples
            // of 8, 700 is not.
            Assert.Null(gf.LetturaFlashFonie(TipoFonia.FISSE, 0, 700, null));
            Assert.Equal(Riempi(principali, 704, 0xFF), gf.LetturaFlashFonie(TipoFonia.FISSE, 0, 704, null));
            Assert.Equal(Riempi(personalizzata, 1024, 0).Skip(8).Take(1000), gf.LetturaFlashFonie(TipoFonia.PERSONALIZZATE, 8, 1000, null));

            Assert.True(gf.ClearAllFoniePersonalizzate());
            Assert.True(gf.ClearAllFoniePrincipali());
            Assert.All(centrale.GetIntestazioneFonie(), b => Assert.Equal(0xFF, b));
            Assert.All(centrale.GetFlashFonie().Take(1024), b => Assert.Equal(0xFF, b));
            Chiudi(p);
        }

        /// <summary>Starts the loaded file's programming and waits for the window to close itself.</summary>
        private static void Avvia(FrmAggiornamento fa)
        {
            Campo<Button>(fa, "btnStart").PerformClick();
            // Messages are pumped because the workers report back through ContestoUI; the wait
            // fails after 60 s.
            ContestoUI.Attendi(() => fa.IsDisposed, 60);
        }

        [Fact]
        public void TheMainVoiceMessagesGoFromAPcmFileThroughTheUpdateWindow()
        {
            byte[] pcm = Casuali(1000, 9);
            string file = Path.Combine(dir, "fonie.pcm");
            File.WriteAllBytes(file, pcm);
            // From ActiveForm's button while the voice-message archive holds the link (the stand-in
            // serves one at a time): the update window starts only once that link is closed.
            ctrlFonie archivio = null;
            bool collegato = true;
            // BeginInvoke runs the check once the update window's message loop runs; if the
            // archive's link is still open the window closes, collegato stays true and the test
            // fails.
            Action<Form> aggiorna = f => f.BeginInvoke((MethodInvoker) delegate
            {
                collegato = Campo<ProtocolloA4.GestioneFonie>(archivio, "gf").Pa4.isConnected();
                if (collegato)
                    f.Close();
                else
                {
                    Campo<Button>(f, "btnLoadFile").PerformClick();
                    Campo<Button>(f, "btnStart").PerformClick();
                }
            });
            // Order: the archive's link, the update window, the file, the window's own link, then
            // the closing message.
            using (new Risposte(Connessione, aggiorna, Scegli(file), Connessione, Messaggio()))
            using (ActiveForm af = new ActiveForm(new Xtream6EEprom()))
            {
                af.Show();
                Campo<Button>(af, "btnFonie").PerformClick();
                archivio = (ctrlFonie) Campo<Control>(af, "pannello");
                Campo<Button>(archivio, "btnGestFonie").PerformClick();
                // Pressed while the archive still holds its link.
                Campo<Button>(af, "btnAggFonie").PerformClick();
            }
            Assert.False(collegato);
            Assert.Equal(new[] { "Fonie programmate con successo" }, messaggi);
            Assert.Equal(0, fuoriDalThreadUI);
            Assert.Equal(Riempi(pcm, 1024, 0xFF), centrale.GetFlashFonie().Take(1024));
        }

        [Fact]
        public void APeripheralFileWithoutAvsIsRefusedAndOneOf3AndAHalfPagesIsStoredPageByPage()
        {
            // A 24-byte header plus 896 bytes, three 256-byte pages and half a page; byte 0 is the
            // peripheral, 5, and byte 1 the file type, 2.
            byte[] dat = Casuali(24 + 896, 10);
            dat[0] = 5;
            dat[1] = 2;
            // Bytes 4 to 6 read "AVX" in the refused file; setting byte 6 to 'S' makes the
            // accepted one.
            Encoding.ASCII.GetBytes("AVX").CopyTo(dat, 4);
            string cattivo = Path.Combine(dir, "cattivo.dat"), buono = Path.Combine(dir, "buono.dat");
            File.WriteAllBytes(cattivo, dat);
            dat[6] = (byte) 'S';
            File.WriteAllBytes(buono, dat);
            FrmAggiornamento fa = new FrmAggiornamento(TipoAggiornamento.Periferiche);
            using (new Risposte(Scegli(cattivo), Messaggio(), Scegli(buono), Connessione, Messaggio()))
            {
                fa.Show();
                Button carica = Campo<Button>(fa, "btnLoadFile");
                carica.PerformClick();
                // After a refused file the start button stays hidden.
                Assert.False(Campo<Button>(fa, "btnStart").Visible);
                carica.PerformClick();
                Avvia(fa);
            }
            Assert.Equal(new[] { "Il file selezionato non è un file di programmazione valido", "Programmazione avvenuta con successo" }, messaggi);
            Assert.Equal(0, fuoriDalThreadUI);
            string[] pagina = { "70 [1]", "71 [56]", "71 [56]", "71 [56]", "71 [56]", "71 [32]", "70 [3]" };
            string[] ultima = { "70 [1]", "71 [56]", "71 [56]", "71 [16]", "70 [3]" };
            // A single "70 [3]" comes first; the last page carries 2 × 56 + 16 = 128 bytes.
            Assert.Equal(new[] { "70 [3]" }.Concat(pagina).Concat(pagina).Concat(pagina).Concat(ultima), Richieste("7"));
            SortedDictionary<int, byte[]> pagine = centrale.GetPaginePeriferica(5);
            Assert.Equal(new[] { 0, 1, 2, 3 }, pagine.Keys);
            // The bytes past the 24-byte header, padded to four pages with 0xFF.
            Assert.Equal(Riempi(dat.Skip(24).ToArray(), 1024, 0xFF), pagine.Values.SelectMany(b => b));
            Assert.Equal(2, centrale.GetTipoFilePeriferica(5));
        }

        [Fact]
        public void PeripheralPagesPast255CarryIntoTheTypeByte()
        {
            // 257 × 256 + 100 = 65892 bytes: 257 full pages and 100 bytes make 258 pages, the last
            // indices being 256 and 257, past a byte's 255.
            byte[] data = Casuali(257 * 256 + 100, 11);
            ProtocolloA4 p = Connetti();
            ProtocolloA4.AggiornamentoPeriferiche ap = new ProtocolloA4.AggiornamentoPeriferiche(p);
            Assert.True(ap.ClearProgrammazione(7, 1));
            Assert.True(ap.InviaProgrammazione(7, data, null));
            Chiudi(p);
            SortedDictionary<int, byte[]> pagine = centrale.GetPaginePeriferica(7);
            Assert.Equal(Enumerable.Range(0, 258), pagine.Keys);
            // The last page's 156 missing bytes come back as 0xFF.
            Assert.Equal(Riempi(data, 258 * 256, 0xFF), pagine.Values.SelectMany(b => b));
        }
    }
}
