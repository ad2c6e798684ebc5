/*
 * Inserts blank vertical space above chosen lines of an NC document, and below its last line, so
 * that matching sync point markers in several side-by-side documents appear at the same height.
 * Each time parse data changes, it builds one stream per document from that document's sync
 * points, matches the streams into groups and drops deadlocked groups. It then orders the
 * remaining groups and walks them, adding up how many lines each document has had inserted so far.
 * This document's counts go into a line-to-offset map that GetTags turns into pixel margins and
 * that is shared through the view's properties. Afterwards every other document is asked to
 * reparse once, so its own tagger recalculates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using CodeExpert.Shared.Services.SyncPoints;
using Editor.Common.SyntaxLanguages.NC;
using Editor.Common.SyntaxLanguages.NC.Parser;

namespace Editor.Common.SyntaxLanguages.NC.Taggers
{
    internal class SyncPointIntraLineTagger : CollectionTagger<IIntraLineSpacerTag>
    {
        /// <summary>
        /// Document property flag set on the other documents before their reparse is queued; a
        /// tagger that finds it on its own document removes it and stops, so one change triggers
        /// one round of reparses and not an endless loop.
        /// </summary>
        public const string SkipRefreshPropagationPropertyName = nameof(SyncPointIntraLineTagger) + "_SkipRefreshPropagation";
        /// <summary>
        /// View property key under which the OffsetLineMapper is published while this tagger is
        /// open; OnClosed removes it again.
        /// </summary>
        public const string LineMapperPropertyName = nameof(SyncPointIntraLineTagger) + "_LineMapper";

        /// <summary>
        /// Wraps one sync point range from parse data; equality compares only the range text and
        /// ignores the line, so identical markers in different documents compare equal.
        /// </summary>
        private class DocumentSyncPoint : IEquatable<DocumentSyncPoint>
        {
            public DocumentSyncPoint(TextSnapshotRange range)
            {
                this.range = range;
            }

            /// <summary>
            /// Zero-based index of the line where the marker range starts.
            /// </summary>
            public int Line => range.StartLine.Index;

            public bool Equals(DocumentSyncPoint other)
            {
                if (other == null)
                {
                    return false;
                }

                return string.Equals(range.Text, other.range.Text);
            }

            public override string ToString() => FormattableString.Invariant($"Text: {range.Text}, Line: {Line}, Display Line: {Line + 1}");

            private readonly TextSnapshotRange range;
        }

        /// <summary>
        /// Pairs a sync point's original line in one document with the number of blank lines that
        /// must be inserted above it for its group to line up.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Line: {Line}, Offset: {Offset}")]
        private struct OffsetLine
        {
            public OffsetLine(int line, int offset)
            {
                this.Line = line;
                this.Offset = offset;
            }

            public int Line { get; }

            public int Offset { get; }
        }

        private readonly IEditorView view;
        /// <summary>
        /// Published in the view's Properties and handed each new offset map after a recalculation.
        /// </summary>
        private readonly OffsetLineMapper lineMapper;

        /// <summary>
        /// Maps a zero-based line index of this document to the number of blank lines inserted
        /// above it; zero offsets are never stored.
        /// </summary>
        private Dictionary<int, int> lineToOffsetMap = new Dictionary<int, int>();
        /// <summary>
        /// Blank lines to add below the last line so this document is as tall as the tallest
        /// aligned document.
        /// </summary>
        private int bottomLineOffset;
        /// <summary>
        /// Pixel height of one view line, used to turn line counts into margins; it stays 0 until
        /// it is read from an active view.
        /// </summary>
        private double lineHeight;
        /// <summary>
        /// Line height used at the previous recalculation; when it differs, every margin is stale,
        /// so a full refresh replaces the per-line refreshes.
        /// </summary>
        private double lastOffsetCalculationLineHeight;

        /// <summary>
        /// Subscribes to layout and parse changes and publishes the line mapper before any parse
        /// result arrives; the mapper starts on the same dictionary instance as lineToOffsetMap.
        /// </summary>
        public SyncPointIntraLineTagger(IEditorView view)
            : base(nameof(SyncPointIntraLineTagger), null, view.SyntaxEditor.Document, true)
        {
            this.view = view;
            this.view.TextAreaLayout += this.OnViewTextAreaLayout;
            this.view.SyntaxEditor.DocumentParseDataChanged += this.OnDocumentParseDataChanged;

            this.lineMapper = new OffsetLineMapper(lineToOffsetMap);
            this.view.Properties[SyncPointIntraLineTagger.LineMapperPropertyName] = this.lineMapper;

            this.UpdateLineHeight();
        }

        /// <summary>
        /// Builds fresh spacer tags from the current map on each call. A range gets a top margin on
        /// its start line when that line has an offset, and a bottom margin on the document's last
        /// line when the range reaches it. Example: offset 3 with a 16-pixel line height gives a
        /// 48-pixel top margin.
        /// </summary>
        public override IEnumerable<TagSnapshotRange<IIntraLineSpacerTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            if (snapshotRanges == null)
            {
                yield break;
            }

            foreach (var range in snapshotRanges)
            {
                if (this.lineToOffsetMap.TryGetValue(range.StartLine.Index, out int offset))
                {
                    var tag = new SyncPointIntraLineTag { TopMargin = offset * this.lineHeight, };
                    // The tag object itself serves as its key.
                    var key = tag;
                    tag.Key = key;

                    yield return new TagSnapshotRange<IIntraLineSpacerTag>(TextSnapshotRange.FromSpan(range.Snapshot, range.StartLine.StartOffset, range.StartLine.Length), tag);
                }

                // A bottom spacer is produced only when another document is taller; a zero offset
                // yields no tag.
                if (range.EndLine.IsLastLine && this.bottomLineOffset > 0)
                {
                    var tag = new SyncPointIntraLineTag { BottomMargin = this.bottomLineOffset * this.lineHeight, };
                    var key = tag;
                    tag.Key = key;

                    yield return new TagSnapshotRange<IIntraLineSpacerTag>(TextSnapshotRange.FromSpan(range.Snapshot, range.EndLine.StartOffset, range.EndLine.Length), tag);
                }
            }
        }

        /// <summary>
        /// Removes both event handlers and the view property added in the constructor before the
        /// base tagger closes.
        /// </summary>
        protected override void OnClosed()
        {
            this.view.TextAreaLayout -= this.OnViewTextAreaLayout;
            this.view.SyntaxEditor.DocumentParseDataChanged -= this.OnDocumentParseDataChanged;
            this.view.Properties.Remove(LineMapperPropertyName);

            base.OnClosed();
        }

        /// <summary>
        /// The height is read only from an active view; otherwise the previous value is kept.
        /// </summary>
        private void UpdateLineHeight()
        {
            if (this.view.IsActive)
            {
                this.lineHeight = this.view.CurrentViewLine.TextBounds.Height;
            }
        }

        private void OnViewTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e) => this.UpdateLineHeight();

        /// <summary>
        /// Shifts up by one every process index at or above index, freeing that slot for an
        /// inserted group. The scan stops at the first group still at -1, so only groups listed
        /// before it are shifted.
        /// </summary>
        private void AdjustProcessIndex(IReadOnlyList<MatchedGroup<DocumentSyncPoint>> syncPointGroups, int index)
        {
            foreach (var syncPointGroup in syncPointGroups)
            {
                if (syncPointGroup.SyncPointGroupProcessIndex == -1)
                {
                    break;
                }

                if (syncPointGroup.SyncPointGroupProcessIndex >= index)
                {
                    syncPointGroup.SyncPointGroupProcessIndex += 1;
                }
            }
        }

        /// <summary>
        /// Gives each group still at -1 a process index, in list order. Among the groups listed
        /// before it, it looks for ones that share a stream and hold a later sync point in that
        /// stream, and takes the smallest of their indices so that it is processed first. With no
        /// such group it is appended after maxIndexAssigned. Example: indices are 0, 1 and 2, and
        /// group 2 holds stream 1's sync point 1 while the new group holds stream 1's sync point 0;
        /// group 2 moves to 3 and the new group gets 2.
        /// </summary>
        private void ProcessUnassignedSyncPointGroups(IReadOnlyList<MatchedGroup<DocumentSyncPoint>> syncPointGroups, int maxIndexAssigned)
        {
            foreach (var syncPointGroup in syncPointGroups)
            {
                if (syncPointGroup.SyncPointGroupProcessIndex == -1)
                {
                    int minGroupIndexWithLaterSyncPoints = -1;
                    // The current group is the earliest one still at -1, so this loop stops at it
                    // and visits exactly the groups listed before it.
                    foreach (var previousSyncPointGroup in syncPointGroups)
                    {
                        if (previousSyncPointGroup.SyncPointGroupProcessIndex == -1)
                        {
                            break;
                        }

                        foreach (var syncPointEntry in syncPointGroup.SyncPointEntries)
                        {
                            foreach (var previousSyncPointEntry in previousSyncPointGroup.SyncPointEntries)
                            {
                                // Only the first entry of the earlier group that shares the stream
                                // is compared; both breaks leave the inner loop after it, whether
                                // or not it is later.
                                if (syncPointEntry.TableStreamIndex == previousSyncPointEntry.TableStreamIndex)
                                {
                                    if (syncPointEntry.TableSyncPointIndex < previousSyncPointEntry.TableSyncPointIndex)
                                    {
                                        if (minGroupIndexWithLaterSyncPoints == -1 || previousSyncPointGroup.SyncPointGroupProcessIndex < minGroupIndexWithLaterSyncPoints)
                                        {
                                            minGroupIndexWithLaterSyncPoints = previousSyncPointGroup.SyncPointGroupProcessIndex;
                                        }

                                        break;
                                    }

                                    break;
                                }
                            }
                        }
                    }

                    if (minGroupIndexWithLaterSyncPoints != -1)
                    {
                        this.AdjustProcessIndex(syncPointGroups, minGroupIndexWithLaterSyncPoints);
                        syncPointGroup.SyncPointGroupProcessIndex = minGroupIndexWithLaterSyncPoints;
                        // The inserted group takes an existing slot and the groups above it moved
                        // up, so the highest index grows by one.
                        maxIndexAssigned += 1;
                    }
                    else
                    {
                        syncPointGroup.SyncPointGroupProcessIndex = ++maxIndexAssigned;
                    }
                }
            }
        }

        private bool AreSyncProcessIndexAssignedForAllGroups(IReadOnlyList<MatchedGroup<DocumentSyncPoint>> syncPointGroups)
        {
            foreach (var matchedGroup in syncPointGroups)
            {
                if (matchedGroup.SyncPointGroupProcessIndex == -1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Seeds the order from stream 0: a group whose first entry is in stream 0 takes that
        /// entry's sync point index as its process index, and every other group starts at -1 until
        /// ProcessUnassignedSyncPointGroups places it.
        /// </summary>
        private void AssignSyncPointProcessIndexForSyncPointGroups(IReadOnlyList<MatchedGroup<DocumentSyncPoint>> syncPointGroups)
        {
            var maxIndexAssigned = -1;

            foreach (var matchedGroup in syncPointGroups)
            {
                if (matchedGroup.SyncPointEntries[0].TableStreamIndex == 0)
                {
                    matchedGroup.SyncPointGroupProcessIndex = matchedGroup.SyncPointEntries[0].TableSyncPointIndex;
                    maxIndexAssigned = Math.Max(maxIndexAssigned, matchedGroup.SyncPointGroupProcessIndex);
                }
                else
                {
                    matchedGroup.SyncPointGroupProcessIndex = -1;
                }
            }

            if (!AreSyncProcessIndexAssignedForAllGroups(syncPointGroups))
            {
                this.ProcessUnassignedSyncPointGroups(syncPointGroups, maxIndexAssigned);
            }
        }

        private void OnDocumentParseDataChanged(object sender, RoutedEventArgs e)
        {
            // On the first run the stored height is 0, so a known line height forces a full
            // refresh.
            var skipLineTagRefresh = !this.lastOffsetCalculationLineHeight.Equals(this.lineHeight);
            this.lastOffsetCalculationLineHeight = this.lineHeight;

            // Without the multi-stream state on the document, alignment is off: all spacing is
            // removed and every tag is refreshed.
            if (!this.view.SyntaxEditor.Document.Properties.TryGetValue<MultiStreamAlignedSyncPointsState>("MultiStreamAlignedSyncPointsState_Enabled",  out var state))
            {
                this.lineToOffsetMap.Clear();
                this.bottomLineOffset = 0;
                this.RefreshAllTags();

                return;
            }
            var documents = state.StreamCodeDocuments.ToList();
            // Streams are created one per document in list order, so this position is also this
            // document's stream index in the table.
            var thisIndex = documents.IndexOf(this.view.SyntaxEditor.Document);
            if (thisIndex == -1)
            {
                throw new InvalidOperationException("Current document must be in the collection of associated documents.");
            }

            var identityType = new EqualMatchType<DocumentSyncPoint>();
            var tableBuilder = new UnmatchedTableBuilder<DocumentSyncPoint>();
            var matchmaker = new Matchmaker();
            foreach (var cs in documents)
            {
                var stream = tableBuilder.CreateStream();
                if (cs.ParseData == null)
                {
                    // Not parsed yet: the stream stays empty so stream indices still match the
                    // document list; its own parse later re-queues this document.
                    continue;
                }

                // Sync points are added in ascending start-line order.
                var syncPoints = ((NC.Parser.NCParseData)cs.ParseData)
                    .SyncPoints.OrderBy(range => range.StartLine.Index)
                    .Select(syncPoint => new DocumentSyncPoint(syncPoint));
                stream.AddSyncPoints(syncPoints, identityType);
            }

            var unsynchronizedTable = tableBuilder.ToTable();
            var matchedTable = matchmaker.Match(unsynchronizedTable);
            var deadlocks = new DeadlockDetector().FindDeadlocks(matchedTable);
            // Groups that belong to any deadlock's reduced table are removed by match id before
            // ordering, so they get no spacing.
            var filteredTable = matchedTable.WithoutGroups(deadlocks.SelectMany(deadlock => deadlock.ReducedTable.MatchedGroups.Select(group => group.MatchId)));

            AssignSyncPointProcessIndexForSyncPointGroups(filteredTable.MatchedGroups);

            var orderedMatchedGroups = filteredTable.MatchedGroups.OrderBy(group => group.SyncPointGroupProcessIndex);
            // documentOffsets holds, per document, the blank lines inserted above groups already
            // processed; matchTableOffsets keeps one array per group, indexed by stream, with null
            // for documents that have no entry in that group.
            var documentOffsets = new int[documents.Count];
            var matchTableOffsets = new List<OffsetLine?[]>();
            foreach (var group in orderedMatchedGroups)
            {
                var longestLineOffset = 0;
                var lineLookup = new Dictionary<int, int>();
                foreach (var entry in group.SyncPointEntries)
                {
                    var line = entry.SyncPoint.Line + documentOffsets[entry.TableStreamIndex];
                    lineLookup[entry.TableStreamIndex] = line;
                    longestLineOffset = Math.Max(longestLineOffset, line);
                }

                var offsetLines = new OffsetLine?[documents.Count];
                foreach (var entry in group.SyncPointEntries)
                {
                    var offset = longestLineOffset - lineLookup[entry.TableStreamIndex];
                    // The original, unshifted line is stored because the map is keyed by lines of
                    // the real document.
                    offsetLines[entry.TableStreamIndex] = new OffsetLine(entry.SyncPoint.Line, offset);
                    documentOffsets[entry.TableStreamIndex] += offset;
                }

                matchTableOffsets.Add(offsetLines);
            }

            // Keeps only this document's nonzero offsets.
            var updatedLineToOffsetMap = new Dictionary<int, int>();
            foreach (var offsetLines in matchTableOffsets)
            {
                var offsetLine = offsetLines[thisIndex];
                if (offsetLine.HasValue && offsetLine.Value.Offset != default)
                {
                    updatedLineToOffsetMap[offsetLine.Value.Line] = offsetLine.Value.Offset;
                }
            }


            // SequenceEqual compares entries in enumeration order, so the same pairs added in a
            // different order count as a change.
            if (!lineToOffsetMap.SequenceEqual(updatedLineToOffsetMap))
            {
                int[] oldAndNewLinesChanged = null;
                if (!skipLineTagRefresh)
                {
                    // Old and new keys are both refreshed so that lines losing a spacer are
                    // redrawn as well as lines gaining one; this is skipped when a full refresh
                    // follows.
                    oldAndNewLinesChanged = lineToOffsetMap.Keys.Concat(updatedLineToOffsetMap.Keys).Distinct().ToArray();
                }

                this.lineToOffsetMap = updatedLineToOffsetMap;
                this.lineMapper.UpdateOffsets(this.lineToOffsetMap);

                if (oldAndNewLinesChanged != null)
                {
                    this.RefreshLineTags(oldAndNewLinesChanged);
                }
            }

            // Each document's aligned height is its inserted lines plus its line count. Example: A
            // with 3 inserted and 20 lines gives 23, B with 1 and 25 gives 26, so A gets 3 bottom
            // lines and B none.
            var maxOffsets = documentOffsets.Zip(documents.Select(document => document.CurrentSnapshot.Lines.Count), (i1, i2) => i1 + i2).ToArray();
            this.bottomLineOffset = maxOffsets.Max() - maxOffsets[thisIndex];
            if (!skipLineTagRefresh)
            {
                // The last line carries the bottom spacer, so it is refreshed even when the line
                // map did not change.
                this.RefreshLineTags(this.Document.CurrentSnapshot.Lines.Count - 1);
            }

            if (skipLineTagRefresh)
            {
                this.RefreshAllTags();
            }

            // If another document set the flag, this parse was one it requested: the flag is
            // consumed and nothing is re-queued, which ends the chain after one round.
            if (documents[thisIndex].Properties.Remove(SkipRefreshPropagationPropertyName))
            {
                return;
            }

            // Otherwise each other document is flagged and reparsed, so its tagger recalculates
            // against this document's newest sync points.
            foreach (var cs in documents.Where(cs => cs != documents[thisIndex]))
            {
                cs.Properties[SkipRefreshPropagationPropertyName] = true;
                cs.QueueParseRequest();
            }
        }

        private void RefreshLineTags(IEnumerable<int> lines)
        {
            foreach (var line in lines)
            {
                this.RefreshLineTags(line);
            }
        }

        /// <summary>
        /// Line indices past the current snapshot are ignored, because keys from the previous map
        /// can point to lines that no longer exist.
        /// </summary>
        private void RefreshLineTags(int line)
        {
            if (line >= this.Document.CurrentSnapshot.Lines.Count)
            {
                return;
            }

            var lineSegment = this.Document.CurrentSnapshot.Lines[line];
            var range = TextSnapshotRange.FromSpan(this.Document.CurrentSnapshot, lineSegment.StartOffset, lineSegment.Length);
            this.OnTagsChanged(new TagsChangedEventArgs(range));
        }

        /// <summary>
        /// Raises one change for the whole snapshot, used when alignment is off or the line height
        /// changed.
        /// </summary>
        private void RefreshAllTags() => this.OnTagsChanged(new TagsChangedEventArgs(this.Document.CurrentSnapshot.SnapshotRange));
    }
}
