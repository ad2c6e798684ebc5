// Stand-in for the host's sync-point matching (CodeExpert.Shared.Services.SyncPoints).
using System;
using System.Collections.Generic;
using System.Linq;

namespace CodeExpert.Shared.Services.SyncPoints
{
    /// <summary>
    /// Groups the sync points that match each other across streams.
    /// </summary>
    public class Matchmaker
    {
        /// <summary>
        /// The k-th occurrence of a value in one stream matches the k-th occurrence of an equal
        /// value in every other stream. A group needs entries in at least two streams; a sync
        /// point found in one stream only is left out. Groups are ordered by first appearance,
        /// stream 0 first, and numbered 0, 1, ... in that order as their match id.
        /// </summary>
        public MatchedTable<T> Match<T>(UnmatchedTable<T> table)
        {
            if (table == null)
            {
                throw new ArgumentNullException(nameof(table));
            }

            var candidates = new List<MatchCandidate<T>>();
            for (var streamIndex = 0; streamIndex < table.Streams.Count; streamIndex++)
            {
                var stream = table.Streams[streamIndex];
                for (var syncPointIndex = 0; syncPointIndex < stream.Count; syncPointIndex++)
                {
                    var (syncPoint, matchType) = stream[syncPointIndex];
                    var occurrence = 0;
                    for (var earlier = 0; earlier < syncPointIndex; earlier++)
                    {
                        if (matchType.Matches(stream[earlier].SyncPoint, syncPoint))
                        {
                            occurrence++;
                        }
                    }

                    var entry = new SyncPointEntry<T>(streamIndex, syncPointIndex, syncPoint);
                    var candidate = candidates.FirstOrDefault(c => c.Occurrence == occurrence
                        && c.Entries[c.Entries.Count - 1].TableStreamIndex != streamIndex
                        && c.MatchType.Matches(c.Entries[0].SyncPoint, syncPoint));
                    if (candidate == null)
                    {
                        candidates.Add(new MatchCandidate<T>(occurrence, matchType, entry));
                    }
                    else
                    {
                        candidate.Entries.Add(entry);
                    }
                }
            }

            var groups = candidates
                .Where(candidate => candidate.Entries.Count > 1)
                .Select((candidate, matchId) => new MatchedGroup<T>(matchId, candidate.Entries))
                .ToList();
            return new MatchedTable<T>(table.Streams.Count, groups);
        }

        /// <summary>
        /// A group being built: the entries of equal sync points with the same occurrence number.
        /// </summary>
        private class MatchCandidate<T>
        {
            public MatchCandidate(int occurrence, EqualMatchType<T> matchType, SyncPointEntry<T> first)
            {
                Occurrence = occurrence;
                MatchType = matchType;
                Entries.Add(first);
            }

            public int Occurrence { get; }

            public EqualMatchType<T> MatchType { get; }

            public List<SyncPointEntry<T>> Entries { get; } = new List<SyncPointEntry<T>>();
        }
    }

    /// <summary>
    /// The groups of matching sync points of all streams.
    /// </summary>
    public class MatchedTable<T>
    {
        internal MatchedTable(int streamCount, IReadOnlyList<MatchedGroup<T>> matchedGroups)
        {
            StreamCount = streamCount;
            MatchedGroups = matchedGroups;
        }

        /// <summary>
        /// Ordered by first appearance, stream 0 first.
        /// </summary>
        public IReadOnlyList<MatchedGroup<T>> MatchedGroups { get; }

        internal int StreamCount { get; }

        /// <summary>
        /// A table with the same streams but without the groups of the given match ids; the
        /// remaining groups are the same instances, in the same order.
        /// </summary>
        public MatchedTable<T> WithoutGroups(IEnumerable<int> matchIds)
        {
            if (matchIds == null)
            {
                throw new ArgumentNullException(nameof(matchIds));
            }

            var removed = new HashSet<int>(matchIds);
            return new MatchedTable<T>(StreamCount, MatchedGroups.Where(group => !removed.Contains(group.MatchId)).ToList());
        }
    }

    /// <summary>
    /// Sync points of different streams that match each other, at most one per stream.
    /// </summary>
    public class MatchedGroup<T>
    {
        internal MatchedGroup(int matchId, IReadOnlyList<SyncPointEntry<T>> syncPointEntries)
        {
            MatchId = matchId;
            SyncPointEntries = syncPointEntries;
        }

        /// <summary>
        /// Identifies the group within the table it was matched in and every table derived from it.
        /// </summary>
        public int MatchId { get; }

        /// <summary>
        /// Ordered by stream index.
        /// </summary>
        public IReadOnlyList<SyncPointEntry<T>> SyncPointEntries { get; }

        /// <summary>
        /// The position of the group in the processing order, set by the caller; -1 while unassigned.
        /// </summary>
        public int SyncPointGroupProcessIndex { get; set; } = -1;
    }

    /// <summary>
    /// A sync point and its place in the table.
    /// </summary>
    public class SyncPointEntry<T>
    {
        internal SyncPointEntry(int tableStreamIndex, int tableSyncPointIndex, T syncPoint)
        {
            TableStreamIndex = tableStreamIndex;
            TableSyncPointIndex = tableSyncPointIndex;
            SyncPoint = syncPoint;
        }

        public int TableStreamIndex { get; }

        /// <summary>
        /// The index of the sync point within its stream, counting unmatched sync points too.
        /// </summary>
        public int TableSyncPointIndex { get; }

        public T SyncPoint { get; }
    }
}
