/*
 * Stand-in for the outside SQL library: Connection, Command and DataReader over System.Data.SQLite.
 */
using System.Data.SQLite;

namespace B4PSQL
{
	public class Connection
	{
		public SQLiteConnection Value;
		public SQLiteTransaction transaction;

		public void Open(string connectionString)
		{
			Value = new SQLiteConnection(connectionString);
			Value.Open();
		}

		public void Close()
		{
			if (Value != null) Value.Close();
		}

		public void BeginTransaction() { transaction = Value.BeginTransaction(); }

		public void EndTransaction()
		{
			if (transaction != null) transaction.Commit();
			transaction = null;
		}

		/// <summary>Sets the data file's password; Debian's SQLite has no encryption, so this throws there.</summary>
		public void SetPassword(string password) { Value.ChangePassword(password); }
	}

	public class Command
	{
		private readonly SQLiteCommand command;
		private readonly Connection connection;

		public Command(string text, Connection connection) { this.connection = connection; command = new SQLiteCommand(text, connection.Value); }
		public string CommandText { get { return command.CommandText; } set { command.CommandText = value; } }

		public void AddParameter(string name)
		{
			if (!command.Parameters.Contains("@" + name)) command.Parameters.Add(new SQLiteParameter("@" + name));
		}

		public void SetParameter(string name, string value) { command.Parameters["@" + name].Value = value; }

		/// <summary>Runs the command, then drops its parameters for the next one.</summary>
		public int ExecuteNonQuery()
		{
			command.Transaction = connection.transaction;
			try { return command.ExecuteNonQuery(); } finally { command.Parameters.Clear(); }
		}

		public SQLiteDataReader ExecuteReader()
		{
			command.Transaction = connection.transaction;
			try { return command.ExecuteReader(); } finally { command.Parameters.Clear(); }
		}
	}

	public class DataReader
	{
		private SQLiteDataReader reader;
		private bool onRow;

		public SQLiteDataReader Value { set { reader = value; onRow = false; } }
		public int FieldCount { get { return reader.FieldCount; } }

		public bool ReadNextRow() { return onRow = reader.Read(); }

		/// <summary>A field of the current row; before the first ReadNextRow, of the first row.</summary>
		public string GetValue(int index)
		{
			if (!onRow) ReadNextRow();
			return reader.IsDBNull(index) ? "" : System.Convert.ToString(reader.GetValue(index), System.Globalization.CultureInfo.InvariantCulture);
		}

		public void Close()
		{
			if (reader != null) reader.Close();
			reader = null;
		}
	}
}
