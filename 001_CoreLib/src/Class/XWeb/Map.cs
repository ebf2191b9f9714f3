/*
 * Represents one map background image with the icons placed on it. AddIcon links each icon back to
 * this map so that Icona.Remove can detach itself. ToJSON and SaveImgToFolder walk the icon list
 * to produce nested JSON and to copy image files into the layout that GMap zips.
 */
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;

namespace CoreLib.Class.XWeb
{
    public class Map
    {
        private List<Icona> lst_icons = new List<Icona>();
        public string mapName = "";
        public string mapPath = "";
        public string visible = "1";
        public Map(string mapName, string mapPath)
        {
            this.mapName = mapName;
            this.mapPath = mapPath;
        }

        public void AddIcon(Icona ico)
        {
            // This back reference lets Icona.Remove call RemoveIcon on this map.
            ico.map_owner = this;
            lst_icons.Add(ico);
        }

        public void RemoveIcon(Icona ico)
        {
            lst_icons.Remove(ico);
        }

        public Icona[] Icons
        {
            // Builds a new array on each call, so editing it does not change the icon list.
            get { return lst_icons.ToArray(); }
        }

        public override string ToString()
        {
            return mapName;
        }



        public void SaveImgToFolder(string path)
        {
            // Unlike Icona, there is no empty-path check here, so a map without an image file
            // makes File.Copy throw. Inside GMap.SaveToFolder that exception becomes a false
            // result.
            string fileToSave = path + "maps\\" + Path.GetFileName(mapPath);
            Directory.CreateDirectory(path + "maps\\");
            File.Copy(mapPath, fileToSave, true);

            foreach (Icona i in lst_icons)
            {
                i.SaveImgToFolder(path);
            }

        }



        public string ToJSON()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("{");
            sb.AppendLine(Utils.ToJSonString("descrizione", mapName) + ", ");
            sb.AppendLine(Utils.ToJSonString("visible", visible) + ", ");
            sb.AppendLine(Utils.ToJSonString("url_map", "maps/" + Path.GetFileName(mapPath)) + ", ");
            sb.AppendLine("\"icons\": [");
            for (int i = 0; i < lst_icons.Count; i++)
            {
                if (i > 0) sb.Append(", ");
                sb.AppendLine(lst_icons[i].ToJSON());
            }
            sb.AppendLine("]");
            sb.AppendLine("}");

            return sb.ToString();
        }

        public Image ToImage()
        {
            try
            {
                FileStream fs = new FileStream(mapPath, FileMode.Open, FileAccess.Read);
                Image src = Image.FromStream(fs);
                // GDI+ needs the source stream to stay open for as long as an image made from it
                // lives. Copying the picture into a new Bitmap allows the stream to be closed
                // before returning.
                Image img = new Bitmap(src);
                src.Dispose();
                fs.Close();
                return img;
            }
            catch
            {
                return null;
            }
        }

    }
}
