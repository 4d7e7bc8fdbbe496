namespace Pipefish.Transport.SecureTcp.Client
{
    /// <summary>
    /// The status a server answers a request with.
    /// </summary>
    public enum StatusCode
    {
        OK = 200,
        BadRequest = 400,
        NotFound = 404,
        MethodNotAllowed = 405,
        InternalServerError = 500
    }
}
