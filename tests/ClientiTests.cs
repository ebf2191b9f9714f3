/*
 * Drives Xwin's customer archive from its main menu as a Sessione logged in as ADMIN, over
 * centrali and clienti tables seeded by Archivio with four panel types and three customers. Each
 * test chains the windows it expects to meet, in the order written, and acts on each one. Righe,
 * Scheda and Schermo turn the grid, the customer form and the current state into strings that are
 * collected and compared in order at the end. The save test instead reads the clienti table back
 * through QDB and checks the values column by column.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using QSoft.QDB3;
using Xunit;
using Xwin;
using Xwin.Class;

namespace Program.Tests
{
    /// <summary>The customer archive and the opening of a customer's panel, from Xwin's menu.</summary>
    [Collection("db")]
    public class ClientiTests
    {
        public ClientiTests(DbFixture db)
        {
        }

        /// <summary>Xwin started as ADMIN over centrali and clienti made from the shipped Defs\IN.</summary>
        private static Sessione Archivio()
        {
            Sessione s = new Sessione("ADMIN", "NOPASSWORD");
            DefLoader def = new DefLoader(".\\Defs\\IN\\");
            def.CreateTableOnDB("centrali", true, true);
            def.CreateTableOnDB("clienti", true, true);
            using (QDB q = new QDB())
            {
                // Four panel types, each at version 256; the third test expects 120, named
                // Sconosciuta, to be refused with the "Centrale non gestita" message.
                foreach (object[] c in new[] { new object[] { 114, "Xtream6" }, new object[] { 117, "Ncu07" }, new object[] { 115, "Xtream32" }, new object[] { 120, "Sconosciuta" } })
                {
                    QParam p = new QParam();
                    p.Add("codice", c[0]);
                    p.Add("versione", 256);
                    p.Add("descrizione", c[1]);
                    // Insert's result is not checked, so a row already present is passed over; the
                    // stub QDB returns false on a duplicate key rather than throwing.
                    q.Insert("centrali", p);
                }
                // Rossi and Verdi share panel 117 (Ncu07), and only Verdi has a second one, 115;
                // that second panel is what sends him through FrmSceltaCentrale in the third test.
                foreach (object[] c in new[] { new object[] { 1, "Rossi Mario", "Milano", 117, 0 }, new object[] { 2, "Bianchi Anna", "Torino", 120, 0 }, new object[] { 3, "Verdi Luca", "Roma", 117, 115 } })
                {
                    QParam p = new QParam();
                    p.Add("codice", c[0]);
                    // QParam lower-cases names, so Nome and Citta become the columns nome and
                    // citta and the placeholders @nome and @citta.
                    p.Add("Nome", c[1]);
                    p.Add("Citta", c[2]);
                    p.Add("codice_centrale", c[3]);
                    p.Add("versione", 256);
                    p.Add("codice_centrale2", c[4]);
                    // A customer without a second panel gets versione2 0, and one with a second
                    // panel gets 256, the same version as its first.
                    p.Add("versione2", (int)c[4] == 0 ? 0 : 256);
                    // Every seeded customer starts with the flag at 1, so the save test can tell
                    // that a saved customer goes back to 0 while untouched Bianchi keeps 1.
                    p.Add("clienti_exported_", 1);
                    q.Insert("clienti", p);
                }
            }
            return s;
        }

        private static string Schermo()
        {
            // Gives the state followed by the current customer's code, e.g. "MOSTRA_CLIENTI 3"
            // after backing out of Verdi's panel choice.
            return Sessione.Stato + " " + FrmMain.gestoreStato.codiceCliente;
        }

        private static string Righe(Form lista)
        {
            List<string> righe = new List<string>();
            // Builds one "name/panel" string per grid row and joins them with ", "; with the seeds
            // this gives "Bianchi Anna/Sconosciuta, Rossi Mario/Ncu07, Verdi Luca/Ncu07".
            foreach (DataGridViewRow r in ((DataGridView)Sessione.Trova(lista, "dgClienti")).Rows)
                righe.Add(r.Cells["colNome"].Value + "/" + r.Cells["colCentrale"].Value);
            return string.Join(", ", righe);
        }

        /// <summary>Types the filter and selects the first customer left.</summary>
        private static void Scegli(Form lista, string filtro)
        {
            Sessione.Scrivi(lista, "txtFiltro", filtro);
            DataGridView dg = (DataGridView)Sessione.Trova(lista, "dgClienti");
            // Rows[0] is the first row the filter left, so every filter used here must leave at
            // least one customer.
            dg.CurrentCell = dg.Rows[0].Cells["colNome"];
        }

        private static string Scheda(Form f)
        {
            TextBox nome = (TextBox)Sessione.Trova(f, "txtNome");
            // Gives state, code, name and whether the name box is enabled; a new customer has an
            // empty code and name, hence the three spaces in "NUOVO_CLIENTE   True".
            return Sessione.Stato + " " + Sessione.Trova(f, "txtCodice").Text + " " + nome.Text + " " + nome.Enabled;
        }

        private static void Centrale(Form f, string combo, int codice)
        {
            ComboBox cmb = (ComboBox)Sessione.Trova(f, combo);
            // Selects the item whose text ends in "(codice / 256)", such as "Xtream32 (115 /
            // 256)"; with no match the selection stays as it was, and with several matches the
            // last one wins.
            foreach (object v in cmb.Items)
                if (v.ToString().EndsWith("(" + codice + " / 256)"))
                    cmb.SelectedItem = v;
        }

        [Fact]
        public void TheListLeadsFromTheSelectedCustomerToItsViewEditAndPanelAndToANewOne()
        {
            // Collects one string per checkpoint; the Assert at the end compares them in this
            // order.
            List<string> visto = new List<string>();
            using (Sessione s = Archivio())
            {
                s.Menu("btnClienti")
                    .Su("FrmListaClienti", f =>
                    {
                        visto.Add(Righe(f));
                        // Torino is only Bianchi's city, and the expected second entry holds her
                        // row alone, so the filter must reach the city as well as the name.
                        Scegli(f, "Torino");
                        visto.Add(Righe(f));
                        // Showing opens FrmNewCli with the name box disabled, as the expected
                        // "False" records.
                        Sessione.Clic(f, "btnMostra");
                    })
                    .Su("FrmNewCli", f =>
                    {
                        visto.Add(Scheda(f));
                        Sessione.Clic(f, "btnAnnulla");
                    })
                    .Su("FrmListaClienti", f =>
                    {
                        Scegli(f, "Rossi");
                        // Modify opens the same FrmNewCli form, but with the name box enabled.
                        Sessione.Clic(f, "btnModifica");
                    })
                    .Su("FrmNewCli", f =>
                    {
                        visto.Add(Scheda(f));
                        Sessione.Clic(f, "btnAnnulla");
                    })
                    .Su("FrmListaClienti", f => Sessione.Clic(f, "btnNuovo"))
                    .Su("FrmNewCli", f =>
                    {
                        visto.Add(Scheda(f));
                        Sessione.Clic(f, "btnAnnulla");
                    })
                    .Su("FrmListaClienti", f =>
                    {
                        Scegli(f, "Rossi");
                        // Rossi has only panel 117, so the test expects the panel window straight
                        // away, with no choice form and with Ncu07 as its title.
                        Sessione.Clic(f, "btnCentrale");
                    })
                    .Su("FrmCentraleSostituta", f => visto.Add(Schermo() + " " + f.Text))
                    .Esegui();
            }
            Assert.Equal(new[]
            {
                "Bianchi Anna/Sconosciuta, Rossi Mario/Ncu07, Verdi Luca/Ncu07",
                "Bianchi Anna/Sconosciuta",
                "MOSTRA_CLIENTE 2 Bianchi Anna False",
                "MODIFICA_CLIENTE 1 Rossi Mario True",
                "NUOVO_CLIENTE   True",
                "LOAD_CENTRALE 1 Ncu07"
            }, visto);
        }

        [Fact]
        public void ANewCustomerNeedsANameAndANewOrChangedOneIsSavedUnexported()
        {
            using (Sessione s = Archivio())
            {
                // The first save is of a blank new customer: the test expects the Attenzione
                // message, and after OK the same FrmNewCli comes back to be filled in.
                s.Menu("btnClienti")
                    .Su("FrmListaClienti", f => Sessione.Clic(f, "btnNuovo"))
                    .Su("FrmNewCli", f => Sessione.Clic(f, "btnSalva"))
                    .Su("Attenzione", f => Sessione.Premi(f, "OK"))
                    .Su("FrmNewCli", f =>
                    {
                        Sessione.Scrivi(f, "txtNome", "Neri Paolo");
                        Sessione.Scrivi(f, "txtCitta", "Genova");
                        Sessione.Scrivi(f, "txtIndirizzo", "Via Po 1");
                        Sessione.Scrivi(f, "txtTelefono", "010 123");
                        // 114 is Xtream6; the customer saved here becomes codice 4, the next after
                        // the three seeds.
                        Centrale(f, "cmbCentrale", 114);
                        Sessione.Clic(f, "btnSalva");
                    })
                    .Su("FrmListaClienti", f =>
                    {
                        Scegli(f, "Rossi");
                        Sessione.Clic(f, "btnModifica");
                    })
                    .Su("FrmNewCli", f =>
                    {
                        Sessione.Scrivi(f, "txtCitta", "Bergamo");
                        // Gives Rossi a second panel, 115, so the saved row must show
                        // codice_centrale2 115 with versione2 256.
                        Centrale(f, "cmbCentrale2", 115);
                        Sessione.Clic(f, "btnSalva");
                    })
                    .Su("FrmListaClienti", f => { })
                    .Esegui();
            }
            using (QDB q = new QDB())
            {
                q.SetQuery("SELECT * FROM clienti ORDER BY codice");
                // The three seeded customers plus Neri.
                Assert.Equal(4, q.GetDataTable().Rows.Count);
                string[] colonne = { "codice", "Nome", "Citta", "indirizzo", "telefono", "codice_centrale", "versione", "codice_centrale2", "versione2", "clienti_exported_" };
                List<string> righe = new List<string>();
                foreach (int r in new[] { 0, 3 })
                {
                    List<string> valori = new List<string>();
                    foreach (string c in colonne)
                        valori.Add(q.GetRecordString(r, c));
                    righe.Add(string.Join("|", valori));
                }
                // Rows 0 and 3 in codice order are Rossi (1) and Neri (4); Rossi's address and
                // phone were never set and read back as "", since GetRecordString gives "" for
                // DBNull, and both saved rows now carry exported 0.
                Assert.Equal(new[] { "1|Rossi Mario|Bergamo|||117|256|115|256|0", "4|Neri Paolo|Genova|Via Po 1|010 123|114|256|0|0|0" }, righe);
                // Row 1, Bianchi, was not saved, so it keeps the seeded exported flag 1.
                Assert.Equal("1", q.GetRecordString(1, "clienti_exported_"));
            }
        }

        [Fact]
        public void ACustomerWithSeveralPanelsChoosesOneAndAnUnknownPanelLeadsBackToTheList()
        {
            List<string> visto = new List<string>();
            using (Sessione s = Archivio())
            {
                s.Menu("btnClienti")
                    .Su("FrmListaClienti", f =>
                    {
                        // Verdi has panels 117 and 115, so the choice form appears; cancelling it
                        // returns to the list with Verdi still current, giving "MOSTRA_CLIENTI 3".
                        Scegli(f, "Verdi");
                        Sessione.Clic(f, "btnCentrale");
                    })
                    .Su("FrmSceltaCentrale", f => Sessione.Clic(f, "btnAnnulla"))
                    .Su("FrmListaClienti", f =>
                    {
                        visto.Add(Schermo());
                        Scegli(f, "Bianchi");
                        // Bianchi's only panel is 120, Sconosciuta; the test expects a message
                        // instead of a panel window, then the list again with her as the current
                        // customer.
                        Sessione.Clic(f, "btnCentrale");
                    })
                    .Su("Centrale non gestita", f => Sessione.Premi(f, "OK"))
                    .Su("FrmListaClienti", f =>
                    {
                        visto.Add(Schermo());
                        Scegli(f, "Verdi");
                        // This time Xtream32 (115 / 256), Verdi's second panel, is pressed on the
                        // choice form, whose buttons carry description, code and version.
                        Sessione.Clic(f, "btnCentrale");
                    })
                    .Su("FrmSceltaCentrale", f => Sessione.Premi(f, "Xtream32 (115 / 256)"))
                    .Su("FrmCentraleSostituta", f => visto.Add(Schermo() + " " + f.Controls[0].Text.Split('\n')[0]))
                    .Esegui();
            }
            // The last entry keeps only the first line of the panel window's first control, which
            // names panel type, eeprom version and customer.
            Assert.Equal(new[]
            {
                "MOSTRA_CLIENTI 3",
                "MOSTRA_CLIENTI 2",
                "LOAD_CENTRALE 3 Centrale Xtream32 (tipo 115, versione eeprom 256) del cliente 3."
            }, visto);
        }

        [Fact]
        public void AnXtream6CustomerOpensItsPanelWithItsLastSavedImage()
        {
            string caricata = null;
            using (Sessione s = Archivio())
            {
                // Adds the table of saved panel images that this test needs on top of Archivio's
                // two tables.
                new DefLoader(".\\Defs\\IN\\").CreateTableOnDB("log_eeprom_centrali", true, true);
                using (QDB q = new QDB())
                {
                    // Gialli is inserted with raw SQL, which leaves her other columns to the table
                    // defaults; her only panel is 114, Xtream6.
                    q.ExecuteQuery("INSERT INTO clienti (codice, Nome, codice_centrale, versione) VALUES (4, 'Gialli Sara', 114, 256)");
                    // Adds two saved images for customer 4; the second has the larger TimeStamp
                    // string and the description Ultima.
                    foreach (string[] r in new[] { new[] { "20260101000000000", "Vecchia" }, new[] { "20260201000000000", "Ultima" } })
                    {
                        QParam p = new QParam();
                        p.Add("codice_cliente", 4);
                        p.Add("TimeStamp", r[0]);
                        p.Add("codice_centrale", 114);
                        p.Add("versione", 256);
                        p.Add("descrizione", r[1]);
                        // Each image is a zero-filled buffer of 86016 bytes, stored as Base64 text
                        // in eeprom.
                        p.Add("eeprom", System.Convert.ToBase64String(new byte[86016]));
                        q.Insert("log_eeprom_centrali", p);
                    }
                }
                // The chain ends not at a window but at a Quando step that fires once the state
                // reaches LOAD_CENTRALE. That step records the loaded panel object's string form
                // and the description of the image it was given.
                s.Menu("btnClienti")
                    .Su("FrmListaClienti", f =>
                    {
                        Scegli(f, "Gialli");
                        Sessione.Clic(f, "btnCentrale");
                    })
                    .Quando(() => Sessione.Stato == GestioneStato.STATI.LOAD_CENTRALE,
                        () => caricata = FrmMain.gestoreStato.centraleLIB + " " + FrmMain.gestoreStato.centraleLIB.Eeprom.__DESCRIZIONE)
                    .Esegui();
            }
            // The test expects the image with the later TimeStamp, Ultima, to be the one loaded,
            // into an object whose string form is Xtream6.Xtream6Class.
            Assert.Equal("Xtream6.Xtream6Class Ultima", caricata);
        }
    }
}
