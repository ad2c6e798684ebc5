// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;
using System.Collections.Generic;
using ActiproSoftware.Text.Lexing;

namespace ActiproSoftware.Text.Tagging
{
    /// <summary>
    /// Data that a tagger attaches to a range of text.
    /// </summary>
    public interface ITag
    {
    }

    /// <summary>
    /// A tag that says how its text is highlighted.
    /// </summary>
    public interface IClassificationTag : ITag
    {
        IClassificationType ClassificationType { get; }
    }

    /// <summary>
    /// The tag of a token that a lexer read.
    /// </summary>
    public interface ITokenTag : IClassificationTag
    {
        IToken Token { get; }
    }

    /// <summary>
    /// A tag that adds space above or below its line.
    /// </summary>
    public interface IIntraLineSpacerTag : ITag
    {
        double BottomMargin { get; }

        object Key { get; }

        double TopMargin { get; }
    }

    /// <summary>
    /// A tag shown in the indicator margin.
    /// </summary>
    public interface IIndicatorTag : ITag
    {
    }

    /// <summary>
    /// A tag with its range.
    /// </summary>
    public class TagSnapshotRange<T> where T : ITag
    {
        public TagSnapshotRange(TextSnapshotRange snapshotRange, T tag)
        {
            SnapshotRange = snapshotRange;
            Tag = tag;
        }

        public TextSnapshotRange SnapshotRange { get; }

        public T Tag { get; }
    }

    /// <summary>
    /// Says which range's tags have changed.
    /// </summary>
    public class TagsChangedEventArgs : EventArgs
    {
        public TagsChangedEventArgs(TextSnapshotRange snapshotRange)
        {
            SnapshotRange = snapshotRange;
        }

        public TextSnapshotRange SnapshotRange { get; }
    }

    /// <summary>
    /// Gives the tags of ranges of a document.
    /// </summary>
    public interface ITagger<T> where T : ITag
    {
        event EventHandler<TagsChangedEventArgs> TagsChanged;

        IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter);
    }

    /// <summary>
    /// Gives a document its tagger of a tag type, when it has one.
    /// </summary>
    public interface ICodeDocumentTaggerProvider
    {
        ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag;
    }
}
