// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Indicators
{
    /// <summary>
    /// The indicators of one kind in a document, each kept on its range as the document is
    /// edited.
    /// </summary>
    public class IndicatorTagCollection<T> : CollectionTagger<T> where T : ITag
    {
        public IndicatorTagCollection(string key, ICodeDocument document)
            : base(key, null, document, false)
        {
        }

        /// <summary>
        /// Removes the indicators that start on the range's line when there are any, else adds
        /// the tag on the range.
        /// </summary>
        public void Toggle(TextSnapshotRange snapshotRange, T tag)
        {
            var line = snapshotRange.StartLine.Index;
            if (RemoveAll(instance => instance.VersionRange.Translate(snapshotRange.Snapshot).StartLine.Index == line) == 0)
            {
                Add(snapshotRange, tag);
            }
        }

        public IEnumerable<TagVersionRange<T>> GetInstances(ITextSnapshotLine line)
        {
            return GetInstances(line.SnapshotRange);
        }
    }

    /// <summary>
    /// The bookmarks of a document.
    /// </summary>
    public class BookmarkIndicatorCollection : IndicatorTagCollection<BookmarkIndicatorTag>
    {
        public BookmarkIndicatorCollection(ICodeDocument document)
            : base("Bookmark", document)
        {
        }

        public void Toggle(ITextSnapshotLine line)
        {
            Toggle(line.SnapshotRange, new BookmarkIndicatorTag());
        }

        /// <summary>
        /// The nearest bookmark after the line (before it, searching up), wrapping round the
        /// document when the options allow; null when there is none.
        /// </summary>
        public TagVersionRange<BookmarkIndicatorTag> FindNext(ITextSnapshotLine line, TagSearchOptions<BookmarkIndicatorTag> options)
        {
            var bookmarks = GetInstances().OrderBy(bookmark => bookmark.VersionRange.Translate(line.Snapshot).StartOffset).ToList();
            int LineOf(TagVersionRange<BookmarkIndicatorTag> bookmark) => bookmark.VersionRange.Translate(line.Snapshot).StartLine.Index;
            var found = options.SearchUp
                ? bookmarks.LastOrDefault(bookmark => LineOf(bookmark) < line.Index)
                : bookmarks.FirstOrDefault(bookmark => LineOf(bookmark) > line.Index);
            if (found == null && options.CanWrap)
            {
                found = options.SearchUp ? bookmarks.LastOrDefault() : bookmarks.FirstOrDefault();
            }

            return found;
        }
    }

    /// <summary>
    /// The breakpoints of a document.
    /// </summary>
    public class BreakpointIndicatorCollection : IndicatorTagCollection<BreakpointIndicatorTag>
    {
        public BreakpointIndicatorCollection(ICodeDocument document)
            : base("Breakpoint", document)
        {
        }

        public void ToggleEnabledState(BreakpointIndicatorTag tag)
        {
            tag.IsEnabled = !tag.IsEnabled;
            OnTagsChanged(new TagsChangedEventArgs(Document.CurrentSnapshot.SnapshotRange));
        }
    }

    /// <summary>
    /// The statement a debugger is stopped at: one at the most.
    /// </summary>
    public class CurrentStatementIndicatorCollection : IndicatorTagCollection<CurrentStatementIndicatorTag>
    {
        public CurrentStatementIndicatorCollection(ICodeDocument document)
            : base("CurrentStatement", document)
        {
        }

        public void SetInstance(TextSnapshotRange snapshotRange)
        {
            Clear();
            Add(snapshotRange, new CurrentStatementIndicatorTag());
        }
    }

    /// <summary>
    /// The indicators of a document: bookmarks, breakpoints, the current statement, and the
    /// tags of the language's own indicator taggers.
    /// </summary>
    public class IndicatorManager
    {
        private readonly ICodeDocument document;

        public IndicatorManager(ICodeDocument document)
        {
            this.document = document;
            Bookmarks = new BookmarkIndicatorCollection(document);
            Breakpoints = new BreakpointIndicatorCollection(document);
            CurrentStatement = new CurrentStatementIndicatorCollection(document);
        }

        public BookmarkIndicatorCollection Bookmarks { get; }

        public BreakpointIndicatorCollection Breakpoints { get; }

        public CurrentStatementIndicatorCollection CurrentStatement { get; }

        /// <summary>
        /// Adds the tag to the document's tagger of <typeparamref name="TTagger"/>, which the
        /// language's tagger providers give it.
        /// </summary>
        public void Add<TTagger, TTag>(TextSnapshotRange snapshotRange, TTag tag) where TTagger : CollectionTagger<TTag> where TTag : ITag
        {
            Tagger<TTagger, TTag>()?.Add(snapshotRange, tag);
        }

        public void Clear<TTagger, TTag>() where TTagger : CollectionTagger<TTag> where TTag : ITag
        {
            Tagger<TTagger, TTag>()?.Clear();
        }

        private TTagger Tagger<TTagger, TTag>() where TTagger : CollectionTagger<TTag> where TTag : ITag
        {
            return document.Language?.GetServices<ICodeDocumentTaggerProvider>()
                .Select(provider => provider.GetTagger<TTag>(document))
                .OfType<TTagger>()
                .FirstOrDefault();
        }
    }
}
