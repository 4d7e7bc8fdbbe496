using System;
using System.Collections.Generic;

namespace Pipefish.Transport.SecureTcp.Client
{
    /// <summary>
    /// The headers of a request or response, by name without regard to case.
    /// </summary>
    public class SecureTcpHeaders : Dictionary<string, string>
    {
        public SecureTcpHeaders() : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        public string ContentType
        {
            get { return TryGetValue("Content-Type", out var value) ? value : null; }
            set { this["Content-Type"] = value; }
        }
    }
}
