/*
 * Checks what the fixture's single first start left behind: the main window's title, the LastFile
 * entry in the user's ini, the database file and a stored SqlBuilder copy that matches. It also
 * checks language lookups and switching databases with ReConnect.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BBCSharp;
using Xunit;

namespace InfoCenter.Tests {
    [Collection("App")]
    public class StartTests {
        readonly AppFixture app;

        public StartTests(AppFixture app) {
            this.app = app;
        }

        [Fact]
        public void FirstStartMakesTheUserFilesAndShowsTheDatabase() {
            // The user's database path is UserPath plus the user name, and the start stores it as
            // LastFile.
            Assert.Equal("InfoCenter - " + Environment.UserName, app.StartTitle);
            Assert.Equal(Program.UserPath + Environment.UserName, new Config(Program.UserPath + "InfoCenter.ini")["LastFile"]);
            Assert.True(File.Exists(Program.Database + ".mdb"));
            Assert.Equal(Program.SqlBuilder["note-list"], SqlBuilder.LoadBinary()["note-list"]);
        }

        [Fact]
        public void LanguageTextsAndMissingKeys() {
            Assert.Equal("Id,Text,Created,Title,Modified", Program.Lang["Notelist-header"]);
            // A key missing from the language texts comes back as the key itself.
            Assert.Equal("No such key", Program.Lang["No such key"]);
        }

        [Fact]
        public void ReConnectSwitchesAndKeepsTheOldDatabaseOnFailure() {
            string first = Program.Database;
            // GetTempFileName creates a file itself; the copied database is that name plus ".mdb",
            // and both are deleted in finally.
            string second = Path.GetTempFileName();
            File.Copy(Application.StartupPath + "/template.mdb", second + ".mdb", true);
            try {
                Program.ReConnect(second);
                Assert.Equal(second, Program.Database);
                Assert.Equal(0, Program.DbOp.QueryElement("select count(*) from notes", -1));
                // Once its content is overwritten, the file is no longer a database, so the next
                // ReConnect fails. Answer closes the message shown during that call.
                File.WriteAllText(second + ".mdb", "not a database");
                AppFixture.Answer(DialogResult.OK);
                Assert.ThrowsAny<Exception>(() => Program.ReConnect(second));
                // Returning to first between the two failures shows that a failed switch keeps the
                // database it was called from, as Database and the five notes confirm.
                Program.ReConnect(first);
                AppFixture.Answer(DialogResult.OK);
                Assert.ThrowsAny<Exception>(() => Program.ReConnect(second + "-missing"));
                Assert.Equal(first, Program.Database);
                Assert.Equal(5, Program.DbOp.QueryElement("select count(*) from notes", -1));
            } finally {
                Program.ReConnect(first);
                File.Delete(second + ".mdb");
                File.Delete(second);
            }
        }
    }
}
