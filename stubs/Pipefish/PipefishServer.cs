// Stand-in for the remote Pipefish server: a small TLS server on 127.0.0.1 that requires a client
// certificate and answers PUT /stream/v1 by keeping the whole body under a new id and answering
// OK with the receipt as JSON. Any other method or path gets an error status and a short text.
// Requests are framed as HTTP/1.1 text, as the secure TCP client writes them.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace Stubs.Pipefish
{
    /// <summary>
    /// A background thread started by the constructor accepts connections until Dispose stops the
    /// listener, and hands each one to a thread-pool worker. That worker does the TLS handshake
    /// with the server.pfx certificate, reads the start line, the headers and a body of
    /// Content-Length bytes, and counts the request. It then passes the request to the overridable
    /// Handle and writes back its status and text. Workers share Streams and the request count,
    /// which use a concurrent dictionary and Interlocked.
    /// </summary>
    public class PipefishServer : IDisposable
    {
        public const string CertificatePassword = "pipefish";

        private readonly TcpListener _listener;
        private readonly X509Certificate2 _certificate;
        private int _requests;

        public PipefishServer(int port = 0)
        {
            _certificate = LoadCertificate("server.pfx");
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static X509Certificate2 LoadCertificate(string fileName)
        {
            return new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName), CertificatePassword);
        }

        public Uri ApiRoot => new Uri("https://127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port + "/");

        public string Thumbprint => _certificate.Thumbprint;

        public ConcurrentDictionary<string, byte[]> Streams { get; } = new ConcurrentDictionary<string, byte[]>();

        /// <summary>The number of requests that got through the handshake and were read.</summary>
        public int Requests => _requests;

        public void Dispose()
        {
            _listener.Stop();
        }

        /// <summary>Answers one request with a status, and a body in UTF-8.</summary>
        protected virtual (int Status, string Body) Handle(string method, string path, byte[] body)
        {
            if (path != "/stream/v1") return (404, "No such resource: " + path);
            if (method != "PUT") return (405, "Method not allowed: " + method);
            var id = Guid.NewGuid().ToString("N");
            Streams[id] = body;
            return (200, "{\"Id\":\"" + id + "\",\"Length\":" + body.Length + "}");
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(client));
            }
        }

        private void Answer(TcpClient client)
        {
            try
            {
                using (client)
                using (var ssl = new SslStream(client.GetStream(), false, (sender, certificate, chain, errors) => certificate != null))
                {
                    ssl.AuthenticateAsServer(_certificate, true, SslProtocols.Tls12, false);
                    var start = ReadLine(ssl).Split(' ');
                    var length = 0;
                    for (var line = ReadLine(ssl); line.Length > 0; line = ReadLine(ssl))
                    {
                        if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                            length = int.Parse(line.Substring(15).Trim(), CultureInfo.InvariantCulture);
                    }
                    var body = new byte[length];
                    for (int read = 0, n; read < length; read += n)
                    {
                        n = ssl.Read(body, read, length - read);
                        if (n == 0) return;
                    }
                    Interlocked.Increment(ref _requests);
                    var answer = Handle(start[0], start[1], body);
                    var content = Encoding.UTF8.GetBytes(answer.Body);
                    var head = Encoding.ASCII.GetBytes("HTTP/1.1 " + answer.Status + " " + (HttpStatusCode)answer.Status +
                        "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + content.Length + "\r\n\r\n");
                    ssl.Write(head, 0, head.Length);
                    ssl.Write(content, 0, content.Length);
                    ssl.Flush();
                }
            }
            catch (IOException) { }
            catch (AuthenticationException) { }
        }

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            for (int b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
            {
                if (b < 0) throw new IOException("The client closed the connection.");
                if (b != '\r') line.Append((char)b);
            }
            return line.ToString();
        }
    }
}
