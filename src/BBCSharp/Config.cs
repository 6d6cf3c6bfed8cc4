/*
 * Keeps settings as string pairs read from a "key=value" file and written back to the path given
 * to the constructor. The indexer reads and writes the pairs, and with Autosave on, each indexer
 * write rewrites the whole file at once.
 */
using System.Collections.Generic;
using System.IO;

namespace BBCSharp {
    /// <summary>
    /// Settings kept as "key=value" lines in a file.
    /// </summary>
    public class Config {
        /// <summary>
        /// Keys compare case-sensitively, as the default string comparer of Dictionary does.
        /// </summary>
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        readonly string path;

        public Config(string path) {
            this.path = path;
            Load(path);
        }

        public bool IsLoaded { get; private set; }

        /// <summary>
        /// When true every change is saved at once.
        /// </summary>
        public bool Autosave { get; set; }

        /// <summary>
        /// Loads another file; Save still writes to this config's own path.
        /// </summary>
        public void LoadDefault(string defaultPath) {
            Load(defaultPath);
        }

        private void Load(string file) {
            if (!File.Exists(file)) {
                return;
            }
            // Clearing happens only after the file is known to exist, so a missing file leaves
            // earlier values in place.
            values.Clear();
            foreach (string line in File.ReadAllLines(file)) {
                int eq = line.IndexOf('=');
                // Lines with no '=' or starting with '=' (empty key) are skipped. The first '='
                // splits the line, so "a = b=c" gives key "a" and value "b=c", and a repeated key
                // keeps its last value.
                if (eq > 0) {
                    values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            IsLoaded = true;
        }

        public void Save() {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in values) {
                lines.Add(kv.Key + "=" + kv.Value);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        public string this[string key] {
            get {
                string value;
                // A missing key reads as "", so callers cannot tell it from an empty value.
                return values.TryGetValue(key, out value) ? value : "";
            }
            set {
                values[key] = value;
                if (Autosave) {
                    Save();
                }
            }
        }
    }
}
