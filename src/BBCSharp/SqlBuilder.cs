/*
 * Holds named SQL texts in a dictionary, filled either by parsing the text file or by reading the
 * binary file that SaveBinary writes; both files sit beside the executable under its name with
 * another extension. GetQuery substitutes {key} placeholders with values often built by
 * BuildHashtable from alternating keys and values.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BBCSharp {
    /// <summary>
    /// The program's named queries, read from the .sql file beside the executable (a line
    /// "-- name" starts a query that runs to the next such line) or from its compiled .bsql form.
    /// </summary>
    public class SqlBuilder {
        /// <summary>
        /// What a single quote in a GetQuery value becomes.
        /// </summary>
        public static string Quote = "''";
        readonly Dictionary<string, string> queries = new Dictionary<string, string>();

        private static string FilePath(string extension) {
            return Path.ChangeExtension(Application.ExecutablePath, extension);
        }

        public void LoadText() {
            queries.Clear();
            string name = null;
            StringBuilder text = new StringBuilder();
            foreach (string line in File.ReadAllLines(FilePath(".sql"))) {
                // A header is "--", optional spaces and one token without spaces, so "-- note-get"
                // starts a query while "-- two words" stays as text in the current query.
                Match header = Regex.Match(line, @"^--\s*(\S+)\s*$");
                if (!header.Success) {
                    text.AppendLine(line);
                    continue;
                }
                // Reaching a header closes the query before it. Lines before the first header are
                // dropped because name is still null, and a repeated name keeps its last text.
                if (name != null) {
                    queries[name] = text.ToString().Trim();
                }
                name = header.Groups[1].Value;
                text.Length = 0;
            }
            // The last query has no header after it, so it is stored here.
            if (name != null) {
                queries[name] = text.ToString().Trim();
            }
        }

        public void SaveBinary() {
            using (BinaryWriter writer = new BinaryWriter(File.Create(FilePath(".bsql")))) {
                // The count comes first, then each key and value as length-prefixed strings;
                // LoadBinary reads them back in this same order.
                writer.Write(queries.Count);
                foreach (KeyValuePair<string, string> query in queries) {
                    writer.Write(query.Key);
                    writer.Write(query.Value);
                }
            }
        }

        public static SqlBuilder LoadBinary() {
            SqlBuilder builder = new SqlBuilder();
            using (BinaryReader reader = new BinaryReader(File.OpenRead(FilePath(".bsql")))) {
                for (int count = reader.ReadInt32(); count > 0; count--) {
                    builder.queries[reader.ReadString()] = reader.ReadString();
                }
            }
            return builder;
        }

        public string this[string name] {
            // An unknown name throws KeyNotFoundException.
            get { return queries[name]; }
        }

        /// <summary>
        /// The named query with each value in place of its {key}.
        /// </summary>
        public string GetQuery(string name, Hashtable values) {
            string query = this[name];
            foreach (DictionaryEntry value in values) {
                // Single quotes in values are doubled by default, so O'Brien placed inside
                // '{name}' becomes O''Brien.
                query = query.Replace("{" + value.Key + "}", value.Value.ToString().Replace("'", Quote));
            }
            return query;
        }

        public static Hashtable BuildHashtable(params object[] keysAndValues) {
            Hashtable values = new Hashtable();
            // A trailing item without a partner has no value and is ignored: ("a", 1, "b") gives
            // only a=1.
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2) {
                values[keysAndValues[i]] = keysAndValues[i + 1];
            }
            return values;
        }
    }
}
