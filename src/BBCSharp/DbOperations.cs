using System;
using System.Collections.Generic;
using System.Data.Common;

namespace BBCSharp {
    /// <summary>
    /// Queries and commands on an open database; values are handed in as "?" parameters.
    /// </summary>
    public abstract class DbOperations {
        protected abstract DbDataReader ExecuteReader(string sql, object[] args);

        public abstract int Execute(string sql, params object[] args);

        /// <summary>
        /// A row a dictionary of column name and value, NULL as "".
        /// </summary>
        public List<Dictionary<string, string>> Query(string sql, params object[] args) {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            using (DbDataReader reader = ExecuteReader(sql, args)) {
                while (reader.Read()) {
                    Dictionary<string, string> row = new Dictionary<string, string>();
                    for (int i = 0; i < reader.FieldCount; i++) {
                        row[reader.GetName(i)] = reader[i].ToString();
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>
        /// The first value of the first row, or the default when there is none or it is NULL.
        /// </summary>
        public T QueryElement<T>(string sql, T defaultValue, params object[] args) {
            using (DbDataReader reader = ExecuteReader(sql, args)) {
                if (!reader.Read() || reader.IsDBNull(0)) {
                    return defaultValue;
                }
                return (T)Convert.ChangeType(reader[0], typeof(T));
            }
        }

        public List<string> QueryColumn(string sql, params object[] args) {
            List<string> column = new List<string>();
            using (DbDataReader reader = ExecuteReader(sql, args)) {
                while (reader.Read()) {
                    column.Add(reader[0].ToString());
                }
            }
            return column;
        }
    }
}
