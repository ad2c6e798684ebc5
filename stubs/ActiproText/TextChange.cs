// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ActiproSoftware.Text.Implementation;

namespace ActiproSoftware.Text
{
    /// <summary>
    /// What a text change is for, such as commenting lines.
    /// </summary>
    public interface ITextChangeType
    {
        string Key { get; }
    }

    /// <summary>
    /// The kinds of text change.
    /// </summary>
    public static class TextChangeTypes
    {
        public static readonly ITextChangeType CommentLines = new TextChangeType("CommentLines");
        public static readonly ITextChangeType UncommentLines = new TextChangeType("UncommentLines");
        public static readonly ITextChangeType Custom = new TextChangeType("Custom");
        public static readonly ITextChangeType Backspace = new TextChangeType("Backspace");
        public static readonly ITextChangeType Typing = new TextChangeType("Typing");
        public static readonly ITextChangeType SetText = new TextChangeType("SetText");
        public static readonly ITextChangeType ReplaceAll = new TextChangeType("ReplaceAll");

        private sealed class TextChangeType : ITextChangeType
        {
            public TextChangeType(string key)
            {
                Key = key;
            }

            public string Key { get; }
        }
    }

    /// <summary>
    /// Which white space is trimmed from lines as they are edited.
    /// </summary>
    [Flags]
    public enum WhitespaceTrimModes
    {
        None = 0,
        Trailing = 1,
    }

    /// <summary>
    /// How the offsets of a change's operations are read.
    /// </summary>
    public enum TextChangeOffsetDelta
    {
        /// <summary>Each offset is in the text as the operations before it left it.</summary>
        None,

        /// <summary>Each offset is in the snapshot the change was made on; the operations come in
        /// order of offset and are shifted by what the ones before them inserted or deleted.</summary>
        SequentialOnly,
    }

    /// <summary>
    /// Options of a text change.
    /// </summary>
    public interface ITextChangeOptions
    {
        TextChangeOffsetDelta OffsetDelta { get; set; }
    }

    /// <summary>
    /// Options of a text change; a change that checks read-only is not made to a read-only
    /// document, and the selection is kept by the views as their own.
    /// </summary>
    public class TextChangeOptions : ITextChangeOptions
    {
        public TextChangeOffsetDelta OffsetDelta { get; set; }

        public bool CheckReadOnly { get; set; }

        public bool RetainSelection { get; set; }
    }

    /// <summary>
    /// Data of an applied text change.
    /// </summary>
    public class TextSnapshotChangedEventArgs : EventArgs
    {
        public TextSnapshotChangedEventArgs(ITextChange change)
        {
            Change = change;
        }

        public ITextChange Change { get; }
    }

    /// <summary>
    /// Inserts, deletes and replaces text of a snapshot, applied to its document as one change.
    /// </summary>
    public interface ITextChange
    {
        ITextSnapshot Snapshot { get; }

        ITextChangeType Type { get; }

        void InsertText(int offset, string text);

        void DeleteText(int offset, int length);

        void DeleteText(TextRange range);

        void ReplaceText(int offset, int length, string text);

        /// <summary>
        /// Applies the operations to the document as one change; returns false when there were
        /// none.
        /// </summary>
        bool Apply();
    }

    internal sealed class TextChange : ITextChange
    {
        private readonly List<Tuple<int, int, string>> operations = new List<Tuple<int, int, string>>();
        private readonly ITextChangeOptions options;

        public TextChange(ITextSnapshot snapshot, ITextChangeType type, ITextChangeOptions options)
        {
            Snapshot = snapshot;
            Type = type;
            this.options = options ?? new TextChangeOptions();
        }

        public ITextSnapshot Snapshot { get; }

        public ITextChangeType Type { get; }

        public void InsertText(int offset, string text)
        {
            ReplaceText(offset, 0, text);
        }

        public void DeleteText(int offset, int length)
        {
            ReplaceText(offset, length, string.Empty);
        }

        public void DeleteText(TextRange range)
        {
            DeleteText(range.FirstOffset, Math.Abs(range.EndOffset - range.StartOffset));
        }

        public void ReplaceText(int offset, int length, string text)
        {
            operations.Add(Tuple.Create(offset, length, (text ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n')));
        }

        public bool Apply()
        {
            if (operations.Count == 0)
            {
                return false;
            }

            var document = Snapshot.Document as TextDocument ?? throw new InvalidOperationException("The snapshot has no document to change.");
            if (!ReferenceEquals(document.CurrentSnapshot, Snapshot))
            {
                throw new InvalidOperationException("The document has changed since this change was made.");
            }

            string text;
            IEnumerable<Tuple<int, int, string>> applied;
            if (options.OffsetDelta == TextChangeOffsetDelta.SequentialOnly)
            {
                // One pass in order of offset; a stable sort keeps operations at one offset in
                // the order they were given, and one that starts inside text an earlier one
                // replaced goes after that replacement.
                var original = Snapshot.Text;
                var result = new StringBuilder(original.Length);
                var position = 0;
                var shift = 0;
                var shifted = new List<Tuple<int, int, string>>();
                foreach (var operation in operations.OrderBy(o => o.Item1))
                {
                    var start = Math.Max(operation.Item1, position);
                    var end = Math.Max(position, operation.Item1 + operation.Item2);
                    result.Append(original, position, start - position).Append(operation.Item3);
                    shifted.Add(Tuple.Create(start + shift, end - start, operation.Item3));
                    shift += operation.Item3.Length - (end - start);
                    position = end;
                }

                applied = shifted;

                text = result.Append(original, position, original.Length - position).ToString();
            }
            else
            {
                var result = new StringBuilder(Snapshot.Text);
                foreach (var operation in operations)
                {
                    result.Remove(operation.Item1, operation.Item2).Insert(operation.Item1, operation.Item3);
                }

                text = result.ToString();
                applied = operations;
            }

            document.SetCurrentText(this, text, applied.ToList());
            return true;
        }
    }
}
