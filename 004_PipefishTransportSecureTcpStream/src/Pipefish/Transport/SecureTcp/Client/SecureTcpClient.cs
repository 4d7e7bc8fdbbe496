/*
 * Each Send makes one HTTP/1.1-style exchange over a new TLS 1.2 connection. It buffers the body,
 * then opens TCP to the URI's host and port and authenticates both ends by certificate. It writes
 * the head and body, then parses the status line, the headers and a Content-Length body from the
 * same stream. The client certificate and the optional log are fixed at construction and shared by
 * every call.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Pipefish.Transport.SecureTcp.Client
{
    /// <summary>
    /// Sends requests over TLS, presenting a client certificate and trusting only the server
    /// whose certificate has the request's thumbprint. Requests and responses are framed as
    /// HTTP/1.1 text: a start line, headers, a blank line and a body of Content-Length bytes.
    /// </summary>
    public class SecureTcpClient
    {
        private readonly X509Certificate2 _clientCertificate;
        private readonly TextWriter _log;

        public SecureTcpClient(X509Certificate2 clientCertificate, TextWriter log)
        {
            _clientCertificate = clientCertificate;
            _log = log;
        }

        public SecureTcpResponse Send(SecureTcpRequest request)
        {
            // The body is buffered first so its length is known for Content-Length. A null Content
            // gives an empty body with length 0.
            var body = new MemoryStream();
            request.Content?.CopyTo(body);

            // The callback accepts the server only when it presents a certificate whose thumbprint
            // equals request.ServerThumbprint, ignoring case.
            using (var tcp = new TcpClient(request.Uri.Host, request.Uri.Port))
            using (var ssl = new SslStream(tcp.GetStream(), false,
                (sender, certificate, chain, errors) => certificate != null &&
                    string.Equals(new X509Certificate2(certificate).Thumbprint, request.ServerThumbprint, StringComparison.OrdinalIgnoreCase)))
            {
                // The URI host is the expected server name, and only TLS 1.2 is offered.
                ssl.AuthenticateAsClient(request.Uri.Host, new X509CertificateCollection { _clientCertificate }, SslProtocols.Tls12, false);

                var head = new StringBuilder();
                head.Append(request.Method.ToString().ToUpperInvariant()).Append(' ').Append(request.Uri.PathAndQuery).Append(" HTTP/1.1\r\n");
                // Authority keeps a non-default port. For host h, port 8443 and path /a?b=1, the
                // head starts with "GET /a?b=1 HTTP/1.1" and "Host: h:8443".
                head.Append("Host: ").Append(request.Uri.Authority).Append("\r\n");
                foreach (var header in request.Headers)
                {
                    head.Append(header.Key).Append(": ").Append(header.Value).Append("\r\n");
                }
                // Content-Length is always sent, as 0 for an empty body. The blank line that ends
                // the head follows it.
                head.Append("Content-Length: ").Append(body.Length).Append("\r\n\r\n");
                var headBytes = Encoding.ASCII.GetBytes(head.ToString());
                ssl.Write(headBytes, 0, headBytes.Length);
                // CopyTo left the buffer at its end. Without rewinding, no body bytes would be
                // sent.
                body.Position = 0;
                body.CopyTo(ssl);
                ssl.Flush();

                // Splitting into at most three parts turns "HTTP/1.1 404 Not Found" into a code of
                // "404" at index 1 and keeps the reason phrase whole.
                var statusLine = ReadLine(ssl).Split(new[] { ' ' }, 3);
                var headers = new SecureTcpHeaders();
                // The headers end at the first empty line. A line with no colon makes Substring
                // throw, because IndexOf returns -1.
                for (var line = ReadLine(ssl); line.Length > 0; line = ReadLine(ssl))
                {
                    var colon = line.IndexOf(':');
                    headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
                var content = new byte[headers.TryGetValue("Content-Length", out var length) ? int.Parse(length, CultureInfo.InvariantCulture) : 0];
                // Read may return fewer bytes than asked for, so it repeats until the buffer is
                // full.
                for (int read = 0, n; read < content.Length; read += n)
                {
                    n = ssl.Read(content, read, content.Length - read);
                    if (n == 0) throw new IOException("The server closed the connection before the whole body arrived.");
                }

                var status = (StatusCode)int.Parse(statusLine[1], CultureInfo.InvariantCulture);
                _log?.WriteLine("{0} {1} {2}", request.Method, request.Uri, (int)status);
                return new SecureTcpResponse(status, headers, content);
            }
        }

        /// <summary>
        /// Reading single bytes stops right after the line feed and leaves the body unread on the
        /// stream. Carriage returns are dropped wherever they appear, and each byte becomes one
        /// char.
        /// </summary>
        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            for (int b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
            {
                if (b < 0) throw new IOException("The server closed the connection.");
                if (b != '\r') line.Append((char)b);
            }
            return line.ToString();
        }
    }
}
