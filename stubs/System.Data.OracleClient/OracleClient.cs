// Stand-in for System.Data.OracleClient: neither that client library nor an Oracle server can be had here.
// It holds only the members that DAILYMORNING calls and hands their SQL on to the SQLite file
// that the connection string's "data source" names, through Microsoft.Data.Sqlite.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.OracleClient
{
    public class OracleConnection
    {
        public string ConnectionString { get; set; }

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection ToSqlite()
        {
            DbConnectionStringBuilder oracle = new DbConnectionStringBuilder();
            oracle.ConnectionString = ConnectionString;
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = (string)oracle["data source"];
            sqlite.Mode = SqliteOpenMode.ReadWrite;
            return new SqliteConnection(sqlite.ConnectionString);
        }
    }

    public class OracleCommand
    {
        public CommandType CommandType { get; set; }
        public OracleConnection Connection { get; set; }
        public string CommandText { get; set; }
    }

    public class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter(OracleCommand command)
        {
            // The real adapter keeps this command; here a new SQLite command replaces it.
            SelectCommand = new SqliteCommand(command.CommandText, command.Connection.ToSqlite());
        }
    }
}
