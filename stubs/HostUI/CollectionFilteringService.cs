// Stand-in for the host's UI framework (CNCSoftware.Controls): sorting of collections.
using System.Collections.Generic;
using System.Linq;

namespace CNCSoftware.Controls.Services.Filtering
{
    /// <summary>
    /// Sorts the items of a collection by one of their properties.
    /// </summary>
    public class CollectionFilteringService<T>
    {
        /// <summary>
        /// The items in order of the values of the named property of each, ascending or
        /// descending, as a new list; items without the property come first.
        /// </summary>
        public IList<T> SortBy(IEnumerable<T> items, string propertyName, bool ascending)
        {
            object Key(T item) => item?.GetType().GetProperty(propertyName ?? string.Empty)?.GetValue(item);

            return ascending
                ? items.OrderBy(Key).ToList()
                : items.OrderByDescending(Key).ToList();
        }
    }
}
