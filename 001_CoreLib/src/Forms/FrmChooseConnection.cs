/*
 * Prefills a TCP, serial or modem choice from the main XML. On OK it checks the inputs, builds the
 * matching connection object and writes every field back. The caller shows the form and then reads
 * premuto_ok and Connection.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using CoreLib.Connections;
using QSoft;

namespace CoreLib.Forms
{
    /// <summary>
    /// Asks how to reach the panel: TCP (host, port), serial port, or modem (port and number).
    /// The choice is kept in init.xml under Connessione.*; Connection is the link it builds.
    /// </summary>
    public partial class FrmChooseConnection : Form
    {
        /// <summary>
        /// Becomes true only after OK passes its checks, just before the form closes; every other
        /// way of closing leaves it false.
        /// </summary>
        public bool premuto_ok = false;
        private readonly MainParameters mp;
        private IConnectable connection = null;

        public FrmChooseConnection(MainParameters mp)
        {
            InitializeComponent();
            this.mp = mp;
            // Both combo boxes list the ports present now; a saved port that is no longer present
            // is still restored as typed text.
            foreach (string p in SerialPort.GetPortNames())
            {
                cmbSeriale.Items.Add(p);
                cmbModem.Items.Add(p);
            }
            QXml x = mp.MainXml;
            txtHost.Text = Valore(x, "Connessione.Tcp.Host", "127.0.0.1");
            txtPorta.Text = Valore(x, "Connessione.Tcp.Port", "10001");
            cmbSeriale.Text = Valore(x, "Connessione.Seriale.Porta", "");
            cmbModem.Text = Valore(x, "Connessione.Modem.Porta", "");
            txtNumero.Text = Valore(x, "Connessione.Modem.Numero", "");
            string tipo = Valore(x, "Connessione.Tipo", "TCP");
            rdbSeriale.Checked = tipo == "SERIALE";
            rdbModem.Checked = tipo == "MODEM";
            // Any stored type other than SERIALE or MODEM, including an empty or misspelled one,
            // falls back to TCP.
            rdbTcp.Checked = !rdbSeriale.Checked && !rdbModem.Checked;
            if (mp.GestoreLingua != null)
                mp.GestoreLingua.TranslateForm(this);
            // Called directly because setting Checked raises CheckedChanged only when the value
            // really changes, so the enabled state has to be set once here.
            AggiornaAbilitazioni(null, EventArgs.Empty);
        }

        private static string Valore(QXml x, string key, string def)
        {
            string v = x == null ? "" : x.GetXmlValue(key);
            return v == "" ? def : v;
        }

        public IConnectable Connection
        {
            get { return connection; }
        }

        private int Baud()
        {
            int b = QConvert.GetIntOrZero(mp.MainXml == null ? "" : mp.MainXml.GetXmlValue("Connessione.Seriale.Baud"));
            // A stored baud rate that converts to zero or less falls back to 9600.
            return b > 0 ? b : 9600;
        }

        private void AggiornaAbilitazioni(object sender, EventArgs e)
        {
            txtHost.Enabled = txtPorta.Enabled = rdbTcp.Checked;
            cmbSeriale.Enabled = rdbSeriale.Checked;
            cmbModem.Enabled = txtNumero.Enabled = rdbModem.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string tipo;
            if (rdbTcp.Checked)
            {
                int porta = QConvert.GetIntOrZero(txtPorta.Text);
                // The port must be between 1 and 65535: "0" or "70000" shows a warning and keeps
                // the dialog open with no connection built.
                if (txtHost.Text.Trim() == "" || porta <= 0 || porta > 65535)
                {
                    MessageBox.Show(mp.GestoreLingua.GetStaticTranslation("Indirizzo o porta non validi"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                tipo = "TCP";
                connection = new TcpConnection(txtHost.Text.Trim(), porta);
            }
            else if (rdbSeriale.Checked)
            {
                // An empty serial port returns with no message and leaves Connection unchanged; so
                // does an empty modem port or number below.
                if (cmbSeriale.Text.Trim() == "")
                    return;
                tipo = "SERIALE";
                connection = new SerialConnection(cmbSeriale.Text.Trim(), Baud());
            }
            else
            {
                if (cmbModem.Text.Trim() == "" || txtNumero.Text.Trim() == "")
                    return;
                tipo = "MODEM";
                ModemConnection mc = new ModemConnection(cmbModem.Text.Trim(), Baud(), txtNumero.Text.Trim());
                mc.MainParameters = mp;
                connection = mc;
            }

            // Saves every field, not only those of the chosen type, so the settings for the other
            // types survive a later switch.
            QXml x = mp.MainXml;
            if (x != null)
            {
                x.SetXmlValue("Connessione.Tipo", tipo, false);
                x.SetXmlValue("Connessione.Tcp.Host", txtHost.Text.Trim(), false);
                x.SetXmlValue("Connessione.Tcp.Port", txtPorta.Text.Trim(), false);
                x.SetXmlValue("Connessione.Seriale.Porta", cmbSeriale.Text.Trim(), false);
                x.SetXmlValue("Connessione.Modem.Porta", cmbModem.Text.Trim(), false);
                x.SetXmlValue("Connessione.Modem.Numero", txtNumero.Text.Trim());
            }
            premuto_ok = true;
            Close();
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
