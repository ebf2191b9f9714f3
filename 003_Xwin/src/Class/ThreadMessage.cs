/*
 * One message type carries two independent progress pairs (avanzamento/totale and
 * avanzamento2/totale2), two text fields and an object payload. Percentages are derived per pair
 * on demand.
 */
namespace Xwin.Class
{
    /// <summary>
    /// What the import worker tells the main window: a step, a label, the start or the end.
    /// </summary>
    public class ThreadMessage
    {
        public enum MESSAGE_TYPE
        {
            DO_SETP1,
            DO_SETP2,
            SHOW_LABEL,
            START_SYNC,
            END_SYNC,
            CLOSE_FORSALE
        }

        public MESSAGE_TYPE tipo_messaggio;
        public long avanzamento = 0;
        public long totale = 0;
        public long avanzamento2 = 0;
        public long totale2 = 0;
        public object data = "";
        public string info = "";
        public string info2 = "";

        /// <summary>
        /// Copies into an existing instance, field by field; data is a reference assignment, so
        /// both messages then share the same payload object.
        /// </summary>
        public void CopyValueFrom(ThreadMessage tm)
        {
            tipo_messaggio = tm.tipo_messaggio;
            avanzamento = tm.avanzamento;
            totale = tm.totale;
            avanzamento2 = tm.avanzamento2;
            totale2 = tm.totale2;
            data = tm.data;
            info = tm.info;
            info2 = tm.info2;
        }

        public int GetPercentualeAvanzamento()
        {
            return Percentuale(avanzamento, totale);
        }

        public int GetPercentualeAvanzamento2()
        {
            return Percentuale(avanzamento2, totale2);
        }

        /// <summary>
        /// Always returns 0 to 100: a total or progress of zero or less gives 0, progress at or
        /// past the total gives 100, and otherwise integer division truncates, e.g. 1 of 3 gives
        /// 33.
        /// </summary>
        static int Percentuale(long parte, long tot)
        {
            if (tot <= 0 || parte <= 0)
                return 0;
            if (parte >= tot)
                return 100;
            return (int)(parte * 100 / tot);
        }
    }
}
