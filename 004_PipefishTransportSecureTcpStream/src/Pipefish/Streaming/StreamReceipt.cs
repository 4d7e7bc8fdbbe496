namespace Pipefish.Streaming
{
    /// <summary>
    /// What a server answers for a stream it stored: the id it keeps the stream under, and its
    /// length in bytes.
    /// </summary>
    public class StreamReceipt
    {
        public string Id { get; set; }

        public long Length { get; set; }
    }
}
