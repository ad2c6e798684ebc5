/*
 * Finds sync point ranges and per-address numeric extents in an NC snapshot. Parse collects sync
 * points line by line, drops those inside a single-line comment, then, if the request target has
 * address characters configured, strips comments and records each address's smallest and largest
 * value. Both results go into one NCParseData.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Parsing.Implementation;
using Editor.FindExtents;
using Editor.NCConfiguration;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace Editor.Common.SyntaxLanguages.NC.Parser
{
    internal class NCParser : ParserBase
    {
        public NCParser()
            : base(nameof(NCParser))
        {
        }

        public override IParseData Parse(IParseRequest request)
        {
            // Sync point, comment and extent settings all come from NCSyntaxLanguage, so any other
            // language is rejected.
            if (request.Language is not NCSyntaxLanguage language)
            {
                throw new InvalidOperationException($"{nameof(NC)} parser is only valid for use with the {nameof(NC)} language.");
            }

            var syncPoints = ParseFromPattern(language.SyncPointPattern, request.Snapshot);

            if (language.CommentPattern.IsRegex)
            {
                // Comments are matched on the whole snapshot text, so match Index and Length share
                // the offset space of the sync point ranges.
                var matches = Regex.Matches(request.Snapshot.Text, language.CommentPattern.Text, RegexOptions.Compiled);

                for (var index = 0; index < syncPoints.Count; index++)
                {
                    var range = syncPoints[index];

                    foreach (Match match in matches)
                    {
                        if (!match.Success || !match.Value.Contains("\n"))
                        {
                            // The match is on position: only a single-line comment that spans
                            // this sync point removes it.
                            if (range.StartOffset >= match.Index && range.EndOffset <= match.Index + match.Length)
                            {
                                syncPoints.RemoveAt(index);
                                // Stepping back after RemoveAt makes the next pass check the
                                // element that shifted into this slot instead of skipping it.
                                --index;

                                break;
                            }
                        }
                    }
                }
            }

            var extentsResult = Enumerable.Empty<FindExtentsResult>();

            // Extents are computed only for targets with an entry in the address character map;
            // otherwise the extent list stays empty.
            if (language.ExtentAddressCharacters.TryGetValue(request.Target, out var characters))
            {
                string text;

                if (language.CommentPattern.IsRegex)
                {
                    var pattern = language.CommentPattern.Text;
                    // Comments are removed first so that address letters and numbers inside
                    // comment text don't affect the minimum or maximum.
                    text = Regex.Replace(request.Snapshot.Text, pattern, string.Empty, RegexOptions.Compiled);
                }
                else
                {
                    text = request.Snapshot.Text;
                }

                extentsResult = ParseExtents(characters, text);
            }

            return new NCParseData(syncPoints, extentsResult);
        }

        private static IList<TextSnapshotRange> ParseFromPattern(CommandPattern pattern, ITextSnapshot snapshot)
        {
            var ranges = new List<TextSnapshotRange>();

            if (pattern.IsRegex)
            {
                foreach (var line in snapshot.Lines)
                {
                    // Matching runs per line, so no pattern spans lines; each line-relative match
                    // index is shifted by line.StartOffset into a snapshot offset.
                    var matches = Regex.Matches(line.Text, pattern.Text, RegexOptions.Compiled | RegexOptions.Singleline);

                    ranges.AddRange(matches
                        .Cast<Match>()
                        .Select(m => new TextSnapshotRange(snapshot, line.StartOffset + m.Index, line.StartOffset + m.Index + m.Length)));
                }
            }
            else
            {
                foreach (var line in snapshot.Lines)
                {
                    var index = 0;

                    while ((index = line.Text.IndexOf(pattern.Text, index, StringComparison.Ordinal)) != -1)
                    {
                        var startOffset = line.StartOffset + index;
                        ranges.Add(new TextSnapshotRange(snapshot, startOffset, startOffset + pattern.Text.Length));

                        // Advancing by the pattern length keeps matches non-overlapping: "SS" in
                        // "SSS" yields one range, at 0.
                        index += pattern.Text.Length;
                    }
                }
            }

            return ranges;
        }

        private static IEnumerable<FindExtentsResult> ParseExtents(IEnumerable<string> extentAddressCharacters, string text)
        {
            var addressCharacters = extentAddressCharacters as string[] ?? extentAddressCharacters.ToArray();
            var count = addressCharacters.Count();
            var result = new FindExtentsResult[count];

            for (var index = 0; index < count; index++)
            {
                result[index] = ParseExtents(addressCharacters[index], text);
            }

            return result;
        }

        private static FindExtentsResult ParseExtents(string extent, string text)
        {
            var expression = Regex.Escape(extent);

            // Alternatives are tried left to right, so decimals win: X10.5 matches the first, X10.
            // the second, and only a bare X10 falls to the third; .5 and -.5 also match.
            var pattern =
                $"({expression}[-]?[0-9]*\\.[0-9]+)|({expression}[-]?[0-9]+\\.[0-9]*)|({expression}[-]?[0-9]+)";

            // The address prefix is cut off and values sort numerically with the invariant
            // culture, so X-1.5 X.25 X10 orders as -1.5, .25, 10.
            var minMaxValues = Regex.Matches(text, pattern, RegexOptions.Compiled)
                .Cast<Match>()
                .Select(x => x.Value.Remove(0, extent.Length))
                .OrderBy(value => double.Parse(value, CultureInfo.InvariantCulture))
                .ToArray();

            // Minimum and Maximum keep the text as written, here -1.5 and 10; with no matches both
            // are null.
            var minimum = minMaxValues.FirstOrDefault();
            var maximum = minMaxValues.LastOrDefault();

            return new FindExtentsResult { FindText = extent, Minimum = minimum, Maximum = maximum };
        }
    }
}
