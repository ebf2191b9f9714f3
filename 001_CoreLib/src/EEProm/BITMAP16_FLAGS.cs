/*
 * Factory helpers that build BITMAP16 values with at most one flag index passed to them. Each
 * member creates a fresh BITMAP16, so a caller may change what it gets without affecting any other
 * caller. The underscore properties use the parameterless constructor, while the methods pass a
 * name and a description to the two-argument constructor. In both groups the number in the member
 * name, from 0 to 15, is the single index handed to SetFlagBIT, and the ZERO members skip that
 * call.
 */
namespace CoreLib.EEProm
{
    public class BITMAP16_FLAGS
    {
        /// <summary>
        /// Runs the parameterless constructor and returns the object untouched, with no SetFlagBIT
        /// call.
        /// </summary>
        public static BITMAP16 _ZERO { get { return new BITMAP16(); } }
        /// <summary>
        /// A getter, not a cached field: every read of _BIT0 constructs a new object and returns
        /// whatever SetFlagBIT gives back for the one-element index array {0}.
        /// </summary>
        public static BITMAP16 _BIT0 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 0 }; return bb.SetFlagBIT(ii); } }
        public static BITMAP16 _BIT1 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 1 }; return bb.SetFlagBIT(ii); } }
        public static BITMAP16 _BIT2 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 2 }; return bb.SetFlagBIT(ii); } }
        public static BITMAP16 _BIT3 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 3 }; return bb.SetFlagBIT(ii); } }
        public static BITMAP16 _BIT4 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 4 }; return bb.SetFlagBIT(ii); } }
        public static BITMAP16 _BIT5 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 5 }; return bb.SetFlagBIT(ii); } }
        public static BITMAP16 _BIT6 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 6 }; return bb.SetFlagBIT(ii); } }
        public static BITMAP16 _BIT7 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 7 }; return bb.SetFlagBIT(ii); } }
        public static BITMAP16 _BIT8 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 8 }; return bb.SetFlagBIT(ii); } }
        public static BITMAP16 _BIT9 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 9 }; return bb.SetFlagBIT(ii); } }
        /// <summary>
        /// Same pattern as _BIT0: the index is the number in the name, so _BIT10 passes {10}.
        /// </summary>
        public static BITMAP16 _BIT10 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 10 }; return bb.SetFlagBIT(ii); } }
        public static BITMAP16 _BIT11 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 11 }; return bb.SetFlagBIT(ii); } }
        public static BITMAP16 _BIT12 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 12 }; return bb.SetFlagBIT(ii); } }
        public static BITMAP16 _BIT13 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 13 }; return bb.SetFlagBIT(ii); } }
        public static BITMAP16 _BIT14 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 14 }; return bb.SetFlagBIT(ii); } }
        /// <summary>
        /// _BIT15 ends the property group with index 15; no member offers a higher index.
        /// </summary>
        public static BITMAP16 _BIT15 { get { BITMAP16 bb = new BITMAP16(); int[] ii = { 15 }; return bb.SetFlagBIT(ii); } }

        /// <summary>
        /// Named counterpart of _ZERO: only the constructor runs, with nome and descrizione.
        /// </summary>
        public static BITMAP16 ZERO(string nome, string descrizione) { return new BITMAP16(nome, descrizione); }
        /// <summary>
        /// The name and the description go to the constructor first, so SetFlagBIT is called with
        /// {0} on an instance that already carries them.
        /// </summary>
        public static BITMAP16 BIT0(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 0 }; return bb.SetFlagBIT(ii); }
        public static BITMAP16 BIT1(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 1 }; return bb.SetFlagBIT(ii); }
        public static BITMAP16 BIT2(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 2 }; return bb.SetFlagBIT(ii); }
        public static BITMAP16 BIT3(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 3 }; return bb.SetFlagBIT(ii); }
        public static BITMAP16 BIT4(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 4 }; return bb.SetFlagBIT(ii); }
        public static BITMAP16 BIT5(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 5 }; return bb.SetFlagBIT(ii); }
        public static BITMAP16 BIT6(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 6 }; return bb.SetFlagBIT(ii); }
        public static BITMAP16 BIT7(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 7 }; return bb.SetFlagBIT(ii); }
        public static BITMAP16 BIT8(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 8 }; return bb.SetFlagBIT(ii); }
        public static BITMAP16 BIT9(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 9 }; return bb.SetFlagBIT(ii); }
        public static BITMAP16 BIT10(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 10 }; return bb.SetFlagBIT(ii); }
        public static BITMAP16 BIT11(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 11 }; return bb.SetFlagBIT(ii); }
        public static BITMAP16 BIT12(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 12 }; return bb.SetFlagBIT(ii); }
        public static BITMAP16 BIT13(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 13 }; return bb.SetFlagBIT(ii); }
        public static BITMAP16 BIT14(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 14 }; return bb.SetFlagBIT(ii); }
        /// <summary>
        /// Highest index offered is 15, the last of the sixteen positions 0 to 15.
        /// </summary>
        public static BITMAP16 BIT15(string nome, string descrizione) { BITMAP16 bb = new BITMAP16(nome, descrizione); int[] ii = { 15 }; return bb.SetFlagBIT(ii); }
    }
}
