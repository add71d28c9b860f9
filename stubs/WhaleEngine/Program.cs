// Stand-in for the distributed-search engine that the client starts: it speaks the USI handshake
// and, on "connect <address> <port> <loginName> <threadNum>", connects to the server over TCP,
// sends "login <loginName> <threadNum>" and writes each line the server sends to its standard
// output unchanged. It searches nothing.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WhaleEngine
{
    public static class Program
    {
        static readonly object outLock = new object();
        static StreamWriter server;

        static void WriteLine(string line)
        {
            lock (outLock)
            {
                Console.Out.WriteLine(line);
                Console.Out.Flush();
            }
        }

        public static int Main(string[] args)
        {
            var encoding = new UTF8Encoding(false);
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput(), encoding) { AutoFlush = true, NewLine = "\n" });
            var input = new StreamReader(Console.OpenStandardInput(), encoding);
            string line;
            while ((line = input.ReadLine()) != null)
            {
                var tokens = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0) continue;
                switch (tokens[0])
                {
                    case "usi":
                        WriteLine("id name WhaleEngine");
                        WriteLine("id author stand-in");
                        WriteLine("option name USI_Hash type spin default 256 min 1 max 1024");
                        WriteLine("option name ThreadNum type spin default 1 min 1 max 64");
                        WriteLine("usiok");
                        break;
                    case "isready":
                        WriteLine("readyok");
                        break;
                    case "quit":
                        return 0;
                    case "connect":
                        if (tokens.Length < 5 || !int.TryParse(tokens[2], out var port))
                            WriteLine("info string usage: connect <address> <port> <loginName> <threadNum>");
                        else
                            Connect(tokens[1], port, tokens[3], tokens[4]);
                        break;
                }
            }
            return 0;
        }

        static void Send(string line)
        {
            try
            {
                lock (outLock) { server.Write(line + "\n"); server.Flush(); }
            }
            catch (IOException)
            {
                Environment.Exit(0);
            }
        }

        static void Connect(string address, int port, string loginName, string threadNum)
        {
            try
            {
                var client = new TcpClient();
                client.Connect(address, port);
                var stream = client.GetStream();
                server = new StreamWriter(stream, new UTF8Encoding(false));
                Send("login " + loginName + " " + threadNum);
                var reader = new StreamReader(stream, new UTF8Encoding(false));
                new Thread(() =>
                {
                    try
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null) WriteLine(line);
                    }
                    catch (IOException) { }
                    // The server closed the connection: the engine ends with it.
                    Environment.Exit(0);
                }) { IsBackground = true }.Start();
            }
            catch (SocketException e)
            {
                WriteLine("info string connect failed: " + e.Message);
                Environment.Exit(1);
            }
        }
    }
}
