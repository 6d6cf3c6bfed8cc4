/*
 * Drives the notes screens through their controls, using the fixture's notes and keywords. It
 * covers opening lists from the menu and filtering by picked keywords, keyword expressions, dates
 * and text. It also covers the main window's search box and deleting, editing and viewing notes.
 * Helpers find controls by name anywhere inside a form and press buttons with PerformClick, so
 * each step runs on the test thread. Titles sorts the titles, so the expected strings do not
 * depend on row order. Rows that a test adds are removed again, so the five notes stay for the
 * other tests.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BBCSharp;
using Xunit;

namespace InfoCenter.Tests {
    /// <summary>
    /// The notes screens as the main window opens them, on the fixture's five notes.
    /// </summary>
    [Collection("App")]
    public class NotesTests {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test has its own main window and
        /// starts with no MDI children.
        /// </summary>
        readonly MainForm main = new MainForm("test");

        public NotesTests() {
            main.Show();
        }

        static T Find<T>(Control form, string name) where T : Control {
            // Takes the first match of a search through all nested controls. A missing name throws
            // IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Click(Control form, string name) {
            Find<Button>(form, name).PerformClick();
        }

        ListNotes OpenList() {
            ((ToolStripMenuItem)main.MainMenuStrip.Items["notesMenu"]).DropDownItems["listNotes"].PerformClick();
            // Takes the last MDI child as the list the menu click opened.
            return (ListNotes)main.MdiChildren[main.MdiChildren.Length - 1];
        }

        static string Titles(ListNotes list) {
            List<string> titles = new List<string>();
            foreach (DataGridViewRow row in Find<DataGridView>(list, "sqlGrid").Rows) {
                titles.Add(row.Cells["title"].Value.ToString());
            }
            titles.Sort();
            return string.Join(", ", titles);
        }

        static void ShowAll(ListNotes list) {
            // With tab 2 selected, apply lists every note, as the first test shows.
            Find<TabControl>(list, "keywordFilterTabs").SelectedIndex = 2;
            Click(list, "apply");
        }

        static void SelectNote(ListNotes list, string title) {
            DataGridView grid = Find<DataGridView>(list, "sqlGrid");
            foreach (DataGridViewRow row in grid.Rows) {
                if (row.Cells["title"].Value.ToString() == title) {
                    // The current cell marks the note that edit, view and delete act on.
                    grid.CurrentCell = row.Cells["title"];
                }
            }
        }

        [Fact]
        public void ListsAllNotesAndFiltersByPickedKeywords() {
            ListNotes list = OpenList();
            DataGridView grid = Find<DataGridView>(list, "sqlGrid");
            // A new list shows no rows until apply is clicked.
            Assert.Equal(0, grid.Rows.Count);
            ShowAll(list);
            Assert.Equal("Garden, Meeting notes, Project plan, Shopping list, Trip to Rome", Titles(list));
            Assert.Equal("Id,Text,Created,Title,Modified", ((SqlGridOleDb)grid).ColumnNamesList);
            Assert.False(grid.Columns["id"].Visible || grid.Columns["text"].Visible || grid.Columns["date_created"].Visible);
            Find<TabControl>(list, "keywordFilterTabs").SelectedIndex = 0;
            foreach (string keyword in new[] { "work", "home" }) {
                Find<ListBox>(list, "keywordList").SelectedItem = keyword;
                Click(list, "addK");
            }
            Click(list, "apply");
            // work is on notes 2, 4 and 5, and home is on notes 1 and 4. AND leaves note 4
            // (Garden), while OR gives notes 1, 2, 4 and 5.
            Assert.Equal("Garden", Titles(list));
            Find<RadioButton>(list, "orK").Checked = true;
            Click(list, "apply");
            Assert.Equal("Garden, Meeting notes, Project plan, Shopping list", Titles(list));
        }

        [Fact]
        public void FiltersByKeywordExpressions() {
            ListNotes list = OpenList();
            // The steps build "work AND NOT home": notes 2, 4 and 5 minus notes 1 and 4 leave
            // notes 2 and 5.
            foreach (string step in new[] { "work", "kfAnd", "kfNot", "home" }) {
                if (step.StartsWith("kf")) {
                    Click(list, step);
                } else {
                    Find<ComboBox>(list, "keywordCombo").Text = step;
                    Click(list, "kfAdd");
                }
            }
            Click(list, "apply");
            Assert.Equal("Meeting notes, Project plan", Titles(list));
            Find<TextBox>(list, "keywordFilter").Text = "work XOR travel";
            Click(list, "apply");
            // XOR keeps notes with exactly one of the two keywords. work has notes 2, 4 and 5,
            // travel has notes 3 and 5, so notes 2, 3 and 4 remain.
            Assert.Equal("Garden, Project plan, Trip to Rome", Titles(list));
            Find<TextBox>(list, "keywordFilter").Text = "( home OR travel ) AND work";
            Click(list, "apply");
            // home OR travel gives notes 1, 3, 4 and 5. AND work (notes 2, 4 and 5) leaves notes 4
            // and 5.
            Assert.Equal("Garden, Meeting notes", Titles(list));
            Find<TextBox>(list, "keywordFilter").Text = "work OR travel";
            Find<DateTimePicker>(list, "createdFrom").Value = new DateTime(2026, 1, 1);
            Click(list, "apply");
            // work OR travel gives notes 2 to 5, but Trip to Rome was created 2025-11-03, before
            // the date set here.
            Assert.Equal("Garden, Meeting notes", Titles(list));
            Find<TextBox>(list, "keywordFilter").Text = "work OR nosuch";
            // The unknown keyword brings up a modal message, so its answer is set before the
            // click.
            AppFixture.Answer(DialogResult.OK);
            Click(list, "apply");
            Assert.Equal("Garden, Meeting notes", Titles(list));
        }

        [Fact]
        public void KeywordInsideAnotherKeywordIsReplacedWhereItStands() {
            Program.DbOp.Execute("insert into keywords (id, name) values (9, 'me')");
            Program.DbOp.Execute("insert into keywordnotemap values (2, 9)");
            try {
                ListNotes list = OpenList();
                Find<TextBox>(list, "keywordFilter").Text = "me OR home";
                Click(list, "apply");
                // "me" sits inside "home", yet each keyword is replaced as a whole word. me gives
                // note 2 and home gives notes 1 and 4.
                Assert.Equal("Garden, Project plan, Shopping list", Titles(list));
            } finally {
                Program.DbOp.Execute("delete from keywords where id=9");
                Program.DbOp.Execute("delete from keywordnotemap where kid=9");
            }
        }

        [Fact]
        public void FiltersByDatesAndText() {
            ListNotes list = OpenList();
            Find<TabControl>(list, "keywordFilterTabs").SelectedIndex = 2;
            Find<DateTimePicker>(list, "createdFrom").Value = new DateTime(2025, 6, 1);
            Find<DateTimePicker>(list, "modifiedTo").Value = new DateTime(2026, 1, 31);
            Click(list, "apply");
            // Created from 2025-06-01 and modified up to 2026-01-31 leaves note 2 (June 2025) and
            // note 3 (modified 2026-01-05).
            Assert.Equal("Project plan, Trip to Rome", Titles(list));
            // Within those dates, no title holds "idea". Only Trip to Rome's text "travel ideas"
            // does, so searching the text finds it, and searching both still finds only it.
            Find<TextBox>(list, "fullTextSearch").Text = "idea";
            Click(list, "apply");
            Assert.Equal("", Titles(list));
            Find<CheckBox>(list, "searchInTitle").Checked = false;
            Find<CheckBox>(list, "searchInText").Checked = true;
            Click(list, "apply");
            Assert.Equal("Trip to Rome", Titles(list));
            Find<CheckBox>(list, "searchInTitle").Checked = true;
            Click(list, "apply");
            Assert.Equal("Trip to Rome", Titles(list));
        }

        [Fact]
        public void SearchBoxOpensFilteredLists() {
            Find<TextBox>(main, "searchBox").Text = "travel AND work";
            Click(main, "searchKeywords");
            // Each search button opens a new list, the first one at index 0 and the next at index
            // 1.
            Assert.Equal("Meeting notes", Titles((ListNotes)main.MdiChildren[0]));
            Find<TextBox>(main, "searchBox").Text = "plan";
            Click(main, "searchText");
            Assert.Equal("Project plan", Titles((ListNotes)main.MdiChildren[1]));
        }

        [Fact]
        public void DeleteAsksRemovesAndTellsOtherLists() {
            Program.DbOp.Execute("insert into notes (title, date_created) values ('Old note', '2025-05-05')");
            ListNotes list = OpenList();
            ListNotes other = OpenList();
            ShowAll(list);
            SelectNote(list, "Old note");
            AppFixture.Answer(DialogResult.Yes);
            Click(list, "delete");
            Assert.Equal("Garden, Meeting notes, Project plan, Shopping list, Trip to Rome", Titles(list));
            Assert.Equal(0, Program.DbOp.QueryElement("select count(*) from notes where title='Old note'", -1));
            // The other open list, which was not refreshed, shows its label telling that notes
            // changed.
            Assert.True(Find<Label>(other, "newNotesLabel").Visible);
        }

        [Fact]
        public void EditSavesNoteAndKeywordsAndTellsLists() {
            Program.DbOp.Execute("insert into notes (id, title, date_created) values (7, 'Draft', '2025-05-05')");
            try {
                ListNotes list = OpenList();
                // With no row selected, edit shows a message, answered OK, and opens no editor, so
                // the list stays the only child.
                AppFixture.Answer(DialogResult.OK);
                Click(list, "edit");
                Assert.Single(main.MdiChildren);
                ShowAll(list);
                SelectNote(list, "Draft");
                Click(list, "edit");
                EditNote edit = (EditNote)main.MdiChildren[1];
                Assert.Equal("Edit note (7)", edit.Text);
                Find<TextBox>(edit, "title").Text = "Final";
                Find<TextBox>(edit, "text").Text = "done";
                // Empty parts and surrounding spaces are dropped, so the saved keywords are garden
                // and work.
                Find<TextBox>(edit, "keywords").Text = "work,, garden ,";
                Click(edit, "save");
                Assert.Equal("Final done", string.Join(" ", Program.DbOp.Query("select title, text from notes where id=7")[0].Values));
                Assert.Equal("garden, work", string.Join(", ", Program.DbOp.QueryColumn(Program.SqlBuilder["note-keywords"], 7).ToArray()));
                // garden is a new keyword, and it now appears in the open list's keyword list.
                Assert.Contains("garden", (string[])Find<ListBox>(list, "keywordList").DataSource);
                Assert.True(Find<Label>(list, "newNotesLabel").Visible);
            } finally {
                Program.DbOp.Execute("delete from notes where id=7");
                Program.DbOp.Execute("delete from keywordnotemap where nid=7");
            }
        }

        [Fact]
        public void ViewStepsThroughTheListedNotes() {
            ListNotes list = OpenList();
            ShowAll(list);
            SelectNote(list, "Shopping list");
            Click(list, "view");
            // The view opens as the second child, after the list. The ids of the listed rows run 1
            // to 5 here, so four steps from note 1 reach note 5.
            ViewNote view = (ViewNote)main.MdiChildren[1];
            Assert.Equal("View note (1)", view.Text);
            Assert.False(Find<Button>(view, "previous").Enabled);
            for (int i = 0; i < 4; i++) {
                Click(view, "next");
            }
            Assert.Equal("View note (5)", view.Text);
            Assert.Equal("Meeting notes", Find<Label>(view, "title").Text);
            Assert.False(Find<Button>(view, "next").Enabled);
            Click(view, "previous");
            Assert.Equal("View note (4)", view.Text);
        }

        [Fact]
        public void ComboSourcesFromQueries() {
            List<NameId> keywords = BuildComboSource.NameIdList(Program.SqlBuilder["keywords-name-id"]);
            // Of the names home, idea, travel and work, home comes first.
            Assert.Equal("home", keywords[0].Name);
            Assert.Equal(Program.DbOp.QueryElement("select id from keywords where name='home'", ""), keywords[0].Id);
            // The headers pair in order with the query's columns. As the expected string shows,
            // the id pair is left out of the result.
            List<NameId> columns = BuildComboSource.NameIdList("Title,Id,Created",
                "select title, id, date_created from notes where id in (select nid from keywordnotemap)");
            Assert.Equal("Title title Created date_created", string.Join(" ", columns.ConvertAll(c => c.Name + " " + c.Id).ToArray()));
        }
    }
}
