namespace InfoCenter {
    partial class ListNotes {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListNotes));
			this.close = new System.Windows.Forms.Button();
			this.createdFrom = new System.Windows.Forms.DateTimePicker();
			this.label9 = new System.Windows.Forms.Label();
			this.keywordCombo = new BBCSharp.AutoCompleteComboBox();
			this.keywordLabel = new System.Windows.Forms.Label();
			this.createdTo = new System.Windows.Forms.DateTimePicker();
			this.delete = new System.Windows.Forms.Button();
			this.print = new System.Windows.Forms.Button();
			this.edit = new System.Windows.Forms.Button();
			this.sqlGrid = new BBCSharp.SqlGridOleDb();
			this.label4 = new System.Windows.Forms.Label();
			this.view = new System.Windows.Forms.Button();
			this.keywordFilterTabs = new System.Windows.Forms.TabControl();
			this.basicPage = new System.Windows.Forms.TabPage();
			this.removeAllK = new System.Windows.Forms.Button();
			this.removeK = new System.Windows.Forms.Button();
			this.addK = new System.Windows.Forms.Button();
			this.orK = new System.Windows.Forms.RadioButton();
			this.andK = new System.Windows.Forms.RadioButton();
			this.addAllK = new System.Windows.Forms.Button();
			this.selectedKeywords = new System.Windows.Forms.ListBox();
			this.keywordList = new System.Windows.Forms.ListBox();
			this.advancedPage = new System.Windows.Forms.TabPage();
			this.kfClear = new System.Windows.Forms.Button();
			this.kfAdd = new System.Windows.Forms.Button();
			this.kfXor = new System.Windows.Forms.Button();
			this.kfCloseParen = new System.Windows.Forms.Button();
			this.kfOpenParen = new System.Windows.Forms.Button();
			this.kfNot = new System.Windows.Forms.Button();
			this.kfOr = new System.Windows.Forms.Button();
			this.kfAnd = new System.Windows.Forms.Button();
			this.keywordFilter = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.showAllPage = new System.Windows.Forms.TabPage();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.fullTextSearch = new System.Windows.Forms.TextBox();
			this.searchInTitle = new System.Windows.Forms.CheckBox();
			this.searchInText = new System.Windows.Forms.CheckBox();
			this.modifiedTo = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.modifiedFrom = new System.Windows.Forms.DateTimePicker();
			this.apply = new System.Windows.Forms.Button();
			this.newNotesLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.sqlGrid)).BeginInit();
			this.keywordFilterTabs.SuspendLayout();
			this.basicPage.SuspendLayout();
			this.advancedPage.SuspendLayout();
			this.showAllPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// close
			// 
			resources.ApplyResources(this.close, "close");
			this.close.Name = "close";
			this.close.UseVisualStyleBackColor = true;
			this.close.Click += new System.EventHandler(this.close_Click);
			// 
			// createdFrom
			// 
			resources.ApplyResources(this.createdFrom, "createdFrom");
			this.createdFrom.Name = "createdFrom";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// keywordCombo
			// 
			resources.ApplyResources(this.keywordCombo, "keywordCombo");
			this.keywordCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.keywordCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.keywordCombo.BackColor = System.Drawing.SystemColors.Window;
			this.keywordCombo.ColorizeOnError = true;
			this.keywordCombo.ErrorColor = System.Drawing.Color.Red;
			this.keywordCombo.FormattingEnabled = true;
			this.keywordCombo.KeepFocusOnError = true;
			this.keywordCombo.LimitToList = true;
			this.keywordCombo.Name = "keywordCombo";
			// 
			// keywordLabel
			// 
			resources.ApplyResources(this.keywordLabel, "keywordLabel");
			this.keywordLabel.Name = "keywordLabel";
			// 
			// createdTo
			// 
			resources.ApplyResources(this.createdTo, "createdTo");
			this.createdTo.Name = "createdTo";
			// 
			// delete
			// 
			resources.ApplyResources(this.delete, "delete");
			this.delete.Name = "delete";
			this.delete.UseVisualStyleBackColor = true;
			this.delete.Click += new System.EventHandler(this.delete_Click);
			// 
			// print
			// 
			resources.ApplyResources(this.print, "print");
			this.print.Name = "print";
			this.print.UseVisualStyleBackColor = true;
			this.print.Click += new System.EventHandler(this.print_Click);
			// 
			// edit
			// 
			resources.ApplyResources(this.edit, "edit");
			this.edit.Name = "edit";
			this.edit.UseVisualStyleBackColor = true;
			this.edit.Click += new System.EventHandler(this.edit_Click);
			// 
			// sqlGrid
			// 
			this.sqlGrid.AllowUserToOrderColumns = true;
			resources.ApplyResources(this.sqlGrid, "sqlGrid");
			this.sqlGrid.AutoAlign = true;
			this.sqlGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.sqlGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.sqlGrid.ColumnNames = null;
			this.sqlGrid.Filter = "";
			this.sqlGrid.Name = "sqlGrid";
			this.sqlGrid.Order = "";
			this.sqlGrid.Sortable = true;
			this.sqlGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sqlGrid_CellDoubleClick);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// view
			// 
			resources.ApplyResources(this.view, "view");
			this.view.Name = "view";
			this.view.UseVisualStyleBackColor = true;
			this.view.Click += new System.EventHandler(this.view_Click);
			// 
			// keywordFilterTabs
			// 
			resources.ApplyResources(this.keywordFilterTabs, "keywordFilterTabs");
			this.keywordFilterTabs.Controls.Add(this.basicPage);
			this.keywordFilterTabs.Controls.Add(this.advancedPage);
			this.keywordFilterTabs.Controls.Add(this.showAllPage);
			this.keywordFilterTabs.HotTrack = true;
			this.keywordFilterTabs.Name = "keywordFilterTabs";
			this.keywordFilterTabs.SelectedIndex = 0;
			this.keywordFilterTabs.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			// 
			// basicPage
			// 
			this.basicPage.BackColor = System.Drawing.Color.Transparent;
			this.basicPage.Controls.Add(this.removeAllK);
			this.basicPage.Controls.Add(this.removeK);
			this.basicPage.Controls.Add(this.addK);
			this.basicPage.Controls.Add(this.orK);
			this.basicPage.Controls.Add(this.andK);
			this.basicPage.Controls.Add(this.addAllK);
			this.basicPage.Controls.Add(this.selectedKeywords);
			this.basicPage.Controls.Add(this.keywordList);
			this.basicPage.Controls.Add(this.label4);
			resources.ApplyResources(this.basicPage, "basicPage");
			this.basicPage.Name = "basicPage";
			this.basicPage.UseVisualStyleBackColor = true;
			// 
			// removeAllK
			// 
			resources.ApplyResources(this.removeAllK, "removeAllK");
			this.removeAllK.Name = "removeAllK";
			this.removeAllK.UseVisualStyleBackColor = true;
			this.removeAllK.Click += new System.EventHandler(this.removeAllK_Click);
			// 
			// removeK
			// 
			resources.ApplyResources(this.removeK, "removeK");
			this.removeK.Name = "removeK";
			this.removeK.UseVisualStyleBackColor = true;
			this.removeK.Click += new System.EventHandler(this.removeK_Click);
			// 
			// addK
			// 
			resources.ApplyResources(this.addK, "addK");
			this.addK.Name = "addK";
			this.addK.UseVisualStyleBackColor = true;
			this.addK.Click += new System.EventHandler(this.addK_Click);
			// 
			// orK
			// 
			resources.ApplyResources(this.orK, "orK");
			this.orK.Name = "orK";
			this.orK.UseVisualStyleBackColor = true;
			// 
			// andK
			// 
			resources.ApplyResources(this.andK, "andK");
			this.andK.Checked = true;
			this.andK.Name = "andK";
			this.andK.TabStop = true;
			this.andK.UseVisualStyleBackColor = true;
			// 
			// addAllK
			// 
			resources.ApplyResources(this.addAllK, "addAllK");
			this.addAllK.Name = "addAllK";
			this.addAllK.UseVisualStyleBackColor = true;
			this.addAllK.Click += new System.EventHandler(this.addAllK_Click);
			// 
			// selectedKeywords
			// 
			this.selectedKeywords.FormattingEnabled = true;
			resources.ApplyResources(this.selectedKeywords, "selectedKeywords");
			this.selectedKeywords.Name = "selectedKeywords";
			// 
			// keywordList
			// 
			this.keywordList.FormattingEnabled = true;
			resources.ApplyResources(this.keywordList, "keywordList");
			this.keywordList.Name = "keywordList";
			// 
			// advancedPage
			// 
			this.advancedPage.BackColor = System.Drawing.Color.Transparent;
			this.advancedPage.Controls.Add(this.kfClear);
			this.advancedPage.Controls.Add(this.kfAdd);
			this.advancedPage.Controls.Add(this.kfXor);
			this.advancedPage.Controls.Add(this.kfCloseParen);
			this.advancedPage.Controls.Add(this.kfOpenParen);
			this.advancedPage.Controls.Add(this.kfNot);
			this.advancedPage.Controls.Add(this.kfOr);
			this.advancedPage.Controls.Add(this.kfAnd);
			this.advancedPage.Controls.Add(this.keywordFilter);
			this.advancedPage.Controls.Add(this.label2);
			this.advancedPage.Controls.Add(this.keywordCombo);
			this.advancedPage.Controls.Add(this.keywordLabel);
			resources.ApplyResources(this.advancedPage, "advancedPage");
			this.advancedPage.Name = "advancedPage";
			this.advancedPage.UseVisualStyleBackColor = true;
			// 
			// kfClear
			// 
			resources.ApplyResources(this.kfClear, "kfClear");
			this.kfClear.Name = "kfClear";
			this.kfClear.UseVisualStyleBackColor = true;
			this.kfClear.Click += new System.EventHandler(this.kfClear_Click);
			// 
			// kfAdd
			// 
			resources.ApplyResources(this.kfAdd, "kfAdd");
			this.kfAdd.Name = "kfAdd";
			this.kfAdd.UseVisualStyleBackColor = true;
			this.kfAdd.Click += new System.EventHandler(this.kfAdd_Click);
			// 
			// kfXor
			// 
			resources.ApplyResources(this.kfXor, "kfXor");
			this.kfXor.Name = "kfXor";
			this.kfXor.UseVisualStyleBackColor = true;
			this.kfXor.Click += new System.EventHandler(this.kfXor_Click);
			// 
			// kfCloseParen
			// 
			resources.ApplyResources(this.kfCloseParen, "kfCloseParen");
			this.kfCloseParen.Name = "kfCloseParen";
			this.kfCloseParen.UseVisualStyleBackColor = true;
			this.kfCloseParen.Click += new System.EventHandler(this.kfCloseParen_Click);
			// 
			// kfOpenParen
			// 
			resources.ApplyResources(this.kfOpenParen, "kfOpenParen");
			this.kfOpenParen.Name = "kfOpenParen";
			this.kfOpenParen.UseVisualStyleBackColor = true;
			this.kfOpenParen.Click += new System.EventHandler(this.kfOpenParen_Click);
			// 
			// kfNot
			// 
			resources.ApplyResources(this.kfNot, "kfNot");
			this.kfNot.Name = "kfNot";
			this.kfNot.UseVisualStyleBackColor = true;
			this.kfNot.Click += new System.EventHandler(this.kfNot_Click);
			// 
			// kfOr
			// 
			resources.ApplyResources(this.kfOr, "kfOr");
			this.kfOr.Name = "kfOr";
			this.kfOr.UseVisualStyleBackColor = true;
			this.kfOr.Click += new System.EventHandler(this.kfOr_Click);
			// 
			// kfAnd
			// 
			resources.ApplyResources(this.kfAnd, "kfAnd");
			this.kfAnd.Name = "kfAnd";
			this.kfAnd.UseVisualStyleBackColor = true;
			this.kfAnd.Click += new System.EventHandler(this.kfAnd_Click);
			// 
			// keywordFilter
			// 
			resources.ApplyResources(this.keywordFilter, "keywordFilter");
			this.keywordFilter.Name = "keywordFilter";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// showAllPage
			// 
			this.showAllPage.BackColor = System.Drawing.Color.Transparent;
			this.showAllPage.Controls.Add(this.label5);
			resources.ApplyResources(this.showAllPage, "showAllPage");
			this.showAllPage.Name = "showAllPage";
			this.showAllPage.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// fullTextSearch
			// 
			resources.ApplyResources(this.fullTextSearch, "fullTextSearch");
			this.fullTextSearch.Name = "fullTextSearch";
			// 
			// searchInTitle
			// 
			resources.ApplyResources(this.searchInTitle, "searchInTitle");
			this.searchInTitle.Checked = true;
			this.searchInTitle.CheckState = System.Windows.Forms.CheckState.Checked;
			this.searchInTitle.Name = "searchInTitle";
			this.searchInTitle.UseVisualStyleBackColor = true;
			// 
			// searchInText
			// 
			resources.ApplyResources(this.searchInText, "searchInText");
			this.searchInText.Name = "searchInText";
			this.searchInText.UseVisualStyleBackColor = true;
			// 
			// modifiedTo
			// 
			resources.ApplyResources(this.modifiedTo, "modifiedTo");
			this.modifiedTo.Name = "modifiedTo";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// modifiedFrom
			// 
			resources.ApplyResources(this.modifiedFrom, "modifiedFrom");
			this.modifiedFrom.Name = "modifiedFrom";
			// 
			// apply
			// 
			resources.ApplyResources(this.apply, "apply");
			this.apply.Name = "apply";
			this.apply.UseVisualStyleBackColor = true;
			this.apply.Click += new System.EventHandler(this.apply_Click);
			// 
			// newNotesLabel
			// 
			resources.ApplyResources(this.newNotesLabel, "newNotesLabel");
			this.newNotesLabel.AutoEllipsis = true;
			this.newNotesLabel.ForeColor = System.Drawing.Color.Orange;
			this.newNotesLabel.Name = "newNotesLabel";
			this.newNotesLabel.UseMnemonic = false;
			// 
			// ListNotes
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.newNotesLabel);
			this.Controls.Add(this.apply);
			this.Controls.Add(this.modifiedTo);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.modifiedFrom);
			this.Controls.Add(this.searchInText);
			this.Controls.Add(this.searchInTitle);
			this.Controls.Add(this.fullTextSearch);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.keywordFilterTabs);
			this.Controls.Add(this.view);
			this.Controls.Add(this.delete);
			this.Controls.Add(this.sqlGrid);
			this.Controls.Add(this.print);
			this.Controls.Add(this.edit);
			this.Controls.Add(this.createdTo);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.createdFrom);
			this.Controls.Add(this.close);
			this.Name = "ListNotes";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ListNotes_FormClosing);
			this.Load += new System.EventHandler(this.ListNotes_Load);
			((System.ComponentModel.ISupportInitialize)(this.sqlGrid)).EndInit();
			this.keywordFilterTabs.ResumeLayout(false);
			this.basicPage.ResumeLayout(false);
			this.basicPage.PerformLayout();
			this.advancedPage.ResumeLayout(false);
			this.advancedPage.PerformLayout();
			this.showAllPage.ResumeLayout(false);
			this.showAllPage.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button close;
		private System.Windows.Forms.DateTimePicker createdFrom;
		private System.Windows.Forms.Label label9;
		private BBCSharp.AutoCompleteComboBox keywordCombo;
		private System.Windows.Forms.Label keywordLabel;
		private System.Windows.Forms.DateTimePicker createdTo;
		private System.Windows.Forms.Button delete;
		private BBCSharp.SqlGridOleDb sqlGrid;
		private System.Windows.Forms.Button print;
		private System.Windows.Forms.Button edit;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button view;
		private System.Windows.Forms.TabControl keywordFilterTabs;
		private System.Windows.Forms.TabPage basicPage;
		private System.Windows.Forms.TabPage advancedPage;
		private System.Windows.Forms.TextBox keywordFilter;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox fullTextSearch;
		private System.Windows.Forms.CheckBox searchInTitle;
		private System.Windows.Forms.CheckBox searchInText;
		private System.Windows.Forms.RadioButton orK;
		private System.Windows.Forms.RadioButton andK;
		private System.Windows.Forms.Button addAllK;
		private System.Windows.Forms.ListBox selectedKeywords;
		private System.Windows.Forms.ListBox keywordList;
		private System.Windows.Forms.Button kfAdd;
		private System.Windows.Forms.Button kfXor;
		private System.Windows.Forms.Button kfCloseParen;
		private System.Windows.Forms.Button kfOpenParen;
		private System.Windows.Forms.Button kfNot;
		private System.Windows.Forms.Button kfOr;
		private System.Windows.Forms.Button kfAnd;
		private System.Windows.Forms.DateTimePicker modifiedTo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker modifiedFrom;
		private System.Windows.Forms.Button removeAllK;
		private System.Windows.Forms.Button removeK;
		private System.Windows.Forms.Button addK;
		private System.Windows.Forms.Button apply;
		private System.Windows.Forms.TabPage showAllPage;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button kfClear;
		private System.Windows.Forms.Label newNotesLabel;
	}
}
