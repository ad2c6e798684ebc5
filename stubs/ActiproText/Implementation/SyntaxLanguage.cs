// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System.Collections.Generic;
using System.Linq;

namespace ActiproSoftware.Text.Implementation
{
    /// <summary>
    /// A syntax language identified by its key, holding its services.
    /// </summary>
    public class SyntaxLanguage : ISyntaxLanguage
    {
        private readonly List<KeyValuePair<object, object>> services = new List<KeyValuePair<object, object>>();

        public SyntaxLanguage(string key)
        {
            Key = key;
        }

        /// <summary>
        /// The language of plain text.
        /// </summary>
        public static ISyntaxLanguage PlainText { get; } = new SyntaxLanguage("PlainText");

        public string Key { get; }

        public T GetService<T>() where T : class
        {
            return services.FirstOrDefault(s => Equals(s.Key, typeof(T))).Value as T;
        }

        public IEnumerable<T> GetServices<T>() where T : class
        {
            return services.Select(s => s.Value).OfType<T>().ToList();
        }

        public void RegisterService(object key, object service)
        {
            services.RemoveAll(s => Equals(s.Key, key));
            services.Add(new KeyValuePair<object, object>(key, service));
        }
    }
}

namespace ActiproSoftware.Text
{
    /// <summary>
    /// A classification type with its key and description.
    /// </summary>
    public class ClassificationType : IClassificationType
    {
        public ClassificationType(string key)
            : this(key, key)
        {
        }

        public ClassificationType(string key, string description)
        {
            Key = key;
            Description = description;
        }

        public string Key { get; }

        public string Description { get; }
    }

    /// <summary>
    /// The keys of the common classification types.
    /// </summary>
    public static class ClassificationTypeNames
    {
        public const string Comment = "Comment";
        public const string Delimiter = "Delimiter";
        public const string Identifier = "Identifier";
    }

    /// <summary>
    /// Common classification types.
    /// </summary>
    public static class ClassificationTypes
    {
        /// <summary>
        /// Text that is in error for a reason other than its syntax.
        /// </summary>
        public static IClassificationType OtherError { get; } = new ClassificationType("OtherError");
    }
}
