// Stand-in for the oscilloscope itself: a simulated instrument that answers SCPI commands on a
// loopback TCP port. Start: ScopeSimulator.exe PORT [MODEL]  (default model MDO3104).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScopeSimulator
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: ScopeSimulator.exe PORT [MODEL]");
                return 2;
            }
            var scope = new SimulatedScope(args.Length > 1 ? args[1] : "MDO3104");
            port = scope.Start(port);
            Console.WriteLine("Simulated oscilloscope listening on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }

    /// <summary>
    /// The simulated scope: one shared instrument state, one thread per connection. Each line
    /// received (ended by "\n") is executed and its replies, if any, are sent as one line.
    /// </summary>
    public class SimulatedScope
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly Instrument _instrument;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private TcpListener _listener;

        public SimulatedScope(string model)
        {
            _instrument = new Instrument(model);
        }

        public int Port { get; private set; }

        public int Start(int port)
        {
            // This listener binds only to the loopback address, so unlike a networked instrument
            // it cannot be reached from another machine.
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            return Port;
        }

        public void Stop()
        {
            _listener.Stop();
            lock (_clients)
            {
                foreach (TcpClient client in _clients)
                    client.Close();
                _clients.Clear();
            }
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    lock (_clients) _clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                var line = new List<byte>();
                var buffer = new byte[8192];
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        if (buffer[i] != (byte)'\n')
                        {
                            line.Add(buffer[i]);
                            continue;
                        }
                        byte[] reply = _instrument.Execute(Latin1.GetString(line.ToArray()).TrimEnd('\r'));
                        line.Clear();
                        if (reply != null)
                            stream.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is SocketException || ex is ObjectDisposedException) { }
            finally
            {
                lock (_clients) _clients.Remove(client);
                client.Close();
            }
        }
    }
}
