/*
 * The MDI main window. Its menu reopens another database and opens note lists, a search bar opens
 * lists filtered by keyword or by title, and two static events let child forms tell every open
 * list that keywords or notes changed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BBCSharp;

namespace InfoCenter {
	public partial class MainForm : Form {
		/// <summary>
		/// Raised when keywords were added, so open lists reload theirs.
		/// </summary>
		public static event Action KeyWordChangedEvent;
		/// <summary>
		/// Raised when a note was changed or deleted, so open lists show their "new notes" label.
		/// </summary>
		public static event Action NoteChangedEvent;

		public MainForm(string fileName) {
			InitializeComponent();
			SetTitle(fileName);
		}

		/// <summary>
		/// Static, so any form can raise it without a MainForm reference; nothing happens when
		/// there are no subscribers.
		/// </summary>
		public static void KeyWordChanged() {
			if (KeyWordChangedEvent != null) {
				KeyWordChangedEvent();
			}
		}

		public static void NoteChanged() {
			if (NoteChangedEvent != null) {
				NoteChangedEvent();
			}
		}

		private void SetTitle(string fileName) {
			Text = string.Format("{0} - {1}", Application.ProductName, fileName);
		}

		private void openDatabase_Click(object sender, EventArgs e) {
			if (openDatabaseDialog.ShowDialog(this) != DialogResult.OK) {
				return;
			}
			// The extension is dropped, so "work.mdb" becomes "work", matching how paths are kept
			// without ".mdb".
			string path = Path.ChangeExtension(openDatabaseDialog.FileName, null);
			try {
				// Reconnecting comes first, so when it throws, the saved path and the title stay
				// unchanged.
				Program.ReConnect(path);
				Program.Conf["LastFile"] = path;
				SetTitle(Path.GetFileName(path));
			} catch (Exception ex) {
				Messages.GetInstance().Error(ex);
			}
		}

		private void exit_Click(object sender, EventArgs e) {
			Close();
		}

		private void listNotes_Click(object sender, EventArgs e) {
			new ListNotes(this).Show();
		}

		/// <summary>
		/// The search text goes in the keyword slot here, and in the title slot in
		/// searchText_Click.
		/// </summary>
		private void searchKeywords_Click(object sender, EventArgs e) {
			new ListNotes(this, searchBox.Text, null).Show();
		}

		private void searchText_Click(object sender, EventArgs e) {
			new ListNotes(this, null, searchBox.Text).Show();
		}
	}
}
