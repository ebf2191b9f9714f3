// Stand-in for the maker's utility library (QSoft): QXml, dotted-key settings in an XML file.
using System.IO;
using System.Xml;

namespace QSoft
{
    /// <summary>
    /// Reads and writes the text of elements under the root element by a dotted path
    /// ("Ftp.Customer.Host" is root/Ftp/Customer/Host). Every change is saved at once.
    /// </summary>
    public class QXml
    {
        private readonly string path;
        private readonly XmlDocument doc = new XmlDocument();

        public QXml(string path)
        {
            this.path = path;
            if (File.Exists(path))
                doc.Load(path);
            else
                doc.AppendChild(doc.CreateElement("config"));
        }

        public string FileName { get { return path; } }

        private XmlElement Find(string key, bool create)
        {
            XmlElement node = doc.DocumentElement;
            foreach (string part in key.Split('.'))
            {
                XmlElement child = node[part];
                if (child == null)
                {
                    if (!create)
                        return null;
                    child = doc.CreateElement(part);
                    node.AppendChild(child);
                }
                node = child;
            }
            return node;
        }

        public string GetXmlValue(string key)
        {
            XmlElement e = Find(key, false);
            return e == null ? "" : e.InnerText;
        }

        public void SetXmlValue(string key, string value)
        {
            SetXmlValue(key, value, true);
        }

        public void SetXmlValue(string key, string value, bool save)
        {
            Find(key, true).InnerText = value ?? "";
            if (save)
                Save();
        }

        public void Save()
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            doc.Save(path);
        }
    }
}
