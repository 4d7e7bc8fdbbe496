/*
 * Holds a parsed response with its raw body bytes.
 */
using System.Text;

namespace Pipefish.Transport.SecureTcp.Client
{
    /// <summary>
    /// A server's answer: its status, headers and body.
    /// </summary>
    public class SecureTcpResponse
    {
        private readonly byte[] _content;

        public SecureTcpResponse(StatusCode statusCode, SecureTcpHeaders headers, byte[] content)
        {
            StatusCode = statusCode;
            Headers = headers;
            _content = content;
        }

        public StatusCode StatusCode { get; }

        public SecureTcpHeaders Headers { get; }

        public string ReadContentAsText()
        {
            // Decodes the whole body as UTF-8 on every call, whatever the headers say. An empty
            // body gives an empty string.
            return Encoding.UTF8.GetString(_content);
        }
    }
}
