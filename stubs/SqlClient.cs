// Stand-in for System.Data.SqlClient's SqlConnection and SqlDataAdapter: SQL Server cannot be had
// on these machines, so both hand on to MariaDB through MySqlConnector. "Server=." is the MariaDB
// server on this machine's local socket, Trusted_Connection=True the operating-system user, and
// each session runs in MariaDB's MSSQL sql_mode, which reads [bracketed] names.
using System;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public class SqlConnection
    {
        internal readonly MySqlConnection Connection;

        public SqlConnection(string connectionString)
        {
            DbConnectionStringBuilder given = new DbConnectionStringBuilder { ConnectionString = connectionString };
            MySqlConnectionStringBuilder local = new MySqlConnectionStringBuilder();
            string server = given["Server"].ToString();
            if (server == ".")
            {
                local.Server = "/run/mysqld/mysqld.sock";
                local.ConnectionProtocol = MySqlConnectionProtocol.UnixSocket;
            }
            else
            {
                local.Server = server;
            }
            if (given.ContainsKey("Trusted_Connection") && given["Trusted_Connection"].ToString().ToLower() == "true")
                local.UserID = Environment.UserName;
            local.Database = given["Database"].ToString();
            Connection = new MySqlConnection(local.ConnectionString);
            Connection.StateChange += (sender, e) =>
            {
                if (e.CurrentState == ConnectionState.Open)
                    new MySqlCommand("SET sql_mode='MSSQL'", Connection).ExecuteNonQuery();
            };
        }
    }

    public class SqlDataAdapter : DbDataAdapter
    {
        public SqlDataAdapter(string selectCommandText, string selectConnectionString)
        {
            SelectCommand = new MySqlCommand(selectCommandText, new SqlConnection(selectConnectionString).Connection);
        }
    }
}
