/*
 * Carries everything Send needs for one exchange: the method, the target URI, the expected server
 * thumbprint, an optional body stream and extra headers.
 */
using System;
using System.IO;

namespace Pipefish.Transport.SecureTcp.Client
{
    /// <summary>
    /// A request to a server whose certificate has the given thumbprint.
    /// </summary>
    public class SecureTcpRequest
    {
        public SecureTcpRequest(Method method, Uri uri, string serverThumbprint, Stream content)
        {
            Method = method;
            Uri = uri;
            ServerThumbprint = serverThumbprint;
            Content = content;
            // Headers start empty and are never null. Callers add entries after construction and
            // before Send.
            Headers = new SecureTcpHeaders();
        }

        public Method Method { get; }

        public Uri Uri { get; }

        public string ServerThumbprint { get; }

        public Stream Content { get; }

        public SecureTcpHeaders Headers { get; }
    }
}
