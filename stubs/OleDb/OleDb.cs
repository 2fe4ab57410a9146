// Stand-in for the System.Data.OleDb classes that the reports call, for building off Windows,
// where Mono has no OleDb and no Jet engine runs. It hands the SQL on, unchanged, to SQLite through
// Mono.Data.Sqlite: the Data Source of the connection string is the SQLite file.
// Compiled into each report assembly, so these internal types win over System.Data's (warning CS0436).
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// Only Date is defined, unlike System.Data.OleDb.OleDbType, which has many members.
	/// </summary>
	internal enum OleDbType { Date }

	/// <summary>
	/// Not IDisposable here, unlike System.Data's OleDbConnection.
	/// </summary>
	internal class OleDbConnection
	{
		internal readonly SqliteConnection connection;

		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			connection = new SqliteConnection("Data Source=" + builder["Data Source"]);
		}

		public void Open()
		{
			connection.Open();
		}

		public void Close()
		{
			connection.Close();
		}
	}

	internal class OleDbParameterCollection
	{
		private readonly SqliteCommand command;

		internal OleDbParameterCollection(SqliteCommand command)
		{
			this.command = command;
		}

		// Date is the only type the reports bind: it binds as a DateTime
		public SqliteParameter Add(string name, OleDbType type)
		{
			return command.Parameters.Add(name, DbType.DateTime);
		}
	}

	internal class OleDbCommand
	{
		internal readonly SqliteCommand command;
		public readonly OleDbParameterCollection Parameters;

		public OleDbCommand(string sql, OleDbConnection connection)
		{
			command = new SqliteCommand(sql, connection.connection);
			Parameters = new OleDbParameterCollection(command);
		}

		// Jet gives a Date/Time back as a DateTime; SQLite gives MAX(fDate) as text
		public object ExecuteScalar()
		{
			object value = command.ExecuteScalar();
			DateTime date;
			if (value is string && DateTime.TryParseExact((string)value, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture,
				DateTimeStyles.None, out date))
			{
				return date;
			}
			return value;
		}
	}

	internal class OleDbDataAdapter
	{
		private readonly SqliteDataAdapter adapter;

		public OleDbDataAdapter(OleDbCommand command)
		{
			adapter = new SqliteDataAdapter(command.command);
		}

		// Opens and closes a closed connection, as a data adapter does
		public int Fill(DataTable table)
		{
			return adapter.Fill(table);
		}
	}
}
