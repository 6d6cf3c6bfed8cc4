/*
 * Starts the desktop application and holds its shared state in static fields, which are exposed
 * through read-only properties. The static constructor creates a per-user folder under the
 * Personal folder and builds the config from an ini file there. Main then falls back to a default
 * ini beside the executable and loads the SQL definitions. After that it picks the UI language,
 * allows one running instance through a named mutex, opens the database and runs MainForm.
 * ReConnect swaps the shared database connection while the form is running.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using BBCSharp;
using System.Globalization;


namespace InfoCenter
{
    static class Program
    {
        /// <summary>
        /// The initializer loads the "eng" table before Main runs. Early error messages in Main are
        /// looked up in that table until Main sets the configured language.
        /// </summary>
        static readonly LangStringTable lang = new LangStringTable();
        static readonly Config conf;
        static DbOperationsOleDb dbOp;
        static string database;
        static SqlBuilder sqlBuilder = null;

        public static readonly string CommonPath = Application.StartupPath + Path.DirectorySeparatorChar;
        /// <summary>
        /// With Personal folder D and product name P this gives "D\P\", with a trailing separator
        /// so that file names can be appended directly.
        /// </summary>
        public static readonly string UserPath = string.Format(@"{0}{1}{2}{1}", Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.DirectorySeparatorChar, Application.ProductName);

        public static LangStringTable Lang { get { return lang; } }
        public static Config Conf { get { return conf; } }
        public static DbOperationsOleDb DbOp { get { return dbOp; } }
        public static string Database { get { return database; } }
        /// <summary>
        /// Opens the new database before closing the current one; on failure the current one
        /// stays in use.
        /// </summary>
        public static void ReConnect(string dbPath)
        {
            // If the connection fails, the exception leaves dbOp and database unchanged.
            DbOperationsOleDb newDbOp = new DbOperationsOleDb(DbOperationsOleDb.BuildConnectionString(dbPath));
            if (!newDbOp.IsConnected)
                throw new Exception("Can not open " + dbPath);

            if (dbOp != null)
                dbOp.Disconnect();
            dbOp = newDbOp;
            database = dbPath;
        }
        public static SqlBuilder SqlBuilder { get { return sqlBuilder; } }

        static Program()
        {
            try
            {
                if (!Directory.Exists(UserPath))
                    Directory.CreateDirectory(UserPath);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.ToString()); }

            // The config is built even if creating the folder failed; that error is only shown in
            // a message box.
            conf = new Config(string.Format("{0}{1}.ini", UserPath, Application.ProductName));
        }

        /// <summary>
        /// Az alkalmazás főbelépési pontja.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (!conf.IsLoaded)
            {
                // When the per-user ini is missing, the default beside the executable is loaded
                // and saved to the user path, so the next start finds it there.
                conf.LoadDefault(Path.ChangeExtension(Application.ExecutablePath, ".ini"));
                if (!conf.IsLoaded)
                {
                    Messages.GetInstance().Error(Lang["Can not load config file. Exit"]);
                    return;
                }
                else conf.Save();
            }
            conf.Autosave = true;
            try
            {
                
                // A ".sql" text file takes precedence over ".bsql". It is parsed and then saved in
                // binary form, so later starts without the text file load the binary.
                if (File.Exists(Path.ChangeExtension(Application.ExecutablePath, ".sql")))
                {
                    sqlBuilder = new SqlBuilder();
                    SqlBuilder.Quote = "''";
                    sqlBuilder.LoadText();
                    sqlBuilder.SaveBinary();
                }
                else if (File.Exists(Path.ChangeExtension(Application.ExecutablePath, ".bsql")))
                    sqlBuilder = SqlBuilder.LoadBinary();
                else
                {
                    Messages.GetInstance().Log("(b)sql file is missing");
                    Messages.GetInstance().Error(Lang["Files missing"]);
                    return;
                }
            }
            catch (Exception ex)
            {
                Messages.GetInstance().Error(ex);
                return;
            }



            //Nyelv beállítása
            string lang;
            // An empty setting uses the installed UI culture's three-letter name, for example
            // "hun", and leaves the thread's culture as it is. Only "hun", "rom" and "eng" change
            // the thread UI culture.
            if (Conf["language"] == "")
                lang = CultureInfo.InstalledUICulture.ThreeLetterISOLanguageName.ToLower();
            else
            {
                lang = Conf["language"];
                if (lang == "hun") Thread.CurrentThread.CurrentUICulture = new CultureInfo("hu-HU");
                else if (lang == "rom") Thread.CurrentThread.CurrentUICulture = new CultureInfo("ro-RO");
                else if (lang == "eng") Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            }
            Lang.Language = lang;

            bool createdNew;
            // createdNew is false when another process already owns this named mutex. That
            // instance only shows a warning and exits.
            Mutex appMutex = new Mutex(true, "DalleRel_BB_INFOCENTER_NET_2006", out createdNew);
            if (createdNew)
            {
                //Windows XP-s szintű megjelenítés bekapcsolása
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                try
                {
                    database = Conf["LastFile"];
                    if (Conf["OpenUserFile"] == "1")
                    {
                        // For a user named U this gives "<UserPath>U" without an extension. On the
                        // first run template.mdb is copied to "<UserPath>U.mdb".
                        database = UserPath + Environment.UserName;
                        if (!File.Exists(database + ".mdb"))
                            File.Copy(CommonPath + "template.mdb", database + ".mdb");
                        // LastFile is filled only while it is empty, so an earlier choice is kept.
                        if (Conf["LastFile"] == "")
                            Conf["LastFile"] = database;
                    }


                    dbOp = new DbOperationsOleDb(DbOperationsOleDb.BuildConnectionString(database));
                    // If the connection fails, Main returns silently. The finally block still
                    // runs.
                    if (!dbOp.IsConnected)
                        return;
                    Application.Run(new MainForm(Path.GetFileName(database)));
                    dbOp.Disconnect();
                }
                catch (Exception ex)
                { Messages.GetInstance().Error(ex); }
                finally
                {
                    // This covers the early return and the exception path as well as normal exit.
                    if (dbOp != null)
                        dbOp.Disconnect();
                }
            }
            else
                Messages.GetInstance().Warning(Lang["Application already running"]);

            appMutex.Close();
        }
    }
}
