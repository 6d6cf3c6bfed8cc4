/*
 * Sets up one first run of the program, shared by the whole "App" test collection. It copies the
 * built files beside the test executable and requires that no user folder exists yet. It then runs
 * Program.Main until its first window shows and closes that window. Last, it reconnects and fills
 * the user's database with five notes, four keywords and their links. Parallel runs are off
 * because every test shares this program state and database. Start and Answer act from timers
 * because Main and modal windows block the calling thread.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using InfoCenter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InfoCenter.Tests {
    /// <summary>
    /// Starts the program once as a new user does: its files beside the executable that runs the
    /// tests (Application.ExecutablePath), no user folder yet. Then the tests' notes go into the user's database.
    /// </summary>
    public class AppFixture : IDisposable {
        public static readonly string ExeBase = Path.ChangeExtension(Application.ExecutablePath, null);
        static readonly string Built = AppDomain.CurrentDomain.BaseDirectory + "/";
        public readonly string StartTitle;

        public AppFixture() {
            foreach (string ext in new[] { ".ini", ".sql", ".eng" }) {
                File.Copy(Built + "InfoCenter" + ext, ExeBase + ext, true);
            }
            File.Copy(Built + "template.mdb", Application.StartupPath + "/template.mdb", true);
            // Removes any .bsql left by an earlier run, so the start meets none.
            File.Delete(ExeBase + ".bsql");
            if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "InfoCenter"))) {
                throw new InvalidOperationException("The tests start as a new user: run them with an empty HOME (README)");
            }
            StartTitle = Start();
            // Connects again to Program.Database, the database the start left set, before
            // inserting into it.
            Program.ReConnect(Program.Database);
            foreach (string note in new[] {
                "1|Shopping list|milk and bread|2025-01-10|2025-02-01",
                "2|Project plan|work on the plan|2025-06-15|2025-06-20",
                "3|Trip to Rome|travel ideas|2025-11-03|2026-01-05",
                "4|Garden|home garden work|2026-03-21|2026-04-02",
                "5|Meeting notes|work meeting about travel|2026-09-30|2026-10-01" }) {
                // Fields in the table's column order: id, title, text, created, modified. The
                // split strings fill the "?" marks in order.
                Program.DbOp.Execute("insert into notes values (?, ?, ?, ?, ?)", note.Split('|'));
            }
            foreach (string name in new[] { "work", "home", "travel", "idea" }) {
                Program.DbOp.Execute("insert into keywords (name) values (?)", name);
            }
            // Each pair is a note id and then a keyword id. The tests read keyword ids 1 to 4 as
            // work, home, travel and idea, so "4 2" links Garden to home.
            foreach (string link in new[] { "1 2", "2 1", "2 4", "3 3", "3 4", "4 2", "4 1", "5 1", "5 3" }) {
                Program.DbOp.Execute("insert into keywordnotemap values (?, ?)", link.Split(' '));
            }
        }

        /// <summary>
        /// Runs Program.Main and gives the title of the first window it shows, closing it.
        /// </summary>
        public static string Start() {
            string title = null;
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate {
                // The tick runs inside the message loop that Main starts, every 300 ms until a
                // window is open. Closing that window lets Main return, so Invoke below comes back
                // with the title.
                if (Application.OpenForms.Count > 0) {
                    timer.Stop();
                    title = Application.OpenForms[0].Text;
                    Application.OpenForms[0].Close();
                }
            };
            timer.Start();
            typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            return title;
        }

        /// <summary>
        /// Gives the next modal window (a question or a message) this answer.
        /// </summary>
        public static void Answer(DialogResult answer) {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate {
                foreach (Form form in Application.OpenForms) {
                    if (form.Modal) {
                        timer.Stop();
                        // Setting DialogResult closes the modal form and hands this answer to the
                        // code that showed it.
                        form.DialogResult = answer;
                        return;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose() {
            foreach (string ext in new[] { ".ini", ".sql", ".eng", ".bsql" }) {
                File.Delete(ExeBase + ext);
            }
            File.Delete(Application.StartupPath + "/template.mdb");
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture> {
    }
}
