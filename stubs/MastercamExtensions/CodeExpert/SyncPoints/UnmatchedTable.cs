// Stand-in for the host's sync-point matching (CodeExpert.Shared.Services.SyncPoints).
using System;
using System.Collections.Generic;
using System.Linq;

namespace CodeExpert.Shared.Services.SyncPoints
{
    /// <summary>
    /// Sync points match when they are equal: by <see cref="IEquatable{T}.Equals(T)"/> when the
    /// type implements it, else by <see cref="object.Equals(object)"/>. Hash codes are never used,
    /// so a type that only implements <see cref="IEquatable{T}"/> works.
    /// </summary>
    public class EqualMatchType<T>
    {
        internal bool Matches(T first, T second)
        {
            return EqualityComparer<T>.Default.Equals(first, second);
        }
    }

    /// <summary>
    /// Collects the sync points of each stream, in stream order, for the <see cref="Matchmaker"/>.
    /// The stream index is the order in which the streams were created.
    /// </summary>
    public class UnmatchedTableBuilder<T>
    {
        private readonly List<UnmatchedStreamBuilder<T>> streams = new List<UnmatchedStreamBuilder<T>>();

        /// <summary>
        /// Adds an empty stream after the existing ones.
        /// </summary>
        public UnmatchedStreamBuilder<T> CreateStream()
        {
            var stream = new UnmatchedStreamBuilder<T>();
            streams.Add(stream);
            return stream;
        }

        /// <summary>
        /// A snapshot of the streams; sync points added afterwards do not change it.
        /// </summary>
        public UnmatchedTable<T> ToTable()
        {
            return new UnmatchedTable<T>(streams.Select(stream => stream.SyncPoints.ToList()).ToList());
        }
    }

    /// <summary>
    /// One stream of an <see cref="UnmatchedTableBuilder{T}"/>: its sync points in program order.
    /// </summary>
    public class UnmatchedStreamBuilder<T>
    {
        internal UnmatchedStreamBuilder()
        {
        }

        internal List<(T SyncPoint, EqualMatchType<T> MatchType)> SyncPoints { get; } = new List<(T, EqualMatchType<T>)>();

        /// <summary>
        /// Appends the sync points in the given order; the match type decides which sync points
        /// of other streams they match.
        /// </summary>
        public void AddSyncPoints(IEnumerable<T> syncPoints, EqualMatchType<T> matchType)
        {
            if (syncPoints == null)
            {
                throw new ArgumentNullException(nameof(syncPoints));
            }

            if (matchType == null)
            {
                throw new ArgumentNullException(nameof(matchType));
            }

            foreach (var syncPoint in syncPoints)
            {
                SyncPoints.Add((syncPoint, matchType));
            }
        }
    }

    /// <summary>
    /// The sync points of all streams, not yet matched; the input of <see cref="Matchmaker"/>.
    /// </summary>
    public class UnmatchedTable<T>
    {
        internal UnmatchedTable(IReadOnlyList<IReadOnlyList<(T SyncPoint, EqualMatchType<T> MatchType)>> streams)
        {
            Streams = streams;
        }

        /// <summary>
        /// Indexed by stream index, then by sync point index within the stream.
        /// </summary>
        internal IReadOnlyList<IReadOnlyList<(T SyncPoint, EqualMatchType<T> MatchType)>> Streams { get; }
    }
}
