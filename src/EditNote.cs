/*
 * An MDI child that loads a note's title, text and keywords by id. On Save it writes them back,
 * relinks the keywords and signals the main form, then closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace InfoCenter {
	public partial class EditNote : Form {
		private readonly string id;

		public EditNote(MainForm mainForm, string id) {
			InitializeComponent();
			MdiParent = mainForm;
			this.id = id;
			Text = string.Format("{0} ({1})", Program.Lang["Edit note"], id);
			// If the query returns no row the boxes stay empty; with several rows the last one
			// wins.
			foreach (Dictionary<string, string> note in Program.DbOp.Query(Program.SqlBuilder["note-get"], id)) {
				title.Text = note["title"];
				text.Text = note["text"];
			}
			keywords.Text = string.Join(", ", Program.DbOp.QueryColumn(Program.SqlBuilder["note-keywords"], id).ToArray());
		}

		public bool Saved { get; private set; }

		/// <summary>
		/// Writes the note and replaces its keyword links with the names in the box, creating the
		/// keywords that do not exist yet.
		/// </summary>
		private void save_Click(object sender, EventArgs e) {
			// Arguments are bound by position to the query's "?" parameters, so their order must
			// match it.
			Program.DbOp.Execute(Program.SqlBuilder["note-update"], title.Text, text.Text, DateTime.Now, id);
			// All links are removed first and recreated from the box, so removed keywords drop
			// out.
			Program.DbOp.Execute(Program.SqlBuilder["note-keywords-delete"], id);
			bool newKeyword = false;
			// "work, , ideas" yields "work" and "ideas", since empty entries are skipped.
			foreach (string entry in keywords.Text.Split(',')) {
				string name = entry.Trim();
				if (name.Length == 0) {
					continue;
				}
				string kid = Program.DbOp.QueryElement(Program.SqlBuilder["keyword-id"], "", name);
				if (kid == "") {
					// A new keyword is inserted and its id is read back by name.
					Program.DbOp.Execute(Program.SqlBuilder["keyword-insert"], name);
					kid = Program.DbOp.QueryElement(Program.SqlBuilder["keyword-id"], "", name);
					newKeyword = true;
				}
				Program.DbOp.Execute(Program.SqlBuilder["note-keyword-insert"], id, kid);
			}
			// Lists reload keywords only when one was created.
			if (newKeyword) {
				MainForm.KeyWordChanged();
			}
			Saved = true;
			MainForm.NoteChanged();
			Close();
		}
	}
}
