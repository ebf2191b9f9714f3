/*
 * Exercises ctrlRealTime and ProtocolloA4 against a Centrale served by a TcpServer. One test logs
 * in, arms a sector and exits through the control's own handlers. Other tests call protocol
 * methods directly and decode the returned state bytes with the DATI_* classes and EventoMemoria.
 * Each test gets a fresh Centrale and server, and the log keeps each command's two-character code
 * in comandi so the order of commands can be checked. Private handlers are invoked by reflection
 * through Clic, and login dialogs are answered through Xtream6PanelTests.Risposte.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CoreLib.Connections;
using PanelDevice;
using Xtream6.EEprom;
using Xtream6.Windows;
using Xtream6.Windows.Panels;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The real-time job against the panel stand-in over TCP: the panel as ActiveForm opens it,
    /// the state bytes as the DATI_* classes read them, and the frames of the event memory. In the
    /// "db" collection: the panel uses the library's statics and Application.OpenForms.
    /// </summary>
    [Collection("db")]
    public class RealTimeTests : IDisposable
    {
        /// <summary>
        /// Customer 1 and 114 match Libreria.Parametri(1, 114) and the arguments of
        /// StabilisciConnessione.
        /// </summary>
        private readonly Centrale centrale = new Centrale(114, 1);
        private readonly TcpServer server;
        /// <summary>
        /// Kept so that Dispose can disconnect it; only Connetti sets it.
        /// </summary>
        private TcpConnection connessione;
        private readonly List<string> comandi = new List<string>();

        public RealTimeTests()
        {
            // Skips the three-character direction mark and keeps the code, so Comandi yields text
            // such as "61 1F 51 2D".
            centrale.Log = s => { lock (comandi) comandi.Add(s.Substring(3, 2)); };
            server = new TcpServer(centrale, 0);
            server.Start();
        }

        public void Dispose()
        {
            if (connessione != null)
                connessione.Disconnect();
            server.Stop();
        }

        private ProtocolloA4 Connetti()
        {
            connessione = new TcpConnection("127.0.0.1", server.Porta, 2000, 2000);
            ProtocolloA4 p = new ProtocolloA4(connessione);
            // Returns 1 when the link is up.
            Assert.Equal(1, p.StabilisciConnessione(2000, 1, 114, 0x0100, 0, 0));
            return p;
        }

        private string Comandi()
        {
            lock (comandi)
                return String.Join(" ", comandi);
        }

        private static void Clic(object o, string gestore)
        {
            // Calls a private instance handler with a null sender and EventArgs.Empty, as a click
            // would. A misspelled name makes GetMethod return null, and the call then fails.
            o.GetType().GetMethod(gestore, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(o, new object[] { null, EventArgs.Empty });
        }

        private static Action<Form> Utente(string codice)
        {
            // Fills the FrmLoginRealTime user code and presses OK.
            return f =>
            {
                ((FrmLoginRealTime)f).txtUser.Text = codice;
                Xtream6PanelTests.Campo<Button>(f, "btnOk").PerformClick();
            };
        }

        [Theory]
        [InlineData("123456")]
        [InlineData("999999")]  // refused, then the right code through "Cambia info LOGIN"
        public void ThePanelLogsInArmsASectorAndLogsOutOnExit(string primo)
        {
            Libreria.Parametri(1, 114);
            // the panel's worker posts to the UI thread: here, to this one
            using (new ContestoUI())
            {
                Xtream6EEprom ee = new Xtream6EEprom();
                using (ActiveForm af = new ActiveForm(ee))
                {
                    af.Show();
                    ProtocolloA4 pa4 = new ProtocolloA4(new TcpConnection("127.0.0.1", server.Porta, 2000, 2000));
                    ctrlRealTime rt;
                    // The constructor asks for the login, so the dialog answer must already be in
                    // place while it runs.
                    using (new Xtream6PanelTests.Risposte(Utente(primo)))
                        rt = new ctrlRealTime(ee, pa4, af);
                    // the refusal reaches the worker's loop before the panel has its window
                    ToolStripStatusLabel stato = Xtream6PanelTests.Campo<ToolStripStatusLabel>(rt, "toolStripStatusLabel");
                    // With the wrong code, waits until the status label turns red; with the right
                    // code there is nothing to wait for.
                    ContestoUI.Attendi(() => primo == "123456" || stato.ForeColor == System.Drawing.Color.Red, 15);
                    af.ShowPanel(rt, true);
                    // After a refusal, clicking the status label asks for the login again, this
                    // time with the right code.
                    if (primo != "123456")
                        using (new Xtream6PanelTests.Risposte(Utente("123456")))
                            Clic(rt, "toolStripStatusLabel1_Click");
                    DataGridView settori = Xtream6PanelTests.Campo<DataGridView>(rt, "dgSettori");
                    ContestoUI.Attendi(() => settori.Rows.Count > 0, 15);
                    // Rows in the sector grid show the logged-in state, and the panel reports user
                    // index 0.
                    Assert.Equal(0, centrale.UtenteConnesso);

                    // INSERIMENTO ON on the first cell: sector 1
                    Clic(rt, "impostaONToolStripMenuItem_Click");
                    // The panel's sector table shows sector 1 as ON, and then the first cell turns
                    // red.
                    ContestoUI.Attendi(() => centrale.GetTabella(Tabella.Settori)[1] == StatoBit.SETTORE_ON, 15);
                    ContestoUI.Attendi(() => settori[0, 0].Style.BackColor == System.Drawing.Color.Red, 15);

                    // ESCI: logout, BYE, and the panel goes
                    Clic(rt, "toolStripStatusLabel2_Click");
                    // The exit handler disposes the control and closes the link; the log is
                    // expected to end with "52 99".
                    Assert.True(rt.IsDisposed);
                    Assert.False(pa4.isConnected());
                    ContestoUI.Attendi(() => Comandi().EndsWith("52 99"), 15);
                    // The refused start expects one extra "51" before "2D".
                    Assert.StartsWith(primo == "123456" ? "61 1F 51 2D" : "61 1F 51 51 2D", Comandi());
                    Assert.Contains("45 2D", Comandi());
                }
            }
        }

        [Fact]
        public void APanelMadeOnlyForPrintingClosesWithoutALink()
        {
            Libreria.Parametri(1, 114);
            // A control built without a link must dispose without error.
            new ctrlRealTime().Dispose();
        }

        /// <summary>Bit i set when the i-th predicate holds.</summary>
        private static int Bit(params bool[] b)
        {
            // For example, Bit(false, true, true) gives 6.
            int r = 0;
            for (int i = 0; i < b.Length; i++)
                r |= b[i] ? 1 << i : 0;
            return r;
        }

        private static int Modo(DATI_SETTORE s)
        {
            // Exactly one predicate should hold, so ON gives 1, HOME gives 2, AREA gives 4,
            // PERIMETRO gives 8 and disarmed gives 16.
            return Bit(s.isArmedON(), s.isArmedHO(), s.isArmedAREA(), s.isArmedPERI(), s.isDisarmed());
        }

        [Fact]
        public void TheDatiClassesReadTheStateBytesThePanelAnswers()
        {
            ProtocolloA4 p = Connetti();
            bool errore;

            // a wrong user code is refused, and the commands with it
            Assert.Equal(0, p.DoLogin(999999, 0));
            p.EscludiZona(2, true, out errore);
            Assert.True(errore);
            Assert.Equal(1, p.DoLogin(123456, 1));

            // modes 0 ON, 1 HOME, 2 AREA, 3 PERIMETRO, 4 off; sector 0 sets them all
            for (byte m = 0; m <= 4; m++)
            {
                // Modes 0 to 3 must set only bit m; mode 4, disarmed, gives 16.
                Assert.Equal(m < 4 ? 1 << m : 16, Modo(new DATI_SETTORE { stato = p.SetStatoSettore(1, m, out errore)[1] }));
                Assert.False(errore);
            }
            // Sector 0 applies the mode to all eight sectors, and each one must read as HOME
            // (value 2).
            Dictionary<short, byte> tutti = p.SetStatoSettore(0, 1, out errore);
            Assert.Equal(8, tutti.Count);
            Assert.All(tutti.Values, s => Assert.Equal(2, Modo(new DATI_SETTORE { stato = s })));

            // zone 2 excluded, zone 5 open (scripted), zones 3 and 4 with complementary bits
            Assert.Equal(0x02, p.EscludiZona(2, true, out errore)[2]);
            // 0x54 | 0x2B is 0x7F and 0x54 & 0x2B is 0, so across the two zones each of the seven
            // bits is seen both set and clear.
            centrale.SetStato(Tabella.Zone, 3, 0x54);
            centrale.SetStato(Tabella.Zone, 4, 0x2B);
            var zone = p.RichiediStatoZoneEst();
            Assert.Equal(new byte[] { 0x02, 0x54, 0x2B, 0x01 }, new[] { zone[2], zone[3], zone[4], zone[5] });
            foreach (byte stato in zone.Values)
            {
                DATI_ZONA z = new DATI_ZONA { stato = stato };
                // Rebuilding the byte from the seven predicates must give the byte itself, so bit
                // 7 must be clear in every zone.
                Assert.Equal(stato, Bit(z.isAperta(), z.isEsclusa(), z.isTamper(), z.isRadioBB(), z.isRadioAM(), z.isRadioSopp(), z.isAnomaliaSensore()));
            }

            Assert.True(new DATI_USCITA { stato = p.SetStatoUscite(1, true, out errore)[1] }.isAttiva());
            Assert.True(new DATI_USCITA { stato = p.SetStatoUscite(1, false, out errore)[1] }.isNonAttiva());

            // the panel and keypad 1 with complementary flags and fuses; the panel draws 1.2 A,
            // has no GSM level, 48 V on the line and 3.00 of credit
            centrale.SetSistema(0, 0, new byte[] { 0xA5, 0x09, 0x2C, 12, 0xFF, 48, 0x01, 0x2C });
            centrale.SetSistema(1, 1, new byte[] { 0x5A, 0x06, 0xD3, 1 });
            var sistema = p.RichiediStatoSistemaEst();
            // The key puts the first SetSistema argument in the high byte and the second in the
            // low byte, so (1, 1) is read at 0x0101.
            DATI_SISTEMA c = new DATI_SISTEMA { stato = sistema[0x0000] }, t = new DATI_SISTEMA { stato = sistema[0x0101] };
            foreach (DATI_SISTEMA d in new[] { c, t })
            {
                Assert.Equal(d.stato.GetByteAt(2), Bit(d.isMancanzaRete(), d.isBatteriaBassa(), d.isBatteriaManc(), d.isTamperSw(), d.isTamperComm(), d.isFire(), d.isInterf(), d.isSirena()));
                Assert.Equal(d.stato.GetByteAt(3), Bit(d.isRele(), d.isOcTa(), d.isMancanzaLineaTel(), d.isAnomaliaGsm()));
                Assert.Equal(d.stato.GetByteAt(4), Bit(d.isFusubileGuasto1(), d.isFusubileGuasto2(), d.isFusubileGuasto3(), d.isFusubileGuasto4(),
                    d.isFusubileGuasto5(), d.isFusubileGuasto6(), d.isFusubileGuasto7(), d.isFusubileGuasto8()));
            }
            // The current drawn is compared to three decimals.
            Assert.Equal(1.2, c.GetAssorbimeto(), 3);
            Assert.Equal("", c.GetSegnaleGsm());
            Assert.Equal("48 V", c.GetVoltLineaTel());
            // The credit is formatted with "0.00" in the current culture.
            Assert.Equal(3.0.ToString("0.00", CultureInfo.CurrentCulture), c.GetCredito());
            // a keypad's record stops at the current drawn
            Assert.Equal(0.1, t.GetAssorbimeto(), 3);
            Assert.Equal("", t.GetCredito());
            Assert.Equal("", t.GetVoltLineaTel());
        }

        [Fact]
        public void EventFramesOfOneAndOfThreeRecordsAreReadWhole()
        {
            ProtocolloA4 p = Connetti();
            centrale.AggiungiEvento(new DateTime(2024, 5, 6, 7, 8, 0), CodiceEvento.INSERIMENTO_SETTORE, 2, 0x0102, 4);
            bool errore;

            ProtocolloA4.EventoMemoria[] uno = p.GetEventiMemoria(1, out errore);
            Assert.False(errore);
            ProtocolloA4.EventoMemoria e = Assert.Single(uno);
            // The fields are hour, minute, day, month and two-digit year, then the two event
            // codes. The 0x0102 is split into zpu_h 1 and zpu_l 2, and aux is 4.
            Assert.Equal(new byte[] { 7, 8, 6, 5, 24, 5, 2, 1, 2, 4 }, new[] { e.ora, e.minuti, e.giorno, e.mese, e.anno, e.evCod1, e.evCod2, e.zpu_h, e.zpu_l, e.aux });

            // newest first, three in one frame: this event, the scripted alarm of zone 5 (it called
            // phones 1 and 2), the closing of zone 2
            ProtocolloA4.EventoMemoria[] tre = p.GetEventiMemoria(3, out errore);
            Assert.False(errore);
            // Three records come back from one request, with tel[0] holding the phone bits of each
            // record.
            Assert.Equal(3, tre.Length);
            Assert.Equal(CodiceEvento.INSERIMENTO_SETTORE, tre[0].evCod1);
            Assert.Equal(new object[] { CodiceEvento.APERTURA_ZONA, (byte)4, (byte)0x03 }, new object[] { tre[1].evCod1, tre[1].zpu_l, tre[1].tel[0] });
            Assert.Equal(new object[] { CodiceEvento.CHIUSURA_ZONA, (byte)1, (byte)0 }, new object[] { tre[2].evCod1, tre[2].zpu_l, tre[2].tel[0] });
        }
    }
}
