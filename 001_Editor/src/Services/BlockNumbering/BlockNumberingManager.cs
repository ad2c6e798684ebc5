using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using ActiproSoftware.Text;
using Editor.NCConfiguration;

namespace Editor.Services.BlockNumbering
{
    /// <summary>
    /// Numbers the lines of NC programs by the block numbering settings of their configuration,
    /// and takes the numbers off again. Each call changes each document once.
    /// </summary>
    internal class BlockNumberingManager : IBlockNumberingManager
    {
        public void InsertBlockNumbers(ITextDocument document, NCConfiguration.NCConfiguration ncconfiguration)
        {
            InsertBlockNumbers(new[] { document }, ncconfiguration);
        }

        /// <summary>
        /// The documents are numbered as one program: the numbers run on from one document to the
        /// next. A line that already has a number gets the new one in its place.
        /// </summary>
        public void InsertBlockNumbers(IEnumerable<ITextDocument> documents, NCConfiguration.NCConfiguration ncconfiguration)
        {
            if (documents == null)
                throw new ArgumentNullException(nameof(documents));
            if (ncconfiguration == null)
                throw new ArgumentNullException(nameof(ncconfiguration));

            var settings = ncconfiguration.BlockNumbering;
            var number = (double)settings.StartNumber;
            foreach (var document in documents)
            {
                var snapshot = document.CurrentSnapshot;
                var change = snapshot.CreateTextChange(TextChangeTypes.Custom, new TextChangeOptions { OffsetDelta = TextChangeOffsetDelta.SequentialOnly });
                foreach (var line in snapshot.Lines)
                {
                    var existing = FindBlockNumber(line, settings);
                    var text = line.Text;
                    var insertAt = 0;
                    if (existing.Success)
                    {
                        text = text.Remove(existing.Index, existing.Length);
                        insertAt = existing.Index;
                        change.DeleteText(line.StartOffset + existing.Index, existing.Length);
                    }

                    if (IsSkipped(text, settings, ncconfiguration.CommentStart))
                    {
                        continue;
                    }

                    change.InsertText(line.StartOffset + insertAt, settings.Prefix + Format(number, settings.Increment) + " ");
                    number += settings.Increment;
                    if (number > settings.MaximumNumber)
                    {
                        number = settings.StartNumber;
                    }
                }

                change.Apply();
            }
        }

        /// <summary>
        /// Takes off the prefix and number, and the space after them, at the start of each line.
        /// </summary>
        public void RemoveBlockNumbers(ITextDocument document, NCConfiguration.NCConfiguration ncconfiguration)
        {
            if (document == null)
                throw new ArgumentNullException(nameof(document));
            if (ncconfiguration == null)
                throw new ArgumentNullException(nameof(ncconfiguration));

            var snapshot = document.CurrentSnapshot;
            var change = snapshot.CreateTextChange(TextChangeTypes.Custom, new TextChangeOptions { OffsetDelta = TextChangeOffsetDelta.SequentialOnly });
            foreach (var line in snapshot.Lines)
            {
                var existing = FindBlockNumber(line, ncconfiguration.BlockNumbering);
                if (existing.Success)
                {
                    change.DeleteText(line.StartOffset + existing.Index, existing.Length);
                }
            }

            change.Apply();
        }

        /// <summary>
        /// The block number after the line's indentation: the prefix, in any case, then digits
        /// with at most one decimal place, then a space if there is one.
        /// </summary>
        private static Match FindBlockNumber(ITextSnapshotLine line, BlockNumberingSettings settings)
        {
            if (string.IsNullOrEmpty(settings.Prefix))
            {
                return Match.Empty;
            }

            return Regex.Match(line.Text, @"(?<=^[ \t]*)" + Regex.Escape(settings.Prefix) + @"[0-9]+(\.[0-9])?(?![0-9.])[ ]?", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }

        /// <summary>
        /// Empty lines and commented lines are numbered only when the settings say so; a line
        /// that starts with one of the skip prefixes never is.
        /// </summary>
        private static bool IsSkipped(string text, BlockNumberingSettings settings, string commentStart)
        {
            var trimmed = text.TrimStart();
            if (trimmed.Length == 0)
            {
                return !settings.NumberEmptyLines;
            }

            if (!string.IsNullOrEmpty(commentStart) && trimmed.StartsWith(commentStart, StringComparison.Ordinal))
            {
                return !settings.NumberCommentedLines;
            }

            return settings.LineSkipPrefixes.Any(prefix => !string.IsNullOrEmpty(prefix) && trimmed.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Whole steps give whole numbers ("120"); other steps one decimal place ("12.5").
        /// </summary>
        private static string Format(double number, double increment)
        {
            return increment % 1 == 0
                ? Convert.ToInt64(number).ToString(CultureInfo.InvariantCulture)
                : number.ToString("F1", CultureInfo.InvariantCulture);
        }
    }
}
