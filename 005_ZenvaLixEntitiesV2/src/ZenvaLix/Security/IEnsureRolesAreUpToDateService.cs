namespace ZenvaLix.Security
{
    /// <summary>
    /// Brings the roles in line with the stores, catalogs, languages and price groups.
    /// </summary>
    public interface IEnsureRolesAreUpToDateService
    {
        /// <summary>True when roles were created or removed.</summary>
        bool EnsureRolesAreUpToDate();
    }
}
