using System;
using System.Data.Common;
using System.Data.OleDb;

namespace BBCSharp {
    /// <summary>
    /// DbOperations over an OLE DB connection to a Jet (.mdb) database.
    /// </summary>
    public class DbOperationsOleDb : DbOperations {
        readonly OleDbConnection connection;

        /// <summary>
        /// Opens the connection; when it can't, the user is told why and IsConnected stays false.
        /// </summary>
        public DbOperationsOleDb(string connectionString) {
            connection = new OleDbConnection(connectionString);
            try {
                connection.Open();
                IsConnected = true;
            } catch (Exception ex) {
                Messages.GetInstance().Error(ex);
            }
        }

        /// <summary>
        /// The path is kept without extension; the file is path + ".mdb".
        /// </summary>
        public static string BuildConnectionString(string path) {
            return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}.mdb", path);
        }

        public bool IsConnected { get; private set; }

        public OleDbConnection Connection {
            get { return connection; }
        }

        public void Disconnect() {
            connection.Close();
            IsConnected = false;
        }

        private OleDbCommand Command(string sql, object[] args) {
            OleDbCommand command = new OleDbCommand(sql, connection);
            foreach (object arg in args) {
                command.Parameters.AddWithValue("?", arg);
            }
            return command;
        }

        protected override DbDataReader ExecuteReader(string sql, object[] args) {
            return Command(sql, args).ExecuteReader();
        }

        public override int Execute(string sql, params object[] args) {
            using (OleDbCommand command = Command(sql, args)) {
                return command.ExecuteNonQuery();
            }
        }
    }
}
