// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System.Collections.Generic;

namespace MastercamExtensions.Infrastructure.Extensions
{
    /// <summary>
    /// Collection helpers of the host.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// Adds the items in their order.
        /// </summary>
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }
}
