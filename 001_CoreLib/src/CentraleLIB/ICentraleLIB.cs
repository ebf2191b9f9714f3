/*
 * Contract for a panel library: initialised with MainParameters, closed with a success flag,
 * exposing its EEProm and active form.
 */
using System;
using CoreLib.Connections;
using CoreLib.EEProm;
using System.Windows.Forms;


namespace CoreLib.CentraleLIB
{
    
    public interface ICentraleLIB
    {
        void Init(MainParameters mainP);
        Boolean Close();
        EEProm.EEProm Eeprom
        {
            get;
            set;
        }
        Form GetActiveForm();
    }
}
