// Stand-in for the host's sync-point matching (CodeExpert.Shared.Services.SyncPoints).
using System;
using System.Collections.Generic;
using System.Linq;

namespace CodeExpert.Shared.Services.SyncPoints
{
    /// <summary>
    /// Finds groups whose order differs between streams, so the streams would wait on each other
    /// forever (stream A has X before Y, stream B has Y before X).
    /// </summary>
    public class DeadlockDetector
    {
        /// <summary>
        /// Each stream orders the groups it takes part in; together these orders form a graph of
        /// groups. Every strongly connected component of more than one group is one deadlock.
        /// Deadlocks are ordered by their first group in table order.
        /// </summary>
        public IReadOnlyList<Deadlock<T>> FindDeadlocks<T>(MatchedTable<T> table)
        {
            if (table == null)
            {
                throw new ArgumentNullException(nameof(table));
            }

            var groups = table.MatchedGroups;
            var successors = BuildSuccessors(table);

            return FindStronglyConnectedComponents(successors)
                .Where(component => component.Count > 1)
                .Select(component => component.OrderBy(node => node).ToList())
                .OrderBy(component => component[0])
                .Select(component => new Deadlock<T>(new MatchedTable<T>(table.StreamCount, component.Select(node => groups[node]).ToList())))
                .ToList();
        }

        /// <summary>
        /// For each group (by position in the table), the groups that directly follow it in some
        /// stream.
        /// </summary>
        private static List<int>[] BuildSuccessors<T>(MatchedTable<T> table)
        {
            var groups = table.MatchedGroups;
            var streams = new List<(int SyncPointIndex, int Node)>[table.StreamCount];
            for (var streamIndex = 0; streamIndex < streams.Length; streamIndex++)
            {
                streams[streamIndex] = new List<(int, int)>();
            }

            for (var node = 0; node < groups.Count; node++)
            {
                foreach (var entry in groups[node].SyncPointEntries)
                {
                    streams[entry.TableStreamIndex].Add((entry.TableSyncPointIndex, node));
                }
            }

            var successors = new List<int>[groups.Count];
            for (var node = 0; node < successors.Length; node++)
            {
                successors[node] = new List<int>();
            }

            foreach (var stream in streams)
            {
                stream.Sort((first, second) => first.SyncPointIndex.CompareTo(second.SyncPointIndex));
                for (var position = 1; position < stream.Count; position++)
                {
                    successors[stream[position - 1].Node].Add(stream[position].Node);
                }
            }

            return successors;
        }

        /// <summary>
        /// Tarjan's algorithm, iterative so long programs cannot overflow the stack.
        /// </summary>
        private static List<List<int>> FindStronglyConnectedComponents(List<int>[] successors)
        {
            var components = new List<List<int>>();
            var index = Enumerable.Repeat(-1, successors.Length).ToArray();
            var lowLink = new int[successors.Length];
            var onStack = new bool[successors.Length];
            var stack = new Stack<int>();
            var work = new Stack<(int Node, int NextSuccessor)>();
            var counter = 0;

            void Visit(int node)
            {
                index[node] = lowLink[node] = counter++;
                stack.Push(node);
                onStack[node] = true;
                work.Push((node, 0));
            }

            for (var root = 0; root < successors.Length; root++)
            {
                if (index[root] != -1)
                {
                    continue;
                }

                Visit(root);
                while (work.Count > 0)
                {
                    var (node, nextSuccessor) = work.Pop();
                    if (nextSuccessor < successors[node].Count)
                    {
                        work.Push((node, nextSuccessor + 1));
                        var successor = successors[node][nextSuccessor];
                        if (index[successor] == -1)
                        {
                            Visit(successor);
                        }
                        else if (onStack[successor])
                        {
                            lowLink[node] = Math.Min(lowLink[node], index[successor]);
                        }

                        continue;
                    }

                    if (lowLink[node] == index[node])
                    {
                        var component = new List<int>();
                        int member;
                        do
                        {
                            member = stack.Pop();
                            onStack[member] = false;
                            component.Add(member);
                        }
                        while (member != node);

                        components.Add(component);
                    }

                    if (work.Count > 0)
                    {
                        var parent = work.Peek().Node;
                        lowLink[parent] = Math.Min(lowLink[parent], lowLink[node]);
                    }
                }
            }

            return components;
        }
    }

    /// <summary>
    /// Groups whose order is contradictory between streams.
    /// </summary>
    public class Deadlock<T>
    {
        internal Deadlock(MatchedTable<T> reducedTable)
        {
            ReducedTable = reducedTable;
        }

        /// <summary>
        /// A table holding only the groups of this deadlock, in table order; they are the same
        /// instances as in the table searched.
        /// </summary>
        public MatchedTable<T> ReducedTable { get; }
    }
}
