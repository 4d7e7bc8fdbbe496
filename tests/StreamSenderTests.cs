/*
 * Sends streams through StreamSender to a local stub Pipefish server, using a client certificate
 * and a pinned server thumbprint. Checks the receipt on success, refusal of a server whose
 * thumbprint does not match, and errors for a non-OK status or a body that is not a receipt.
 */
using System;
using System.IO;
using System.Linq;
using Pipefish;
using Pipefish.Transport.SecureTcp.Streaming.Client;
using Stubs.Pipefish;
using Xunit;

namespace Tests
{
    public class StreamSenderTests
    {
        /// <summary>
        /// All tests share one client certificate, loaded once.
        /// </summary>
        private static readonly System.Security.Cryptography.X509Certificates.X509Certificate2 Client = PipefishServer.LoadCertificate("client.pfx");

        [Fact]
        public void SendStoresTheStreamAndReturnsItsReceipt()
        {
            // With 5000 bytes, the data spans several thousand bytes, and the byte cast wraps each
            // i * 7 value.
            var bytes = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
            using (var server = new PipefishServer())
            {
                // The thumbprint is passed in lower case, so a match cannot depend on letter case.
                var receipt = StreamSender.Send(new MemoryStream(bytes), server.ApiRoot, Client, server.Thumbprint.ToLowerInvariant());
                Assert.Equal(bytes.Length, receipt.Length);
                Assert.Equal(bytes, server.Streams[receipt.Id]);
            }
        }

        [Fact]
        public void AServerWithAnotherThumbprintIsRefusedBeforeAnyRequest()
        {
            using (var server = new PipefishServer())
            {
                // Forty 'A's has the length of a hex thumbprint but matches no server. The zero
                // request count shows the refusal comes before any request is sent.
                Assert.ThrowsAny<Exception>(() => StreamSender.Send(new MemoryStream(new byte[10]), server.ApiRoot, Client, new string('A', 40)));
                Assert.Equal(0, server.Requests);
                Assert.Empty(server.Streams);
            }
        }

        [Fact]
        public void AStatusOtherThanOkThrowsWithTheStatusAndTheBody()
        {
            using (var server = new PipefishServer())
            {
                // The extra "other/" base makes the request path /other/stream/v1, which the stub
                // rejects as NotFound.
                var error = Assert.Throws<PipefishException>(() => StreamSender.Send(new MemoryStream(new byte[10]), new Uri(server.ApiRoot, "other/"), Client, server.Thumbprint));
                Assert.Contains("NotFound", error.Message);
                Assert.Contains("No such resource: /other/stream/v1", error.Message);
            }
        }

        private class NotAReceiptServer : PipefishServer
        {
            /// <summary>
            /// Answers 200 to every request, but with plain text where a receipt is expected.
            /// </summary>
            protected override (int Status, string Body) Handle(string method, string path, byte[] body) => (200, "stored, no receipt");
        }

        [Fact]
        public void ABodyThatIsNotAReceiptThrowsWithItsText()
        {
            using (var server = new NotAReceiptServer())
            {
                var error = Assert.ThrowsAny<Exception>(() => StreamSender.Send(new MemoryStream(new byte[10]), server.ApiRoot, Client, server.Thumbprint));
                Assert.Contains("stored, no receipt", error.Message);
            }
        }
    }
}
