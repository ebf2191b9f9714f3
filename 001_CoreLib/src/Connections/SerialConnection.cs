/*
 * Wraps a SerialPort behind the IConnectable members. The constructors only configure the port;
 * Connect opens it and Disconnect closes it, each reporting failure as false instead of throwing.
 * The timeouts, the binary reader and the binary writer pass straight through to the port, and the
 * reader and writer are offered only while the port is open.
 */
using System;
using System.IO.Ports;
using System.IO;

namespace CoreLib.Connections
{
    public class SerialConnection : IConnectable
    {

        SerialPort serial;
        private int reciveTimeout = 30000;
        private int sendTimeout = 30000;
        public SerialConnection(string comPort, int baudRate, int dataBits, Parity parity, StopBits stopBits, Handshake controlloFlusso)
        {
            InitPort(comPort, baudRate, dataBits, parity, stopBits, controlloFlusso);
        }

        public SerialConnection(string comPort, int baudRate)
        {
            // The short form uses 8 data bits, no parity, one stop bit and no flow control.
            InitPort(comPort, baudRate, 8, Parity.None, StopBits.One, Handshake.None);
        }

        private void InitPort(string comPort, int baudRate, int dataBits, Parity parity, StopBits stopBits, Handshake controlloFlusso)
        {
            serial = new SerialPort();
            serial.PortName = comPort;
            serial.BaudRate = baudRate;
            serial.DataBits = dataBits;
            serial.Parity = parity;
            serial.StopBits = stopBits;
            serial.Handshake = controlloFlusso;
            serial.ReadTimeout = 5000;
            serial.DtrEnable = true;
            serial.RtsEnable = true;
            // Read and write timeouts both end up at 30000 ms, which is 30 seconds. The
            // ReciveTimeout and SendTimeout properties can change them later.
            serial.ReadTimeout = reciveTimeout;
            serial.WriteTimeout = sendTimeout;
        }

        public override bool Connect()
        {
            try
            {
                // Open throws for a missing, busy or already open port, and every such failure
                // becomes false.
                serial.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override bool Disconnect()
        {
            try
            {
                serial.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override bool IsConnected
        {
            get
            {
                return serial.IsOpen;
            }
        }

        public override int ReciveTimeout
        {
            get
            {
                return serial.ReadTimeout;
            }
            set
            {
                serial.ReadTimeout = value;
            }
        }

        public override int SendTimeout
        {
            get
            {
                return serial.WriteTimeout;
            }
            set
            {
                serial.WriteTimeout = value;
            }
        }

        public override BinaryReader ReciveStrem
        {
            get
            {
                if (IsConnected)
                {
                    // Each read creates a new reader over the same BaseStream, and disposing one
                    // of these readers also closes that stream. Returns null while the port is
                    // closed.
                    return new BinaryReader(serial.BaseStream);
                }
                else
                    return null;
            }
        }

        public override BinaryWriter SendStrem
        {
            get
            {
                if (IsConnected)
                {
                    return new BinaryWriter(serial.BaseStream);
                }
                else
                    return null;
            }
        }




    }
}
