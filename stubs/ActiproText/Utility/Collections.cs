// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System.Collections.ObjectModel;
using System.Linq;

namespace ActiproSoftware.Text.Utility
{
    /// <summary>
    /// An observable collection whose items can also be found by key.
    /// </summary>
    public interface IKeyedObservableCollection<T> : System.Collections.Generic.IList<T>
    {
        T this[string key] { get; }
    }

    /// <summary>
    /// An object known by a key.
    /// </summary>
    public interface IKeyedObject
    {
        string Key { get; }
    }

    /// <summary>
    /// Where an item goes relative to the item named by an ordering.
    /// </summary>
    public enum OrderPlacement
    {
        Before,
        After,
        Above,
        Below,
    }

    /// <summary>
    /// Places an item relative to the item of the given key.
    /// </summary>
    public class Ordering
    {
        public Ordering(string key, OrderPlacement placement)
        {
            Key = key;
            Placement = placement;
        }

        public string Key { get; }

        public OrderPlacement Placement { get; }
    }

    internal class KeyedObservableCollection<T> : ObservableCollection<T>, IKeyedObservableCollection<T>
    {
        private readonly System.Func<T, string> keyOf;

        public KeyedObservableCollection(System.Func<T, string> keyOf)
        {
            this.keyOf = keyOf;
        }

        public T this[string key] => this.FirstOrDefault(item => keyOf(item) == key);
    }
}
