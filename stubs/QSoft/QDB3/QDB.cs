// Stand-in for the maker's utility library (QSoft): QDB3, a small data-access layer. The MYSQL
// driver hands on to MariaDB through MySqlConnector; FIREBIRD is named by callers but not served.
using System;
using System.Collections;
using System.Data;
using System.Text;
using MySqlConnector;

namespace QSoft.QDB3
{
    /// <summary>Where every new QDB connects.</summary>
    public static class GlobalQDB
    {
        public static QDB.DRIVERS Driver = QDB.DRIVERS.MYSQL;
        public static string ConnectionString = "Server=127.0.0.1;Port=3306;Database=xwin;User ID=root;Password=;";
    }

    /// <summary>Named values for a statement; each name becomes the parameter @name in lower case.</summary>
    public class QParam
    {
        private readonly Hashtable ht = new Hashtable();
        private readonly ArrayList order = new ArrayList();

        public QParam() { }

        public QParam(string name, object value)
        {
            Add(name, value);
        }

        public Hashtable HashTable { get { return ht; } }

        public ICollection Names { get { return order; } }

        public void Add(string name, object value)
        {
            string k = name.ToLower();
            if (!ht.ContainsKey(k))
                order.Add(k);
            ht[k] = value ?? DBNull.Value;
        }

        public void Clear()
        {
            ht.Clear();
            order.Clear();
        }

        internal void Fill(MySqlCommand cmd)
        {
            foreach (string k in order)
                cmd.Parameters.AddWithValue("@" + k, ht[k]);
        }
    }

    public class QDB : IDisposable
    {
        public enum DRIVERS { FIREBIRD, MYSQL }

        private MySqlConnection conn;
        private MySqlTransaction trans;
        private readonly DataSet ds = new DataSet();
        private const string DEFAULT_TABLE = "QDB";

        public QDB() : this(GlobalQDB.ConnectionString) { }

        public QDB(string connectionString)
        {
            if (GlobalQDB.Driver != DRIVERS.MYSQL)
                throw new NotSupportedException("QDB: only the MYSQL driver is served here");
            conn = new MySqlConnection(connectionString);
            conn.Open();
        }

        private MySqlCommand Command(string sql, QParam param)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn, trans);
            if (param != null)
                param.Fill(cmd);
            return cmd;
        }

        /// <summary>Runs a select and keeps its rows as the table tableName (the default one when omitted,
        /// which GetDataTable() and GetRecordString read).</summary>
        public bool SetQuery(string sql)
        {
            return SetQuery(sql, "");
        }

        public bool SetQuery(string sql, string tableName)
        {
            return SetQuery(sql, tableName, null);
        }

        public bool SetQuery(string sql, string tableName, QParam param)
        {
            if (string.IsNullOrEmpty(tableName))
                tableName = DEFAULT_TABLE;
            DataTable dt = new DataTable(tableName);
            using (MySqlCommand cmd = Command(sql, param))
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                da.Fill(dt);
            if (ds.Tables.Contains(tableName))
                ds.Tables.Remove(tableName);
            ds.Tables.Add(dt);
            return true;
        }

        public bool SetQuery(string sql, QParam param)
        {
            return SetQuery(sql, "", param);
        }

        /// <summary>The rows of the last SetQuery under this name, as a table of no DataSet.</summary>
        public DataTable GetDataTable()
        {
            return GetDataTable(DEFAULT_TABLE);
        }

        public DataTable GetDataTable(string tableName)
        {
            if (string.IsNullOrEmpty(tableName))
                tableName = DEFAULT_TABLE;
            if (!ds.Tables.Contains(tableName))
                return new DataTable(tableName);
            DataTable dt = ds.Tables[tableName];
            ds.Tables.Remove(dt);
            DataTable copy = dt.Copy();
            ds.Tables.Add(dt);
            return copy;
        }

        public string GetRecordString(int row, string col)
        {
            if (!ds.Tables.Contains(DEFAULT_TABLE))
                return "";
            DataTable dt = ds.Tables[DEFAULT_TABLE];
            if (row < 0 || row >= dt.Rows.Count || !dt.Columns.Contains(col) || dt.Rows[row][col] is DBNull)
                return "";
            object v = dt.Rows[row][col];
            return v is byte[] ? Encoding.UTF8.GetString((byte[]) v) : v.ToString();
        }

        public int ExecuteQuery(string sql)
        {
            return ExecuteQuery(sql, null);
        }

        /// <summary>The rows touched; -1 when the statement fails, which goes to the log (Log\Xwin.log).</summary>
        public int ExecuteQuery(string sql, QParam param)
        {
            try
            {
                using (MySqlCommand cmd = Command(sql, param))
                    return cmd.ExecuteNonQuery();
            }
            catch (MySqlException ex)
            {
                new QLog().WriteLine("QDB: " + ex.Message + " [" + sql + "]");
                return -1;
            }
        }

        public object ExecuteScalar(string sql, QParam param)
        {
            using (MySqlCommand cmd = Command(sql, param))
                return cmd.ExecuteScalar();
        }

        /// <summary>Inserts one row; false when the key is already there (the open transaction goes on).</summary>
        public bool Insert(string table, QParam param)
        {
            StringBuilder cols = new StringBuilder(), vals = new StringBuilder();
            foreach (string k in param.Names)
            {
                if (cols.Length > 0) { cols.Append(','); vals.Append(','); }
                cols.Append('`').Append(k).Append('`');
                vals.Append('@').Append(k);
            }
            try
            {
                using (MySqlCommand cmd = Command("INSERT INTO " + table + " (" + cols + ") VALUES (" + vals + ")", param))
                    cmd.ExecuteNonQuery();
                return true;
            }
            catch (MySqlException ex) when (ex.ErrorCode == MySqlErrorCode.DuplicateKeyEntry)
            {
                return false;
            }
        }

        /// <summary>Updates the rows that where (a "WHERE ..." clause over the same parameters) selects.</summary>
        public int Update(string table, QParam param, string where)
        {
            StringBuilder set = new StringBuilder();
            foreach (string k in param.Names)
            {
                if (set.Length > 0) set.Append(',');
                set.Append('`').Append(k).Append("`=@").Append(k);
            }
            return ExecuteQuery("UPDATE " + table + " SET " + set + " " + where, param);
        }

        public void InitTransazione()
        {
            trans = conn.BeginTransaction();
        }

        public void CommitTransazione()
        {
            if (trans != null)
                trans.Commit();
            trans = null;
        }

        public void RollbackTransazione()
        {
            if (trans != null)
                trans.Rollback();
            trans = null;
        }

        public void Close()
        {
            if (trans != null)
                RollbackTransazione();
            if (conn != null)
                conn.Close();
            conn = null;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
