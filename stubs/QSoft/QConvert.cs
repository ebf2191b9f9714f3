// Stand-in for the maker's utility library (QSoft): QConvert.
using System;
using System.Globalization;

namespace QSoft
{
    public static class QConvert
    {
        /// <summary>The integer value of o, or 0 when o is null or not a number.</summary>
        public static int GetIntOrZero(object o)
        {
            if (o == null || o is DBNull)
                return 0;
            if (o is IConvertible && !(o is string))
            {
                try { return Convert.ToInt32(o, CultureInfo.InvariantCulture); }
                catch (Exception) { return 0; }
            }
            return GetIntOrZero(o.ToString());
        }

        public static int GetIntOrZero(string s)
        {
            int v;
            if (s != null && int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out v))
                return v;
            double d;
            if (s != null && double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                && d >= int.MinValue && d <= int.MaxValue)
                return (int) d;
            return 0;
        }
    }
}
