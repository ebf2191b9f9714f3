/*
 * These tests start from an EEPROM image, work the real controls of the programming panel through
 * reflection with Campo, and check the outcome through Byte, which serialises the whole image and
 * reads one address. Modal dialogs opened by the code are answered by Risposte, a Windows Forms
 * timer that hands each newly visible modal form to the next queued action; Bottone and Codice
 * build the usual answers. The constructor creates the two tables that Xtream6Class reads and
 * writes, so Init and Close run even on an empty database. Riga, Immagine and Salvate seed and
 * count rows for those Init and Close tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CoreLib.EEProm;
using QSoft.QDB3;
using Xtream6;
using Xtream6.EEprom;
using Xtream6.Windows.Panels;
using Xunit;
using static Xtream6.EEprom.CustomBitmaps;

namespace Program.Tests
{
    /// <summary>
    /// The offline programming panel (ctrlProgrammaEE) on an image, and Xtream6Class's Init and
    /// Close against the test database. All in the "db" collection: they share the library's
    /// statics and Application.OpenForms, so they run one at a time.
    /// </summary>
    [Collection("db")]
    public class Xtream6PanelTests
    {
        /// <summary>
        /// The DbFixture is not kept; asking for it makes xUnit set up the collection fixture
        /// before this constructor runs.
        /// </summary>
        public Xtream6PanelTests(DbFixture db)
        {
            using (QDB q = new QDB())
            {
                // IF NOT EXISTS lets every test instance run this again on the shared database;
                // rows stay between tests, so each Init and Close test uses a client code of its
                // own.
                q.ExecuteQuery("CREATE TABLE IF NOT EXISTS log_eeprom_centrali (codice_cliente INT, TimeStamp VARCHAR(20), codice_centrale INT, versione INT, descrizione VARCHAR(255), eeprom LONGTEXT, TimeStampSincronizzazione VARCHAR(20), log_eeprom_centrali_exported_ INT, PRIMARY KEY (codice_cliente, TimeStamp))");
                q.ExecuteQuery("CREATE TABLE IF NOT EXISTS centrali (codice INT, versione INT, descrizione VARCHAR(255), EEPromDefault LONGTEXT)");
            }
        }

        internal static T Campo<T>(object o, string nome)
        {
            // Looks the field up on the runtime type only; a misspelled name makes GetField return
            // null and the call throw NullReferenceException, and a wrong T throws
            // InvalidCastException.
            return (T)o.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Answers in turn the modal dialogs that the code shows while it lives (a human's clicks);
        /// one more than expected is cancelled. Viste names every dialog seen. A dialog shown again
        /// (a file dialog keeps its window) is answered again.
        /// </summary>
        internal sealed class Risposte : IDisposable
        {
            /// <summary>
            /// One action per expected dialog, used strictly in the order given.
            /// </summary>
            private readonly Queue<Action<Form>> attese;
            /// <summary>
            /// Without this set, a dialog still open on the next tick would be answered a second
            /// time.
            /// </summary>
            private readonly HashSet<Form> fatte = new HashSet<Form>();
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread through the message loop that
            /// ShowDialog keeps pumping, so the handler runs while the test is blocked in
            /// ShowDialog or PerformClick.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 20 };
            public readonly List<string> Viste = new List<string>();

            public Risposte(params Action<Form>[] risposte)
            {
                attese = new Queue<Action<Form>>(risposte);
                timer.Tick += delegate
                {
                    // Pruning hidden forms first makes a dialog shown again eligible for the next
                    // answer.
                    fatte.RemoveWhere(f => !f.Visible);
                    // The copy is needed because answering a dialog can close it and change
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f.Modal && f.Visible && fatte.Add(f))
                        {
                            Viste.Add(f.GetType().Name);
                            // Any dialog beyond the queue is cancelled, so an unexpected one shows
                            // up in Viste instead of blocking the test.
                            if (attese.Count > 0)
                                attese.Dequeue()(f);
                            else
                                f.DialogResult = DialogResult.Cancel;
                            // At most one dialog is handled per tick, so a dialog opened by an
                            // answer waits for the next tick, 20 ms later.
                            return;
                        }
                };
                timer.Start();
            }

            public void Dispose()
            {
                // Dialogs shown after disposal are no longer answered, which is why tests check
                // Viste inside the using block.
                timer.Dispose();
            }
        }

        internal static Action<Form> Bottone(DialogResult r)
        {
            // Setting DialogResult on a modal form closes it with that result.
            return f => f.DialogResult = r;
        }

        private static Action<Form> Codice(string codice)
        {
            return f =>
            {
                // The same code goes into both boxes before btnOk is clicked.
                Campo<TextBox>(f, "txtCode1").Text = codice;
                Campo<TextBox>(f, "txtCode2").Text = codice;
                Campo<Button>(f, "btnOk").PerformClick();
            };
        }

        /// <summary>The panel on ee in a window shown as Xwin shows it, on the tab page named.</summary>
        private static ctrlProgrammaEE Pannello(Form host, Xtream6EEprom ee, string pagina)
        {
            ctrlProgrammaEE p = new ctrlProgrammaEE(ee);
            p.Dock = DockStyle.Fill;
            host.Controls.Add(p);
            // The tab is chosen only after the host window is shown, as a user would see it.
            host.Show();
            Campo<TabControl>(p, "tabControlMain").SelectedTab = Campo<TabPage>(p, pagina);
            return p;
        }

        private static byte Byte(Xtream6EEprom ee, BITMAP_N b)
        {
            // The whole image is serialised on every call, so the assertion sees the byte as it
            // would be written, not just the field object's own value.
            return ee.ToByteArray()[b.Address];
        }

        [Fact]
        public void AFlagComboWritesItsValueAndAMaskedOneOnlyItsBits()
        {
            Libreria.Parametri(1, 114);
            Xtream6EEprom ee = new Xtream6EEprom();
            Dati_zona z3 = ee.dati_zona[2];
            // Zone 3 starts at type 45 and the profile option at 0xF1, so the combo must first
            // show the entry whose value is 45.
            z3.tipo.IntValue = 45;
            ee.parametriProfiloUtente[0].opzioni[3].IntValue = 0xF1;
            using (Form host = new Form())
            {
                ctrlProgrammaEE p = Pannello(host, ee, "tabPageZone");
                Campo<ListBox>(p, "lstZoneLogiche").SelectedIndex = 2;
                ComboBox tipo = Campo<ComboBox>(p, "cmbZoneTipo");
                Assert.Equal(45, z3.FLAG_TIPO[tipo.SelectedIndex].IntValue);
                // Choosing the entry whose value is 6 replaces the whole byte.
                tipo.SelectedIndex = Array.FindIndex(z3.FLAG_TIPO, f => f.IntValue == 6);
                Assert.Equal(6, Byte(ee, z3.tipo));

                Campo<TabControl>(p, "tabControlMain").SelectedTab = Campo<TabPage>(p, "tabPageCodici");
                Campo<ComboBox>(p, "cmbCodiciStatoStettori").SelectedIndex = 1;
                // 0xF1 becomes 0xF3: index 1 sets bit 1, while the high bits 0xF0 and bit 0 are
                // kept.
                Assert.Equal(0xF3, Byte(ee, ee.parametriProfiloUtente[0].opzioni[3]));
            }
        }

        [Fact]
        public void ABitCheckboxSetsAndClearsOneBit()
        {
            Libreria.Parametri(1, 114);
            Xtream6EEprom ee = new Xtream6EEprom();
            // 0x21 has bits 0 and 5 set; the checkbox toggles bit 1, giving 0x23 and then 0x21
            // again, and zone 1's byte must stay 0.
            ee.dati_zona[2].attributi_hw.IntValue = 0x21;
            using (Form host = new Form())
            {
                ctrlProgrammaEE p = Pannello(host, ee, "tabPageZone");
                Campo<ListBox>(p, "lstZoneLogiche").SelectedIndex = 2;
                CheckBox test = Campo<CheckBox>(p, "chkZoneTest");
                test.Checked = true;
                Assert.Equal(0x23, Byte(ee, ee.dati_zona[2].attributi_hw));
                Assert.Equal(0, Byte(ee, ee.dati_zona[0].attributi_hw));
                test.Checked = false;
                Assert.Equal(0x21, Byte(ee, ee.dati_zona[2].attributi_hw));
            }
        }

        [Fact]
        public void AUserCodeEqualOrNextToAnotherIsRefused()
        {
            Libreria.Parametri(1, 114);
            Xtream6EEprom ee = new Xtream6EEprom();
            Strutt_codice u2 = ee.codici_utente.utente[1];
            using (Form host = new Form())
            {
                ctrlProgrammaEE p = Pannello(host, ee, "tabPageCodici");
                ListBox utenti = Campo<ListBox>(p, "lstNumCodiceCliente");
                Button imposta = Campo<Button>(p, "btnSetCodeCliente");
                // First click sets user 1 to 1234; on user 2, 1234 is refused and its box
                // confirmed, then 1235 is refused and confirmed, and finally 5678 is accepted.
                using (Risposte r = new Risposte(Codice("1234"), Codice("1234"), Bottone(DialogResult.OK),
                    Codice("1235"), Bottone(DialogResult.OK), Codice("5678")))
                {
                    imposta.PerformClick();
                    utenti.SelectedIndex = 1;
                    imposta.PerformClick();
                    imposta.PerformClick();
                    // After both refusals user 2's length and first digit byte are still 0.
                    Assert.Equal(0, Byte(ee, u2.lungh));
                    Assert.Equal(0, Byte(ee, u2.cifre[0]));
                    imposta.PerformClick();
                    Assert.Equal(new[] { "FrmInsertCode", "FrmInsertCode", "MessageBoxForm", "FrmInsertCode", "MessageBoxForm", "FrmInsertCode" }, r.Viste);
                }
                Assert.Equal(4, Byte(ee, u2.lungh));
                // 5678 is stored two digits per byte with the earlier digit in the low nibble:
                // 0x65 holds 5 and 6, 0x87 holds 7 and 8, and the unused byte is 0xFF.
                Assert.Equal(new byte[] { 0x65, 0x87, 0xFF }, u2.cifre.Select(c => Byte(ee, c)).ToArray());
                Assert.Equal(4, Byte(ee, ee.codici_utente.utente[0].lungh));
            }
        }

        [Fact]
        public void AZoneWordFromTheShippedListIsSavedAndAMessageCodeSetsItsNinthBit()
        {
            // Italian is selected so the shipped word list contains CUCINA.
            Libreria.Parametri(1, 114).GestoreLingua.language_id = "it";
            Xtream6EEprom ee = new Xtream6EEprom();
            // Zone 3's line byte starts at 0x05, which must survive the fast channel change.
            ee.fast_sia_def.ch_linee[2].IntValue = 0x05;
            using (Form host = new Form())
            {
                ctrlProgrammaEE p = Pannello(host, ee, "tabPageTelefonico");
                Assert.Contains(Campo<ListView>(p, "lstTelParole").Items.Cast<ListViewItem>(), i => i.Text == "CUCINA");
                ListBox zone = Campo<ListBox>(p, "lstTelZone");
                ComboBox parola1 = Campo<ComboBox>(p, "cmbTelParola1"), parola2 = Campo<ComboBox>(p, "cmbTelParola2");
                zone.SelectedIndex = 2;
                parola1.SelectedItem = parola1.Items.Cast<CoreLib.Class.Utils.CmbItem>().First(i => i.valore == "CUCINA");
                parola2.SelectedItem = parola2.Items.Cast<CoreLib.Class.Utils.CmbItem>().First(i => (int)i.chiave == 376);
                Assert.Equal(15, Byte(ee, ee.voc_def[2].voc_parole[0]));
                // Key 376 does not fit a byte: 376 - 256 = 120 goes into the second word byte, and
                // voc_parole_aux becomes 2, bit 1 for the second word.
                Assert.Equal(376 - 256, Byte(ee, ee.voc_def[2].voc_parole[1]));
                Assert.Equal(2, Byte(ee, ee.voc_def[2].voc_parole_aux));
                // the fast channel is bits 5-7 of the zone's line byte, shown one up; the code below stays
                Campo<NumericUpDown>(p, "numTelFast").Value = 3;
                // Entered 3 is stored as 2 in bits 5-7: 2 << 5 = 0x40, ORed with 0x05 gives 0x45.
                Assert.Equal(2 << 5 | 0x05, Byte(ee, ee.fast_sia_def.ch_linee[2]));
                zone.SelectedIndex = 0;
                // Leaving zone 3 and coming back reloads the combos from the image, so the aux bit
                // must turn 120 back into key 376.
                zone.SelectedIndex = 2;
                Assert.Equal("CUCINA", parola1.Text);
                Assert.Equal(376, (int)((CoreLib.Class.Utils.CmbItem)parola2.SelectedItem).chiave);
            }
        }

        [Fact]
        public void CopyZoneCopiesZone1OnlyToTheZoneChecked()
        {
            Libreria.Parametri(1, 114);
            Xtream6EEprom ee = new Xtream6EEprom();
            Dati_zona z1 = ee.dati_zona[0], z6 = ee.dati_zona[5];
            // Zone 1 gets distinct values in several fields and zone 6 its own physical zone, so
            // the final comparison shows exactly which bytes moved.
            z1.zona_fisica.IntValue = 0x0101;
            z1.tipo.IntValue = 6;
            z1.attributi.IntValue = 0x0203;
            z1.rele_satP2.IntValue = 0x80;
            z1.oc[7].IntValue = 4;
            z6.zona_fisica.IntValue = 0x0606;
            // Taken before the panel opens, so any other byte the copy changes makes the
            // comparison fail.
            byte[] prima = ee.ToByteArray();
            using (Form host = new Form())
            {
                ctrlProgrammaEE p = Pannello(host, ee, "tabPageZone");
                Campo<ListBox>(p, "lstZoneLogiche").SelectedIndex = 0;
                Action<Form> zona6 = f =>
                {
                    CheckedListBox lista = Campo<CheckedListBox>(f, "chkLista");
                    for (int i = 0; i < lista.Items.Count; i++)
                        lista.SetItemChecked(i, (int)((CoreLib.Class.Utils.CmbItem)lista.Items[i]).chiave == 5);
                    Campo<Button>(f, "btnOk").PerformClick();
                };
                using (Risposte r = new Risposte(zona6))
                {
                    Campo<Button>(p, "btnCopyZona").PerformClick();
                    Assert.Equal(new[] { "FrmCopyProg" }, r.Viste);
                }
            }
            // all of zone 1 but its physical zone and filler, to zone 6 alone
            byte[] atteso = (byte[])prima.Clone();
            // The length is filler's address minus tipo's in zone 6, so zona_fisica and filler lie
            // outside the copied span.
            Array.Copy(prima, z1.tipo.Address, atteso, z6.tipo.Address, z6.filler.Address - z6.tipo.Address);
            Assert.Equal(atteso, ee.ToByteArray());
        }

        private static Xtream6Class Apri(int cliente)
        {
            Xtream6Class lib = new Xtream6Class();
            // 108 matches the codice and codice_centrale of the rows seeded by the tests below.
            lib.Init(Libreria.Parametri(cliente, 108));
            return lib;
        }

        private static void Riga(string tabella, params object[] nomiValori)
        {
            QParam param = new QParam();
            // Arguments alternate column name and value; an odd count throws
            // IndexOutOfRangeException.
            for (int i = 0; i < nomiValori.Length; i += 2)
                param.Add((string)nomiValori[i], nomiValori[i + 1]);
            using (QDB q = new QDB())
                Assert.True(q.Insert(tabella, param));
        }

        private static string Immagine(int tipoZona1)
        {
            Xtream6EEprom ee = new Xtream6EEprom();
            // Only zone 1's type differs between images, so that one value tells which row Init
            // loaded.
            ee.dati_zona[0].tipo.IntValue = tipoZona1;
            return Convert.ToBase64String(ee.ToByteArray());
        }

        [Fact]
        public void InitLoadsTheLatestSaveElseThePanelDefaultElseTheBuiltIn()
        {
            Xtream6Class lib = Apri(9001);
            Assert.Equal(new Xtream6EEprom().ToByteArray(), lib.Eeprom.ToByteArray());
            // last_save_crc matches the loaded image's CRC.
            Assert.Equal(lib.Eeprom.GetGCRC(), Xtream6Class.last_save_crc);

            Riga("centrali", "codice", 108, "versione", 256, "descrizione", "Xtream6", "EEPromDefault", Immagine(1));
            // Of the two default rows for 108, the one with versione 256 and type 1 is expected to
            // be loaded.
            Riga("centrali", "codice", 108, "versione", 255, "descrizione", "altra versione", "EEPromDefault", Immagine(2));
            lib = Apri(9001);
            Assert.Equal(1, ((Xtream6EEprom)lib.Eeprom).dati_zona[0].tipo.IntValue);

            // The timestamps are digit strings of one width, so text order is time order; client
            // 9001's newest row (type 6) must beat its older one (type 5), and client 9002's later
            // row must be ignored.
            Riga("log_eeprom_centrali", "codice_cliente", 9001, "TimeStamp", "20240101000000000", "codice_centrale", 108, "versione", 256, "descrizione", "nuova", "eeprom", Immagine(6));
            Riga("log_eeprom_centrali", "codice_cliente", 9001, "TimeStamp", "20230101000000000", "codice_centrale", 108, "versione", 256, "descrizione", "vecchia", "eeprom", Immagine(5));
            Riga("log_eeprom_centrali", "codice_cliente", 9002, "TimeStamp", "20250101000000000", "codice_centrale", 108, "versione", 256, "descrizione", "altro cliente", "eeprom", Immagine(7));
            lib = Apri(9001);
            Assert.Equal(6, ((Xtream6EEprom)lib.Eeprom).dati_zona[0].tipo.IntValue);
            Assert.Equal("nuova", lib.Eeprom.__DESCRIZIONE);
            Assert.Equal(lib.Eeprom.GetGCRC(), Xtream6Class.last_save_crc);
        }

        [Fact]
        public void CloseAsksOnlyWhenTheImageChangedAndSavesOnYes()
        {
            Xtream6Class lib = Apri(9003);
            using (Risposte r = new Risposte())
            {
                // With the image unchanged Close returns true and shows no dialog.
                Assert.True(lib.Close());
                Assert.Empty(r.Viste);
            }

            ((Xtream6EEprom)lib.Eeprom).dati_zona[0].tipo.IntValue = 9;
            using (Risposte r = new Risposte(Bottone(DialogResult.Cancel), Bottone(DialogResult.No), Bottone(DialogResult.Yes)))
            {
                // Cancel keeps the image open (false), No closes without saving (true, no row),
                // and Yes saves one row and closes.
                Assert.False(lib.Close());
                Assert.True(lib.Close());
                Assert.Equal(0, Salvate(9003));
                Assert.True(lib.Close());
                Assert.Equal(new[] { "MessageBoxForm", "MessageBoxForm", "MessageBoxForm" }, r.Viste);
            }
            Assert.Equal(1, Salvate(9003));
            Assert.Equal(lib.Eeprom.GetGCRC(), Xtream6Class.last_save_crc);
            // A fresh Init for the same client reads the saved type 9 back from the log table.
            Assert.Equal(9, ((Xtream6EEprom)Apri(9003).Eeprom).dati_zona[0].tipo.IntValue);
        }

        private static int Salvate(int cliente)
        {
            using (QDB q = new QDB())
                return Convert.ToInt32(q.ExecuteScalar("SELECT COUNT(*) FROM log_eeprom_centrali WHERE codice_cliente=@codice_cliente", new QParam("codice_cliente", cliente)));
        }
    }
}
