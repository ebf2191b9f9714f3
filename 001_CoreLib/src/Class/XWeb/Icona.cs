/*
 * Describes one icon placed on a map: its image file, its type codes, its number and its
 * rectangle. The Category, Description, DefaultProperty and ReadOnly attributes control how a
 * PropertyGrid shows the icon, and Type and SubType turn the numeric codes into labels. ToJSON and
 * SaveImgToFolder both use the icons/ subfolder, so the URL in the script names the file that GMap
 * zips beside it.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.IO;

namespace CoreLib.Class.XWeb
{
    [DefaultProperty("Name")]
    public class Icona
    {
        /// <summary>
        /// Set by Map.AddIcon. It stays null for an icon that was never added, and then Remove does
        /// nothing.
        /// </summary>
        public Map map_owner;
        private string descrizione = "";
        public string icoPath = "";
        public int startX = 0;
        public int startY = 0;
        public int width = 32;
        public int height = 32;
        public int tipo = -1;
        public int sottotipo = -1;
        public int numero = -1;
        public bool bypassBlocco = false;

        public Icona(string descrizione, string ico_path)
        {
            this.descrizione = descrizione;
            this.icoPath = ico_path;
        }

        public void Remove()
        {
            if (map_owner != null)
            {
                map_owner.RemoveIcon(this);
            }
        }

        [Category("Descrizione")]
        [Description("Descrizione icona")]
        public string Name
        {
            get { return this.descrizione; }
            set { this.descrizione = value; }
        }

        [Category("Descrizione")]
        [Description("Tipologia icona")]
        public string Type
        {
            get
            {
                // Only codes 0 to 3 have labels; any other value, including the default -1, gives
                // "".
                if (tipo == 0)
                    return "Sistema";
                if (tipo == 1)
                    return "Uscita";
                if (tipo == 2)
                    return "Zona";
                if (tipo == 3)
                    return "Settore";

                return "";
            }
        }

        [Description("Sotto tipologia icona")]
        [Category("Descrizione")]
        public string SubType
        {
            get
            {
                // Only 0, 1, 2 and 5 have labels, so 3, 4 and the default -1 also give "".
                if (sottotipo == 0)
                    return "Centrale";
                if (sottotipo == 1)
                    return "Tastiera";
                if (sottotipo == 2)
                    return "Satellite";
                if (sottotipo == 5)
                    return "Inseritore";


                return "";
            }
        }

        [Category("Descrizione")]
        [Description("Numero")]
        public int Number
        {
            get { return this.numero; }
        }

        /// <summary>
        /// ReadOnly only stops editing in the property grid; code can still assign PosX.
        /// </summary>
        [ReadOnly(true)]
        [Description("Coordinata X")]
        [Category("Posizionamento")]
        public int PosX
        {
            get { return this.startX; }
            set { this.startX = value; }
        }

        [Description("Coordinata Y")]
        [Category("Posizionamento")]
        [ReadOnly(true)]
        public int PosY
        {
            get { return this.startY; }
            set { this.startY = value; }
        }




        public string ToJSON()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("{");
            sb.AppendLine(Utils.ToJSonString("descrizione", descrizione) + ", ");
            // Only the file name is kept, so "C:\img\door.png" becomes "icons/door.png". That
            // matches where SaveImgToFolder copies the file.
            sb.AppendLine(Utils.ToJSonString("url_ico", "icons/" + Path.GetFileName(icoPath)) + ", ");
            sb.AppendLine(Utils.ToJSonInt("tipo", tipo) + ", ");
            sb.AppendLine(Utils.ToJSonInt("sottotipo", sottotipo) + ", ");
            sb.AppendLine(Utils.ToJSonInt("numero", numero) + ", ");
            // Written as 1 or 0 because FromJSON treats only the text "1" as true.
            if (bypassBlocco)
                sb.AppendLine(Utils.ToJSonInt("bypass_blocco", 1) + ", ");
            else
                sb.AppendLine(Utils.ToJSonInt("bypass_blocco", 0) + ", ");

            sb.AppendLine("\"posizione\": {");
            sb.AppendLine(Utils.ToJSonInt("startX", startX) + ", ");
            sb.AppendLine(Utils.ToJSonInt("startY", startY) + ", ");
            sb.AppendLine(Utils.ToJSonInt("height", height) + ", ");
            sb.AppendLine(Utils.ToJSonInt("width", width) + " ");
            sb.AppendLine("}");
            sb.AppendLine("}");

            return sb.ToString();
        }

        public void SaveImgToFolder(string path)
        {
            // An icon without an image path is skipped, so File.Copy is never called with an empty
            // path.
            if (icoPath != "")
            {
                string fileToSave = path + "icons\\" + Path.GetFileName(icoPath);
                Directory.CreateDirectory(path + "icons\\");
                // path needs a trailing separator. Icons with the same file name from different
                // folders land on one target, and the later copy overwrites the earlier one.
                File.Copy(icoPath, fileToSave, true);
            }
        }

        public Image ToImage()
        {
            try
            {
                // Image.FromFile keeps its file locked while the image lives, so the image is
                // loaded from a temporary copy and the file at icoPath stays free. The original
                // extension is appended to the temporary name. Any failure returns null.
                string temp_path = Path.GetTempFileName() + Path.GetExtension(icoPath);
                File.Copy(icoPath, temp_path, true);
                return Image.FromFile(temp_path);
            }
            catch (Exception)
            {
                return null;
            }
        }

    }
}
