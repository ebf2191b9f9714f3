// Stand-in for the maker's utility library (QSoft): the skin manager. A skin is a folder
// .\Skins\<name>\ holding skin.ini (key=value lines: colours as #RRGGBB or a colour name,
// images as file names in the folder).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace QSoft
{
    public class QSkin
    {
        private readonly string folder;
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public QSkin(string folder)
        {
            this.folder = folder;
            string ini = Path.Combine(folder, "skin.ini");
            if (File.Exists(ini))
            {
                foreach (string line in File.ReadAllLines(ini))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && !line.TrimStart().StartsWith(";"))
                        values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }

        public string Folder { get { return folder; } }

        public string GetValue(string key)
        {
            string v;
            return values.TryGetValue(key, out v) ? v : "";
        }

        public Color GetColor(string key, Color defaultColor)
        {
            string v = GetValue(key);
            if (v == "")
                return defaultColor;
            try
            {
                Color c = ColorTranslator.FromHtml(v);
                return c.IsEmpty ? defaultColor : c;
            }
            catch (Exception)
            {
                return defaultColor;
            }
        }

        /// <summary>The image the key names, or null when the skin has none.</summary>
        public Image GetSkinImage(string key)
        {
            string v = GetValue(key);
            string file = Path.Combine(folder, v);
            if (v == "" || !File.Exists(file))
                return null;
            using (Image img = Image.FromFile(Path.GetFullPath(file)))
                return new Bitmap(img);
        }

        public void SetBackgroundImage(Control c, string key)
        {
            Image img = GetSkinImage(key);
            if (img != null)
            {
                c.BackgroundImage = img;
                c.BackgroundImageLayout = ImageLayout.Stretch;
            }
        }

        /// <summary>Gives the form (or control) the skin's back colour and its font colour.</summary>
        public void ApplyToForm(Control c)
        {
            if (GetValue("Backcolor") != "")
                c.BackColor = GetColor("Backcolor", c.BackColor);
            if (GetValue("Forecolor") != "")
                c.ForeColor = GetColor("Forecolor", c.ForeColor);
        }

        public void ApplyToForm(Form f)
        {
            ApplyToForm((Control) f);
        }
    }
}
