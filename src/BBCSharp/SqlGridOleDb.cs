/*
 * A DataGridView bound to the default view of one DataTable that an OLE DB adapter fills from a
 * select: Init gives the connection and select, Fill loads and binds, and Refill reloads the rows.
 * Column settings (hidden indexes, header texts, sort mode, alignment) are kept in fields and
 * applied by SetUpColumns whenever they change or binding completes, since binding rebuilds the
 * columns.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace BBCSharp {
    /// <summary>
    /// A read-only view of a select's rows over an OLE DB connection.
    /// </summary>
    public class SqlGridOleDb : DataGridView {
        /// <summary>
        /// The same table is reused across refills so its columns, filter and sort stay.
        /// </summary>
        readonly DataTable table = new DataTable();
        OleDbConnection connection;
        string select;
        /// <summary>
        /// Positions of grid columns to hide.
        /// </summary>
        int[] hiddenColumns = new int[0];
        string[] columnNames;

        public SqlGridOleDb() {
            // Hides the empty row for new entries.
            AllowUserToAddRows = false;
            Report = new SqlGridReport(this);
        }

        public SqlGridReport Report { get; private set; }
        public bool Sortable { get; set; }

        /// <summary>
        /// Numbers and dates right-aligned.
        /// </summary>
        public bool AutoAlign { get; set; }

        public string Filter {
            // RowFilter takes DataColumn expression syntax, for example "title LIKE '%a%'".
            get { return table.DefaultView.RowFilter; }
            set { table.DefaultView.RowFilter = value; }
        }

        public string Order {
            get { return table.DefaultView.Sort; }
            set { table.DefaultView.Sort = value; }
        }

        /// <summary>
        /// The header texts in column order.
        /// </summary>
        public string[] ColumnNames {
            // Returns the headers as shown now, which may differ from the names last set if the
            // select has more or fewer columns.
            get {
                string[] names = new string[Columns.Count];
                for (int i = 0; i < names.Length; i++) {
                    names[i] = Columns[i].HeaderText;
                }
                return names;
            }
            set {
                columnNames = value;
                SetUpColumns();
            }
        }

        public string ColumnNamesList {
            get { return string.Join(",", ColumnNames); }
            // Parts are not trimmed: "Title, Date" gives a second header " Date".
            set { ColumnNames = value.Split(','); }
        }

        public void Init(OleDbConnection connection, string select) {
            this.connection = connection;
            this.select = select;
        }

        public void SetSelect(string select) {
            this.select = select;
        }

        public void Fill() {
            Refill();
            // Binding after the rows are loaded raises DataBindingComplete, which applies the
            // column settings.
            DataSource = table.DefaultView;
        }

        /// <summary>
        /// Reruns the select into the same table, so columns and their settings stay.
        /// </summary>
        public void Refill() {
            // Clear drops the rows but keeps the table's columns, so the adapter adds rows to the
            // existing schema.
            table.Clear();
            new OleDbDataAdapter(select, connection).Fill(table);
        }

        public void SetHiddenColumns(params int[] columns) {
            hiddenColumns = columns;
            SetUpColumns();
        }

        /// <summary>
        /// Hidden columns, headers, sorting and alignment, set again whenever the grid makes its
        /// columns anew.
        /// </summary>
        private void SetUpColumns() {
            foreach (DataGridViewColumn column in Columns) {
                column.Visible = Array.IndexOf(hiddenColumns, column.Index) < 0;
                // Names map by position; columns past the end of the array keep their own headers.
                if (columnNames != null && column.Index < columnNames.Length) {
                    column.HeaderText = columnNames[column.Index];
                }
                column.SortMode = Sortable ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                Type type = column.ValueType;
                // Alignment is only ever set to right here and never reset, so turning AutoAlign
                // off later leaves already right-aligned columns as they are.
                if (AutoAlign && type != null && (type.IsPrimitive || type == typeof(decimal) || type == typeof(DateTime))) {
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e) {
            SetUpColumns();
            base.OnDataBindingComplete(e);
        }
    }
}
