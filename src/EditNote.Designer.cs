namespace InfoCenter {
	partial class EditNote {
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
			this.titleLabel = new System.Windows.Forms.Label();
			this.title = new System.Windows.Forms.TextBox();
			this.keywordsLabel = new System.Windows.Forms.Label();
			this.keywords = new System.Windows.Forms.TextBox();
			this.text = new System.Windows.Forms.TextBox();
			this.save = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.Location = new System.Drawing.Point(10, 13);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(70, 20);
			this.titleLabel.Text = "Title";
			// 
			// title
			// 
			this.title.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.title.Location = new System.Drawing.Point(85, 10);
			this.title.Name = "title";
			this.title.Size = new System.Drawing.Size(405, 20);
			// 
			// keywordsLabel
			// 
			this.keywordsLabel.Location = new System.Drawing.Point(10, 43);
			this.keywordsLabel.Name = "keywordsLabel";
			this.keywordsLabel.Size = new System.Drawing.Size(70, 20);
			this.keywordsLabel.Text = "Keywords";
			// 
			// keywords
			// 
			this.keywords.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.keywords.Location = new System.Drawing.Point(85, 40);
			this.keywords.Name = "keywords";
			this.keywords.Size = new System.Drawing.Size(405, 20);
			// 
			// text
			// 
			this.text.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.text.Location = new System.Drawing.Point(10, 70);
			this.text.Multiline = true;
			this.text.Name = "text";
			this.text.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.text.Size = new System.Drawing.Size(480, 290);
			// 
			// save
			// 
			this.save.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.save.Location = new System.Drawing.Point(400, 368);
			this.save.Name = "save";
			this.save.Size = new System.Drawing.Size(90, 23);
			this.save.Text = "Save";
			this.save.Click += new System.EventHandler(this.save_Click);
			// 
			// EditNote
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(500, 400);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.title);
			this.Controls.Add(this.keywordsLabel);
			this.Controls.Add(this.keywords);
			this.Controls.Add(this.text);
			this.Controls.Add(this.save);
			this.Name = "EditNote";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.TextBox title;
		private System.Windows.Forms.Label keywordsLabel;
		private System.Windows.Forms.TextBox keywords;
		private System.Windows.Forms.TextBox text;
		private System.Windows.Forms.Button save;
	}
}
