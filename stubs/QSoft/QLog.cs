// Stand-in for the maker's utility library (QSoft): QLog, a plain log file writer.
using System;
using System.IO;

namespace QSoft
{
    public class QLog
    {
        private readonly string file;
        private readonly object lck = new object();

        public QLog() : this(Path.Combine(".", "Log", "Xwin.log")) { }

        public QLog(string file)
        {
            this.file = file;
            string dir = Path.GetDirectoryName(Path.GetFullPath(file));
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
        }

        public string FileName { get { return file; } }

        public void WriteLine(string text)
        {
            lock (lck)
            {
                try
                {
                    File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
                }
                catch (IOException) { }
            }
        }

        public void WriteLine(string fmt, params object[] args)
        {
            WriteLine(args == null || args.Length == 0 ? fmt : string.Format(fmt, args));
        }
    }
}
