/*
 * Holds one NC parse result: the sync point ranges and the per-address extents. Sync points are
 * wrapped in a read-only view of the given list, while extents are copied into a new list.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Parsing;
using Editor.FindExtents;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Editor.Common.SyntaxLanguages.NC.Parser
{
    internal class NCParseData : IParseData
    {
        public NCParseData(IList<TextSnapshotRange> syncPoints, IEnumerable<FindExtentsResult> extents)
        {
            SyncPoints = new ReadOnlyCollection<TextSnapshotRange>(syncPoints);
            Extents = new List<FindExtentsResult>(extents);
        }

        public IReadOnlyList<TextSnapshotRange> SyncPoints { get; }

        public List<FindExtentsResult> Extents { get; }
    }
}
