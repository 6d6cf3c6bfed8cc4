namespace InfoCenter {
	partial class ViewNote {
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
			this.title = new System.Windows.Forms.Label();
			this.keywords = new System.Windows.Forms.Label();
			this.dates = new System.Windows.Forms.Label();
			this.text = new System.Windows.Forms.TextBox();
			this.previous = new System.Windows.Forms.Button();
			this.next = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// title
			// 
			this.title.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
			this.title.Location = new System.Drawing.Point(10, 10);
			this.title.Name = "title";
			this.title.Size = new System.Drawing.Size(480, 20);
			// 
			// keywords
			// 
			this.keywords.Location = new System.Drawing.Point(10, 32);
			this.keywords.Name = "keywords";
			this.keywords.Size = new System.Drawing.Size(480, 20);
			// 
			// dates
			// 
			this.dates.Location = new System.Drawing.Point(10, 54);
			this.dates.Name = "dates";
			this.dates.Size = new System.Drawing.Size(480, 20);
			// 
			// text
			// 
			this.text.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.text.Location = new System.Drawing.Point(10, 78);
			this.text.Multiline = true;
			this.text.Name = "text";
			this.text.ReadOnly = true;
			this.text.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.text.Size = new System.Drawing.Size(480, 282);
			// 
			// previous
			// 
			this.previous.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.previous.Location = new System.Drawing.Point(10, 368);
			this.previous.Name = "previous";
			this.previous.Size = new System.Drawing.Size(90, 23);
			this.previous.Text = "< Previous";
			this.previous.Click += new System.EventHandler(this.previous_Click);
			// 
			// next
			// 
			this.next.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.next.Location = new System.Drawing.Point(400, 368);
			this.next.Name = "next";
			this.next.Size = new System.Drawing.Size(90, 23);
			this.next.Text = "Next >";
			this.next.Click += new System.EventHandler(this.next_Click);
			// 
			// ViewNote
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(500, 400);
			this.Controls.Add(this.title);
			this.Controls.Add(this.keywords);
			this.Controls.Add(this.dates);
			this.Controls.Add(this.text);
			this.Controls.Add(this.previous);
			this.Controls.Add(this.next);
			this.Name = "ViewNote";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label title;
		private System.Windows.Forms.Label keywords;
		private System.Windows.Forms.Label dates;
		private System.Windows.Forms.TextBox text;
		private System.Windows.Forms.Button previous;
		private System.Windows.Forms.Button next;
	}
}
