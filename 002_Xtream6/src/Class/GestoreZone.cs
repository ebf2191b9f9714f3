namespace Xtream6.Class
{
    /// <summary>
    /// Address layout: 0-35 are main-unit terminals 1-36, and 36-67 are keypads 1-32 with one
    /// terminal each. 68-1219 are satellites 1-32 with 36 terminals each. Negative values and
    /// values from 1220 up are unassigned.
    /// </summary>
    class GestoreZone
    {

        public enum PosizioniZona { NON_ASSEGNATO, CENTRALE, TASTIERA, SATELLITE };

        private static string _TL(string s)
        {
            return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// Restituisce il tipo di zona (Centrale, tastiera, satellite)
        /// </summary>
        /// <param name="idZonaFisica"> indirizzo della zona fisica (da zero a 68 + 32*36 escluso) </param>
        /// <returns>Tipo di posizione (enum PosizioniZona)</returns>
        public static PosizioniZona GetPosizioneByID(int idZonaFisica)
        {
            if (idZonaFisica < 0)
                return PosizioniZona.NON_ASSEGNATO;
            if (idZonaFisica < 36)
                return PosizioniZona.CENTRALE;
            if (idZonaFisica < 68)
                return PosizioniZona.TASTIERA;
            if (idZonaFisica < 68 + 32 * 36)
                return PosizioniZona.SATELLITE;
            return PosizioniZona.NON_ASSEGNATO;
        }


        /// <summary>
        /// Restituisce l'indirizzo fisico di una zona.
        /// </summary>
        /// <param name="pz">tipo di zona</param>
        /// <param name="numero_sat">Numero del sat. (0 per centrale, 1-4 per tastiere, ...)</param>
        /// <param name="numero_morsetto">Numero del morsetto. 1-36</param>
        /// <param name="zona_doppia">true se zona doppia</param>
        /// <returns>Indirizzo della zona fisica. -1 per errori.</returns>
        public static int GetIndirizzoFisico(PosizioniZona pz, int numero_sat, int numero_morsetto, bool zona_doppia)
        {
            // The terminal must be 1-36 for every position, keypads included, or the result is -1.
            if (numero_morsetto <= 0 || numero_morsetto > 36)
                return -1;

            if (pz == PosizioniZona.SATELLITE && numero_sat <= 0)
                return -1;

            switch (pz)
            {
                case PosizioniZona.CENTRALE:
                    return numero_morsetto - 1;

                case PosizioniZona.TASTIERA:
                    // Keypad n maps to 36+n-1, so keypad 1 is 36. The terminal is validated above
                    // but does not change the result.
                    return 36 + numero_sat - 1;

                case PosizioniZona.SATELLITE:
                    // For example, satellite 2, terminal 5 gives 68 + 36 + 4 = 108. This is the
                    // inverse of ReverseSearch.
                    return 68 + (numero_sat - 1) * 36 + numero_morsetto - 1;

                default:
                    return -1;
            }

        }


        /// <summary>
        /// torna le informazioni (numero sat, numero morsetto, zona doppia) a partire dal'indirizzo di una zona fisica
        /// </summary>
        /// <param name="idZOnaFisica">indirizzo fisico(da zero a 68 + 32*36 escluso)</param>
        /// <param name="pz">tipo di zona restituita</param>
        /// <param name="numero_sat_tast">numero del sat. o tastiera (ritorna 0 per centrale)</param>
        /// <param name="numero_morsetto">numero del morsetto (1-36)</param>
        /// <param name="zona_doppia">true se è visualizzato come zona doppia</param>
        /// <returns>true se parametri consistenti con i limiti.</returns>
        public static bool ReverseSearch(int idZOnaFisica, out PosizioniZona pz, out int numero_sat_tast, out int numero_morsetto, out bool zona_doppia)
        {
            // All outputs are set before any return. A caller that gets false still receives
            // NON_ASSEGNATO and zeros.
            pz = PosizioniZona.NON_ASSEGNATO;
            numero_sat_tast = 0;
            numero_morsetto = 0;
            zona_doppia = false;

            pz = GetPosizioneByID(idZOnaFisica);
            switch (pz)
            {
                case PosizioniZona.NON_ASSEGNATO:
                    return false;

                case PosizioniZona.CENTRALE:
                    numero_sat_tast = 0;
                    numero_morsetto = idZOnaFisica + 1;
                    if (numero_morsetto > 0 && numero_morsetto <= 36)
                    {
                        return true;
                    }
                    return false;

                case PosizioniZona.TASTIERA:
                    // Address 36 is keypad 1. A keypad only ever reports terminal 1 and is never a
                    // double zone.
                    numero_sat_tast = idZOnaFisica - 36 + 1;
                    numero_morsetto = 1;
                    zona_doppia = false;
                    return true;


                case PosizioniZona.SATELLITE:
                    // Integer division gives the 0-based satellite. For example, 108 gives
                    // (108-68)/36 = 1, and terminal 109-(68+36) = 5. The satellite is then made
                    // 1-based, so 108 is satellite 2, terminal 5.
                    numero_sat_tast = (idZOnaFisica - 68) / 36;
                    numero_morsetto = idZOnaFisica + 1 - (68 + numero_sat_tast * 36);
                    numero_sat_tast += 1;
                    // Terminals 11-20 and 29-36 are double zones. These are the same ranges
                    // Satellite.IsDoppio uses.
                    if (numero_morsetto > 10 && numero_morsetto < 21)
                    {
                        zona_doppia = true;
                        return true;
                    }
                    if (numero_morsetto > 28 && numero_morsetto < 37)
                    {
                        zona_doppia = true;
                        return true;

                    }
                    if (numero_morsetto > 0 && numero_morsetto < 37)
                    {
                        return true;
                    }
                    return false;

                default:
                    return false;
            }

        }
    }
}
