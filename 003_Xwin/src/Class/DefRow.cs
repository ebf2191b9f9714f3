/*
 * One column of a fixed-width table definition. ToString joins type, width and name with
 * semicolons plus flags, e.g. N;3;qta;index.
 */
namespace Xwin.Class
{
    public class DefRow
    {
        public string name = "";
        public TIPO_COLONNA tipo;
        public int length;
        public bool index = false;
        public bool key = false;
        public int destlen;

        public override string ToString()
        {
            string ret = tipo.ToString() + ";" + length + ";" + name;
            if (index)
                ret += ";index";
            if (key)
                ret += ";key";
            return ret;
        }
    }
}
