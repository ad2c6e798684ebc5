// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;
using System.Collections.Generic;

namespace ActiproSoftware.Text.Utility
{
    /// <summary>
    /// Values kept by key on a document or view.
    /// </summary>
    public interface IPropertyDictionary : IDictionary<object, object>
    {
        /// <summary>
        /// The value under the key when there is one of type <typeparamref name="T"/>.
        /// </summary>
        bool TryGetValue<T>(object key, out T value);

        /// <summary>
        /// The value under the key, made by the creator and stored the first time.
        /// </summary>
        T GetOrCreateSingleton<T>(object key, Func<T> creator);
    }

    /// <summary>
    /// A dictionary of properties.
    /// </summary>
    public class PropertyDictionary : Dictionary<object, object>, IPropertyDictionary
    {
        public bool TryGetValue<T>(object key, out T value)
        {
            if (base.TryGetValue(key, out var stored) && stored is T typed)
            {
                value = typed;
                return true;
            }

            value = default(T);
            return false;
        }

        public T GetOrCreateSingleton<T>(object key, Func<T> creator)
        {
            if (!TryGetValue(key, out T value))
            {
                value = creator();
                this[key] = value;
            }

            return value;
        }
    }
}
