// Stand-in for the alarm control panel: the rest of Centrale, the devices on its bus (NorleNor
// sensors at 0xC0+n, FogSystem units at 0xF0+n) to which it passes the frames addressed to them.
using System.Collections.Generic;
using CoreLib.Connections;

namespace PanelDevice
{
    public partial class Centrale
    {
        public const byte INDIRIZZO_BUS = 0xC0;

        /// <summary>The devices on the bus; with none, the panel answers every frame itself.</summary>
        public readonly List<DispositivoBus> DispositiviBus = new List<DispositivoBus>();

        // A frame addressed to the bus while devices sit on it: the device it names answers, or
        // none does and the PC times out.
        private bool PerIlBus(PacchettoA4 richiesta, out List<PacchettoA4> risposte)
        {
            risposte = new List<PacchettoA4>();
            if (richiesta.Dst < INDIRIZZO_BUS || DispositiviBus.Count == 0)
                return false;
            if (Log != null)
                Log(string.Format("<- {0:X2} per {1:X2}", (byte) richiesta.Cmd, richiesta.Dst));
            DispositivoBus dispositivo = DispositiviBus.Find(x => x.Serve(richiesta));
            if (dispositivo != null)
                risposte = dispositivo.Rispondi(richiesta);
            return true;
        }

        /// <summary>The DataInfo that a device of the bus sends: the panel's, with its customer code in the key.</summary>
        internal byte[] DatiInfoBus()
        {
            lock (blocco)
                return DatiInfo();
        }

        private void NuovaSessioneBus()
        {
            foreach (DispositivoBus d in DispositiviBus)
                d.NuovaSessione();
        }
    }
}
