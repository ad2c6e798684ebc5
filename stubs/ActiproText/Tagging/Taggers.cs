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
    /// A tag on a range that follows the edits of its document.
    /// </summary>
    public class TagVersionRange<T> where T : ITag
    {
        public TagVersionRange(ITextVersionRange versionRange, T tag)
        {
            VersionRange = versionRange;
            Tag = tag;
        }

        public ITextVersionRange VersionRange { get; }

        public T Tag { get; }
    }

    /// <summary>
    /// A tagger over the tags added to it, each kept on its range as the document is edited.
    /// </summary>
    public class CollectionTagger<T> : TaggerBase<T> where T : ITag
    {
        private readonly List<TagVersionRange<T>> tags = new List<TagVersionRange<T>>();

        public CollectionTagger(string key, IEnumerable<Ordering> orderings, ICodeDocument document, bool isForLanguage)
            : base(key, orderings, document, isForLanguage)
        {
        }

        public TagVersionRange<T> Add(TextSnapshotRange snapshotRange, T tag)
        {
            var tagRange = new TagVersionRange<T>(new TextVersionRange(snapshotRange), tag);
            tags.Add(tagRange);
            OnTagsChanged(new TagsChangedEventArgs(snapshotRange));
            return tagRange;
        }

        public int RemoveAll(Predicate<TagVersionRange<T>> match)
        {
            var removed = tags.RemoveAll(match);
            if (removed > 0)
            {
                OnTagsChanged(new TagsChangedEventArgs(Document.CurrentSnapshot.SnapshotRange));
            }

            return removed;
        }

        public void Clear()
        {
            RemoveAll(tag => true);
        }

        /// <summary>
        /// The tags, in the order added.
        /// </summary>
        public IEnumerable<TagVersionRange<T>> GetInstances()
        {
            return tags.ToList();
        }

        /// <summary>
        /// The tags whose ranges, in the current snapshot, meet the range.
        /// </summary>
        public IEnumerable<TagVersionRange<T>> GetInstances(TextSnapshotRange snapshotRange)
        {
            return tags.Where(tag => tag.VersionRange.Translate(snapshotRange.Snapshot).IntersectsWith(snapshotRange)).ToList();
        }

        public override IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            if (snapshotRanges == null || snapshotRanges.Count == 0)
            {
                return Enumerable.Empty<TagSnapshotRange<T>>();
            }

            return tags.Select(tag => new TagSnapshotRange<T>(tag.VersionRange.Translate(snapshotRanges[0].Snapshot), tag.Tag))
                .Where(tag => snapshotRanges.Any(range => range.IntersectsWith(tag.SnapshotRange)))
                .ToList();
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

namespace ActiproSoftware.Text.Tagging.Implementation
{
    /// <summary>
    /// A breakpoint shown in the indicator margin.
    /// </summary>
    public class BreakpointIndicatorTag : IIndicatorTag
    {
        public bool IsEnabled { get; set; }
    }

    /// <summary>
    /// A bookmark shown in the indicator margin.
    /// </summary>
    public class BookmarkIndicatorTag : IIndicatorTag
    {
    }

    /// <summary>
    /// The statement a debugger is stopped at.
    /// </summary>
    public class CurrentStatementIndicatorTag : IIndicatorTag
    {
    }

    /// <summary>
    /// How a search for the next indicator goes from a line.
    /// </summary>
    public class TagSearchOptions<T> where T : ITag
    {
        public bool CanWrap { get; set; }

        public bool SearchUp { get; set; }
    }
}
