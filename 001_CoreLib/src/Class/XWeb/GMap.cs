/*
 * Holds an ordered list of maps and converts it to and from a JavaScript file that assigns one
 * JSON object to a mapCfg variable. ToJSON asks each Map, and each Map asks its Icona objects, for
 * their own JSON fragments. FromJSON rebuilds the same tree from such text, prefixing every
 * relative image URL with a base folder. SaveToFolder zips the generated script together with
 * copies of every map and icon image, placed in the maps/ and icons/ subfolders that the JSON URLs
 * point to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections;

namespace CoreLib.Class.XWeb
{
    public class GMap
    {
        private List<Map> lst_maps = new List<Map>();
        /// <summary>
        /// Returns a new array on each call, so adding or removing entries in it leaves the stored
        /// list unchanged.
        /// </summary>
        public Map[] Maps { get { return lst_maps.ToArray(); } }
        public GMap()
        {

        }

        public string ToJSON()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("var mapCfg = {");
            sb.AppendLine("\"maps\": [");
            for (int i = 0; i < lst_maps.Count; i++)
            {
                // The separator goes before every map except the first, so two maps give "{...},
                // {...}" with no trailing comma.
                if (i > 0) sb.Append(", ");
                sb.AppendLine(lst_maps[i].ToJSON());
            }
            sb.AppendLine("]");
            sb.AppendLine("}");

            return sb.ToString();
        }

        public static GMap FromJSON(string base_path, string str)
        {

            GMap res = new GMap();
            // Skips the 13-character "var mapCfg = " prefix that ToJSON writes, so the decoder
            // sees only the object. Text without that exact prefix is cut at the wrong place.
            Hashtable dd = (Hashtable)QDB3.JSON.JsonDecode(str.Substring("var mapCfg = ".Length));

            ArrayList m = (ArrayList)dd["maps"];
            foreach (Hashtable k in m)
            {
                // Relative URLs become Windows paths: with base_path "C:\cfg\" the URL
                // "maps/plan.png" becomes "C:\cfg\maps\plan.png". base_path therefore needs its
                // trailing separator.
                string mapPath = base_path + k["url_map"].ToString().Replace("/", "\\");
                Map map = new Map(k["descrizione"].ToString(), mapPath);
                map.visible = k["visible"].ToString();
                ArrayList icons = (ArrayList)k["icons"];
                foreach (Hashtable k1 in icons)
                {
                    string icoPath = base_path + k1["url_ico"].ToString().Replace("/", "\\");
                    Icona ico = new Icona(k1["descrizione"].ToString(), icoPath);
                    ico.tipo = QSoft.QConvert.GetIntOrZero(k1["tipo"]);
                    ico.sottotipo = QSoft.QConvert.GetIntOrZero(k1["sottotipo"]);
                    ico.numero = QSoft.QConvert.GetIntOrZero(k1["numero"]);
                    // A missing bypass_blocco key, or any value other than "1", leaves the flag
                    // false.
                    if (k1.ContainsKey("bypass_blocco"))
                    {
                        if (k1["bypass_blocco"].ToString() == "1")
                            ico.bypassBlocco = true;
                        else
                            ico.bypassBlocco = false;
                    }
                    else
                        ico.bypassBlocco = false;

                    ico.startX = QSoft.QConvert.GetIntOrZero(((Hashtable)k1["posizione"])["startX"]);
                    ico.startY = QSoft.QConvert.GetIntOrZero(((Hashtable)k1["posizione"])["startY"]);
                    ico.height = QSoft.QConvert.GetIntOrZero(((Hashtable)k1["posizione"])["height"]);
                    ico.width = QSoft.QConvert.GetIntOrZero(((Hashtable)k1["posizione"])["width"]);
                    map.AddIcon(ico);
                }
                res.AddMap(map);
            }



            return res;


        }

        public void AddMap(Map m)
        {
            lst_maps.Add(m);
        }

        public void RemoveMap(Map m)
        {
            lst_maps.Remove(m);
        }

        public bool SaveToFolder(string zip_name)
        {

            try
            {
                // The temporary folder is named after the current time to the second. The script
                // and the image subfolders are built there, zipped recursively, and then the
                // folder is deleted. Any exception along the way gives false.
                string temp_dir = Path.GetTempPath() + DateTime.Now.ToString("yyyyMMddHHmmss") + "\\";
                Directory.CreateDirectory(temp_dir);

                StreamWriter sw = new StreamWriter(temp_dir + "map_config.js", false, System.Text.Encoding.Default);
                sw.Write(ToJSON());
                sw.Close();

                foreach (Map m in lst_maps)
                {
                    m.SaveImgToFolder(temp_dir);
                }

                FastZip fz = new FastZip();
                fz.CreateZip(zip_name, temp_dir, true, "");

                Directory.Delete(temp_dir, true);

                return true;
            }
            catch
            {
                return false;
            }


        }
    }
}
