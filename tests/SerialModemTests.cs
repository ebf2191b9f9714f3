/*
 * Links two pseudo-terminals with socat, serves a Centrale through SerialServer on one end,
 * optionally answering calls through a ModemFront with a chosen result, and connects CoreLib's
 * serial or modem connection to the other end. Over either line the A4 protocol opens a session,
 * reads the global CRC and must get the CRC computed over the Centrale's own EEPROM, then says
 * BYE. Connection events go into one list, checked for their exact order. Dispose stops socat and
 * removes the folder that holds both links.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CoreLib.Connections;
using PanelDevice;
using Xunit;

namespace Program.Tests
{
    // CoreLib's SerialConnection and ModemConnection against the panel stand-in on the other end of
    // a socat pty pair (the test host preloads bin/libptylines.so: see stubs/PanelDevice/ptylines.c).
    public class SerialModemTests : IDisposable
    {
        private const int CLIENTE = 123456;
        private readonly string cartella = Path.Combine(Path.GetTempPath(), "xw-seriale-" + Guid.NewGuid().ToString("N"));
        private readonly Process socat;
        private readonly Centrale centrale = new Centrale(114, CLIENTE);
        private readonly List<IConnectable.TipoEvento> eventi = new List<IConnectable.TipoEvento>();
        private readonly string portaPC;

        public SerialModemTests()
        {
            Directory.CreateDirectory(cartella);
            portaPC = Path.Combine(cartella, "pc");
            string latoCentrale = Path.Combine(cartella, "centrale");
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + portaPC + " pty,raw,echo=0,link=" + latoCentrale) { UseShellExecute = false });
            // Polls up to 100 times at 50 ms, about five seconds, until socat has made both links.
            for (int i = 0; i < 100 && !(File.Exists(portaPC) && File.Exists(latoCentrale)); i++)
                Thread.Sleep(50);
            Assert.True(File.Exists(latoCentrale), "socat made no pty pair");
        }

        public void Dispose()
        {
            // Killed only while still running, but waited on either way, so the folder is not
            // deleted under a live socat.
            if (!socat.HasExited)
                socat.Kill();
            socat.WaitForExit();
            Directory.Delete(cartella, true);
        }

        private void AvviaCentrale(ModemFront modem)
        {
            // The server is always started on the "centrale" link, the end opposite portaPC.
            SerialServer linea = new SerialServer(centrale, Path.Combine(cartella, "centrale"));
            linea.Modem = modem;
            linea.Start();
        }

        private ModemConnection Modem(ModemFront.Esito esito)
        {
            AvviaCentrale(new ModemFront { EsitoChiamata = esito });
            ModemConnection m = new ModemConnection(portaPC, 9600, "0123456789");
            // Events are added under a lock on the list itself, and the tests compare the list
            // with the exact expected sequence.
            m.SetEvent(t => { lock (eventi) eventi.Add(t); });
            return m;
        }

        private void LeggeIlCrcDellaCentrale(ProtocolloA4 p)
        {
            // StabilisciConnessione must return 1 for this customer and panel code 114 within
            // 5000.
            Assert.Equal(1, p.StabilisciConnessione(5000, CLIENTE, 114, 0x0100, 0, 0));
            ushort crc;
            Assert.True(p.RequestGlobalCRC(out crc));
            byte[] eeprom = centrale.GetEEprom();
            // The expected CRC is computed over the whole EEPROM buffer the Centrale holds.
            Assert.Equal(PacchettoA4.GetA4CRC(eeprom, 0, eeprom.Length), crc);
            Assert.True(p.SendCmdBYE());
        }

        [Fact]
        public void SerialLineReadsThePanelsEepromCrc()
        {
            AvviaCentrale(null);
            // The plain serial line gets no modem, so it talks A4 directly with no dial and no
            // call events.
            SerialConnection s = new SerialConnection(portaPC, 9600);
            LeggeIlCrcDellaCentrale(new ProtocolloA4(s));
            Assert.True(s.Disconnect());
        }

        [Fact]
        public void ModemDialsConnectsSpeaksA4AndHangsUp()
        {
            ModemConnection m = Modem(ModemFront.Esito.Connect);
            Assert.True(m.Connect());
            LeggeIlCrcDellaCentrale(new ProtocolloA4(m));
            Assert.True(m.Disconnect());
            Assert.False(m.IsConnected);
            // Exactly CALL then DISCONNECT: the A4 exchange itself raises no events.
            Assert.Equal(new[] { IConnectable.TipoEvento.CALL, IConnectable.TipoEvento.DISCONNECT }, eventi.ToArray());
        }

        [Theory]
        [InlineData(ModemFront.Esito.Busy, IConnectable.TipoEvento.BUSY)]
        [InlineData(ModemFront.Esito.NoCarrier, IConnectable.TipoEvento.NO_CARRIER)]
        public void FailedCallReturnsFalseAfterItsEvent(ModemFront.Esito esito, IConnectable.TipoEvento evento)
        {
            // Each modem result is expected to raise its own event after CALL, as the inline data
            // pairs them.
            ModemConnection m = Modem(esito);
            Assert.False(m.Connect());
            Assert.Equal(new[] { IConnectable.TipoEvento.CALL, evento }, eventi.ToArray());
            // the port is closed again, so a retry dials instead of taking the dead line as open
            Assert.False(m.IsConnected);
        }
    }
}
