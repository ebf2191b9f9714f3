using System;
using CoreLib.EEProm;
using QSoft.QDB3;
using Xunit;

namespace Program.Tests
{
    [Collection("db")]
    public class EEPromDbTests
    {
        class Immagine : EEProm
        {
            public BITMAP16 a = new BITMAP16("a", "");

            public Immagine()
            {
                Append(a);
            }
        }

        public EEPromDbTests(DbFixture db)
        {
            using (QDB q = new QDB())
                q.ExecuteQuery("CREATE TABLE IF NOT EXISTS log_eeprom_centrali (codice_cliente INT, TimeStamp VARCHAR(20), codice_centrale INT, versione INT, descrizione VARCHAR(255), eeprom LONGTEXT, TimeStampSincronizzazione VARCHAR(20), log_eeprom_centrali_exported_ INT, PRIMARY KEY (codice_cliente, TimeStamp))");
        }

        [Fact]
        public void SaveToDBWritesTheImageAndMarksOnlyASyncAsSynchronized()
        {
            Immagine img = new Immagine();
            img.a.IntValue = 0x1234;
            img.SaveToDB(77, 114, 256, "prova");
            System.Threading.Thread.Sleep(5); // a row's key holds its millisecond: two saves within one collide
            img.SaveToDB(77, 114, 256, "letta", true);

            using (QDB q = new QDB())
            {
                q.SetQuery("select * from log_eeprom_centrali where codice_cliente=77 order by TimeStamp");
                Assert.Equal(2, q.GetDataTable().Rows.Count);
                Assert.Equal(Convert.ToBase64String(new byte[] { 0x12, 0x34 }), q.GetRecordString(0, "eeprom"));
                Assert.Equal("", q.GetRecordString(0, "TimeStampSincronizzazione"));
                Assert.NotEqual("", q.GetRecordString(1, "TimeStampSincronizzazione"));
                Assert.Equal("0", q.GetRecordString(1, "log_eeprom_centrali_exported_"));
            }
            Assert.Equal("letta", img.__DESCRIZIONE);
        }
    }
}
