// Stand-in for the distributed-search server: listens on 127.0.0.1:<port>, prints each line a
// client sends and sends the lines of a script file to the client in order.
// Script: one server line per line; blank lines and lines starting with '#' are skipped;
// "wait <ms>" pauses; "expect <prefix>" waits until the client has sent a line starting with it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WhaleServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: WhaleServer.exe <port> <scriptFile>");
                return 1;
            }
            var script = File.ReadAllLines(args[1]);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            // Each client is served at once on its own thread and gets the whole script (an engine that restarts connects again).
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => { using (client) Serve(client, script); }) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client, string[] script)
        {
            var stream = client.GetStream();
            var reader = new StreamReader(stream, new UTF8Encoding(false));
            var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
            var received = new List<string>();
            var recv = new Thread(() =>
            {
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        Console.WriteLine(line);
                        lock (received) { received.Add(line); Monitor.PulseAll(received); }
                    }
                }
                catch (IOException) { }
                lock (received) { received.Add(null); Monitor.PulseAll(received); }
            }) { IsBackground = true };
            recv.Start();
            try
            {
                foreach (var line in script.Select(_ => _.Trim()).Where(_ => _ != "" && !_.StartsWith("#")))
                {
                    if (line.StartsWith("wait "))
                        Thread.Sleep(int.Parse(line.Substring(5).Trim()));
                    else if (line.StartsWith("expect "))
                    {
                        var prefix = line.Substring(7).Trim();
                        lock (received)
                        {
                            while (!received.Any(_ => _ == null || _.StartsWith(prefix)))
                                Monitor.Wait(received);
                            if (received.Contains(null)) break;
                            received.RemoveAt(received.FindIndex(_ => _.StartsWith(prefix)));
                        }
                    }
                    else
                        writer.WriteLine(line);
                }
            }
            catch (IOException) { }
            recv.Join();
        }
    }
}
