// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Text.Utility;

namespace ActiproSoftware.Text.Tagging.Implementation
{
    /// <summary>
    /// Base of taggers of a document.
    /// </summary>
    public abstract class TaggerBase<T> : ITagger<T> where T : ITag
    {
        protected TaggerBase(string key, IEnumerable<Ordering> orderings, ICodeDocument document, bool isForLanguage)
        {
            Document = document ?? throw new ArgumentNullException(nameof(document));
        }

        public event EventHandler<TagsChangedEventArgs> TagsChanged;

        public ICodeDocument Document { get; }

        public abstract IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter);

        /// <summary>
        /// Ends the tagger's work.
        /// </summary>
        public void Close()
        {
            OnClosed();
        }

        protected virtual void OnClosed()
        {
        }

        protected virtual void OnTagsChanged(TagsChangedEventArgs e)
        {
            TagsChanged?.Invoke(this, e);
        }
    }

    /// <summary>
    /// A tagger over a collection of tags that others add; none are added in this stand-in.
    /// </summary>
    public class CollectionTagger<T> : TaggerBase<T> where T : ITag
    {
        public CollectionTagger(string key, IEnumerable<Ordering> orderings, ICodeDocument document, bool isForLanguage)
            : base(key, orderings, document, isForLanguage)
        {
        }

        public override IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            return Enumerable.Empty<TagSnapshotRange<T>>();
        }
    }

    /// <summary>
    /// A collection tagger of indicator tags.
    /// </summary>
    public abstract class IndicatorClassificationTaggerBase<T> : CollectionTagger<T> where T : ITag
    {
        protected IndicatorClassificationTaggerBase(string key, IEnumerable<Ordering> orderings, ICodeDocument document, bool isForLanguage)
            : base(key, orderings, document, isForLanguage)
        {
        }
    }

    /// <summary>
    /// Tags the tokens that the document's language lexer reads, with their classification.
    /// </summary>
    public class TokenTagger : TaggerBase<ITokenTag>
    {
        private ITextSnapshot lexedSnapshot;
        private int lexedVersion;
        private IReadOnlyList<IToken> tokens;

        public TokenTagger(ICodeDocument document)
            : base("Token", null, document, true)
        {
        }

        /// <summary>
        /// The tokens that overlap the ranges; the tokens of a snapshot are read once.
        /// </summary>
        public override IEnumerable<TagSnapshotRange<ITokenTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            var lexer = Document.Language?.GetService<ILexer>();
            if (lexer == null || snapshotRanges == null || snapshotRanges.Count == 0)
            {
                yield break;
            }

            var snapshot = snapshotRanges[0].Snapshot;
            var version = (lexer as DynamicLexer)?.Version ?? 0;
            if (!ReferenceEquals(snapshot, lexedSnapshot) || version != lexedVersion)
            {
                tokens = lexer.GetTokens(snapshot);
                lexedSnapshot = snapshot;
                lexedVersion = version;
            }

            foreach (var token in tokens)
            {
                var range = new TextSnapshotRange(snapshot, token.StartOffset, token.EndOffset);
                if (snapshotRanges.Any(r => r.IntersectsWith(range)))
                {
                    yield return new TagSnapshotRange<ITokenTag>(range, new TokenTag(token));
                }
            }
        }

        private sealed class TokenTag : ITokenTag
        {
            public TokenTag(IToken token)
            {
                Token = token;
            }

            public IToken Token { get; }

            public IClassificationType ClassificationType => Token.ClassificationType;
        }
    }

    /// <summary>
    /// Base of tagger providers.
    /// </summary>
    public abstract class TaggerProviderBase<T>
    {
    }

    /// <summary>
    /// Gives each document one tagger of type <typeparamref name="TTagger"/>, made with the
    /// document.
    /// </summary>
    public class CodeDocumentTaggerProvider<TTagger> : ICodeDocumentTaggerProvider
    {
        private readonly Func<ICodeDocument, TTagger> factory;

        public CodeDocumentTaggerProvider(Func<ICodeDocument, TTagger> factory)
        {
            this.factory = factory;
        }

        public ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag
        {
            if (!typeof(ITagger<T>).IsAssignableFrom(typeof(TTagger)))
            {
                return null;
            }

            return (ITagger<T>)document.Properties.GetOrCreateSingleton(typeof(TTagger), () => factory(document));
        }
    }
}
