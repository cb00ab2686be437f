/*
 * Records a module's liveness in MySQL. The full constructor builds a connection string, and each
 * HeartBeat opens a connection and writes the active flag, status text, interval and server time
 * for ModuleName. Failures are logged and not thrown.
 */
using System;
using BLSoft;
using MySql.Data.MySqlClient;

namespace ReaderUtils
{
	/// <summary>
	/// Keeps one heartbeat row per module in the agent_status table. Made without a database, its
	/// HeartBeat does nothing.
	/// </summary>
	public class AgentStatus
	{
		private readonly string m_connectString;

		public string ModuleName = string.Empty;

		public AgentStatus()
		{
		}

		public AgentStatus(string server, int port, string database, string user, string password)
		{
			// A ConnectionTimeout of 30 seconds bounds how long a heartbeat waits in Open for a
			// server that doesn't answer.
			m_connectString = new MySqlConnectionStringBuilder
			{
				Server = server,
				Port = (uint)port,
				Database = database,
				UserID = user,
				Password = password,
				ConnectionTimeout = 30
			}.ConnectionString;
		}

		public void HeartBeat(bool active, string status, int interval)
		{
			// Only the parameterless constructor leaves this null.
			if (m_connectString == null)
			{
				return;
			}

			try
			{
				// REPLACE overwrites any row that clashes on a unique key instead of adding one;
				// the tests expect agent_status to hold a single row after repeated beats.
				using (MySqlConnection connection = new MySqlConnection(m_connectString))
				using (MySqlCommand command = new MySqlCommand(
					"REPLACE INTO agent_status (module, active, status, beatInterval, beatTime) VALUES (@module, @active, @status, @interval, NOW())",
					connection))
				{
					command.Parameters.AddWithValue("@module", ModuleName);
					command.Parameters.AddWithValue("@active", active);
					command.Parameters.AddWithValue("@status", status);
					command.Parameters.AddWithValue("@interval", interval);
					connection.Open();
					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				// Logged with type DB, so the line reads "[DB] Heartbeat failed: ...", and the
				// caller is not told.
				ErrorLog.Log(ErrorLogType.DB, "Heartbeat failed: " + ex.Message);
			}
		}
	}
}
