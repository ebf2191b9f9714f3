/*
 * Runs the whole Sync\IN import against the database and checks the tables, the emptied inbox and
 * the log that result. Each test writes input files with Scrivi, or builds a zip, and then calls
 * Importa. Importa unpacks zips, reloads the definitions, creates the tables and hands each kind
 * of file to DataLoader in a fixed order, deleting every file once its loader returns. Leggi reads
 * the outcome back through a fresh QDB. The constructor must run first: it copies the definitions,
 * drops their tables and moves the current directory into the folder that every relative path here
 * depends on. Dispose moves the directory back before deleting that folder.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using QSoft;
using QSoft.QDB3;
using Xunit;
using Xwin;
using Xwin.Class;

namespace Program.Tests
{
    // The import of Sync\IN as FrmMain.bgw_import_DoWork joins it (zips, Defs\IN tables, then
    // DataLoader's txt/arc, rep, iup, del, xml, bin and sql files), in a working folder of its own.
    [Collection("db")]
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder and never
        /// sees files left behind by another.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "xwin-import-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The initializer runs before the constructor body changes the directory, so this holds
        /// the directory Dispose must return to.
        /// </summary>
        private readonly string cwd = Directory.GetCurrentDirectory();

        public ImportTests(DbFixture db)
        {
            // The definitions are taken from the test output folder, so the tests use the .def
            // files deployed beside the test assembly.
            string defs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Defs", "IN");
            Directory.CreateDirectory(Path.Combine(dir, "Defs", "IN"));
            Directory.CreateDirectory(Path.Combine(dir, "Defs", "OUT"));
            Directory.CreateDirectory(Path.Combine(dir, "Sync", "IN"));
            using (QDB q = new QDB())
            {
                foreach (string f in Directory.GetFiles(defs))
                {
                    File.Copy(f, Path.Combine(dir, "Defs", "IN", Path.GetFileName(f)));
                    // The table name is the definition's file name without extension. Dropping it
                    // means CreateTableOnDB in Importa rebuilds it from the definition, with no
                    // rows carried over from an earlier test.
                    q.ExecuteQuery("DROP TABLE IF EXISTS " + Path.GetFileNameWithoutExtension(f));
                }
            }
            // From here on Sync\IN, Defs and Log resolve inside dir. The current directory belongs
            // to the whole process, and the "db" collection keeps these tests from running at the
            // same time as the others in it.
            Directory.SetCurrentDirectory(dir);
            // The log lands in dir\Log, where AFileThatCantBeLoadedIsLoggedAndTheOthersLoad reads
            // it back.
            Xwin.Program.gestoreLog = new QLog(Path.Combine(dir, "Log", "Xwin.log"));
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(cwd);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// amministratore reaches LoadXmlData negated, so passing false runs the XML load with true
        /// as its second argument.
        /// </summary>
        private static void Importa(bool amministratore)
        {
            // Zips must be unpacked before the Get*Files listings below are taken, or the files
            // they hold would not be loaded in this run.
            FrmMain.DecomprimiImportZip();
            // These are static fields shared by all tests, so they are reassigned from the current
            // folder on every call.
            Xwin.Program.defIN = new DefLoader(".\\Defs\\IN\\");
            Xwin.Program.defOUT = new DefLoader(".\\Defs\\OUT\\");
            // The tests rely on a second Importa keeping the rows of the first one, since the zip
            // and iup tests import twice into the same table.
            foreach (string def_table_name in Xwin.Program.defIN.ht_def_file.Keys)
                Xwin.Program.defIN.CreateTableOnDB(def_table_name, false, true);

            BackgroundWorker bgw = new BackgroundWorker();
            // BackgroundWorker.ReportProgress throws InvalidOperationException when
            // WorkerReportsProgress is false. The worker itself is never run.
            bgw.WorkerReportsProgress = true;
            DataLoader dl = new DataLoader(Xwin.Program.defIN, bgw);
            // The loops run in this order: whole-table txt first, then rep, iup, del, xml, bin and
            // finally sql, so that SQL statements see the rows just loaded. Each file is deleted
            // after its loader returns. A loader that logs a failure instead of throwing therefore
            // still leaves Sync\IN empty.
            foreach (string f in dl.GetTxtFiles()) { dl.LoadTxtData(f); File.Delete(f); }
            foreach (string f in dl.GetRepFiles()) { dl.LoadRepData(f); File.Delete(f); }
            foreach (string f in dl.GetIupFiles()) { dl.LoadIupData(f); File.Delete(f); }
            foreach (string f in dl.GetDelFiles()) { dl.LoadDelData(f); File.Delete(f); }
            foreach (string f in dl.GetXmlFiles()) { dl.LoadXmlData(f, !amministratore); File.Delete(f); }
            // The bin files come after iup, so the centrali rows they write into already exist
            // when both arrive in the same import.
            foreach (string f in dl.GetBinFiles()) { dl.LoadBinData(f); File.Delete(f); }
            foreach (string f in dl.GetSqlFiles()) { dl.LoadSqlData(f); File.Delete(f); }
        }

        private static void Scrivi(string nome, params string[] righe)
        {
            // The lines are joined with CRLF and a final CRLF is added, so the last record is
            // terminated too. The path is relative to dir.
            File.WriteAllText(Path.Combine("Sync", "IN", nome), string.Join("\r\n", righe) + "\r\n");
        }

        // A clienti line as Defs\IN\clienti.def lays it out.
        private static string Cliente(int codice, string nome, string citta, int centrale, int versione)
        {
            // Fixed-width layout: code right-aligned in 10, then text fields left-aligned in 50,
            // 50, 100 and 30, then centrale, versione and four zeros right-aligned in 5 each. That
            // gives 240 + 6×5 = 270 characters. string.Format pads but never cuts, so values
            // longer than their width would shift every later field.
            return string.Format("{0,10}{1,-50}{2,-50}{3,-100}{4,-30}{5,5}{6,5}{7,5}{7,5}{7,5}{7,5}", codice, nome, citta, "Via Roma 1", "02123", centrale, versione, 0);
        }

        private static DataTable Leggi(string sql)
        {
            using (QDB q = new QDB())
            {
                // The table is read before the using block disposes q.
                q.SetQuery(sql);
                return q.GetDataTable();
            }
        }

        [Fact]
        public void ZipOfATxtReplacesTheWholeTableKeyFirstWins()
        {
            // This first import leaves a row with code 5, which the zipped txt must remove.
            Scrivi("clienti.txt", Cliente(5, "Vecchio", "Roma", 114, 256));
            Importa(true);
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(Path.Combine("Sync", "IN", "dati.zip"))))
            {
                // The entry sits in a subfolder. The assertions show it is still loaded as
                // clienti.txt and that both the zip and the extracted file are removed.
                zip.PutNextEntry(new ZipEntry("archivi/clienti.txt"));
                // Code 1 appears twice and the first line must win. The result is 2 rows, not 3,
                // with "Rossi Mario", Milano and centrale 114 for code 1.
                byte[] b = System.Text.Encoding.ASCII.GetBytes(Cliente(1, "Rossi Mario", "Milano", 114, 256) + "\r\n"
                    + Cliente(2, "Bianchi Anna", "Torino", 108, 256) + "\r\n" + Cliente(1, "Doppione", "Roma", 117, 256) + "\r\n");
                zip.Write(b, 0, b.Length);
            }
            Importa(true);

            DataTable t = Leggi("select * from clienti order by codice");
            Assert.Equal(2, t.Rows.Count);
            Assert.Equal("Rossi Mario", t.Rows[0]["Nome"]);
            Assert.Equal("Milano", t.Rows[0]["Citta"]);
            Assert.Equal(114, Convert.ToInt32(t.Rows[0]["codice_centrale"]));
            Assert.Equal(2, Convert.ToInt32(t.Rows[1]["codice"]));
            Assert.Empty(Directory.GetFiles(Path.Combine("Sync", "IN")));
        }

        [Fact]
        public void RepReplacesTheTableItsNameBeginsWith()
        {
            // clienti.txt loads first. Then clienti.001.rep.txt empties clienti and leaves only
            // its own row, because its name begins with clienti.
            Scrivi("clienti.txt", Cliente(5, "Vecchio", "Roma", 114, 256));
            Scrivi("clienti.001.rep.txt", Cliente(7, "Nuovo", "Bari", 108, 256));
            Importa(true);

            DataTable t = Leggi("select * from clienti");
            Assert.Single(t.Rows);
            Assert.Equal("Nuovo", t.Rows[0]["Nome"]);
        }

        [Fact]
        public void IupOfTheFirstRunGivesThePanelModelsToAnOlderTableThenUpdatesByKey()
        {
            using (QDB q = new QDB())
                q.ExecuteQuery("CREATE TABLE centrali (codice INT, versione INT, PRIMARY KEY (codice, versione))");
            // The iup file shipped with the program is reached by climbing four levels from the
            // test output folder. Its rows are the eleven pairs asserted below.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "003_Xwin", "Sync", "IN", "centrali.iup.txt"),
                Path.Combine("Sync", "IN", "centrali.iup.txt"));
            Importa(true);

            DataRow[] righe = Leggi("select codice, versione, descrizione from centrali order by codice").Select();
            Assert.Equal("108~256 109~256 110~256 111~256 113~256 114~256 115~256 116~256 117~256 998~0 999~0",
                string.Join(" ", Array.ConvertAll(righe, r => r["codice"] + "~" + r["versione"])));
            // "as string ?? """ turns DBNull into an empty string, so a missing description fails
            // the same way an empty one does.
            Assert.All(righe, r => Assert.NotEqual("", r["descrizione"] as string ?? ""));

            // Pair (114,256) already exists and gets a new description, while (120,1) is new, so
            // the count goes from 11 to 12.
            Scrivi("centrali.iup.txt", string.Format("{0,5}{1,5}{2,-100}", 114, 256, "Xtream6 nuova"), string.Format("{0,5}{1,5}{2,-100}", 120, 1, "Prova"));
            Importa(true);
            Assert.Equal(12, Leggi("select * from centrali").Rows.Count);
            Assert.Equal("Xtream6 nuova", Leggi("select descrizione from centrali where codice=114").Rows[0][0]);
        }

        [Fact]
        public void DelDeletesByKey()
        {
            Scrivi("clienti.txt", Cliente(1, "Rossi", "Milano", 114, 256), Cliente(2, "Bianchi", "Torino", 108, 256));
            // Only the 10-wide key field is given. Code 1 is deleted and code 2 stays.
            Scrivi("clienti.del.txt", string.Format("{0,10}", 1));
            Importa(true);

            DataTable t = Leggi("select codice from clienti");
            Assert.Single(t.Rows);
            Assert.Equal(2, Convert.ToInt32(t.Rows[0]["codice"]));
        }

        [Fact]
        public void XmlOfAUserUpdatesOnlyWhereItsTimestampIsNewerAndMarksItsRowsExported()
        {
            using (QDB q = new QDB())
            {
                // The table is created directly, outside Importa, so that two rows can be seeded
                // as already archived with exported flag 0.
                Xwin.Program.defIN = new DefLoader(".\\Defs\\IN\\");
                Xwin.Program.defIN.CreateTableOnDB("log_eeprom_centrali", false, true);
                foreach (int cliente in new[] { 1, 2 })
                {
                    QParam p = new QParam();
                    p.Add("codice_cliente", cliente);
                    p.Add("TimeStamp", "20250101100000000");
                    p.Add("descrizione", "in archivio");
                    p.Add("TimeStampSincronizzazione", "20250201100000000");
                    p.Add("log_eeprom_centrali_exported_", 0);
                    q.Insert("log_eeprom_centrali", p);
                }
            }
            // Every record carries an extra altro element that the table has no column for, and
            // the import must skip it.
            string riga = "<QDB><codice_cliente>{0}</codice_cliente><TimeStamp>20250101100000000</TimeStamp><descrizione>{1}</descrizione>"
                + "<TimeStampSincronizzazione>{2}</TimeStampSincronizzazione><altro>x</altro></QDB>";
            // Client 1's TimeStampSincronizzazione is later than the stored one, so the row is
            // replaced. Client 2's is earlier, so its row is left as it was. Client 3 is new and
            // is inserted. Only rows the import writes get exported flag 1.
            Scrivi("log_eeprom_centrali.xml", "<data>", string.Format(riga, 1, "piu nuova", "20250301100000000"),
                string.Format(riga, 2, "piu vecchia", "20250101100000000"), string.Format(riga, 3, "nuova", "20250101100000000"), "</data>");
            Importa(false);

            DataTable t = Leggi("select descrizione, log_eeprom_centrali_exported_ from log_eeprom_centrali order by codice_cliente");
            Assert.Equal(new object[] { "piu nuova", 1 }, new[] { t.Rows[0][0], Convert.ToInt32(t.Rows[0][1]) });
            Assert.Equal(new object[] { "in archivio", 0 }, new[] { t.Rows[1][0], Convert.ToInt32(t.Rows[1][1]) });
            Assert.Equal(new object[] { "nuova", 1 }, new[] { t.Rows[2][0], Convert.ToInt32(t.Rows[2][1]) });
        }

        [Fact]
        public void BinBecomesTheDefaultImageOfItsPanelAndVersion()
        {
            // Two versions of 114. The numbers in update.114.256.bin select versione 256, so only
            // that row gets the bytes as Base64, and versione 1 stays NULL.
            Scrivi("centrali.iup.txt", string.Format("{0,5}{1,5}{2,-100}", 114, 256, "Xtream6"), string.Format("{0,5}{1,5}{2,-100}", 114, 1, "Xtream6 v1"));
            File.WriteAllBytes(Path.Combine("Sync", "IN", "update.114.256.bin"), new byte[] { 0, 1, 2, 0xFF });
            Importa(true);

            DataTable t = Leggi("select versione, EEPromDefault from centrali order by versione");
            Assert.Equal(DBNull.Value, t.Rows[0]["EEPromDefault"]);
            Assert.Equal(Convert.ToBase64String(new byte[] { 0, 1, 2, 0xFF }), t.Rows[1]["EEPromDefault"]);
        }

        [Fact]
        public void SqlRunsAsIsAfterTheData()
        {
            Scrivi("clienti.txt", Cliente(1, "Rossi", "Milano", 114, 256));
            // This runs in the same Importa as the txt load, after it, so the row exists to
            // update.
            Scrivi("correzione.sql", "UPDATE clienti SET Nome='Corretto' WHERE codice=1");
            Importa(true);

            Assert.Equal("Corretto", Leggi("select Nome from clienti").Rows[0][0]);
        }

        [Fact]
        public void AFileThatCantBeLoadedIsLoggedAndTheOthersLoad()
        {
            // fornitori has no definition. The log shows the loader's DELETE FROM fornitori
            // failing, written in brackets with the statement.
            Scrivi("fornitori.txt", "riga di una tabella senza definizione");
            Scrivi("clienti.txt", Cliente(1, "Rossi", "Milano", 114, 256));
            // The misspelled statement fails and is logged, but giusta.sql still runs afterwards.
            Scrivi("errata.sql", "UPDAT clienti SET Nome='Errato'");
            Scrivi("giusta.sql", "UPDATE clienti SET Citta='Pavia'");
            Importa(true);

            DataRow r = Leggi("select * from clienti").Rows[0];
            Assert.Equal("Rossi", r["Nome"]);
            Assert.Equal("Pavia", r["Citta"]);
            Assert.Empty(Directory.GetFiles(Path.Combine("Sync", "IN")));
            string log = File.ReadAllText(Path.Combine("Log", "Xwin.log"));
            Assert.Contains("[DELETE FROM fornitori]", log);
            Assert.Contains("[UPDAT clienti", log);
        }

        [Fact]
        public void ALineShorterThanItsDefinitionLeavesOutTheColumnsPastItsEnd()
        {
            Scrivi("clienti.txt", Cliente(1, "Rossi", "Milano", 114, 256));
            // The line stops 12 characters into the 50-wide city field. The partly covered city
            // and every column after it keep their values, and only code and name are updated.
            Scrivi("clienti.iup.txt", string.Format("{0,10}{1,-50}{2}", 1, "Rossi Mario", "20100 Milano"));
            Importa(true);

            DataRow r = Leggi("select * from clienti").Rows[0];
            Assert.Equal("Rossi Mario", r["Nome"]);
            Assert.Equal("Milano", r["Citta"]);
            Assert.Equal(114, Convert.ToInt32(r["codice_centrale"]));
            Assert.Equal(256, Convert.ToInt32(r["versione"]));
        }
    }
}
