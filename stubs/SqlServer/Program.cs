// Stand-in for SQL Server: a TDS server on 127.0.0.1 for the managed System.Data.SqlClient, handing every batch and
// RPC to MariaDB (through MySqlConnector, on MariaDB's local socket). Started and stopped by ./start and ./stop.
// Usage: mono SqlServer.exe <port> <mariadb socket>
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServer
{
    public class Program
    {
        public static void Main(string[] args)
        {
            int puerto = args.Length > 0 ? int.Parse(args[0]) : 1433;
            string socket = args.Length > 1 ? args[1] : "/run/mysqld/mysqld.sock";
            var listener = new TcpListener(IPAddress.Loopback, puerto);
            listener.Start();
            Console.WriteLine("SqlServer stand-in on 127.0.0.1:" + puerto + ", MariaDB at " + socket);
            while (true)
            {
                TcpClient cliente = listener.AcceptTcpClient();
                new Thread(() => new Sesion(cliente, socket).Atender()) { IsBackground = true }.Start();
            }
        }
    }
}
