// Stand-in for the maker's utility library (QSoft): a JSON reader giving Hashtable, ArrayList,
// string, double, bool and null.
using System.Collections;
using System.Globalization;
using System.Text;

namespace QDB3
{
    public static class JSON
    {
        /// <summary>The decoded value, or null when json is not valid JSON.</summary>
        public static object JsonDecode(string json)
        {
            if (json == null)
                return null;
            int i = 0;
            bool ok = true;
            object v = Value(json, ref i, ref ok);
            Skip(json, ref i);
            if (i < json.Length && json[i] == ';')
                i++;
            Skip(json, ref i);
            return ok && i == json.Length ? v : null;
        }

        private static void Skip(string s, ref int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
        }

        private static object Value(string s, ref int i, ref bool ok)
        {
            Skip(s, ref i);
            if (i >= s.Length) { ok = false; return null; }
            char c = s[i];
            if (c == '{')
            {
                Hashtable h = new Hashtable();
                i++;
                Skip(s, ref i);
                if (i < s.Length && s[i] == '}') { i++; return h; }
                while (ok)
                {
                    Skip(s, ref i);
                    if (i >= s.Length || s[i] != '"') { ok = false; break; }
                    string k = Str(s, ref i, ref ok);
                    Skip(s, ref i);
                    if (i >= s.Length || s[i] != ':') { ok = false; break; }
                    i++;
                    h[k] = Value(s, ref i, ref ok);
                    Skip(s, ref i);
                    if (i < s.Length && s[i] == ',') { i++; continue; }
                    if (i < s.Length && s[i] == '}') { i++; break; }
                    ok = false;
                }
                return h;
            }
            if (c == '[')
            {
                ArrayList a = new ArrayList();
                i++;
                Skip(s, ref i);
                if (i < s.Length && s[i] == ']') { i++; return a; }
                while (ok)
                {
                    a.Add(Value(s, ref i, ref ok));
                    Skip(s, ref i);
                    if (i < s.Length && s[i] == ',') { i++; continue; }
                    if (i < s.Length && s[i] == ']') { i++; break; }
                    ok = false;
                }
                return a;
            }
            if (c == '"')
                return Str(s, ref i, ref ok);
            if (string.CompareOrdinal(s, i, "true", 0, 4) == 0) { i += 4; return true; }
            if (string.CompareOrdinal(s, i, "false", 0, 5) == 0) { i += 5; return false; }
            if (string.CompareOrdinal(s, i, "null", 0, 4) == 0) { i += 4; return null; }
            int start = i;
            while (i < s.Length && "+-0123456789.eE".IndexOf(s[i]) >= 0) i++;
            double d;
            if (i > start && double.TryParse(s.Substring(start, i - start), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            ok = false;
            return null;
        }

        private static string Str(string s, ref int i, ref bool ok)
        {
            StringBuilder sb = new StringBuilder();
            i++;
            while (i < s.Length && s[i] != '"')
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    i++;
                    switch (s[i])
                    {
                        case 'n': sb.Append('\n'); break;
                        case 'r': sb.Append('\r'); break;
                        case 't': sb.Append('\t'); break;
                        case 'b': sb.Append('\b'); break;
                        case 'f': sb.Append('\f'); break;
                        case 'u':
                            if (i + 4 < s.Length)
                            {
                                sb.Append((char) int.Parse(s.Substring(i + 1, 4), NumberStyles.HexNumber));
                                i += 4;
                            }
                            break;
                        default: sb.Append(s[i]); break;
                    }
                }
                else
                    sb.Append(s[i]);
                i++;
            }
            if (i >= s.Length) ok = false;
            i++;
            return sb.ToString();
        }
    }
}
