/*
 * Prepares the shared services before the main window runs. The working folder is set to the
 * executable's folder so the relative Config, Languages and Skins paths resolve there. The log,
 * the init.xml settings, the MySQL connection string, the language file and the skin are then set
 * up in static fields that the forms read through Program. mainXML must be loaded before
 * ValoreOppure and the language and skin steps, since all of them read it. The splash form lives
 * only for one pass of the message loop before FrmMain takes over.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CoreLib.Class;
using QSoft;
using QSoft.QDB3;
using Xwin.Class;
using Xwin.Forms;

namespace Xwin
{
    static class Program
    {
        public const string PRODUCT_KEY = "Xwin";

        public static QLog gestoreLog;
        public static GestoreLingua gestoreLingua;
        public static QSkin gestoreSkin;
        public static QXml mainXML;
        public static DefLoader defIN;
        public static DefLoader defOUT;

        public static string CODICE_UTENTE = "";
        public static string NOME_UTENTE = "";
        public static string PASSWORD_LOGIN = "";
        public static bool I_AM_ADMINISTRATOR = false;

        [STAThread]
        static void Main()
        {
            Directory.SetCurrentDirectory(Application.StartupPath);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            gestoreLog = new QLog();
            gestoreLog.WriteLine("Avvio applicazione " + Application.ProductVersion);

            mainXML = new QXml(".\\Config\\init.xml");

            GlobalQDB.Driver = QDB.DRIVERS.MYSQL;
            GlobalQDB.ConnectionString = string.Format("Server={0};Port={1};Database={2};User ID={3};Password={4};",
                ValoreOppure("Database.Host", "127.0.0.1"),
                ValoreOppure("Database.Port", "3307"),
                ValoreOppure("Database.Name", "xwin"),
                ValoreOppure("Database.User", "root"),
                mainXML.GetXmlValue("Database.Password"));

            gestoreLingua = new GestoreLingua(false);
            gestoreLingua.GestoreLog = gestoreLog;
            gestoreLingua.LoadLanguageFile(@".\Languages\" + mainXML.GetXmlValue("Operatore.language"));

            string skin = mainXML.GetXmlValue("Skin");
            // An empty Skin setting selects the folder Skins/default.
            if (skin == "")
            {
                skin = "default";
            }
            gestoreSkin = new QSkin(Path.Combine(".", "Skins", skin));

            FrmSplash splash = new FrmSplash();
            splash.Show();
            Application.DoEvents();
            splash.Close();

            Application.Run(new FrmMain());
        }

        /// <summary>
        /// Trims the setting and returns the default when the result is empty, so a value made only
        /// of spaces also falls back.
        /// </summary>
        static string ValoreOppure(string chiave, string predefinito)
        {
            string v = mainXML.GetXmlValue(chiave).Trim();
            return v == "" ? predefinito : v;
        }
    }
}
