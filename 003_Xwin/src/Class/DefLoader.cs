/*
 * Reads the whole folder once, at construction, and builds DDL text from those rows. Every lookup
 * lower-cases the table name, so callers may pass any case. CreateTableOnDB and
 * UpdateTableDBToCurrentDef both go through CreaTabella, whose CREATE TABLE IF NOT EXISTS leaves
 * an existing table unchanged. Only the column-adding loop touches existing tables, and it never
 * drops or retypes a column. Each public method opens and disposes its own QDB.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using QSoft;
using QSoft.QDB3;

namespace Xwin.Class
{
    /// <summary>
    /// Table definitions read from a folder: one file a table (the file name without extension is
    /// the table), one line a column in DefRow.ToString()'s format TIPO;length;name[;index][;key],
    /// in the order of the columns of the fixed-width import files. A column of length 0 is not in
    /// those files (a LONGTEXT when it is T).
    /// </summary>
    public class DefLoader
    {
        /// <summary>
        /// Maps a lower-cased table name to an ArrayList of DefRow in file order. Two files whose
        /// names differ only by case or extension share one key, and the one read later wins.
        /// </summary>
        public Hashtable ht_def_file = new Hashtable();

        public DefLoader(string dir)
        {
            // A missing folder raises no error; the map stays empty and every lookup finds no
            // definition.
            if (!Directory.Exists(dir))
                return;
            foreach (string file in Directory.GetFiles(dir))
            {
                ArrayList righe = new ArrayList();
                foreach (string line in File.ReadAllLines(file))
                {
                    DefRow dr = LeggiRiga(line);
                    if (dr != null)
                        righe.Add(dr);
                }
                ht_def_file[Path.GetFileNameWithoutExtension(file).ToLower()] = righe;
            }
        }

        /// <summary>
        /// Returns null, so the line is skipped, when it has fewer than three fields or its first
        /// field is not a TIPO_COLONNA name (matched ignoring case). For example, "T;30;nome;key"
        /// gives a T column of length 30 marked key. Flags after the name can come in any order,
        /// and unknown ones are ignored.
        /// </summary>
        private static DefRow LeggiRiga(string line)
        {
            string[] campi = line.Trim().Split(';');
            TIPO_COLONNA tipo;
            if (campi.Length < 3 || !Enum.TryParse(campi[0].Trim(), true, out tipo))
                return null;
            DefRow dr = new DefRow();
            dr.tipo = tipo;
            dr.length = QConvert.GetIntOrZero(campi[1].Trim());
            dr.name = campi[2].Trim();
            for (int i = 3; i < campi.Length; i++)
            {
                if (campi[i].Trim().ToLower() == "index")
                    dr.index = true;
                else if (campi[i].Trim().ToLower() == "key")
                    dr.key = true;
            }
            return dr;
        }

        private ArrayList GetDef(string tabella)
        {
            return (ArrayList)ht_def_file[tabella.ToLower()];
        }

        /// <summary>
        /// Key columns come back in definition order, which is also the column order of the PRIMARY
        /// KEY clause; an unknown table gives an empty list.
        /// </summary>
        public ArrayList GetPrimaryKey(string tabella)
        {
            ArrayList ret = new ArrayList();
            ArrayList def = GetDef(tabella);
            if (def != null)
            {
                foreach (DefRow dr in def)
                {
                    if (dr.key)
                        ret.Add(dr.name);
                }
            }
            return ret;
        }

        /// <summary>
        /// Names are matched ignoring case, and an unknown table gives false.
        /// </summary>
        public bool ColumnExist(string tabella, string colonna)
        {
            ArrayList def = GetDef(tabella);
            if (def != null)
            {
                foreach (DefRow dr in def)
                {
                    if (string.Compare(dr.name, colonna, true) == 0)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates the table of the definition when missing (dropped first when ricrea), with its
        /// primary key and indexes; with aggiorna an existing table gets the columns it lacks.
        /// </summary>
        public void CreateTableOnDB(string tabella, bool ricrea, bool aggiorna)
        {
            if (GetDef(tabella) == null)
                return;
            using (QDB q = new QDB())
            {
                // Dropping first is what lets the IF NOT EXISTS create below build the table
                // afresh.
                if (ricrea)
                    q.ExecuteQuery("DROP TABLE IF EXISTS " + tabella.ToLower());
                CreaTabella(q, tabella, tabella);
            }
            // This runs after the first connection is closed and opens its own; on a table just
            // built from the same definition it finds nothing to add.
            if (aggiorna)
                UpdateTableDBToCurrentDef(tabella, tabella);
        }

        /// <summary>Adds to the database table the columns of the definition defTable that it lacks.</summary>
        public void UpdateTableDBToCurrentDef(string dbTable, string defTable)
        {
            ArrayList def = GetDef(defTable);
            if (def == null)
                return;
            using (QDB q = new QDB())
            {
                // dbTable and defTable may differ, so one definition can shape a table of another
                // name; creating first makes sure the SELECT has a table to read.
                CreaTabella(q, dbTable, defTable);
                // WHERE 1=0 returns no rows, but the result's schema still lists the table's
                // current columns.
                q.SetQuery("SELECT * FROM " + dbTable.ToLower() + " WHERE 1=0");
                DataTable dt = q.GetDataTable();
                foreach (DefRow dr in def)
                {
                    if (!dt.Columns.Contains(dr.name))
                    {
                        Program.gestoreLog.WriteLine("Aggiungo la colonna " + dr.name + " alla tabella " + dbTable);
                        // An added column gets the same type text as at creation, but never a key
                        // or an index.
                        q.ExecuteQuery("ALTER TABLE " + dbTable.ToLower() + " ADD COLUMN " + DefColonna(dr));
                    }
                }
            }
        }

        private void CreaTabella(QDB q, string dbTable, string defTable)
        {
            StringBuilder sb = new StringBuilder();
            // For example, rows N;5;id;key and T;0;note;index give "id INT, note LONGTEXT, PRIMARY
            // KEY (id), INDEX (note)".
            foreach (DefRow dr in GetDef(defTable))
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                sb.Append(DefColonna(dr));
            }
            string chiave = string.Join(", ", (string[])GetPrimaryKey(defTable).ToArray(typeof(string)));
            if (chiave != "")
                sb.Append(", PRIMARY KEY (" + chiave + ")");
            foreach (DefRow dr in GetDef(defTable))
            {
                if (dr.index)
                    sb.Append(", INDEX (" + dr.name + ")");
            }
            q.ExecuteQuery("CREATE TABLE IF NOT EXISTS " + dbTable.ToLower() + " (" + sb + ")");
        }

        /// <summary>
        /// N becomes INT up to length 9 and BIGINT from 10; B is always LONGBLOB whatever its
        /// length; every other type becomes VARCHAR(length), or LONGTEXT when the length is 0 or
        /// less.
        /// </summary>
        private static string DefColonna(DefRow dr)
        {
            string tipo;
            if (dr.tipo == TIPO_COLONNA.N)
                tipo = dr.length > 9 ? "BIGINT" : "INT";
            else if (dr.tipo == TIPO_COLONNA.B)
                tipo = "LONGBLOB";
            else
                tipo = dr.length > 0 ? "VARCHAR(" + dr.length + ")" : "LONGTEXT";
            return dr.name + " " + tipo;
        }
    }
}
