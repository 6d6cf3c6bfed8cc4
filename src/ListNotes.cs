/*
 * Lists notes in a grid and narrows them by keywords, creation and modification date ranges, and
 * text in the title or body. The constructor loads keyword names and ids, seeds the date pickers
 * with the earliest note date and the current time, and fills the grid with the note-list query
 * followed by "where No". SetFilter builds a where clause from the selected tab and the other
 * inputs, then refills the grid. kwIdHash turns keyword names into ids and is rebuilt whenever
 * keywords change. Handlers on MainForm's static events are added in the constructor and removed
 * in FormClosing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BBCSharp;

namespace InfoCenter {
	public partial class ListNotes : Form {
        readonly StringBuilder printText = new StringBuilder();
        /// <summary>
        /// Maps keyword name to id with the default case-sensitive comparer, so a filter word must
        /// match a stored name exactly to resolve.
        /// </summary>
        readonly Dictionary<string, string> kwIdHash = new Dictionary<string, string>();
        /// <summary>
        /// True while the constructor runs; SetFilter returns at once while it is set.
        /// </summary>
        private bool building;
		private readonly MainForm mainForm;
        /// <summary>
        /// firstD and lastD are the "no limit" bounds: SetFilter adds a date condition only when a
        /// picker has been moved inside them.
        /// </summary>
        private readonly DateTime firstD;
		private readonly DateTime lastD = DateTime.Now;
		/// <summary>
		/// Set when the constructor received search keywords or text, so ListNotes_Load applies
		/// that filter once.
		/// </summary>
		private readonly bool loadSetFilter;

		public ListNotes(MainForm mainForm, string searchKws, string searchTxt) {
            building = true;
			InitializeComponent();
			MdiParent = mainForm;
			this.mainForm = mainForm;

            // The "from" pickers start at the earliest note date, with 2000-01-01 passed as the
            // default, so they count as unbounded until changed.
            createdFrom.Value = modifiedFrom.Value = firstD = Program.DbOp.QueryElement(Program.SqlBuilder["note-firstdate"], DateTime.Parse("2000-01-01"));
			createdTo.Value = modifiedTo.Value = lastD;
			List<NameId> kwList = BuildComboSource.NameIdList(Program.SqlBuilder["keywords-name-id"]);
            keywordCombo.SetDataSource(kwList);
            // If two keywords share a name, the later id overwrites the earlier one.
            foreach (NameId kw in kwList) {
				kwIdHash[kw.Name] = kw.Id;
			}
			keywordList.DataSource = Program.DbOp.QueryColumn(Program.SqlBuilder["keyword-names"]).ToArray();

            // Opens on the advanced tab (index 1); index 0 is the basic list and index 2 ignores
            // keywords.
            keywordFilterTabs.SelectedIndex = 1;
            building = false;
            sqlGrid.Init(Program.DbOp.Connection, string.Format("{0} where No", Program.SqlBuilder["note-list"]));
            sqlGrid.Fill();
            sqlGrid.ReadOnly = true;
            sqlGrid.AllowUserToDeleteRows = false;
            // Search keywords win over search text; keywords go into the advanced filter box,
            // while text switches to tab 2 so no keyword filter applies.
            if (!String.IsNullOrEmpty(searchKws)) {
                keywordFilter.Text = searchKws;
                loadSetFilter = true;
            } else if (!String.IsNullOrEmpty(searchTxt)) {
                fullTextSearch.Text = searchTxt;
                keywordFilterTabs.SelectedIndex = 2;
                loadSetFilter = true;
            }
            // Hides the first three columns, the same indexes print_Click hides in the report.
            sqlGrid.SetHiddenColumns(0, 1, 2);
			sqlGrid.ColumnNamesList = Program.Lang["Notelist-header"];
			sqlGrid.Columns["date_modified"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			MainForm.KeyWordChangedEvent += RefreshKws;
			MainForm.NoteChangedEvent += NotesChanged;
		}

		public ListNotes(MainForm mainForm) : this(mainForm, null, null) {}

	    private void close_Click(object sender, EventArgs e) {
	        Close();
	    }

	    private void print_Click(object sender, EventArgs e) {
	        sqlGrid.Report.HideColumns = new [] { 0, 1, 2 };
	        sqlGrid.Report.ResizePreview = true;
	        sqlGrid.Report.PrintTitle = Text;
	        // An empty header text is replaced by a single newline.
	        sqlGrid.Report.PrintTextAbove = printText.Length > 0 ? printText.ToString() : "\n";
	        sqlGrid.Report.PrintPreview();
	    }

	    private void edit_Click(object sender, EventArgs e) {
		    if (sqlGrid.CurrentRow == null) {
				Messages.GetInstance().Error("Nothing to edit");
				return;
			}
			// An open editor is found by its window title "Edit note (id)", so this format must
			// match the one EditNote sets.
			string id = sqlGrid.CurrentRow.Cells["id"].Value.ToString();
			foreach (Form frm in mainForm.MdiChildren) {
				if (frm.Text == string.Format("{0} ({1})", Program.Lang["Edit note"], id)) {
					frm.Activate();
					return;
				}
			}
			EditNote editNote = new EditNote(mainForm, id);
			// The editor is modeless, so Saved is read when it closes.
			editNote.FormClosed += delegate {
				// The IsDisposed check stops a list that was closed first from refreshing.
				if (editNote.Saved && !IsDisposed) {
					SetFilter();
				}
			};
			editNote.Show();
		}

	    private void delete_Click(object sender, EventArgs e) {
	        if (sqlGrid.CurrentRow == null) {
	            return;
	        }
	        if (!Messages.Ask(string.Format("{0}: \"{1})\" ?", Program.Lang["Do you want to delete"], sqlGrid.CurrentRow.Cells["title"].Value))) {
	            return;
	        }

	        // Deletes by id, refreshes this grid, then notifies MainForm that notes changed.
	        Program.DbOp.Execute(Program.SqlBuilder.GetQuery("note-delete", SqlBuilder.BuildHashtable("id", sqlGrid.CurrentRow.Cells["id"].Value.ToString())));
	        SetFilter();
	        MainForm.NoteChanged();
	    }

	    /// <summary>
	    /// Example: basic tab with "a" and "b", AND checked, ids 3 and 7, created from 2020-05-01
	    /// gives "( id in (... kid=3)  AND  id in (... kid=7) ) and date_created&gt;=#2020-05-01#".
	    /// </summary>
	    private void SetFilter() {
			if (building){ return; }
			Cursor current = mainForm.Cursor;
			try {
				mainForm.Cursor = Cursors.WaitCursor;
				// Fast path: if the active tab adds no keyword condition, no text search applies,
				// and every date picker sits at its bound, the plain note-list query is shown.
				if ((keywordFilterTabs.SelectedIndex == 0 && selectedKeywords.Items.Count == 0) ||
					(keywordFilterTabs.SelectedIndex == 1 && keywordFilter.Text.Length == 0) ||
					keywordFilterTabs.SelectedIndex == 2) {
					if ((fullTextSearch.Text.Length == 0 || (!searchInTitle.Checked && !searchInText.Checked)) &&
						createdFrom.Value <= firstD && createdTo.Value >= lastD && modifiedFrom.Value <= firstD && modifiedTo.Value >= lastD) {
						sqlGrid.SetSelect(Program.SqlBuilder["note-list"]);
						sqlGrid.Refill();
						return;
					}
				}
				string kwFltr = "";
				if (keywordFilterTabs.SelectedIndex == 0 && selectedKeywords.Items.Count > 0) {
					StringBuilder sb = new StringBuilder();
					foreach (string kw in selectedKeywords.Items) {
						// "AND" and "OR " are both three characters, so each item adds exactly
						// four characters after it. For a and b this gives "a AND b AND ", and
						// removing the last four leaves "a AND b".
						sb.AppendFormat("{0} {1} ", kw, (andK.Checked ? "AND" : "OR "));
					}
					sb.Remove(sb.Length - 4, 4);
					kwFltr = sb.ToString().Trim();
				} else if (keywordFilterTabs.SelectedIndex == 1 && keywordFilter.Text.Length > 0) {
					kwFltr = keywordFilter.Text.Trim();
				}
				if (kwFltr.Length > 0) {
					const RegexOptions regexOptions = RegexOptions.IgnoreCase;
					// Matches a piece that is only an operator or a parenthesis, surrounded by
					// optional whitespace.
					Regex pattern = new Regex(@"^\s*(and|not|or|xor|\(|\))\s*$", regexOptions);
					// The operators are captured, so the expression is rebuilt piece by piece and a
					// keyword is replaced only where it stands, never inside another word or the SQL.
					StringBuilder expr = new StringBuilder();
					// The split eats whitespace around operators, so "a and (b)" yields "a", " and
					// ", "", "(", "b", ")", "". Empty pieces are appended unchanged.
					foreach (string s in Regex.Split(kwFltr, @"(\s*\b(?:and|not|or|xor)\b\s*|\s*[()]\s*)", regexOptions)) {
						if (s.Length > 0 && !pattern.IsMatch(s)) {
							if (!kwIdHash.ContainsKey(s)) {
								Messages.GetInstance().Error(string.Format("{0}: {1}", Program.Lang["Unknown keyword"], s));
								// An unknown keyword stops the filter and leaves the grid as it
								// was; the finally block still restores the cursor.
								return;
							}
							expr.AppendFormat(" id in (select nid from keywordnotemap where kid={0}) ", kwIdHash[s]);
						} else {
							expr.Append(s);
						}
					}
					kwFltr = string.Format("({0})", expr);
				}
				// Each date condition is prefixed with "and" only when something precedes it.
				// Dates are written as yyyy-MM-dd between # delimiters.
				if (createdFrom.Value > firstD) {
					kwFltr = string.Format("{0} {1} date_created>=#{2}#", kwFltr,
						kwFltr.Length == 0 ? "" : "and", createdFrom.Value.ToString("yyyy-MM-dd"));
				}
				if (createdTo.Value < lastD) {
					kwFltr = string.Format("{0} {1} date_created<=#{2}#", kwFltr,
						kwFltr.Length == 0 ? "" : "and", createdTo.Value.ToString("yyyy-MM-dd"));
				}
				if (modifiedFrom.Value > firstD) {
					kwFltr = string.Format("{0} {1} date_modified>=#{2}#", kwFltr,
						kwFltr.Length == 0 ? "" : "and", modifiedFrom.Value.ToString("yyyy-MM-dd"));
				}
				if (modifiedTo.Value < lastD) {
					kwFltr = string.Format("{0} {1} date_modified<=#{2}#", kwFltr,
						kwFltr.Length == 0 ? "" : "and", modifiedTo.Value.ToString("yyyy-MM-dd"));
				}
				if (fullTextSearch.Text.Length > 0) {
					// Single quotes are doubled so the text can sit inside the SQL string literal;
					// the % wildcards match it anywhere.
					string searchText = fullTextSearch.Text.Replace("'", "''");
					// With both boxes checked, a match in the title or in the text is enough.
					string textFltr = "";
					if (searchInTitle.Checked) {
						textFltr = string.Format("[title] like '%{0}%'", searchText);
					}
					if (searchInText.Checked) {
						textFltr = string.Format("{0} {1} [text] like '%{2}%'", textFltr,
							textFltr.Length == 0 ? "" : "or", searchText);
					}
					// With neither box checked, no text condition is added.
					if (textFltr.Length > 0) {
						kwFltr = string.Format("{0} {1} ({2})", kwFltr, kwFltr.Length == 0 ? "" : "and", textFltr);
					}
				}
				sqlGrid.SetSelect(string.Format("{0} where {1}", Program.SqlBuilder["note-list"], kwFltr));
				sqlGrid.Refill();
			} finally {
				mainForm.Cursor = current;
			}
		}

	    private void apply_Click(object sender, EventArgs e) {
			// Hides the new-notes hint because applying reloads the grid.
			if (newNotesLabel.Visible) {
				newNotesLabel.Visible = false;
			}
			SetFilter();
		}

		/// <summary>
		/// Inserts at the caret and moves the caret past the inserted text. The operator buttons
		/// pad with spaces so the split in SetFilter sees separate words.
		/// </summary>
		private void AddTextToKwFlt(string text) {
			int index = keywordFilter.SelectionStart;
			keywordFilter.Text = keywordFilter.Text.Substring(0, index) + text + keywordFilter.Text.Substring(index, keywordFilter.Text.Length - index);
			keywordFilter.SelectionStart = index + text.Length;
		}

		private void kfAnd_Click(object sender, EventArgs e) {
			AddTextToKwFlt(" AND ");
		}

		private void kfOr_Click(object sender, EventArgs e) {
			AddTextToKwFlt(" OR ");
		}

		private void kfNot_Click(object sender, EventArgs e) {
			AddTextToKwFlt(" NOT ");
		}

		private void kfXor_Click(object sender, EventArgs e) {
			AddTextToKwFlt(" XOR ");
		}

		private void kfOpenParen_Click(object sender, EventArgs e) {
			AddTextToKwFlt(" ( ");
		}

		private void kfCloseParen_Click(object sender, EventArgs e) {
			AddTextToKwFlt(" ) ");
		}

		private void kfAdd_Click(object sender, EventArgs e) {
            AddTextToKwFlt(keywordCombo.Text);
		}

		private void addAllK_Click(object sender, EventArgs e) {
			foreach (string s in keywordList.Items) {
				// Skips names already selected, so adding all never creates duplicates.
				if (!selectedKeywords.Items.Contains(s)) {
					selectedKeywords.Items.Add(s);
				}
			}
		}

		private void addK_Click(object sender, EventArgs e) {
			if (selectedKeywords.Items.Contains(keywordList.SelectedItem)) {
				return;
			}
			selectedKeywords.Items.Add(keywordList.SelectedItem);
		}

		private void removeK_Click(object sender, EventArgs e) {
			if (selectedKeywords.SelectedItems.Count == 0) {
				return;
			}
			// Only the first selected item is removed.
			selectedKeywords.Items.Remove(selectedKeywords.SelectedItems[0]);
		}

		private void removeAllK_Click(object sender, EventArgs e) {
			selectedKeywords.Items.Clear();
		}

		private void kfClear_Click(object sender, EventArgs e) {
			keywordFilter.Text = "";
		}

		private void view_Click(object sender, EventArgs e) {
			if (sqlGrid.CurrentRow == null) {
				return;
			}
			string id = sqlGrid.CurrentRow.Cells["id"].Value.ToString();
			foreach (Form frm in mainForm.MdiChildren) {
				if (frm.Text == string.Format("{0} ({1})", Program.Lang["View note"], id)) {
					frm.Activate();
					return;
				}
			}
			List<string> list = new List<string>();
			// Collects every row's id in grid order and passes the list to ViewNote with the
			// chosen id.
			foreach (DataGridViewRow row in sqlGrid.Rows) {
				list.Add(row.Cells["id"].Value.ToString());
			}
			new ViewNote(mainForm, id, list).Show();
		}

		/// <summary>
		/// Reloads keywords with the same queries as the constructor. The map is cleared first, so
		/// removed or renamed names stop resolving.
		/// </summary>
		private void RefreshKws() {
			List<NameId> kwList = BuildComboSource.NameIdList(Program.SqlBuilder["keywords-name-id"]);
			kwIdHash.Clear();
			foreach (NameId kw in kwList) {
				kwIdHash[kw.Name] = kw.Id;
			}
			keywordCombo.BindingContext[keywordCombo.DataSource].SuspendBinding();
			keywordCombo.SetDataSource(kwList);
			keywordCombo.BindingContext[keywordCombo.DataSource].ResumeBinding();
			keywordList.BindingContext[keywordList.DataSource].SuspendBinding();
			keywordList.DataSource = Program.DbOp.QueryColumn(Program.SqlBuilder["keyword-names"]).ToArray();
			keywordList.BindingContext[keywordList.DataSource].ResumeBinding();
		}

		private void NotesChanged() {
			// Only shows the hint; the grid reloads when the user applies the filter.
			newNotesLabel.Visible = true;
		}

		private void ListNotes_FormClosing(object sender, FormClosingEventArgs e) {
			// The events are static and would keep this closed form referenced and called, so the
			// handlers are removed here.
			MainForm.KeyWordChangedEvent -= RefreshKws;
			MainForm.NoteChangedEvent -= NotesChanged;
		}

		private void ListNotes_Load(object sender, EventArgs e) {
			if (loadSetFilter) {
				SetFilter();
			}
		}

		/// <summary>
		/// A double-click opens a row the same way as the View button.
		/// </summary>
		private void sqlGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			view_Click(sender, e);
		}
	}
}
