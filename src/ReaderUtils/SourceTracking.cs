/*
 * Runs a parameterised name lookup over the caller's open connection and returns the first column
 * of the first matching row as an int. When nothing matches, it reuses the same command to insert
 * the row and returns the generated key. The table name is fixed in the constructor and joined
 * into each SQL string.
 */
using System;
using MySql.Data.MySqlClient;

namespace ReaderUtils
{
	/// <summary>
	/// Finds the id of a news source in the sources table (tablePrefix + "sources"), adding the
	/// row when it is missing.
	/// </summary>
	public class SourceTracking
	{
		public enum SourceType
		{
			National
		}

		private readonly MySqlConnection m_connection;
		private readonly string m_table;

		/// <param name="connection">An open connection.</param>
		public SourceTracking(MySqlConnection connection, string tablePrefix)
		{
			m_connection = connection;
			m_table = tablePrefix + "sources";
		}

		public int GetSourceId(string name, string shortName, SourceType type, string url, string description)
		{
			using (MySqlCommand command = new MySqlCommand("SELECT id FROM " + m_table + " WHERE name=@name", m_connection))
			{
				command.Parameters.AddWithValue("@name", name);
				object id = command.ExecuteScalar();
				// ExecuteScalar returns null when no row matches the name.
				if (id != null)
				{
					return Convert.ToInt32(id);
				}

				// Reusing the command keeps @name bound from the SELECT, so only the other four
				// parameters are added.
				command.CommandText = "INSERT INTO " + m_table + " (name, shortName, type, url, description) VALUES (@name, @shortName, @type, @url, @description)";
				command.Parameters.AddWithValue("@shortName", shortName);
				// Stored as the enum member name, for example "National".
				command.Parameters.AddWithValue("@type", type.ToString());
				command.Parameters.AddWithValue("@url", url);
				command.Parameters.AddWithValue("@description", description);
				command.ExecuteNonQuery();
				// LastInsertedId is a long and is cast down to int.
				return (int)command.LastInsertedId;
			}
		}
	}
}
