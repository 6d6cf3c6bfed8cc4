using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BBCSharp {
    /// <summary>
    /// A combo box of NameId items that can refuse a text matching none of them.
    /// </summary>
    public class AutoCompleteComboBox : ComboBox {
        public bool LimitToList { get; set; }
        public bool ColorizeOnError { get; set; }
        public Color ErrorColor { get; set; }
        public bool KeepFocusOnError { get; set; }

        /// <summary>
        /// Shows each item's Name; its Id is the value.
        /// </summary>
        public void SetDataSource(List<NameId> source) {
            DisplayMember = "Name";
            ValueMember = "Id";
            DataSource = source;
        }

        protected override void OnValidating(CancelEventArgs e) {
            bool error = LimitToList && Text.Length > 0 && FindStringExact(Text) < 0;
            if (ColorizeOnError) {
                BackColor = error ? ErrorColor : SystemColors.Window;
            }
            e.Cancel = error && KeepFocusOnError;
            base.OnValidating(e);
        }
    }
}
