// Stand-in for the dot-matrix printer: listens on 127.0.0.1 and keeps every byte it is sent, in memory and, when given, in a file.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Printer
{
    public class DotMatrixPrinter : IDisposable
    {
        readonly TcpListener listener;
        readonly MemoryStream received = new MemoryStream();
        readonly string outputFile;
        int jobs;

        /// <summary>Listens on 127.0.0.1:port (0: a free port, see Port); what comes is also appended to outputFile when given.</summary>
        public DotMatrixPrinter(int port, string outputFile = null)
        {
            this.outputFile = outputFile;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "printer" }.Start();
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>The host:port a phone reaches the printer at (network printing, or a paired Bluetooth device's address).</summary>
        public string Address => "127.0.0.1:" + Port;

        /// <summary>Every byte received so far.</summary>
        public byte[] Received { get { lock (received) return received.ToArray(); } }

        /// <summary>How many connections have ended (one a print job).</summary>
        public int Jobs => Volatile.Read(ref jobs);

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                new Thread(() => Receive(client)) { IsBackground = true }.Start();
            }
        }

        void Receive(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var buffer = new byte[4096];
                int n;
                try
                {
                    while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        lock (received)
                        {
                            received.Write(buffer, 0, n);
                            if (outputFile != null)
                                using (var file = new FileStream(outputFile, FileMode.Append))
                                    file.Write(buffer, 0, n);
                        }
                    }
                }
                catch (IOException) { }
            }
            Interlocked.Increment(ref jobs);
        }

        public void Dispose() { listener.Stop(); }
    }
}
