namespace ZenvaLix
{
    /// <summary>
    /// Names shared across the program.
    /// </summary>
    public static class Constants
    {
        public static class Cache
        {
            /// <summary>The second-level cache regions.</summary>
            public static class Regions
            {
                public const string CatalogFoundation = "CatalogFoundation";
                public const string TransactionFoundation = "TransactionFoundation";
                public const string MarketingFoundation = "MarketingFoundation";
                public const string SecurityFoundation = "SecurityFoundation";
                public const string Backend = "Backend";
            }
        }

        public static class Search
        {
            /// <summary>The key of values in no culture.</summary>
            public const string InvariantCulture = "invariant";
        }
    }
}
