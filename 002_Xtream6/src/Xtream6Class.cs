using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using CoreLib.EEProm;
using QSoft.QDB3;
using Xtream6.EEprom;
using Xtream6.Windows;

namespace Xtream6
{
    /// <summary>
    /// The panel library for Xtream6 (panel codes 114 and 108, EEPROM code 256): loads the
    /// customer's image and shows the library's main form.
    /// </summary>
    public class Xtream6Class : ICentraleLIB
    {
        public static MainParameters mainP = null;
        public static int IDCentrale = 0;
        public static int VersioneEE = 0;
        /// <summary>CRC of the image as last saved or loaded; Close offers to save when it differs.</summary>
        public static ushort last_save_crc = 0;
        public static bool SHOW_USERCODES = false;

        private Xtream6EEprom eeprom = null;
        private ActiveForm activeForm = null;

        private static string _TL(string s) { return mainP.GestoreLingua.GetStaticTranslation(s); }

        public void Init(MainParameters mainP)
        {
            Xtream6Class.mainP = mainP;
            IDCentrale = mainP.CENTRALE_ID;
            VersioneEE = mainP.EEPROM_CODE;

            eeprom = new Xtream6EEprom();
            CaricaEEprom();
            last_save_crc = eeprom.GetGCRC();

            mainP.GestoreLingua.LoadEEpromFile(IDCentrale);
            TraduciBitmap(eeprom);

            activeForm = new ActiveForm(eeprom);
        }

        /// <summary>
        /// The latest saved image of the customer's panel, else the panel's default image, else
        /// the built-in defaults.
        /// </summary>
        private void CaricaEEprom()
        {
            try
            {
                using (QDB qdb = new QDB())
                {
                    QParam param = new QParam();
                    param.Add("codice_cliente", mainP.CodiceCliente);
                    param.Add("codice_centrale", IDCentrale);
                    qdb.SetQuery("SELECT eeprom, descrizione FROM log_eeprom_centrali WHERE codice_cliente=@codice_cliente AND codice_centrale=@codice_centrale ORDER BY TimeStamp DESC LIMIT 1", param);
                    string dati = qdb.GetRecordString(0, "eeprom");
                    if (dati != "")
                    {
                        eeprom.FromByteArray(Convert.FromBase64String(dati), 0);
                        eeprom.__DESCRIZIONE = qdb.GetRecordString(0, "descrizione");
                        mainP.GestoreLog.WriteLine("Xtream6: caricata l'ultima eeprom salvata del cliente " + mainP.CodiceCliente);
                        return;
                    }

                    param.Clear();
                    param.Add("codice", IDCentrale);
                    param.Add("versione", VersioneEE);
                    qdb.SetQuery("SELECT EEPromDefault FROM centrali WHERE codice=@codice AND versione=@versione", param);
                    dati = qdb.GetRecordString(0, "EEPromDefault");
                    if (dati != "")
                    {
                        eeprom.FromByteArray(Convert.FromBase64String(dati), 0);
                        eeprom.__DESCRIZIONE = _TL("EEprom di default");
                        mainP.GestoreLog.WriteLine("Xtream6: caricata l'eeprom di default della centrale " + IDCentrale);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                mainP.GestoreLog.WriteLine("Xtream6: errore nel caricare l'eeprom dal database: " + ex.Message);
            }
            mainP.GestoreLog.WriteLine("Xtream6: eeprom con i valori predefiniti");
        }

        /// <summary>
        /// Gives every bitmap of the image and of the FLAG tables of its blocks the description of
        /// the panel's language file.
        /// </summary>
        private static void TraduciBitmap(object o)
        {
            foreach (FieldInfo fi in o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object v = fi.GetValue(o);
                if (v is BITMAP_N)
                    mainP.GestoreLingua.SetBitmapTranslation((BITMAP_N)v);
                else if (v is BITMAP_N[])
                    mainP.GestoreLingua.SetBitmapTranslation((BITMAP_N[])v);
                else if (v is BITMAP_N[][])
                    foreach (BITMAP_N[] riga in (BITMAP_N[][])v)
                        mainP.GestoreLingua.SetBitmapTranslation(riga);
                else if (v is GenericStruct)
                    TraduciBitmap(v);
                else if (v is GenericStruct[])
                    foreach (GenericStruct gs in (GenericStruct[])v)
                        TraduciBitmap(gs);
            }
        }

        /// <summary>
        /// Ends SPOT mode and closes the panel shown with its connections, then offers to save an
        /// image changed since the last save. False (Cancel) keeps the panel library open.
        /// </summary>
        public bool Close()
        {
            if (activeForm != null)
                activeForm.ClosePanel();

            if (eeprom != null && eeprom.GetGCRC() != last_save_crc)
            {
                DialogResult res = MessageBox.Show(_TL("La programmazione della centrale è stata modificata.\nSalvare le modifiche?"),
                    _TL("Chiusura centrale"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel)
                    return false;
                if (res == DialogResult.Yes)
                {
                    eeprom.SaveToDB(mainP.CodiceCliente, IDCentrale, VersioneEE, _TL("Salvataggio alla chiusura"));
                    last_save_crc = eeprom.GetGCRC();
                }
            }
            return true;
        }

        public EEProm Eeprom
        {
            get { return eeprom; }
            set { eeprom = (Xtream6EEprom)value; }
        }

        public Form GetActiveForm()
        {
            return activeForm;
        }

    }
}
