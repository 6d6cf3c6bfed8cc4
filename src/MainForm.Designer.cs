namespace InfoCenter {
	partial class MainForm {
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

		private void InitializeComponent() {
			this.menu = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.openDatabase = new System.Windows.Forms.ToolStripMenuItem();
			this.exit = new System.Windows.Forms.ToolStripMenuItem();
			this.notesMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.listNotes = new System.Windows.Forms.ToolStripMenuItem();
			this.searchBox = new System.Windows.Forms.TextBox();
			this.searchKeywords = new System.Windows.Forms.Button();
			this.searchText = new System.Windows.Forms.Button();
			this.searchBar = new System.Windows.Forms.Panel();
			this.openDatabaseDialog = new System.Windows.Forms.OpenFileDialog();
			this.menu.SuspendLayout();
			this.SuspendLayout();
			// 
			// menu
			// 
			this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileMenu, this.notesMenu});
			this.menu.Name = "menu";
			// 
			// searchBar
			// 
			this.searchBar.Controls.Add(this.searchBox);
			this.searchBar.Controls.Add(this.searchKeywords);
			this.searchBar.Controls.Add(this.searchText);
			this.searchBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.searchBar.Name = "searchBar";
			this.searchBar.Size = new System.Drawing.Size(1000, 30);
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openDatabase, this.exit});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Text = "&File";
			// 
			// openDatabase
			// 
			this.openDatabase.Name = "openDatabase";
			this.openDatabase.Text = "&Open database...";
			this.openDatabase.Click += new System.EventHandler(this.openDatabase_Click);
			// 
			// exit
			// 
			this.exit.Name = "exit";
			this.exit.Text = "E&xit";
			this.exit.Click += new System.EventHandler(this.exit_Click);
			// 
			// notesMenu
			// 
			this.notesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.listNotes});
			this.notesMenu.Name = "notesMenu";
			this.notesMenu.Text = "&Notes";
			// 
			// listNotes
			// 
			this.listNotes.Name = "listNotes";
			this.listNotes.Text = "&List notes";
			this.listNotes.Click += new System.EventHandler(this.listNotes_Click);
			// 
			// searchBox
			// 
			this.searchBox.Name = "searchBox";
			this.searchBox.Location = new System.Drawing.Point(5, 5);
			this.searchBox.Size = new System.Drawing.Size(200, 20);
			// 
			// searchKeywords
			// 
			this.searchKeywords.Name = "searchKeywords";
			this.searchKeywords.Location = new System.Drawing.Point(210, 3);
			this.searchKeywords.Size = new System.Drawing.Size(120, 23);
			this.searchKeywords.Text = "Search &keywords";
			this.searchKeywords.Click += new System.EventHandler(this.searchKeywords_Click);
			// 
			// searchText
			// 
			this.searchText.Name = "searchText";
			this.searchText.Location = new System.Drawing.Point(335, 3);
			this.searchText.Size = new System.Drawing.Size(120, 23);
			this.searchText.Text = "Search &titles";
			this.searchText.Click += new System.EventHandler(this.searchText_Click);
			// 
			// openDatabaseDialog
			// 
			this.openDatabaseDialog.Filter = "Database (*.mdb)|*.mdb";
			// 
			// MainForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.searchBar);
			this.Controls.Add(this.menu);
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menu;
			this.Name = "MainForm";
			this.menu.ResumeLayout(false);
			this.menu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip menu;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem openDatabase;
		private System.Windows.Forms.ToolStripMenuItem exit;
		private System.Windows.Forms.ToolStripMenuItem notesMenu;
		private System.Windows.Forms.ToolStripMenuItem listNotes;
		private System.Windows.Forms.TextBox searchBox;
		private System.Windows.Forms.Button searchKeywords;
		private System.Windows.Forms.Button searchText;
		private System.Windows.Forms.Panel searchBar;
		private System.Windows.Forms.OpenFileDialog openDatabaseDialog;
	}
}
