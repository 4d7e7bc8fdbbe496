/*
 * Argument checks, called as Guard.Against.NullArgument(x) through one shared instance.
 */
using System;

namespace ZenvaLix.Infrastructure
{
    /// <summary>
    /// Checks of arguments: Guard.Against.NullArgument(x).
    /// </summary>
    public class Guard
    {
        public static readonly Guard Against = new Guard();

        public void NullArgument<T>(T argument) where T : class
        {
            if (argument == null)
            {
                // The exception names the argument's compile-time type rather than its parameter,
                // for example "Product".
                throw new ArgumentNullException(typeof(T).Name);
            }
        }
    }
}
