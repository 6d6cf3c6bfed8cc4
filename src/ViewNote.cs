/*
 * Shows one note's title, dates, text and keywords from the database, and steps through the ids of
 * a list with the Previous and Next buttons. Each step moves position and reloads the form through
 * ShowNote.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace InfoCenter {
	public partial class ViewNote : Form {
		private readonly List<string> list;
		/// <summary>
		/// Index of the shown id in list. It is -1 when the id is not in the list, and then both
		/// buttons are disabled.
		/// </summary>
		private int position;

		/// <summary>
		/// Shows the note of id; Previous and Next step through list, the ids of the list's rows.
		/// </summary>
		public ViewNote(MainForm mainForm, string id, List<string> list) {
			InitializeComponent();
			MdiParent = mainForm;
			this.list = list;
			position = list.IndexOf(id);
			ShowNote(id);
		}

		private void ShowNote(string id) {
			Text = string.Format("{0} ({1})", Program.Lang["View note"], id);
			foreach (Dictionary<string, string> note in Program.DbOp.Query(Program.SqlBuilder["note-get"], id)) {
				title.Text = note["title"];
				dates.Text = string.Format("Created: {0}    Modified: {1}", note["date_created"], note["date_modified"]);
				text.Text = note["text"];
			}
			keywords.Text = string.Join(", ", Program.DbOp.QueryColumn(Program.SqlBuilder["note-keywords"], id).ToArray());
			previous.Enabled = position > 0;
			next.Enabled = position >= 0 && position < list.Count - 1;
		}

		private void previous_Click(object sender, EventArgs e) {
			ShowNote(list[--position]);
		}

		private void next_Click(object sender, EventArgs e) {
			ShowNote(list[++position]);
		}
	}
}
