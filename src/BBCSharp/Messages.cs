/*
 * Shows message boxes titled with the product name and appends timestamped lines to a log file in
 * the temporary folder. Errors are both logged and shown; warnings and questions are only shown.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BBCSharp {
    /// <summary>
    /// Tells the user of errors and warnings, asks yes/no questions and keeps the program's log
    /// in the temporary folder.
    /// </summary>
    public class Messages {
        /// <summary>
        /// The one shared instance that GetInstance returns.
        /// </summary>
        static readonly Messages instance = new Messages();

        public static Messages GetInstance() {
            return instance;
        }

        public void Error(string text) {
            Log(text);
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void Error(Exception ex) {
            // The log gets the full exception text with its stack trace, while the user sees only
            // its message.
            Log(ex.ToString());
            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void Warning(string text) {
            MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void Log(string text) {
            // "{0:s}" writes the time in sortable ISO form, and each call appends one line,
            // creating the file if it does not exist.
            File.AppendAllText(Path.Combine(Path.GetTempPath(), Application.ProductName + ".log"),
                string.Format("{0:s} {1}{2}", DateTime.Now, text, Environment.NewLine));
        }

        public static bool Ask(string question) {
            return MessageBox.Show(question, Application.ProductName, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
