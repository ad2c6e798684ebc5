// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using System.Collections.Generic;

namespace ActiproSoftware.Windows.Extensions
{
    /// <summary>
    /// Collection helpers.
    /// </summary>
    public static class CollectionExtensions
    {
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }
}
