// Stand-in for the host application's property grid (MastercamExtensions.Infrastructure).
namespace MastercamExtensions.Infrastructure.PropertyGrid.TypeConverters
{
    /// <summary>
    /// A value offered in a list, with the name shown for it.
    /// </summary>
    public class ValueDescriptor<T>
    {
        public ValueDescriptor(string displayName, T value)
        {
            DisplayName = displayName;
            Value = value;
        }

        public string DisplayName { get; }

        public T Value { get; }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
