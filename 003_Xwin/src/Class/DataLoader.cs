/*
 * Imports the synchronisation files found in .\Sync\IN into the database. The constructor scans
 * the folder once and sorts the file paths into lists by suffix. A caller then fetches each list
 * through its getter and passes each path to the matching Load method. The text loaders cut
 * fixed-width lines into fields through GetQParamFromLine, using the table definitions held by the
 * DefLoader. They write inside a single transaction and send progress snapshots to the
 * BackgroundWorker, while the XML, SQL and binary loaders work on the whole file at once.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using QSoft;
using QSoft.QDB3;
using System.Text;
using System.Collections.Generic;


namespace Xwin.Class
{
    /// <summary>
    /// Holds no database connection of its own; each Load method opens and disposes its own QDB.
    /// </summary>
    class DataLoader
    {
        /// <summary>
        /// Shared by every loader for table definitions, primary keys and table creation or update.
        /// </summary>
        private DefLoader dl;
        /// <summary>
        /// Receives the progress snapshots; ReportProgress throws unless WorkerReportsProgress is
        /// enabled on it.
        /// </summary>
        private BackgroundWorker bgw;
        /// <summary>
        /// Each list holds full file paths of one kind, filled by LoadImportFiles in sorted order
        /// and handed out live by the getters.
        /// </summary>
        private ArrayList lista_rep = new ArrayList();
        private ArrayList lista_iup = new ArrayList();
        private ArrayList lista_del = new ArrayList();
        private ArrayList lista_txt = new ArrayList();
        private ArrayList lista_sql = new ArrayList();
        private ArrayList lista_xml = new ArrayList();
        private ArrayList lista_bin = new ArrayList();

        
        /// <summary>
        /// The folder is scanned immediately, so .\Sync\IN must exist relative to the current
        /// working directory when the loader is built, or Directory.GetFiles throws.
        /// </summary>
        public DataLoader(DefLoader dl,BackgroundWorker bw)
        {
            this.dl = dl;
            this.bgw = bw;
            LoadImportFiles();
        }

        
        /// <summary>
        /// Routes each file by the first test that matches. The name without its last extension is
        /// checked for rep, iup and del before the path is checked for txt, arc, sql, xml and bin.
        /// So clienti.rep.txt goes only to lista_rep, while clienti.txt goes to lista_txt, and
        /// files matching nothing are ignored.
        /// </summary>
        private void LoadImportFiles()
        {
            lista_rep = new ArrayList();
            lista_iup = new ArrayList();
            lista_del = new ArrayList();
            lista_txt = new ArrayList();
            
            string[] lista = Directory.GetFiles(@".\Sync\IN\");
            // Sorting gives each list file-name order, since GetFiles alone guarantees no order.
            Array.Sort(lista);

            string parte_base;
            string ext;
            foreach (string s in lista)
            {
                // Lowercased so every suffix test ignores case; ext is the whole lowercased path,
                // tested on its last characters.
                parte_base = Path.GetFileNameWithoutExtension(s).ToLower();
                ext = s.ToLower();
                if (parte_base.EndsWith("rep"))
                {
                    lista_rep.Add(s);
                }
                else
                if (parte_base.EndsWith("iup"))
                {
                    lista_iup.Add(s);
                }
                else
                if (parte_base.EndsWith("del"))
                {
                    lista_del.Add(s);
                }
                else
                if (ext.EndsWith("txt"))
                {
                    lista_txt.Add(s);
                }
                else
                if (ext.EndsWith("arc"))
                {
                    // Files ending in arc are queued with the txt files and loaded the same way.
                    lista_txt.Add(s);
                }
                else
                if (ext.EndsWith("sql"))
                {
                    lista_sql.Add(s);
                }
                else
                if (ext.EndsWith("xml"))
                {
                    lista_xml.Add(s);
                }
                else
                if (ext.EndsWith("bin"))
                {
                    lista_bin.Add(s);
                }
            }            
        }

        /// <summary>
        /// The getters return the lists themselves, so a caller's changes are seen by this
        /// instance.
        /// </summary>
        public ArrayList GetRepFiles()
        {
            return lista_rep;
        }
        public ArrayList GetIupFiles()
        {
            return lista_iup;
        }
        public ArrayList GetDelFiles()
        {
            return lista_del;
        }
        public ArrayList GetXmlFiles()
        {
            return lista_xml;
        }
        public ArrayList GetBinFiles()
        {
            return lista_bin;
        }
        public ArrayList GetTxtFiles()
        {
            return lista_txt;
        }
        public ArrayList GetSqlFiles()
        {
            return lista_sql;
        }


        /// <summary>
        /// Inserts or updates every parsed line, matched on the table's primary key. For
        /// clienti.iup.txt the first strip removes .txt and the second removes .iup. The third
        /// leaves clienti unchanged because no extension remains.
        /// </summary>
        public void LoadIupData(string nome_file)
        {
            string nome2_file = Path.GetFileNameWithoutExtension(nome_file);
            string nome3_file = Path.GetFileNameWithoutExtension(nome2_file);
            string tabella = Path.GetFileNameWithoutExtension(nome3_file);
            // Lines for indocmaster and indocdetails are parsed and keyed with their own
            // definitions but written into docmaster and docdetails.
            string real_tabella = tabella;
            if (tabella.ToLower() == "indocmaster")
                real_tabella = "docmaster";
            if (tabella.ToLower() == "indocdetails")
                real_tabella = "docdetails";

            // Called with both names before any line is read and before the transaction is opened.
            dl.UpdateTableDBToCurrentDef(real_tabella, tabella);


            ThreadMessage tm = new ThreadMessage();
            tm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.DO_SETP2;
            tm.info2 = tabella;
            FileInfo fi = new FileInfo(nome_file);
            // Progress is counted in bytes. totale2 is the file size, and each line adds its
            // length plus 2 for the CRLF that ReadLine strips, so a 98-character line advances by
            // 100.
            tm.totale2 = fi.Length;
            tm.avanzamento2 = 0;
            // Starts at -1 so the first line normally triggers a report.
            int last_percentuale = -1;
            int percentuale;
            // Encoding.Default reads the file in the system's default code page.
            StreamReader sr = new StreamReader(nome_file, Encoding.Default);
            string line;

            QDB qdb = new QDB(); 
            try
            {
                qdb.InitTransazione();

                while ((line = sr.ReadLine()) != null)
                {
                    tm.avanzamento2 += line.Length + 2;
                    percentuale = tm.GetPercentualeAvanzamento2();
                    // A report is sent only when the computed value changes, so the number of
                    // cross-thread messages does not grow with the line count.
                    if (percentuale != last_percentuale)
                    {
                        last_percentuale = percentuale;
                        // A copy is sent because ReportProgress hands the object to the UI thread
                        // later, while this loop keeps changing tm.
                        ThreadMessage t_copia = new ThreadMessage();
                        t_copia.CopyValueFrom(tm);
                        bgw.ReportProgress(0, t_copia);
                    }

                    // Null means the table has no definition, and the line is skipped.
                    QParam param = GetQParamFromLine(tabella, line, dl);
                    if (param != null)
                    {
                        // Builds the key condition in the driver's placeholder style: Firebird
                        // gets COD=?COD and MySQL gets COD=@cod with the name lowercased. Several
                        // keys are joined with AND, and other drivers add nothing; the
                        // placeholders are filled from param by name.
                        ArrayList primary = dl.GetPrimaryKey(tabella);
                        StringBuilder sb = new StringBuilder();
                        foreach (string s in primary)
                        {
                            if (sb.Length > 0)
                                sb.Append(" AND ");

                            if (GlobalQDB.Driver == QDB.DRIVERS.FIREBIRD)
                                sb.Append(s + "=?" + s);
                            else if (GlobalQDB.Driver == QDB.DRIVERS.MYSQL)
                                sb.Append(s + "=@" + s.ToLower());
                        }

                        // When Insert returns false, the same values are applied as an update to
                        // the row matching the key.
                        if (!qdb.Insert(real_tabella, param))
                            qdb.Update(real_tabella, param, "WHERE " + sb.ToString());

                        // Rows landing in docmaster or docdetails are also marked with
                        // <table>_exported_=1 under the same key condition.
                        if (real_tabella.ToLower() == "docmaster" || real_tabella.ToLower() == "docdetails")
                            qdb.ExecuteQuery("UPDATE " + real_tabella + " SET " + real_tabella + "_exported_=1 WHERE " + sb, param);
                    }
                }
                // Reached only after every line; if anything throws, the commit is skipped and the
                // finally block disposes the QDB.
                qdb.CommitTransazione();
            }
            finally
            {
                if (qdb != null)
                    qdb.Dispose();
            }

            sr.Close();
        }



        /// <summary>
        /// For every parsed line, inserts the row and then deletes the rows matching its primary
        /// key in the same table, inside one transaction. The table name is derived as in
        /// LoadIupData but is not remapped.
        /// </summary>
        public void LoadDelData(string nome_file)
        {
            string nome2_file = Path.GetFileNameWithoutExtension(nome_file);
            string nome3_file = Path.GetFileNameWithoutExtension(nome2_file);
            string tabella = Path.GetFileNameWithoutExtension(nome3_file);

            ThreadMessage tm = new ThreadMessage();
            tm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.DO_SETP2;
            tm.info2 = tabella;
            FileInfo fi = new FileInfo(nome_file);
            tm.totale2 = fi.Length;
            tm.avanzamento2 = 0;
            int last_percentuale = -1;
            int percentuale;
            StreamReader sr = new StreamReader(nome_file, Encoding.Default);
            string line;

            QDB qdb = new QDB();
            try
            {
                qdb.InitTransazione();

                while ((line = sr.ReadLine()) != null)
                {
                    tm.avanzamento2 += line.Length + 2;
                    percentuale = tm.GetPercentualeAvanzamento2();
                    if (percentuale != last_percentuale)
                    {
                        last_percentuale = percentuale;
                        ThreadMessage t_copia = new ThreadMessage();
                        t_copia.CopyValueFrom(tm);
                        bgw.ReportProgress(0, t_copia);
                    }

                    QParam param = GetQParamFromLine(tabella, line, dl);
                    if (param != null)
                    {
                        qdb.Insert(tabella, param);
                    }


                    if (param != null)
                    {
                        ArrayList primary = dl.GetPrimaryKey(tabella);
                        StringBuilder sb = new StringBuilder();
                        foreach (string s in primary)
                        {
                            if (sb.Length > 0)
                                sb.Append(" AND ");

                            if (GlobalQDB.Driver == QDB.DRIVERS.FIREBIRD)
                                sb.Append(s + "=?" + s);
                            else if (GlobalQDB.Driver == QDB.DRIVERS.MYSQL)
                                sb.Append(s + "=@" + s.ToLower());
                        }

                        // The DELETE uses the key placeholders built just above, filled from
                        // param.
                        qdb.ExecuteQuery("DELETE FROM " + tabella + " WHERE " + sb, param);
                    }
                }
                qdb.CommitTransazione();
            }
            finally
            {
                if (qdb != null)
                    qdb.Dispose();
            }
            sr.Close();
        }


        /// <summary>
        /// Replaces the table's content with the file: it ensures the table exists, empties it,
        /// then inserts every parsed line.
        /// </summary>
        public void LoadRepData(string nome_file)
        {
            string nome2_file = Path.GetFileNameWithoutExtension(nome_file); //si toglie ".txt"
            string nome3_file = Path.GetFileNameWithoutExtension(nome2_file); //si toglie ".rep"
            string tabella = Path.GetFileNameWithoutExtension(nome3_file); //si toglie eventualmente ".tabella"

            ThreadMessage tm = new ThreadMessage();
            tm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.DO_SETP2;
            tm.info2 = tabella;
            FileInfo fi = new FileInfo(nome_file);
            tm.totale2 = fi.Length;
            tm.avanzamento2 = 0;
            int last_percentuale = -1;
            int percentuale;
            StreamReader sr = new StreamReader(nome_file, Encoding.Default);
            string line;

            QDB qdb = new QDB();
            try
            {
                dl.CreateTableOnDB(tabella, true, true);
                qdb.InitTransazione();
                // The DELETE runs inside the transaction together with the inserts. If a line
                // throws before the commit, the emptying is never committed.
                qdb.ExecuteQuery("DELETE FROM " + tabella);

                while ((line = sr.ReadLine()) != null)
                {
                    tm.avanzamento2 += line.Length + 2;
                    percentuale = tm.GetPercentualeAvanzamento2();
                    if (percentuale != last_percentuale)
                    {
                        last_percentuale = percentuale;
                        ThreadMessage t_copia = new ThreadMessage();
                        t_copia.CopyValueFrom(tm);
                        bgw.ReportProgress(0, t_copia);
                    }

                    QParam param = GetQParamFromLine(tabella, line, dl);
                    if (param != null)
                        qdb.Insert(tabella, param);
                }

                qdb.CommitTransazione();
            }
            finally
            {
                if (qdb != null)
                    qdb.Dispose();
            }
            sr.Close();
        }

        /// <summary>
        /// Same full replace as LoadRepData, but only two extensions are stripped. articoli.txt or
        /// articoli.arc gives table articoli, and a.b.txt gives a.
        /// </summary>
        public void LoadTxtData(string nome_file)
        {
            string nome2_file = Path.GetFileNameWithoutExtension(nome_file);            
            string tabella = Path.GetFileNameWithoutExtension(nome2_file);

            ThreadMessage tm = new ThreadMessage();
            tm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.DO_SETP2;
            tm.info2 = tabella;
            FileInfo fi = new FileInfo(nome_file);
            tm.totale2 = fi.Length;
            tm.avanzamento2 = 0;
            int last_percentuale = -1;
            int percentuale;
            StreamReader sr = new StreamReader(nome_file, Encoding.Default);
            string line;

            QDB qdb = new QDB();
            try
            {
                dl.CreateTableOnDB(tabella, true, true);
                qdb.InitTransazione();
                qdb.ExecuteQuery("DELETE FROM " + tabella);
                

                while ((line = sr.ReadLine()) != null)
                {
                    tm.avanzamento2 += line.Length + 2;
                    percentuale = tm.GetPercentualeAvanzamento2();
                    if (percentuale != last_percentuale)
                    {
                        last_percentuale = percentuale;
                        ThreadMessage t_copia = new ThreadMessage();
                        t_copia.CopyValueFrom(tm);
                        bgw.ReportProgress(0, t_copia);
                    }

                    QParam param = GetQParamFromLine(tabella, line, dl);
                    if (param != null)
                        qdb.Insert(tabella, param);
                }

                qdb.CommitTransazione();
            }
            finally
            {
                if (qdb != null)
                    qdb.Dispose();
            }
            sr.Close();
        }

        /// <summary>
        /// Writes the file text to the program log, then runs it as a single ExecuteQuery call,
        /// with no progress report and no explicit transaction.
        /// </summary>
        public void LoadSqlData(string nome_file)
        {
            StreamReader sr = new StreamReader(nome_file, Encoding.Default);
            string sqlQuery = sr.ReadToEnd();
            sr.Close();

            using (QDB qdb = new QDB())
            {
                Program.gestoreLog.WriteLine(sqlQuery);
                qdb.ExecuteQuery(sqlQuery);
            }
        }

        /// <summary>
        /// Upserts the rows of the first table in an XML file into the table named after the file,
        /// so clienti.xml targets clienti. It then sets each row's &lt;table&gt;_exported_ column
        /// to 1 or 0 from exported_flag.
        /// </summary>
        public void LoadXmlData(string nome_file, bool exported_flag)
        {       
            string nome1_file = Path.GetFileName(nome_file);
            string tabella = Path.GetFileNameWithoutExtension(nome1_file);

            DataSet ds = null;
            try
            {
                ds = new DataSet();
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are ignored and no resolver is set, so no DTD or external entity is fetched
                // while reading.
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(nome_file, settings))
                    ds.ReadXml(reader);
            }
            catch { }
            // Read failures are swallowed above; a DataSet with no tables makes the method end
            // without touching the database.
            if (ds != null && ds.Tables.Count > 0)
            {
                ThreadMessage tm = new ThreadMessage();
                tm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.DO_SETP2;
                tm.info2 = tabella;
                // Here progress counts rows, one step per row.
                tm.totale2 = ds.Tables[0].Rows.Count;
                tm.avanzamento2 = 0;
                int last_percentuale = -1;
                int percentuale;

                QDB qdb = new QDB();
                try
                {
                    // One QParam is reused for every row and cleared at the start of each.
                    QParam param = new QParam();

                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        tm.avanzamento2 += 1;
                        percentuale = tm.GetPercentualeAvanzamento2();
                        if (percentuale != last_percentuale)
                        {
                            last_percentuale = percentuale;
                            ThreadMessage t_copia = new ThreadMessage();
                            t_copia.CopyValueFrom(tm);
                            bgw.ReportProgress(0, t_copia);
                        }

                        Dictionary<string, string> timestamps = new Dictionary<string, string>();

                        param.Clear();
                        foreach (DataColumn dc in dr.Table.Columns)
                        {
                            string col_name = dc.ColumnName.ToLower();
                            // Only columns present in the table definition are copied, under their
                            // lowercased names; other XML columns are dropped.
                            if (dl.ColumnExist(tabella, col_name))
                            {
                                // Columns whose name contains timestamp are also collected, to
                                // extend the update condition below.
                                if (col_name.Contains("timestamp"))
                                {
                                    if (!timestamps.ContainsKey(col_name))
                                        timestamps.Add(col_name, dr[col_name].ToString());
                                    else
                                        timestamps[col_name] = dr[col_name].ToString();
                                }

                               
                                param.Add(col_name, dr[col_name]);
                            }
                        }

                        if (param.HashTable.Count > 0)
                        {
                            ArrayList primary = dl.GetPrimaryKey(tabella);
                            StringBuilder sb = new StringBuilder();
                            foreach (string s1 in primary)
                            {
                                if (sb.Length > 0)
                                    sb.Append(" AND ");

                                if (GlobalQDB.Driver == QDB.DRIVERS.FIREBIRD)
                                    sb.Append(s1 + "=?" + s1);
                                else if (GlobalQDB.Driver == QDB.DRIVERS.MYSQL)
                                    sb.Append(s1 + "=@" + s1.ToLower());
                            }

                            // Each timestamp column adds stored<=incoming, e.g. cod=@cod AND
                            // last_timestamp<=@last_timestamp. So the update leaves a row alone if
                            // its stored timestamp is newer than the file's.
                            foreach (string ts in timestamps.Keys)
                            {
                                if (sb.Length > 0)
                                    sb.Append(" AND ");
                                if (GlobalQDB.Driver == QDB.DRIVERS.FIREBIRD)
                                    sb.Append(ts + "<=?" + ts);
                                else if (GlobalQDB.Driver == QDB.DRIVERS.MYSQL)
                                    sb.Append(ts + "<=@" + ts);
                            }

                            // When Insert returns false, the row is updated under the key and
                            // timestamp condition.
                            if (!qdb.Insert(tabella, param))
                                qdb.Update(tabella, param, "WHERE " + sb.ToString());

                            // The flag is added to the same param, so the second update rewrites
                            // every copied column plus the flag under the same condition.
                            if (exported_flag)
                                param.Add(tabella + "_exported_", 1);
                            else
                                param.Add(tabella + "_exported_", 0);

                            qdb.Update(tabella, param, "WHERE " + sb.ToString());
                        }
                    }
                }
                finally
                {
                    if (qdb != null)
                        qdb.Dispose();
                }
                ds.Dispose();
            }
        }



        /// <summary>
        /// Stores a binary file, base64-encoded, in the EEPromDefault column of centrali, for the
        /// row whose codice and versione come from the file name. update.12.3.bin splits into four
        /// parts, giving codice 12 and versione 3. Names with three or fewer parts, or not starting
        /// with update, are ignored, and any exception is swallowed.
        /// </summary>
        public void LoadBinData(string nome_file)
        {
            string nome1_file = Path.GetFileName(nome_file);
            string m = nome1_file;
            string[] marr = m.Split('.');
            if (marr.Length > 3)
                if (marr[0].ToLower() == "update")
                {
                    try
                    {
                        int codice = QConvert.GetIntOrZero(marr[1]);
                        int versione = QConvert.GetIntOrZero(marr[2]);

                        FileStream fs = new FileStream(nome_file, FileMode.Open);
                        ArrayList lista_byte = new ArrayList();
                        int x;
                        // Bytes are read one at a time until ReadByte returns -1, then copied into
                        // a byte array.
                        while ((x = fs.ReadByte()) >= 0)
                            lista_byte.Add(Convert.ToByte(x));
                        byte[] binData = (byte[])lista_byte.ToArray(typeof(byte));
                        fs.Close();

                        string s64bin = Convert.ToBase64String(binData);

                        QParam param = new QParam();
                        param.Add("codice", codice);
                        param.Add("versione", versione);
                        param.Add("EEPromDefault", s64bin);

                        using (QDB qdb = new QDB())
                        { 
                            // The condition uses @ placeholders whatever the driver.
                            qdb.Update("centrali", param, "where codice=@codice and versione=@versione");
                        }
                    }
                    catch { }
                }
        }

        /// <summary>
        /// Cuts a fixed-width line into fields using the table's DefRow list, looked up in
        /// dl.ht_def_file under the lowercased table name. It returns null when no definition
        /// exists, and fields are consumed left to right. With T;5;cod then N;3;qta, the line 'AB
        /// 012' gives cod='AB' and qta from QConvert.GetIntOrZero('012').
        /// </summary>
        private QParam GetQParamFromLine(string nome_tabella,string line,DefLoader dl)
        {
            if (dl.ht_def_file.Contains(nome_tabella.ToLower()))
            {
                ArrayList arr_def_file = (ArrayList)dl.ht_def_file[nome_tabella.ToLower()];
                while ((line.EndsWith("\r")) || (line.EndsWith("\n")))
                    line = line.Substring(0, line.Length - 2);
                int pos_inizio = 0;
                int max_len = line.Length;
                QParam pa = new QParam();
                foreach (DefRow dr in arr_def_file)
                {
                    // Zero-length fields are skipped without moving the position.
                    if (dr.length <= 0)
                        continue;
                    // Stops at the first field that would run past the line end, so a short line
                    // yields only the fields before it.
                    if (pos_inizio + dr.length > max_len)
                        break;

                    // T fields keep their text minus trailing spaces and N fields go through
                    // QConvert.GetIntOrZero; any other type advances the position but adds no
                    // value.
                    if (dr.tipo == TIPO_COLONNA.T)
                        pa.Add(dr.name.Trim(), line.Substring(pos_inizio, dr.length).TrimEnd(' '));
                    else if (dr.tipo == TIPO_COLONNA.N)
                        pa.Add(dr.name.Trim(), QConvert.GetIntOrZero(line.Substring(pos_inizio, dr.length)));
                    pos_inizio += dr.length;
                }
                return pa;
            }
            return null;
        }

    }
}
