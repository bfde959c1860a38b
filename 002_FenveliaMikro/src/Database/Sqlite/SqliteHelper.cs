using System;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Database.Sqlite
{
    /// <summary>
    /// Opens one SQLite file at a time: Open, GetConnection, then Close or Dispose.
    /// </summary>
    public class SqliteHelper : IDisposable
    {
        private SqliteConnection connection;

        /// <summary>
        /// Opens the file for reading and writing, closing any connection opened before.
        /// </summary>
        public void Open(string path)
        {
            Open(path, false);
        }

        /// <summary>
        /// Opens the file; read_only opens it for reading only.
        /// </summary>
        public void Open(string path, bool read_only)
        {
            Close();
            connection = new SqliteConnection("Data Source=" + path + (read_only ? ";Read Only=True" : ""));
            connection.Open();
        }

        public SqliteConnection GetConnection()
        {
            return connection;
        }

        public void Close()
        {
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
