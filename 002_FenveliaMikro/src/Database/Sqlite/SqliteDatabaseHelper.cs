/*
 * Keeps at most one open SQLite connection per helper. GetConnectionWriteable opens it on first
 * use and hands back the same object afterwards. CloseConnection disposes it and clears the field,
 * so the next call opens a fresh one.
 */
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Database.Sqlite
{
    /// <summary>
    /// Keeps the path of one SQLite file and opens it for writing when asked.
    /// </summary>
    public class SqliteDatabaseHelper
    {
        private readonly string path;
        private SqliteConnection connection;

        public SqliteDatabaseHelper(string path)
        {
            this.path = path;
        }

        public SqliteConnection GetConnectionWriteable()
        {
            if (connection == null)
            {
                connection = new SqliteConnection("Data Source=" + path);
                connection.Open();
            }
            return connection;
        }

        public void CloseConnection()
        {
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }
        }
    }
}
