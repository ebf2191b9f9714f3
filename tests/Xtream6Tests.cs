using System;
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using CoreLib.Class;
using CoreLib.EEProm;
using QSoft;
using Xtream6;
using Xtream6.EEprom;
using Xunit;

namespace Program.Tests
{
    /// <summary>The panel library's statics, as Xwin sets them when it opens a customer's panel.</summary>
    public static class Libreria
    {
        public static MainParameters Parametri(int cliente, int idCentrale)
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "xwin-test");
            System.IO.Directory.CreateDirectory(dir);
            MainParameters mp = new MainParameters(cliente, idCentrale, 256, new QLog(System.IO.Path.Combine(dir, "test.log")),
                new GestoreLingua(false), new QSkin(dir), new QXml(System.IO.Path.Combine(dir, "init.xml")), new Label(), dir);
            Xtream6Class.mainP = mp;
            Xtream6Class.IDCentrale = idCentrale;
            Xtream6Class.VersioneEE = 256;
            return mp;
        }
    }

    [Collection("db")]
    public class Xtream6EEpromTests
    {
        [Fact]
        public void TheImageIs86016BytesWithTheBlocksAtTheirOffsets()
        {
            Libreria.Parametri(1, 114);
            Xtream6EEprom ee = new Xtream6EEprom();
            Assert.Equal(Xtream6EEprom.EEP_PROG_LENGTH, ee.ByteCount);
            Assert.Equal(86016, ee.ToByteArray().Length);
            Assert.Equal(42, ee.NumeroSegmenti(Xtream6EEprom.EEP_SEGMENT_LENGTH));
            Assert.Equal(0x1840, ee.dati_zona[0].ToBitMapArray()[0].Address);
            Assert.Equal(0x6850, ee.oc[0].ToBitMapArray()[0].Address);
            Assert.Equal(0x14900, ee.xethernet.ToBitMapArray()[0].Address);

            byte[] data = ee.ToByteArray();
            BITMAP_N primo = ee.dati_zona[3].ToBitMapArray()[1];
            data[primo.Address] = 0x5A;
            Xtream6EEprom copia = new Xtream6EEprom();
            copia.FromByteArray(data, 0);
            Assert.Equal(0x5A, copia.dati_zona[3].ToBitMapArray()[1].ToByteArray()[0]);
            Assert.Equal(PacchettoA4Crc(data), copia.GetGCRC());
        }

        private static ushort PacchettoA4Crc(byte[] data)
        {
            return CoreLib.Connections.PacchettoA4.GetA4CRC(data, 0, data.Length);
        }
    }
}
