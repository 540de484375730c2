// Stand-in for SQL Server, which can't be had here: a small TDS server on 127.0.0.1 that accepts
// what Mono's SqlClient sends (PRELOGIN without encryption, LOGIN7, SQL batches, RPC calls to a
// named procedure or to sp_executesql) and hands the work to MariaDB through MySqlConnector.
// Every answer comes from the database.
//   usage: TdsServer [port] [MariaDB connection string]   (defaults: 1433, POS_MARIADB or below)
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using MySqlConnector;

namespace TdsServer
{
    public static class Program
    {
        public static string MariaDb;
        public static readonly ConcurrentDictionary<string, string[]> ProcedureParameters = new ConcurrentDictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            MariaDb = args.Length > 1 ? args[1]
                : Environment.GetEnvironmentVariable("POS_MARIADB") ?? "Server=127.0.0.1;Port=3307;User ID=root;Database=POS";
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("TDS server on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Task.Run(() =>
                {
                    try
                    {
                        using (client)
                            new Session(client.GetStream()).Run();
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(ex.Message);
                    }
                });
            }
        }

        /// <summary>The procedure's parameter names in order, read once from MariaDB.</summary>
        public static string[] ParametersOf(MySqlConnection connection, string procedure)
        {
            return ProcedureParameters.GetOrAdd(connection.Database + "." + procedure, key =>
            {
                List<string> names = new List<string>();
                using (MySqlCommand command = new MySqlCommand(
                    "SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION", connection))
                {
                    command.Parameters.AddWithValue("@name", procedure);
                    using (MySqlDataReader reader = command.ExecuteReader())
                        while (reader.Read())
                            names.Add(reader.GetString(0));
                }
                return names.ToArray();
            });
        }
    }
}
