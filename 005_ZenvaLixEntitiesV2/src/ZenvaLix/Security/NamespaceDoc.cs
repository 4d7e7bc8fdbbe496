namespace ZenvaLix.Security
{
    /// <summary>
    /// Contains internal services for handling security, users and permissions.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
