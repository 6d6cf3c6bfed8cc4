// Stand-in for the Jet OLE DB provider (System.Data.OleDb over an Access .mdb file), which this
// machine can't have: only the members the program calls, handing on to SQLite through
// Mono.Data.Sqlite. template.mdb is this stand-in's file, made from template.sql at build.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb {
    public class OleDbConnection : IDisposable {
        internal readonly SqliteConnection Sqlite;
        readonly string file;

        public OleDbConnection(string connectionString) {
            file = (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"];
            Sqlite = new SqliteConnection("Data Source=" + file);
        }

        /// <summary>
        /// Refuses, as Jet does, a file that is missing or is not a database.
        /// </summary>
        public void Open() {
            if (!File.Exists(file)) {
                throw new FileNotFoundException("Could not find file '" + file + "'.");
            }
            Sqlite.Open();
            try {
                new SqliteCommand("select count(*) from sqlite_master", Sqlite).ExecuteScalar();
            } catch {
                Sqlite.Close();
                throw;
            }
        }

        public void Close() {
            Sqlite.Close();
        }

        public void Dispose() {
            Close();
        }
    }

    public class OleDbCommand : IDisposable {
        internal readonly SqliteCommand Sqlite;

        public OleDbCommand(string sql, OleDbConnection connection) {
            Sqlite = new SqliteCommand(JetSql.ToSqlite(sql), connection.Sqlite);
            Parameters = new OleDbParameterCollection(Sqlite);
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public DbDataReader ExecuteReader() {
            return Sqlite.ExecuteReader();
        }

        public int ExecuteNonQuery() {
            return Sqlite.ExecuteNonQuery();
        }

        public void Dispose() {
            Sqlite.Dispose();
        }
    }

    public class OleDbParameterCollection {
        readonly SqliteCommand command;

        internal OleDbParameterCollection(SqliteCommand command) {
            this.command = command;
        }

        /// <summary>
        /// As in OLE DB, the name is not used: the values fill the "?" marks in order.
        /// </summary>
        public void AddWithValue(string name, object value) {
            command.Parameters.Add(new SqliteParameter { Value = value });
        }
    }

    public class OleDbDataAdapter {
        readonly SqliteDataAdapter adapter;

        public OleDbDataAdapter(string select, OleDbConnection connection) {
            adapter = new SqliteDataAdapter(new OleDbCommand(select, connection).Sqlite);
        }

        public int Fill(DataTable table) {
            return adapter.Fill(table);
        }
    }

    /// <summary>
    /// Rewrites the Jet SQL that the program sends: #yyyy-MM-dd# dates, the No/Yes constants and
    /// XOR (Jet's lowest-precedence operator). Quoted strings are left as they are.
    /// </summary>
    static class JetSql {
        public static string ToSqlite(string sql) {
            List<string> quoted = new List<string>();
            sql = Regex.Replace(sql, "'(?:[^']|'')*'", m => {
                quoted.Add(m.Value);
                return "\u0001" + (quoted.Count - 1) + "\u0001";
            });
            sql = Regex.Replace(sql, @"#(\d{4}-\d{2}-\d{2})#", "'$1'");
            sql = Regex.Replace(sql, @"\bNo\b", "0", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bYes\b", "1", RegexOptions.IgnoreCase);
            Match where = Regex.Match(sql, @"\bwhere\b", RegexOptions.IgnoreCase);
            if (where.Success && Regex.IsMatch(sql, @"\bxor\b", RegexOptions.IgnoreCase)) {
                int i = where.Index + where.Length;
                sql = sql.Substring(0, i) + Xor(sql, ref i);
            }
            return Regex.Replace(sql, "\u0001(\\d+)\u0001", m => quoted[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>
        /// From i to the closing parenthesis of its level: "a XOR b" becomes "((a) <> (b))".
        /// </summary>
        private static string Xor(string sql, ref int i) {
            List<string> operands = new List<string>();
            StringBuilder operand = new StringBuilder();
            for (; i < sql.Length && sql[i] != ')'; i++) {
                if (sql[i] == '(') {
                    i++;
                    operand.Append('(').Append(Xor(sql, ref i)).Append(')');
                } else if (Regex.IsMatch(sql.Substring(i), @"^xor\b", RegexOptions.IgnoreCase)
                           && (i == 0 || !char.IsLetterOrDigit(sql[i - 1]))) {
                    operands.Add(operand.ToString());
                    operand.Length = 0;
                    i += 2;
                } else {
                    operand.Append(sql[i]);
                }
            }
            string result = operand.ToString();
            for (int k = operands.Count - 1; k >= 0; k--) {
                result = string.Format("(({0}) <> ({1}))", operands[k], result);
            }
            return result;
        }
    }
}
