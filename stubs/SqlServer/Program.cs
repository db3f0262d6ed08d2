// Stands in for Microsoft SQL Server. A TDS 7.4 server on 127.0.0.1 for Mono's System.Data.SqlClient;
// each catalog (the login's database) is one SQLite file, reached through Mono.Data.Sqlite.
//
//   mono SqlServer.exe <port> <dataDir> <Catalog>=<script1.sql>[,<script2.sql>...] ...
//
// <dataDir>/<Catalog>.db is created on first start by running the catalog's T-SQL scripts in order.
// Prints "listening on <port>" once connections are taken; one thread and one SQLite connection per
// client connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: mono SqlServer.exe <port> <dataDir> <Catalog>=<script.sql>[,<script.sql>...] ...");
                return 2;
            }
            int port = int.Parse(args[0]);
            Directory.CreateDirectory(args[1]);
            var catalogs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 2; i < args.Length; i++)
            {
                int eq = args[i].IndexOf('=');
                string name = eq < 0 ? args[i] : args[i].Substring(0, eq);
                string file = Path.GetFullPath(Path.Combine(args[1], name + ".db"));
                catalogs[name] = file;
                if (!File.Exists(file) && !Create(file, eq < 0 ? new string[0] : args[i].Substring(eq + 1).Split(',')))
                    return 1;
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on " + port);
            for (;;)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(new TdsSession(client, catalogs).Run) { IsBackground = true }.Start();
            }
        }

        public static SqliteConnection Open(string file)
        {
            var db = new SqliteConnection("Data Source=" + file);
            db.Open();
            using (var cmd = new SqliteCommand("PRAGMA busy_timeout=10000", db))
                cmd.ExecuteNonQuery();
            return db;
        }

        // Runs the scripts into a new catalog file in one transaction; a failing statement removes the file.
        static bool Create(string file, string[] scripts)
        {
            string stmt = "";
            try
            {
                using (var db = Open(file))
                using (var tx = db.BeginTransaction())
                {
                    foreach (string script in scripts)
                        foreach (string s in TSql.Split(File.ReadAllText(script)))
                        {
                            stmt = script + ": " + s;
                            string sql = TSql.Translate(s);
                            if (!TSql.IsSessionOption(sql))
                                using (var cmd = new SqliteCommand(sql, db, tx))
                                    cmd.ExecuteNonQuery();
                        }
                    tx.Commit();
                }
                return true;
            }
            catch (Exception e)
            {
                File.Delete(file);
                Console.Error.WriteLine("cannot create " + file + ": " + e.Message + "\n  in " + stmt);
                return false;
            }
        }
    }
}
