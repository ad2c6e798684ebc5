// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System.Collections.Generic;

namespace ActiproSoftware.Text.Utility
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
