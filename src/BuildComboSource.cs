using System.Collections.Generic;
using System.Windows.Forms;
using System;

namespace InfoCenter {
    internal static class BuildComboSource {
        /// <summary>
        /// Builds one entry per row returned by Program.DbOp.Query, in row order, passing the value
        /// of column name then column id; a row lacking either key makes the Dictionary indexer
        /// throw.
        /// </summary>
        public static List<BBCSharp.NameId> NameIdList(
            string select, string name, string id) {
            // Program.DbOp has to be assigned before any overload that queries is called.
            if (Program.DbOp == null) {
                throw new Exception("Static member Program.DbOp must be initialized");
            }
            List<BBCSharp.NameId> source = new List<BBCSharp.NameId>();
            foreach (Dictionary<string, string> rec
                     in Program.DbOp.Query(select)) {
                source.Add(new BBCSharp.NameId(rec[name], rec[id]));
            }
            return source;
        }

        /// <summary>
        /// Uses the column keys "name" and "id".
        /// </summary>
        public static List<BBCSharp.NameId> NameIdList(string select) {
            return NameIdList(select, "name", "id");
        }

        /// <summary>
        /// Reads only the SQL text and never queries the database.
        /// </summary>
        public static List<BBCSharp.NameId> NameIdList(
            string nameList,
            string select) {
            List<BBCSharp.NameId> source = new List<BBCSharp.NameId>();
            // The lazy group stops at the first "from", so a subquery later on does not widen
            // the captured column list. If nothing matches, the result is an empty list.
            System.Text.RegularExpressions.Regex reg =
                new System.Text.RegularExpressions.Regex(
                    @"select\s+(.+?)\s+from",
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase
                );
            System.Text.RegularExpressions.Match match = reg.Match(select);
            if (match.Success && match.Groups.Count == 2) {
                string[] names = nameList.Split(',');
                // i advances for every column, skipped id columns included, so labels pair by full
                // position. For "select id, title, author from t" with nameList "A,B", title gets
                // "B" and author gets itself.
                int i = 0;
                foreach (string fieldName in System.Text.RegularExpressions.Regex.Split(match.Groups[1].Value.Trim(), @"\s*,\s*")) {
                    if (fieldName.ToLower() != "id" &&
                        !fieldName.ToLower().EndsWith(".id")) {
                        if (i < names.Length) {
                            source.Add(new BBCSharp.NameId(names[i], fieldName));
                        } else {
                            source.Add(new BBCSharp.NameId(fieldName, fieldName));
                        }
                    }
                    i++;
                }
            }
            return source;
        }
    }
}
