// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System.Collections.Generic;

namespace ActiproSoftware.Text
{
    /// <summary>
    /// A language that documents are lexed, parsed and highlighted with; its features are
    /// services registered on it.
    /// </summary>
    public interface ISyntaxLanguage
    {
        string Key { get; }

        /// <summary>
        /// The service registered under the type <typeparamref name="T"/>, or null.
        /// </summary>
        T GetService<T>() where T : class;

        /// <summary>
        /// Every registered service that is a <typeparamref name="T"/>, in the order registered.
        /// </summary>
        IEnumerable<T> GetServices<T>() where T : class;

        /// <summary>
        /// Registers the service under its key, replacing one registered under it before.
        /// </summary>
        void RegisterService(object key, object service);
    }

    /// <summary>
    /// A kind of text that is highlighted alike, such as a keyword or a comment.
    /// </summary>
    public interface IClassificationType
    {
        string Key { get; }

        string Description { get; }
    }

    /// <summary>
    /// Comments and uncomments lines.
    /// </summary>
    public interface ILineCommenter
    {
        void Comment(ITextSnapshot snapshot, ITextPositionRangeCollection positionRanges, ITextChangeOptions options);

        void Uncomment(ITextSnapshot snapshot, ITextPositionRangeCollection positionRanges, ITextChangeOptions options);
    }

    /// <summary>
    /// Registration helpers of a language.
    /// </summary>
    public static class SyntaxLanguageExtensions
    {
        /// <summary>
        /// Registers the service under the type <typeparamref name="T"/>.
        /// </summary>
        public static void RegisterService<T>(this ISyntaxLanguage language, T service) where T : class
        {
            language.RegisterService(typeof(T), service);
        }

        public static void RegisterLineCommenter(this ISyntaxLanguage language, ILineCommenter commenter)
        {
            language.RegisterService<ILineCommenter>(commenter);
        }
    }
}
