using System.Transactions;

namespace RenvoVio.Common
{
    /// <summary>
    /// Transaction scopes the persistence code opens by name.
    /// </summary>
    public static class PredefinedTransactionScopes
    {
        /// <summary>
        /// A new scope that suppresses the ambient transaction, reading uncommitted data.
        /// </summary>
        public static TransactionScope ReadUncommittedSupressedScope
        {
            get
            {
                return new TransactionScope(TransactionScopeOption.Suppress,
                    new TransactionOptions { IsolationLevel = IsolationLevel.ReadUncommitted });
            }
        }
    }
}
