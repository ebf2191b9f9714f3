// Stand-in for the XWeb server: answers the upload.data GET calls of CoreLib's FrmXWebUploadFile
// (optype=begin with sessionid, filename, password; optype=append with data in Base64 where '/'
// is written '-' and '=' '_'; optype=end) and stores each file under its folder, "%webroot%"
// being that folder. Every reply starts with "OK", or tells the error.
// Usage: mono XWebServer.exe PORT PASSWORD FOLDER   (listens on http://127.0.0.1:PORT/)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace XWebServer
{
    static class Program
    {
        private class Sessione
        {
            public string filename;
            public MemoryStream dati = new MemoryStream();
        }

        private static string password;
        private static string cartella;
        private static Dictionary<string, Sessione> sessioni = new Dictionary<string, Sessione>();

        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Uso: XWebServer.exe PORTA PASSWORD CARTELLA");
                return 2;
            }
            password = args[1];
            cartella = Path.GetFullPath(args[2]);
            Directory.CreateDirectory(cartella);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("XWeb server su http://127.0.0.1:{0}/, file in {1}", args[0], cartella);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string risposta;
                try
                {
                    risposta = Gestisci(ctx.Request);
                }
                catch (Exception ex)
                {
                    risposta = "ERRORE: " + ex.Message;
                }
                Console.WriteLine("{0} -> {1}", ctx.Request.RawUrl.Length > 120 ? ctx.Request.RawUrl.Substring(0, 120) + "..." : ctx.Request.RawUrl, risposta);
                byte[] buf = Encoding.UTF8.GetBytes(risposta);
                ctx.Response.ContentType = "text/plain; charset=utf-8";
                ctx.Response.ContentLength64 = buf.Length;
                ctx.Response.OutputStream.Write(buf, 0, buf.Length);
                ctx.Response.Close();
            }
        }

        private static string Gestisci(HttpListenerRequest req)
        {
            string raw = req.RawUrl;
            int q = raw.IndexOf('?');
            string percorso = q < 0 ? raw : raw.Substring(0, q);
            if (!percorso.EndsWith("/upload.data"))
                return "ERRORE: pagina sconosciuta " + percorso;

            // the query is read raw: the data parameter holds '+' that must not become a space
            Dictionary<string, string> par = new Dictionary<string, string>();
            if (q >= 0)
            {
                foreach (string coppia in raw.Substring(q + 1).Split('&'))
                {
                    int u = coppia.IndexOf('=');
                    if (u > 0)
                        par[coppia.Substring(0, u)] = Uri.UnescapeDataString(coppia.Substring(u + 1));
                }
            }

            string optype = Valore(par, "optype");
            string sessionid = Valore(par, "sessionid");
            Sessione s;
            switch (optype)
            {
                case "begin":
                    if (Valore(par, "password") != password)
                        return "ERRORE: password non valida";
                    if (Valore(par, "filename") == "")
                        return "ERRORE: nome file mancante";
                    s = new Sessione();
                    s.filename = Valore(par, "filename");
                    sessioni[sessionid] = s;
                    return "OK";

                case "append":
                    if (!sessioni.TryGetValue(sessionid, out s))
                        return "ERRORE: sessione sconosciuta";
                    string b64 = Valore(par, "data").Replace('-', '/').Replace('_', '=').Replace(' ', '+');
                    byte[] dati = Convert.FromBase64String(b64);
                    s.dati.Write(dati, 0, dati.Length);
                    return "OK";

                case "end":
                    if (!sessioni.TryGetValue(sessionid, out s))
                        return "ERRORE: sessione sconosciuta";
                    sessioni.Remove(sessionid);
                    string file = Destinazione(s.filename);
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllBytes(file, s.dati.ToArray());
                    return "OK " + s.dati.Length + " byte";

                default:
                    return "ERRORE: operazione sconosciuta " + optype;
            }
        }

        private static string Valore(Dictionary<string, string> par, string nome)
        {
            string v;
            return par.TryGetValue(nome, out v) ? v : "";
        }

        // "%webroot%\config\labels.js" -> <cartella>/config/labels.js; no part may leave the folder
        private static string Destinazione(string filename)
        {
            string file = cartella;
            foreach (string parte in filename.Replace("%webroot%", "").Split('\\', '/'))
            {
                if (parte != "" && parte != "." && parte != "..")
                    file = Path.Combine(file, parte);
            }
            return file;
        }
    }
}
