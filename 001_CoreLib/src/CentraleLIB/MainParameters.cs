/*
 * Carries nine values that are fixed once the object is built: customer, panel and EEPROM codes,
 * the log, language and skin managers, the main XML, the title-bar label and a configuration path.
 * The constructor copies each argument into a readonly field, and each property only returns its
 * field.
 */
using System.Windows.Forms;
using CoreLib.Class;
using QSoft;

namespace CoreLib.CentraleLIB
{
    /// <summary>
    /// What the program hands a panel library when it opens a customer's panel.
    /// </summary>
    public class MainParameters
    {
        private readonly int codiceCliente;
        private readonly int centraleId;
        private readonly int eepromCode;
        private readonly QLog gestoreLog;
        private readonly GestoreLingua gestoreLingua;
        private readonly QSkin gestoreSkin;
        private readonly QXml mainXml;
        private readonly Label lblTitleBar;
        private readonly string configPath;

        /// <summary>
        /// No argument is checked, so nulls are stored as given; FrmChooseConnection therefore
        /// tests MainXml and GestoreLingua for null itself.
        /// </summary>
        public MainParameters(int codiceCliente, int CENTRALE_ID, int EEPROM_CODE, QLog gestoreLog, GestoreLingua gestoreLingua,
            QSkin gestoreSkin, QXml mainXml, Label lbl_Title, string configPath)
        {
            this.codiceCliente = codiceCliente;
            this.centraleId = CENTRALE_ID;
            this.eepromCode = EEPROM_CODE;
            this.gestoreLog = gestoreLog;
            this.gestoreLingua = gestoreLingua;
            this.gestoreSkin = gestoreSkin;
            this.mainXml = mainXml;
            this.lblTitleBar = lbl_Title;
            this.configPath = configPath;
        }

        public int CodiceCliente { get { return codiceCliente; } }
        public int CENTRALE_ID { get { return centraleId; } }
        public int EEPROM_CODE { get { return eepromCode; } }
        public QLog GestoreLog { get { return gestoreLog; } }
        public GestoreLingua GestoreLingua { get { return gestoreLingua; } }
        public QSkin GestoreSkin { get { return gestoreSkin; } }
        public QXml MainXml { get { return mainXml; } }
        /// <summary>
        /// The label is shared by reference, so anyone holding these parameters can change the
        /// caller's title bar through it.
        /// </summary>
        public Label LblTitleBar { get { return lblTitleBar; } }
        public string CONFIG_PATH { get { return configPath; } }
    }
}
