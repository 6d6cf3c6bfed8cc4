/*
 * Prints through a preview dialog, where PrintPage is called once per page. It draws the printable
 * columns in equal widths, the title and text only on the page that starts at the first row, the
 * header on every page, then as many rows as fit. The row field carries the next row to print from
 * one page to the next and is reset when printing begins.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BBCSharp {
    /// <summary>
    /// Prints a grid's visible columns as a table under a title and a text, over as many pages as
    /// the rows need.
    /// </summary>
    public class SqlGridReport {
        readonly DataGridView grid;
        /// <summary>
        /// Index of the next grid row to print; it persists between PrintPage calls.
        /// </summary>
        int row;

        public SqlGridReport(DataGridView grid) {
            this.grid = grid;
            HideColumns = new int[0];
        }

        public int[] HideColumns { get; set; }
        public bool ResizePreview { get; set; }
        public string PrintTitle { get; set; }
        public string PrintTextAbove { get; set; }

        public void PrintPreview() {
            using (PrintDocument document = new PrintDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog()) {
                document.DocumentName = PrintTitle;
                // The preview may render the document more than once, so each run starts again at
                // the first row.
                document.BeginPrint += delegate { row = 0; };
                document.PrintPage += PrintPage;
                dialog.Document = document;
                if (ResizePreview) {
                    dialog.WindowState = FormWindowState.Maximized;
                }
                dialog.ShowDialog();
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e) {
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in grid.Columns) {
                // A column is left out if it is hidden in the grid or listed in HideColumns.
                if (column.Visible && Array.IndexOf(HideColumns, column.Index) < 0) {
                    columns.Add(column);
                }
            }
            Rectangle bounds = e.MarginBounds;
            float y = bounds.Top;
            // Widths are equal: a margin width of 650 with 5 columns gives 130 each. Math.Max
            // keeps a grid with no printable columns from dividing by zero.
            float width = bounds.Width / (float)Math.Max(columns.Count, 1);
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            using (Font bold = new Font(font, FontStyle.Bold))
            using (Font titleFont = new Font(font.FontFamily, 14, FontStyle.Bold)) {
                float height = font.GetHeight(e.Graphics) + 2;
                // Only a page starting at the first row gets the title and the text above the
                // table.
                if (row == 0) {
                    e.Graphics.DrawString(PrintTitle, titleFont, Brushes.Black, bounds.Left, y);
                    y += titleFont.GetHeight(e.Graphics) + 4;
                    SizeF above = e.Graphics.MeasureString(PrintTextAbove, font, bounds.Width);
                    e.Graphics.DrawString(PrintTextAbove, font, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, above.Height));
                    y += above.Height + 4;
                }
                for (int i = 0; i < columns.Count; i++) {
                    e.Graphics.DrawString(columns[i].HeaderText, bold, Brushes.Black, new RectangleF(bounds.Left + i * width, y, width, height));
                }
                y += height;
                e.Graphics.DrawLine(Pens.Black, bounds.Left, y, bounds.Right, y);
                // A row is drawn only if it fits whole above the bottom margin; with a row height
                // of 18 and 100 units left, 5 rows fit.
                for (; row < grid.Rows.Count && y + height <= bounds.Bottom; row++, y += height) {
                    for (int i = 0; i < columns.Count; i++) {
                        object value = grid.Rows[row].Cells[columns[i].Index].FormattedValue;
                        e.Graphics.DrawString(Convert.ToString(value), font, Brushes.Black, new RectangleF(bounds.Left + i * width, y, width, height));
                    }
                }
            }
            // Asks for another page while rows remain, and the next call resumes at row.
            e.HasMorePages = row < grid.Rows.Count;
        }
    }
}
