/*
 * Uploads a stream's raw bytes to a remote server over a secure TCP connection and returns the
 * server's JSON receipt. The PUT request is checked against the server thumbprint and signed with
 * the client certificate; any status other than OK becomes an exception carrying the response
 * text.
 */
using Pipefish.Streaming;
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Pipefish.Util;
using Pipefish.Transport.SecureTcp.Client;

namespace Pipefish.Transport.SecureTcp.Streaming.Client
{
    public class StreamSender
    {
        public static StreamReceipt Send(
            Stream stream,
            Uri remoteApiRoot,
            X509Certificate2 clientCertificate,
            string remoteServerThumbprint)
        {
            // The root is joined by plain string concatenation, so it must end with a slash:
            // "…/api/" gives "…/api/stream/v1", while "…/api" gives "…/apistream/v1".
            var uri = new Uri(remoteApiRoot + "stream/v1");
            var request = new SecureTcpRequest(Method.Put, uri, remoteServerThumbprint, stream);
            request.Headers.ContentType = "application/octet-stream";
            request.Headers["Content-Transfer-Encoding"] = "binary";

            var client = new SecureTcpClient(clientCertificate, null);

            var response = client.Send(request);
            if (response.StatusCode != StatusCode.OK)
            {
                var content = response.ReadContentAsText();
                throw new PipefishException("The request failed: " +
                    response.StatusCode + Environment.NewLine + content);
            }

            var result = response.ReadContentAsText();
            try
            {
                return Json.Deserialize<StreamReceipt>(result);
            }
            catch (Exception ex)
            {
                // The raw response text goes into the message, so a reply that is not a receipt
                // can be inspected.
                throw new Exception("Failed to deserialize message: " + result, ex);
            }
        }
    }
}
