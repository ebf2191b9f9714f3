/*
 * Holds fixed Italian texts as public static strings and string arrays, grouped into nested static
 * classes. Plain strings are single texts, while arrays hold several entries read by index, such
 * as the four in param__param. Nothing here computes anything: callers read each field by name.
 */
namespace Xtream6.EEprom
{
    /// <summary>
    /// Descriptions that CustomBitmaps gives to the bitmaps of the image and to their FLAG tables.
    /// </summary>
    public static class CustomTooltip
    {
        /// <summary>
        /// EEPROM_NONE, like every field in these classes, is a static field rather than a const,
        /// so assigning it at run time changes the text for every later reader.
        /// </summary>
        public static class EEPXPEntry
        {
            public static string EEPROM_NONE = "";
        }

        public static class param_gen
        {
            /// <summary>
            /// The bmp_ texts come in pairs: the plain name carries the "presenti" wording and the
            /// _bus name the "sul bus" wording for the same devices.
            /// </summary>
            public static string settori_attivi = "Settori attivi";
            public static string bmp_tastiere_lcd = "Tastiere LCD presenti";
            public static string bmp_tastiere_lcd_bus = "Tastiere LCD sul bus";
            public static string bmp_satelliti = "Satelliti presenti";
            public static string bmp_satelliti_bus = "Satelliti sul bus";
            public static string bmp_inswcpu = "Inseritori presenti";
            public static string bmp_inswcpu_bus = "Inseritori sul bus";
            public static string bmp_kali = "Tastiere Kali presenti";
            public static string bmp_kali_bus = "Tastiere Kali sul bus";
            public static string bmp_sens_virt = "Sensori virtuali presenti";
            public static string bmp_sens_virt_bus = "Sensori virtuali sul bus";
            /// <summary>
            /// Four entries with indexes 0 to 3; param__lingua and param__nazione below are single
            /// strings.
            /// </summary>
            public static string[] param__param = { "Parametri generali 1", "Parametri generali 2", "Abbinamenti", "Parametri generali 4" };
            public static string param__lingua = "Lingua";
            public static string param__nazione = "Nazione";
        }

        public static class par_autotest
        {
            public static string par_autotest__ora_primo = "Ora del primo autotest";
            public static string par_autotest__minuti_primo = "Minuti del primo autotest";
            public static string par_autotest__intervallo = "Intervallo tra gli autotest";
            public static string par_autotest__filler = "";
        }

        public static class tempi
        {
            public static string tempi__latenza_mess = "Latenza messaggi";
            public static string tempi__ritardo_mancanza_rete = "Ritardo segnalazione mancanza rete";
            public static string tempi__avvisoManutenzione = "Avviso manutenzione";
            public static string tempi__tempo_sopravvivenza = "Tempo di sopravvivenza";
            public static string tempi__tempo_tcm = "Tempo TCM";
            public static string tempi__filler = "";
        }

        public static class tempi_zone
        {
            /// <summary>
            /// Exit, entry and secondary-entry texts repeat for the sets numbered 1 to 3, and the
            /// pre-alarm texts run from 1 to 4; the numbers are written into the text, not
            /// computed.
            /// </summary>
            public static string tempi_zone__uscita1 = "Tempo di uscita 1";
            public static string tempi_zone__entrata1 = "Tempo di entrata 1";
            public static string tempi_zone__entr_sec1 = "Tempo di entrata secondario 1";
            public static string tempi_zone__uscita2 = "Tempo di uscita 2";
            public static string tempi_zone__entrata2 = "Tempo di entrata 2";
            public static string tempi_zone__entr_sec2 = "Tempo di entrata secondario 2";
            public static string tempi_zone__uscita3 = "Tempo di uscita 3";
            public static string tempi_zone__entrata3 = "Tempo di entrata 3";
            public static string tempi_zone__entr_sec3 = "Tempo di entrata secondario 3";
            public static string tempi_zone__preall1 = "Tempo di preallarme 1";
            public static string tempi_zone__preall2 = "Tempo di preallarme 2";
            public static string tempi_zone__preall3 = "Tempo di preallarme 3";
            public static string tempi_zone__preall4 = "Tempo di preallarme 4";
            public static string tempi_zone__impulsi = "Tempo conteggio impulsi";
            public static string tempi_zone__and_zone = "Tempo zone in AND";
            public static string tempi_zone__filler = "";
        }

        public static class param_tamper
        {
            /// <summary>
            /// One-entry array: only index 0 exists, and reading index 1 throws
            /// IndexOutOfRangeException.
            /// </summary>
            public static string[] param_tamper__param = { "Opzioni tamper" };
            public static string param_tamper__rele_sat = "Relè dei satelliti per il tamper";
        }

        public static class param_fire
        {
            /// <summary>
            /// Has the same one-entry array shape as param_tamper__param.
            /// </summary>
            public static string[] param_fire__param = { "Opzioni incendio" };
            public static string param_fire__i_sensori = "Corrente dei sensori incendio";
            public static string param_fire__filler = "";
            public static string param_fire__rele_sat = "Relè dei satelliti per l'incendio";
        }

        public static class dati_zona
        {
            /// <summary>
            /// These are plain strings except dati_zona__opzioni, which is a one-entry array.
            /// </summary>
            public static string zona_fisica = "Zona fisica";
            public static string tipo = "Tipo di zona";
            public static string dati_zona__attributi_hw = "Attributi hardware della zona";
            public static string num_impulsi = "Numero di impulsi";
            public static string param_swallarme_0 = "Parametro sensore software";
            public static string[] dati_zona__opzioni = { "Opzioni della zona" };
            public static string rele_satelliti = "Relè dei satelliti";
            public static string filler = "";
        }

        public static class oc
        {
            /// <summary>
            /// oc__sottotipo and oc__parametri1 are arrays, while the other oc texts are plain
            /// strings. This class is separate from the tastiere_lcd.oc array below.
            /// </summary>
            public static string oc__categoria = "Categoria dell'uscita";
            public static string[] oc__sottotipo = { "Tipo dell'uscita" };
            public static string[] oc__parametri1 = { "Parametri dell'uscita" };
            public static string oc__tempo = "Tempo dell'uscita";
            public static string oc__settori = "Settori dell'uscita";
            public static string oc__voc_param = "Parametri vocali dell'uscita";
            public static string oc__filler = "";
        }

        public static class ronda
        {
            public static string ronda__settori = "Settori della ronda";
            public static string ronda__tempo = "Tempo della ronda";
        }

        public static class tempi_uscite
        {
            public static string tempi_uscite__rele_0 = "Tempo relè di centrale";
            public static string tempi_uscite__buzzer = "Tempo buzzer";
            public static string tempi_uscite__door = "Tempo porta";
            public static string tempi_uscite__oc_TA = "Tempo uscita TA";
        }

        public static class ParametriProfiloUtente
        {
            /// <summary>
            /// Four numbered entries with indexes 0 to 3, while ParametriUtente.put_attributi has
            /// only one.
            /// </summary>
            public static string[] put_opzioni = { "Opzioni del profilo 1", "Opzioni del profilo 2", "Opzioni del profilo 3", "Opzioni del profilo 4" };
            public static string put_f_tcm = "Funzioni TCM del profilo";
        }

        public static class ParametriUtente
        {
            /// <summary>
            /// Only this member of ParametriUtente is an array; put_profilo and put_settori are
            /// single strings.
            /// </summary>
            public static string[] put_attributi = { "Attributi dell'utente" };
            public static string put_profilo = "Profilo dell'utente";
            public static string put_settori = "Settori dell'utente";
            public static string put_filler_A = "";
        }

        public static class audio
        {
            /// <summary>
            /// Four numbered entries with indexes 0 to 3, the same size as put_opzioni.
            /// </summary>
            public static string[] eventi = { "Eventi audio 1", "Eventi audio 2", "Eventi audio 3", "Eventi audio 4" };
            public static string settori = "Settori della tastiera audio";
            public static string filler = "";
        }

        public static class tastiere_lcd
        {
            /// <summary>
            /// Two entries: index 0 holds the keypad parameters text and index 1 the audio
            /// parameters text.
            /// </summary>
            public static string[] parametri = { "Parametri della tastiera", "Parametri audio della tastiera" };
            public static string settori = "Settori della tastiera";
            public static string inserimento = "Inserimento da tastiera";
            public static string opz_inser = "Opzioni di inserimento";
            public static string acc_inser = "Accensioni da tastiera";
            public static string acc_quick_arm = "Accensione rapida";
            public static string led = "LED della tastiera";
            /// <summary>
            /// This oc is a member of tastiere_lcd and has nothing to do with the oc class above;
            /// its single text is at index 0.
            /// </summary>
            public static string[] oc = { "Uscita della tastiera" };
            public static string tast1 = "Tasto funzione";
            public static string filler_a = "";
            public static string filler_b = "";
            public static string filler_C = "";
        }

        public static class Cambio_orario
        {
            public static string correzione_data_ora = "Correzione data e ora";
        }

        public static class salva_op_prog
        {
            /// <summary>
            /// Each part of a saved operation gets its own text: type, hour, minute and sectors.
            /// </summary>
            public static string salva_op_tipo = "Tipo di operazione";
            public static string salva_op_ora = "Ora dell'operazione";
            public static string salva_op_minuto = "Minuto dell'operazione";
            public static string salva_op_settore = "Settori dell'operazione";
            public static string salva_op_filler = "";
        }

        public static class F_feste
        {
            /// <summary>
            /// The first and last day are separate texts, with the month text shared after them.
            /// </summary>
            public static string fest_data_gg = "Giorno della festività";
            public static string fest_data_gg_sup = "Ultimo giorno della festività";
            public static string fest_data_mm = "Mese della festività";
            public static string filler = "";
        }

        public static class inswcpu
        {
            public static string param = "Parametri dell'inseritore";
        }

        public static class RegolazioniTastiereLcd
        {
            /// <summary>
            /// Two entries, indexes 0 and 1, like tastiere_lcd.parametri.
            /// </summary>
            public static string[] regolazioniUtente = { "Regolazioni della tastiera", "Regolazioni illuminazione" };
        }

        public static class ntel
        {
            public static string telefono__param = "Parametri del numero";
            public static string telefono__tentativi = "Tentativi di chiamata";
            public static string telefono__utente = "Utente del numero";
            public static string telefono__intf_prot = "Interfaccia e protocollo";
            public static string telefono__filler_a = "";
            public static string telefono__filler_b = "";
            public static string telefono__filler_c = "";
        }

        public static class telefono
        {
            /// <summary>
            /// ntel also declares a telefono__filler_a; the two are separate fields, so assigning
            /// one leaves the other as it was.
            /// </summary>
            public static string telefono__filler_a = "";
        }

        public static class ParTelGlobali
        {
            public static string par_tel_glob__ripetizioni = "Ripetizioni dei messaggi";
            public static string par_tel_glob__pausa_tent = "Pausa tra i tentativi";
            public static string par_tel_glob__squilli_entr = "Squilli per la risposta";
            /// <summary>
            /// Both option texts are one-entry arrays, while the other global telephone texts are
            /// plain strings.
            /// </summary>
            public static string[] par_tel_glob__opzioni = { "Opzioni telefoniche" };
            public static string[] par_tel_glob__opzioni2 = { "Opzioni telefoniche 2" };
            public static string par_tel_glob__limitSMS = "Limite SMS";
            public static string par_tel_glob__chiamataPeriodicaGsm = "Chiamata periodica GSM";
            public static string par_tel_glob__telegestione_filler_A = "";
            public static string par_tel_glob__filler_b = "";
            public static string par_tel_glob__filler_d = "";
        }

        public static class sia
        {
            /// <summary>
            /// Only the zone-channel field keeps the sia__ prefix and the others use bare ch_
            /// names, so search for both forms when renaming.
            /// </summary>
            public static string sia__ch_linee = "Canali delle zone";
            public static string ch_arm = "Canale inserimenti";
            public static string ch_fire = "Canale incendio";
            public static string ch_tamper = "Canale tamper";
            public static string ch_ac = "Canale mancanza rete";
            public static string ch_wd = "Canale watchdog";
            public static string sia__filler_A = "";
            public static string sia__filler_B = "";
        }

        public static class voc
        {
            /// <summary>
            /// voc__parole is a one-entry array, and voc__voc_param is a plain string like
            /// oc__voc_param.
            /// </summary>
            public static string[] voc__parole = { "Parole del messaggio vocale" };
            public static string voc__voc_param = "Parametri vocali";
            public static string voc__filler = "";
        }

        public static class ParamTouch
        {
            /// <summary>
            /// One-entry array; only index 0 exists.
            /// </summary>
            public static string[] parametri = { "Modo comando" };
        }

        public static class xeth
        {
            public static string dhcp = "DHCP";
            public static string port_web = "Porta web";
            public static string port_sock = "Porta socket";
            public static string ddns_type = "Tipo DDNS";
        }
    }
}
