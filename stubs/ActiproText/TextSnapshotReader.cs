// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;

namespace ActiproSoftware.Text
{
    /// <summary>
    /// Reads a snapshot from an offset.
    /// </summary>
    public interface ITextSnapshotReader
    {
        int Offset { get; set; }

        /// <summary>
        /// The text from the offset, at most the given length, without moving.
        /// </summary>
        string PeekText(int length);
    }

    internal sealed class TextSnapshotReader : ITextSnapshotReader
    {
        private readonly ITextSnapshot snapshot;
        private int offset;

        public TextSnapshotReader(ITextSnapshot snapshot, int offset)
        {
            this.snapshot = snapshot;
            Offset = offset;
        }

        public int Offset
        {
            get => offset;
            set => offset = Math.Min(Math.Max(value, 0), snapshot.Length);
        }

        public string PeekText(int length)
        {
            return snapshot.Text.Substring(offset, Math.Min(length, snapshot.Length - offset));
        }
    }
}
