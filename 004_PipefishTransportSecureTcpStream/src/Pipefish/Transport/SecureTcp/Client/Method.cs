namespace Pipefish.Transport.SecureTcp.Client
{
    /// <summary>
    /// The method of a secure TCP request.
    /// </summary>
    public enum Method
    {
        Put
    }
}
