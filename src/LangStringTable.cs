/*
 * Loads a per-language text file of key=value lines, kept beside the executable, into a dictionary
 * and translates keys through the indexer. Setting Language chooses the file and reloads it at
 * once. A key that is missing from the table comes back unchanged, so untranslated text shows as
 * its key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BBCSharp;

namespace InfoCenter
{
    class LangStringTable
    {
        readonly Dictionary<string, string> table;
        public LangStringTable() : this("eng") { }
        string language = "";
        string path = "";

        public string Language
        {
            get { return language; }
            set { language = value;
            // For "eng" the path becomes the executable path with ".exe" replaced by ".eng".
            path = Path.ChangeExtension(Application.ExecutablePath, "." + language);
            Load();
             }
        }
        public LangStringTable(string lang)
        {
            table = new Dictionary<string, string>();
            Language = lang;
        }

        private void Load()
        {
            try
            {
                // Clear runs only after the reader has opened, so if the file cannot be opened the
                // previous language's entries stay in place.
                using (StreamReader sr = new StreamReader(path))
                {
                    string s;
                    string[] data;
                    table.Clear();
                    while ((s = sr.ReadLine()) != null)
                    {
                        // The split count of 2 keeps any later '=' in the value, so "a=b=c" gives
                        // key "a" and value "b=c".
                        data = s.Split(new[] { '=' }, 2);
                        table.Add(data[0].Trim(), data[1].Trim());
                    }
                }
            }
            catch (Exception error)
            { Messages.GetInstance().Error(error); }
        }

        public string this[string index]
        {
            get
            {
                if (table.ContainsKey(index))
                    return table[index];
                else
                    return index;
            }
        }
    }
}
