/*
 * Drives CoreLib's NorleNorProtocol and FogSystemProtocol over a real TCP link to a Centrale
 * served by TcpServer, and checks their answers against the bus devices the test holds. The
 * constructor puts both devices on the panel's bus and starts the server, created with port 0 and
 * reached through server.Porta. Each test gets protocol objects through NorleNor() or Fog(). Both
 * open a fresh connection through Connetti, which first closes the earlier ones, and then sign in.
 * Tests set device state directly on sensore, nebbia or centrale before a call, or read it
 * afterwards to confirm what the protocol wrote. Dispose disconnects every link before stopping
 * the server.
 */
using System;
using System.Collections.Generic;
using CoreLib.Connections;
using PanelDevice;
using Xunit;
using NorleNorProtocol = CoreLib.Connections.ProtocolloA4.NorleNorProtocol;
using FogSystemProtocol = CoreLib.Connections.ProtocolloA4.FogSystemProtocol;

namespace Program.Tests
{
    using NorleNor = PanelDevice.NorleNor;   // Xwin's driver stand-ins hold a namespace NorleNor

    // CoreLib's NorleNor and FogSystem calls against the panel stand-in with a NorleNor sensor
    // (number 1, 0xC1) and a FogSystem unit (number 2, 0xF2) on its bus, over TCP.
    public class NorleNorFogTests : IDisposable
    {
        /// <summary>
        /// The customer code passed to the FogSystem sign-in; a different code is refused with -2.
        /// </summary>
        private const int CLIENTE = 123456;
        private readonly Centrale centrale = new Centrale(114, CLIENTE);
        private readonly NorleNor sensore;
        private readonly FogSystem nebbia;
        private readonly TcpServer server;
        /// <summary>
        /// Every connection opened is kept here so that Connetti and Dispose can disconnect it.
        /// </summary>
        private readonly List<TcpConnection> connessioni = new List<TcpConnection>();

        public NorleNorFogTests()
        {
            sensore = new NorleNor(centrale, 1);
            nebbia = new FogSystem(centrale, 2);
            // A device answers only if it is on DispositiviBus. Number 7 is left off, which
            // ADeviceMissingFromTheBusTimesOut relies on.
            centrale.DispositiviBus.Add(sensore);
            centrale.DispositiviBus.Add(nebbia);
            server = new TcpServer(centrale, 0);
            server.Start();
        }

        public void Dispose()
        {
            foreach (TcpConnection c in connessioni)
                c.Disconnect();
            server.Stop();
        }

        // The stand-in serves one client at a time: the previous connection closes first.
        private ProtocolloA4 Connetti()
        {
            foreach (TcpConnection v in connessioni)
                v.Disconnect();
            // Loopback to the port the server actually took.
            TcpConnection c = new TcpConnection("127.0.0.1", server.Porta, 2000, 2000);
            Assert.True(c.Connect());
            connessioni.Add(c);
            return new ProtocolloA4(c);
        }

        private NorleNorProtocol NorleNor(byte numero = 1)
        {
            NorleNorProtocol p = new NorleNorProtocol(Connetti(), numero);
            // The NorleNor sign-in returns 1 on success. Asserting it here stops a test at once if
            // the login fails.
            Assert.Equal(1, p.EffettuaAutenticazione(0, 0));
            return p;
        }

        private FogSystemProtocol Fog()
        {
            FogSystemProtocol p = new FogSystemProtocol(Connetti(), 2);
            // Unlike NorleNor, the FogSystem sign-in also carries the customer code, which must
            // match the panel's.
            Assert.Equal(1, p.EffettuaAutenticazione(CLIENTE, 0, 0));
            return p;
        }

        [Fact]
        public void AuthenticationIsKeptAndTheFogChecksThePanelCode()
        {
            NorleNorProtocol n = NorleNor();
            // Signing in again on the same session still returns 1.
            Assert.Equal(1, n.EffettuaAutenticazione(0, 0));

            Fog();
            // Fog() closes the NorleNor link, and the next connection, with a wrong customer code,
            // gets -2.
            Assert.Equal(-2, new FogSystemProtocol(Connetti(), 2).EffettuaAutenticazione(654321, 0, 0));
        }

        [Fact]
        public void DevicesCurrentScaleAndTypeComeFromTheDevices()
        {
            NorleNorProtocol n = NorleNor();
            int[] stati = n.GetDevices(0);
            // 32 slots. The sensor reports 1 in slot 1, and slot 0 is -1.
            Assert.Equal(32, stati.Length);
            Assert.Equal(1, stati[1]);
            Assert.Equal(-1, stati[0]);
            // Replace makes the check independent of the culture's decimal separator.
            Assert.Equal("0.12", n.GetCurrent().StringValue.Replace(',', '.'));
            Assert.Equal(2.5, n.GetScale());

            // Set on the device before the link opens, so the FogSystem reply carries 4 in slot 5,
            // 0 in slot 2 and -1 elsewhere.
            nebbia.StatiDispositivi[5] = 4;
            FogSystemProtocol f = Fog();
            stati = f.GetDevices(0);
            Assert.Equal(new[] { -1, -1, 0, -1, -1, 4 }, new[] { stati[0], stati[1], stati[2], stati[3], stati[4], stati[5] });
            Assert.Equal(2, f.GetDevType().ByteValue);
            int min, max;
            byte periodo, scala;
            string udm;
            Assert.True(f.GetScale2(out min, out max, out periodo, out scala, out udm));
            Assert.Equal(new object[] { 0, 1000, (byte) 5, (byte) 10, "bar" }, new object[] { min, max, periodo, scala, udm });
        }

        [Fact]
        public void LevelsAlarmModeAndAccountCodeAreSetAndReadBack()
        {
            NorleNorProtocol n = NorleNor();
            // Level 2 starts at 30 on the device. After SetLevel the read returns the new value.
            Assert.Equal(30, n.GetLevel(2));
            Assert.True(n.SetLevel(2, 77));
            Assert.Equal(77, n.GetLevel(2));
            byte modo;
            Assert.True(n.SetAlarmMode(2));
            Assert.True(n.GetAlarmMode(out modo));
            Assert.Equal(2, modo);

            FogSystemProtocol f = Fog();
            Assert.True(f.SetLevel(0, 5));
            Assert.Equal(5, f.GetLevel(0));
            Assert.True(f.SetAccountCode(4321));
            // The device stores the account code as six digits, zero-padded: 4321 becomes
            // "004321".
            Assert.Equal("004321", nebbia.CodiceAccount);
            Assert.True(f.SetConfigSerb(new byte[] { 1, 2 }));
        }

        [Fact]
        public void DateAndTimeFollowThePc()
        {
            // Setting the device clock first proves the first read comes from the device.
            // SetDateTime then sends the PC time, which is checked within two minutes.
            sensore.Orologio = new DateTime(2021, 5, 6, 7, 8, 0);
            NorleNorProtocol n = NorleNor();
            Assert.Equal(new DateTime(2021, 5, 6, 7, 8, 0), n.GetDateTime());
            Assert.True(n.SetDateTime());
            Assert.True(Math.Abs((n.GetDateTime() - DateTime.Now).TotalMinutes) < 2);

            FogSystemProtocol f = Fog();
            Assert.True(f.SetDateTime());
            Assert.True(Math.Abs((f.GetDateTime() - DateTime.Now).TotalMinutes) < 2);
        }

        [Fact]
        public void RecordsBecomeSamplesAndTheLibraryIsCleared()
        {
            NorleNorProtocol n = NorleNor();
            NorleNorProtocol.Record[] registrazioni = n.AskRecList(10);
            // Record 2 comes before record 1, and the first entry carries the date of
            // Registrazioni[1].
            Assert.Equal(new[] { 2, 1 }, Array.ConvertAll(registrazioni, r => r.num));
            Assert.Equal(sensore.Registrazioni[1].Data, registrazioni[0].dt);

            NorleNorProtocol.HpRet temp, tp, alim;
            // Record 2 yields two series of 50 values, and the out parameters come back filled.
            NorleNorProtocol.RecordValue[] valori = n.AskRecord(2, out temp, out tp, out alim);
            Assert.Equal(2, valori.Length);
            Assert.Equal(50, valori[0].ht_serie.Count);
            Assert.Equal(200, valori[0].ht_serie[25]);
            Assert.Equal(21.5, temp.DuobleValue);
            Assert.True(tp.isSetted && alim.isSetted);

            // Copying record 2 with type 1 makes it appear in AskSampleList(1) as FALSO_ALLARME.
            // After DeleteSample, list 1 is empty but list 0 still holds one sample, and only
            // DeleteLibrary empties list 0.
            Assert.True(n.CopyToSample(2, 1));
            NorleNorProtocol.Sample[] falsi = n.AskSampleList(1);
            Assert.Single(falsi);
            Assert.Equal(NorleNorProtocol.Sample.Tipo_Sample.FALSO_ALLARME, falsi[0].tipo);
            Assert.Equal(200, n.AskSample(falsi[0].num)[0].ht_serie[25]);
            Assert.True(n.DeleteSample(falsi[0].num));
            Assert.Empty(n.AskSampleList(1));
            Assert.Single(n.AskSampleList(0));
            Assert.True(n.DeleteLibrary());
            Assert.Empty(n.AskSampleList(0));
        }

        [Fact]
        public void StatusAndSignalStreamsReachTheCallerUntilEndOp()
        {
            NorleNorProtocol n = NorleNor();
            List<PacchettoA4> ricevuti = new List<PacchettoA4>();
            // The callback gets each packet of the stream until the end of the operation. NorleNor
            // status sends six commands, and the third carries "35%".
            Assert.True(n.AskStatus(p => ricevuti.Add(p)));
            Assert.Equal(new byte[] { 0xA6, 0xA5, 0xA7, 0xA8, 0xAB, 0x54 }, ricevuti.ConvertAll(p => (byte) p.Cmd).ToArray());
            Assert.Equal("35%", NorleNorProtocol.HpRet.GetData(ricevuti[2].Data).StringValue);
            ricevuti.Clear();
            Assert.True(n.AskSignal(p => ricevuti.Add(p)));
            // The signal stream delivers three packets.
            Assert.Equal(3, ricevuti.Count);

            FogSystemProtocol f = Fog();
            ricevuti.Clear();
            Assert.True(f.AskStatus(p => ricevuti.Add(p)));
            Assert.Equal(4, ricevuti.Count);
            // FoggyRet is decoded from the packet's second byte plus its third byte wrapped in an
            // array.
            Assert.Equal("85%", FogSystemProtocol.FoggyRet.GetData(ricevuti[0].Data[1], new[] { ricevuti[0].Data[2] }).StringValue);
        }

        [Fact]
        public void RefusedRequestsGiveTheCallsErrorResults()
        {
            // Before signing in, every request is refused and each call returns its error value:
            // -1, an empty array or DateTime.MinValue.
            NorleNorProtocol n = new NorleNorProtocol(Connetti(), 1);
            Assert.Equal(-1, n.GetLevel(0));
            Assert.Empty(n.GetDevices(0));
            Assert.Equal(DateTime.MinValue, n.GetDateTime());
            Assert.Equal(1, n.EffettuaAutenticazione(0, 0));
            // After signing in, a level index equal to NUMERO_LIVELLI is out of range and still
            // gives -1, as do sample and record 99.
            Assert.Equal(-1, n.GetLevel(DispositivoBus.NUMERO_LIVELLI));
            Assert.False(n.DeleteSample(99));
            Assert.Empty(n.AskRecord(99, out _, out _, out _));

            FogSystemProtocol f = Fog();
            // A negative account code and level 99 are refused with false.
            Assert.False(f.SetAccountCode(-5));
            Assert.False(f.SetLevel(99, 1));

            // With SoloTempoReale set on the panel, the sign-in itself returns -1.
            centrale.SoloTempoReale = true;
            Assert.Equal(-1, new NorleNorProtocol(Connetti(), 1).EffettuaAutenticazione(0, 0));
        }

        [Fact]
        public void ADeviceMissingFromTheBusTimesOut()
        {
            ProtocolloA4 pa4 = Connetti();
            // Lowered to 300 so that each unanswered request gives up quickly.
            pa4.GetConnection().ReciveTimeout = 300;
            NorleNorProtocol assente = new NorleNorProtocol(pa4, 7);
            Assert.Equal(-1, assente.EffettuaAutenticazione(0, 0));
            Assert.Equal(-1, assente.GetLevel(0));
            // An absent device gives -1, false or null, not the empty results of a refused
            // request.
            Assert.False(assente.AskStatus(null));
            Assert.Null(assente.AskSampleList(0));
        }
    }
}
