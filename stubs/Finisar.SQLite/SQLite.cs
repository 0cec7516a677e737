// Replacement for Finisar.SQLite, the ADO.NET provider for SQLite that the program was built
// on and that no registry serves. It holds only what the program calls and hands the work on
// to Mono.Data.Sqlite (Debian's libmono-sqlite4.0-cil); connection strings keep the Finisar
// form "Data Source=FILE;Version=3;".
using System.Data;
using Mono.Data.Sqlite;

namespace Finisar.SQLite
{
    public class SQLiteConnection
    {
        internal readonly SqliteConnection Connection;

        public SQLiteConnection(string connectionString)
        {
            Connection = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            Connection.Open();
        }

        public SQLiteCommand CreateCommand()
        {
            return new SQLiteCommand(Connection.CreateCommand());
        }
    }

    public class SQLiteCommand
    {
        internal readonly SqliteCommand Command;

        internal SQLiteCommand(SqliteCommand command)
        {
            Command = command;
        }
    }

    public class SQLiteDataAdapter
    {
        private readonly SqliteDataAdapter adapter;

        public SQLiteDataAdapter(string commandText, SQLiteConnection connection)
        {
            adapter = new SqliteDataAdapter(commandText, connection.Connection);
        }

        public int Fill(DataSet dataSet)
        {
            return adapter.Fill(dataSet);
        }
    }
}
