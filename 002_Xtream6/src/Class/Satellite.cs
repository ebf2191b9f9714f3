/*
 * Each concrete satellite class sets up a 36-slot availability table for its terminals (numbered
 * 1-36, stored at indexes 0-35), together with a translated name, a type code and flags. The
 * abstract base answers the questions callers ask about a terminal: whether it is available,
 * whether it is base or expansion and whether it is double. It also lists the enabled terminals
 * and builds a translated label. Some subclasses override the list or the label to impose their
 * own order or sensor numbering. GetSatellite turns a numeric type code into a new instance, or
 * null for codes it does not know.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xtream6.Class
{
    public abstract class Satellite
    {
        /// <summary>
        /// Terminal count per unit; terminal numbers run 1..36 while zona_disponibile is indexed
        /// 0..35.
        /// </summary>
        protected const int N_MORSETTI = 36;
        /// <summary>
        /// Index m describes terminal m+1; every constructor here allocates it, and IsDisponibile
        /// or GetMorsettiAbilitati would throw NullReferenceException on a subclass that did not.
        /// </summary>
        protected bool[] zona_disponibile;
        protected bool wireless;
        /// <summary>
        /// Among the classes here, only TIPO_SAT_XHP_VIRT sets this to true.
        /// </summary>
        protected bool is_virtual = false;
        protected string nome;
        /// <summary>
        /// For the classes GetSatellite creates, this equals the code it switches on (e.g.
        /// TIPO_SAT_SATW2 is 9); the two classes it does not create use -1.
        /// </summary>
        protected int idSat;

        /// <summary>
        /// Reads the language manager through the static Xtream6Class.mainP, so that object must
        /// exist before any subclass is constructed, because every constructor translates its name
        /// through here.
        /// </summary>
        protected static string _TL(string s)
        {
            return Xtream6Class.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// Takes a 1-based terminal number; out-of-range values return false instead of indexing
        /// the array, e.g. 0 becomes -1 and 37 becomes 36, and both are rejected.
        /// </summary>
        public bool IsDisponibile(int num_morsetto)
        {
            num_morsetto--;
            if (num_morsetto < 0 || num_morsetto > N_MORSETTI - 1)
                return false;
            return zona_disponibile[num_morsetto];
        }


        public bool isWireless()
        {
            return wireless;
        }

        public bool isVirtual()
        {
            return is_virtual;
        }

        /// <summary>
        /// Terminals 11-20 and 29-36 count as double (&amp;&amp; binds tighter than ||); range and
        /// availability are not checked, so 40 simply returns false.
        /// </summary>
        public bool IsDoppio(int num_morsetto)
        {
            if (num_morsetto >= 11 && num_morsetto <= 20 || num_morsetto >= 29 && num_morsetto <= 36)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Terminals 1-20 are base; 21-36 fall through to false and are treated as expansion by the
        /// label code.
        /// </summary>
        public bool IsBase(int num_morsetto)
        {
            if (num_morsetto > 0 && num_morsetto <= 20)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Walks the table in index order, so the result is ascending and 1-based; for
        /// TIPO_SAT_XSAT2 it is {1, 2, 11, 12}.
        /// </summary>
        public virtual int[] GetMorsettiAbilitati()
        {
            List<int> ml = new List<int>();
            for (int m = 0; m < N_MORSETTI; m++)
                if (zona_disponibile[m]) ml.Add(m + 1);
            return ml.ToArray();
        }

        public string Nome
        {
            get
            {
                return nome;
            }
        }


        /// <summary>
        /// Returns an empty string for an unavailable terminal; otherwise it joins the translated
        /// prefix, the BASE or ESP. tag, an optional DOPPIO tag and a number relative to its group.
        /// </summary>
        public virtual string GetDescrizioneMorsetto(int morsetto)
        {
            if (!IsDisponibile(morsetto))
                return "";

            String ss = _TL("Mors. ");

            if (IsBase(morsetto))
                ss = ss + _TL("BASE") + " ";
            else
                ss = ss + _TL("ESP.") + " ";

            if (IsDoppio(morsetto))
                ss = ss + " " + _TL("DOPPIO") + " ";

            ss = ss + " n. ";

            // The four branches cover every base/double combination, so exactly one number is
            // appended: base single 1-10 keeps its number, base double 11-20 loses 10, expansion
            // single 21-28 loses 20, and expansion double 29-36 loses 28. For example, 15 gives n.
            // 5 and 30 gives n. 2.
            if (IsBase(morsetto) && !IsDoppio(morsetto))
                ss = ss + morsetto.ToString();
            else if (IsBase(morsetto) && IsDoppio(morsetto))
                ss = ss + (morsetto - 10).ToString();
            else if (!IsBase(morsetto) && !IsDoppio(morsetto))
                ss = ss + (morsetto - 20).ToString();
            else if (!IsBase(morsetto) && IsDoppio(morsetto))
                ss = ss + (morsetto - 28).ToString();

            return ss;
        }

        public override string ToString()
        {
            return nome;
        }

        /// <summary>
        /// Each call returns a fresh instance; any code not listed, such as 3, yields null, which
        /// the caller has to handle.
        /// </summary>
        public static Satellite GetSatellite(int tipoSat)
        {
            switch (tipoSat)
            {
                case (1):
                    return (new TIPO_SAT_XSAT36());
                case (2):
                    return (new TIPO_SAT_XIO());
                case (4):
                    return (new TIPO_SAT_SAT03_04());
                case (5):
                    return (new TIPO_SAT_SAT03P());
                case (8):
                    return (new TIPO_SAT_SATW());
                case (9):
                    return (new TIPO_SAT_SATW2());
                case (16):
                    return (new TIPO_SAT_XSAT8());
                case (17):
                    return (new TIPO_SAT_XSAT2());
                case (18):
                    return (new TIPO_SAT_XSAT2D());
                case (24):
                    return (new TIPO_SAT_SER());
                case (25):
                    return (new TIPO_SAT_XHP_VIRT());
                default:
                    return null;
            }
        }

    }


    /// <summary>
    /// All terminals start available, then indexes 6-9 and 16-19 are cleared, leaving terminals
    /// 1-6, 11-16 and 21-36.
    /// </summary>
    public class TIPO_SAT_CENATRALE : Satellite
    {
        public TIPO_SAT_CENATRALE()
        {
            nome = _TL("CENTRALE");
            idSat = -1;
            zona_disponibile = new bool[N_MORSETTI];
            wireless = false;
            for (int m = 0; m < N_MORSETTI; m++)
                zona_disponibile[m] = true;

            zona_disponibile[6] = false;
            zona_disponibile[7] = false;
            zona_disponibile[8] = false;
            zona_disponibile[9] = false;

            zona_disponibile[16] = false;
            zona_disponibile[17] = false;
            zona_disponibile[18] = false;
            zona_disponibile[19] = false;
        }
    }

    /// <summary>
    /// Only terminal 1 is available.
    /// </summary>
    public class TIPO_SAT_TASTIERA : Satellite
    {
        public TIPO_SAT_TASTIERA()
        {
            nome = _TL("TASTIERA");
            idSat = -1;
            zona_disponibile = new bool[N_MORSETTI];
            wireless = false;
            for (int m = 0; m < N_MORSETTI; m++)
                zona_disponibile[m] = false;
            zona_disponibile[0] = true;
        }
    }


    public class TIPO_SAT_XSAT36 : Satellite
    {
        public TIPO_SAT_XSAT36()
        {
            nome = _TL("XSAT36 / XSAT PW");
            idSat = 1;
            zona_disponibile = new bool[N_MORSETTI];
            wireless = false;
            for (int m = 0; m < N_MORSETTI; m++)
                zona_disponibile[m] = true;
        }
    }

    /// <summary>
    /// Terminals 1-8 and 21-28 are available.
    /// </summary>
    public class TIPO_SAT_SAT03_04 : Satellite
    {
        public TIPO_SAT_SAT03_04()
        {
            nome = _TL("SAT. 03_04");
            idSat = 4;
            zona_disponibile = new bool[N_MORSETTI];
            wireless = false;
            for (int m = 0; m < N_MORSETTI; m++)
                zona_disponibile[m] = false;
            for (int m = 0; m < 8; m++)
                zona_disponibile[m] = true;
            for (int m = 20; m < 28; m++)
                zona_disponibile[m] = true;
        }
    }

    /// <summary>
    /// Terminals 1-8, 11-18 and 21-36 are available.
    /// </summary>
    public class TIPO_SAT_SAT03P : Satellite
    {
        public TIPO_SAT_SAT03P()
        {
            nome = _TL("SAT. 03 Doppio");
            idSat = 5;
            zona_disponibile = new bool[N_MORSETTI];
            wireless = false;
            for (int m = 0; m < N_MORSETTI; m++)
                zona_disponibile[m] = false;
            for (int m = 0; m < 8; m++)
                zona_disponibile[m] = true;
            for (int m = 10; m < 18; m++)
                zona_disponibile[m] = true;
            for (int m = 20; m < 36; m++)
                zona_disponibile[m] = true;
        }
    }

    public class TIPO_SAT_SATW : Satellite
    {
        public TIPO_SAT_SATW()
        {
            nome = _TL("SAT. W");
            idSat = 8;
            zona_disponibile = new bool[N_MORSETTI];
            wireless = true;
            for (int m = 0; m < N_MORSETTI; m++)
                zona_disponibile[m] = false;
            for (int m = 0; m < 8; m++)
                zona_disponibile[m] = true;
            for (int m = 20; m < 28; m++)
                zona_disponibile[m] = true;
        }

        /// <summary>
        /// Does not check availability: base terminals keep their number and the rest lose 12, so
        /// terminal 21 is labelled Sensore 9.
        /// </summary>
        public override string GetDescrizioneMorsetto(int nm)
        {
            if (IsBase(nm))
                return _TL("Sensore") + " " + nm;
            else
                return _TL("Sensore") + " " + (nm - 12).ToString();
        }

    }

    public class TIPO_SAT_SATW2 : Satellite
    {
        public TIPO_SAT_SATW2()
        {
            nome = _TL("SAT. W Doppio");
            idSat = 9;
            zona_disponibile = new bool[N_MORSETTI];
            wireless = true;
            for (int m = 0; m < N_MORSETTI; m++)
                zona_disponibile[m] = false;
            for (int m = 0; m < 8; m++)
                zona_disponibile[m] = true;
            for (int m = 10; m < 18; m++)
                zona_disponibile[m] = true;
            for (int m = 20; m < 36; m++)
                zona_disponibile[m] = true;
        }

        /// <summary>
        /// Hard-coded instead of read from the table, but it covers the same 32 terminals the
        /// constructor enables; the group order makes the sensor numbers from
        /// GetDescrizioneMorsetto come out as 1-8, 9-16, 17-24 and 25-32 in sequence.
        /// </summary>
        public override int[] GetMorsettiAbilitati()
        {
            List<int> ml = new List<int>();

            ml.AddRange(new int[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            ml.AddRange(new int[] { 21, 22, 23, 24, 25, 26, 27, 28 });
            ml.AddRange(new int[] { 11, 12, 13, 14, 15, 16, 17, 18 });
            ml.AddRange(new int[] { 29, 30, 31, 32, 33, 34, 35, 36 });

            return ml.ToArray();
        }

        /// <summary>
        /// Maps the four groups to consecutive sensor numbers: 1-8 stay the same, 21-28 lose 12
        /// (giving 9-16), 11-18 gain 6 (giving 17-24) and 29-36 lose 4 (giving 25-32). For example,
        /// terminal 11 becomes Sensore 17.
        /// </summary>
        public override string GetDescrizioneMorsetto(int nm)
        {
            if (IsBase(nm) && !IsDoppio(nm))
                return _TL("Sensore") + " " + nm;
            else if (!IsBase(nm) && !IsDoppio(nm))
                return _TL("Sensore") + " " + (nm - 12).ToString();
            else if (IsBase(nm) && IsDoppio(nm))
                return _TL("Sensore") + " " + (nm + 6).ToString();
            // Reached only when the terminal is double and not base, i.e. 29-36; out-of-range
            // numbers take the second branch instead.
            return _TL("Sensore") + " " + (nm - 4).ToString();

        }
    }

    /// <summary>
    /// The two loops together enable terminals 1-20.
    /// </summary>
    public class TIPO_SAT_XSAT8 : Satellite
    {
        public TIPO_SAT_XSAT8()
        {
            nome = _TL("XSAT8");
            idSat = 16;
            zona_disponibile = new bool[N_MORSETTI];
            wireless = false;
            for (int m = 0; m < N_MORSETTI; m++)
                zona_disponibile[m] = false;
            for (int m = 0; m < 10; m++)
                zona_disponibile[m] = true;
            for (int m = 10; m < 20; m++)
                zona_disponibile[m] = true;
        }
    }

    /// <summary>
    /// Terminals 1, 2, 11 and 12 are available.
    /// </summary>
    public class TIPO_SAT_XSAT2 : Satellite
    {
        public TIPO_SAT_XSAT2()
        {
            nome = _TL("XSAT2");
            idSat = 17;
            zona_disponibile = new bool[N_MORSETTI];
            wireless = false;
            for (int m = 0; m < N_MORSETTI; m++)
                zona_disponibile[m] = false;
            for (int m = 0; m < 2; m++)
                zona_disponibile[m] = true;
            for (int m = 10; m < 12; m++)
                zona_disponibile[m] = true;
        }
    }

    /// <summary>
    /// No terminal is available, so the inherited GetMorsettiAbilitati returns an empty array and
    /// the inherited label is an empty string.
    /// </summary>
    public class TIPO_SAT_XSAT2D : Satellite
    {
        public TIPO_SAT_XSAT2D()
        {
            nome = _TL("XSAT2 Duale OC");
            idSat = 18;
            zona_disponibile = new bool[N_MORSETTI];
            wireless = false;
            for (int m = 0; m < N_MORSETTI; m++)
                zona_disponibile[m] = false;
        }
    }

    /// <summary>
    /// Terminals 1-3 are available.
    /// </summary>
    public class TIPO_SAT_XIO : Satellite
    {
        public TIPO_SAT_XIO()
        {
            nome = _TL("TIPO_SAT_XIO");
            idSat = 2;
            zona_disponibile = new bool[N_MORSETTI];
            wireless = false;
            for (int m = 0; m < N_MORSETTI; m++)
                zona_disponibile[m] = false;
            zona_disponibile[0] = true;
            zona_disponibile[1] = true;
            zona_disponibile[2] = true;
        }

        /// <summary>
        /// Plain terminal label with no availability check.
        /// </summary>
        public override string GetDescrizioneMorsetto(int nm)
        {
            return (_TL("Mors. ") + " " + nm);
        }
    }

    /// <summary>
    /// All 36 terminals are available.
    /// </summary>
    public class TIPO_SAT_SER : Satellite
    {
        public TIPO_SAT_SER()
        {
            nome = _TL("TIPO_SAT_SER");
            idSat = 24;
            zona_disponibile = new bool[N_MORSETTI];
            wireless = false;
            for (int m = 0; m < N_MORSETTI; m++)
                zona_disponibile[m] = true;
        }

        /// <summary>
        /// Terminals 1-8, 21-28, 11-18 and 29-36 become sensors 1-8, 9-16, 17-24 and 25-32, and 9,
        /// 10, 19 and 20 become plain terminals 1-4. Zero or negative input hits the first branch
        /// (e.g. Sensore 0), and only values above 36 reach the bare-number fallback.
        /// </summary>
        public override string GetDescrizioneMorsetto(int nm)
        {
            if (nm <= 8)
                return _TL("Sensore") + " " + (nm);
            else if (nm >= 21 && nm <= 28)
                return _TL("Sensore") + " " + (nm - 12);
            else if (nm >= 11 && nm <= 18)
                return _TL("Sensore") + " " + (nm + 6);
            else if (nm >= 29 && nm <= 36)
                return _TL("Sensore") + " " + (nm - 4);
            else if (nm == 9)
                return _TL("Mors. ") + " 1";
            else if (nm == 10)
                return _TL("Mors. ") + " 2";
            else if (nm == 19)
                return _TL("Mors. ") + " 3";
            else if (nm == 20)
                return _TL("Mors. ") + " 4";
            return (nm.ToString());
        }

        /// <summary>
        /// Lists the sensors in the order of their numbering, then the four plain terminals last,
        /// so all 36 appear exactly once.
        /// </summary>
        public override int[] GetMorsettiAbilitati()
        {
            List<int> ml = new List<int>();

            ml.AddRange(new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 21, 22, 23, 24, 25, 26, 27, 28, 11, 12, 13, 14, 15, 16, 17, 18, 29, 30, 31, 32, 33, 34, 35, 36, 9, 10, 19, 20 });
            return ml.ToArray();
        }
    }

    public class TIPO_SAT_XHP_VIRT : Satellite
    {

        /// <summary>
        /// Same terminal layout as TIPO_SAT_SATW2; wireless keeps its default of false, and this
        /// class is flagged virtual.
        /// </summary>
        public TIPO_SAT_XHP_VIRT()
        {

            nome = _TL("XSATHP virtuale");
            idSat = 25;
            zona_disponibile = new bool[N_MORSETTI];
            is_virtual = true;
            for (int m = 0; m < N_MORSETTI; m++)
                zona_disponibile[m] = false;
            for (int m = 0; m < 8; m++)
                zona_disponibile[m] = true;
            for (int m = 10; m < 18; m++)
                zona_disponibile[m] = true;
            for (int m = 20; m < 36; m++)
                zona_disponibile[m] = true;
        }

        /// <summary>
        /// Same fixed order as TIPO_SAT_SATW2, so the sensor numbers come out consecutively when
        /// paired with the label below.
        /// </summary>
        public override int[] GetMorsettiAbilitati()
        {
            List<int> ml = new List<int>();

            ml.AddRange(new int[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            ml.AddRange(new int[] { 21, 22, 23, 24, 25, 26, 27, 28 });
            ml.AddRange(new int[] { 11, 12, 13, 14, 15, 16, 17, 18 });
            ml.AddRange(new int[] { 29, 30, 31, 32, 33, 34, 35, 36 });

            return ml.ToArray();
        }

        /// <summary>
        /// Same numbering as TIPO_SAT_SATW2: for example, terminal 25 gives Sensore 13 and terminal
        /// 33 gives Sensore 29.
        /// </summary>
        public override string GetDescrizioneMorsetto(int nm)
        {
            if (IsBase(nm) && !IsDoppio(nm))
                return _TL("Sensore") + " " + nm;
            else if (!IsBase(nm) && !IsDoppio(nm))
                return _TL("Sensore") + " " + (nm - 12).ToString();
            else if (IsBase(nm) && IsDoppio(nm))
                return _TL("Sensore") + " " + (nm + 6).ToString();
            return _TL("Sensore") + " " + (nm - 4).ToString();
        }

    }

}
