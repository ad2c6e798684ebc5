using ActiproSoftware.Text;
using Editor.ViewModels;
using MastercamExtensions.Infrastructure.Services;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace Editor.Services.GoToNavigation
{
    /// <summary>
    /// Carries out the go-to commands against the target's document and caret. A false return means
    /// the user answered Yes to the error prompt shown on a failed block search.
    /// </summary>
    class GoToExecutor : IGoToExecutor
    {
        private readonly IGoToTarget gotoTarget;
        private readonly IMessageBoxService messageBox;

        public GoToExecutor(IGoToTarget gotoTarget, IMessageBoxService messageBox)
        {
            this.gotoTarget = gotoTarget;
            this.messageBox = messageBox;
        }

        /// <summary>
        /// A missing line does nothing and still reports success. A missing column defaults to the
        /// first column.
        /// </summary>
        public bool GoToLineAndCharacter(int? line, int? character)
        {
            if (!line.HasValue)
            {
                return true;
            }

            if (!character.HasValue)
            {
                character = 1;
            }

            // Line positions are zero-based, but lines are shown as starting from 1
            line--;
            character--;

            // Ensure that we are within the document
            line = Math.Max(line.Value, 0);
            character = Math.Max(character.Value, 0);
            var lines = gotoTarget.Document.CurrentSnapshot.Lines;
            // Clamps to the last line and to the line length. For example, line 500 with column 99
            // in a 10-line file whose last line has 4 characters lands at position (9, 4).
            line = Math.Min(line.Value, lines.Count - 1);
            character = Math.Min(character.Value, lines[line.Value].Length);

            gotoTarget.Selection.CaretPosition = new TextPosition(line.Value, character.Value);
            return true;
        }

        /// <summary>
        /// Block numbers are handled in tenths so that one decimal place can be compared as an
        /// integer. For example, 12.5 becomes 125, and with start 10 and increment 0.5 the range
        /// starts at 100 with a step of 5.
        /// </summary>
        public bool GoToBlockNumber(double? block, BlockNumbering.BlockNumberingSettings blockNumberingSettings)
        {
            if (blockNumberingSettings == null)
            {
                throw new InvalidOperationException("Navigating to block numbers is only supported in the context of NC code.");
            }

            if (!block.HasValue)
            {
                return true;
            }

            // NOTE, block numbers are doubles only to allow entering really small intervals
            var searchBlockNumber = Convert.ToInt32(block * 10, CultureInfo.CurrentCulture);
            var minBlockNumber = 10 * blockNumberingSettings.StartNumber;
            var maxBlockNumber = 10 * blockNumberingSettings.MaximumNumber;
            var blockStep = Convert.ToInt32(10d * blockNumberingSettings.Increment);

            // The number must lie within the configured range and fall on the increment grid
            // counted from the start number. A blockStep of 0, from an increment below 0.05, has
            // no grid, so only the range is checked.
            if (searchBlockNumber < minBlockNumber ||
                searchBlockNumber > maxBlockNumber ||
                (blockStep != 0 && (searchBlockNumber - minBlockNumber) % blockStep != 0))
            {
                var blockNumberCaption = Resources.Strings.GoToExecutorStrings.GoToCaption;
                var messageText = Resources.Strings.GoToExecutorStrings.BlockNumberIsOutsideOfRangeInNCConfiguration;
                var result = messageBox.Show(messageText, blockNumberCaption, MessageBoxButton.YesNo, MessageBoxImage.Hand);
                return result != MessageBoxResult.Yes;
            }

            string searchBlock;
            // Whole-number steps search for the integer text, such as "N120". Fractional steps
            // search for one decimal place with a dot whatever the culture, such as "N12.5".
            if ((blockStep % 10) == 0)
            {
                searchBlock = blockNumberingSettings.Prefix + Convert.ToInt32(block, CultureInfo.CurrentCulture).ToString();
            }
            else
            {
                searchBlock = blockNumberingSettings.Prefix
                    + Convert.ToDouble(block, CultureInfo.CurrentCulture).ToString("F1", CultureInfo.InvariantCulture);
            }
            // Prefix match, ignoring case, on the line start, so the first line whose text begins
            // with the search string wins, unless a digit follows it: "N12" does not match "N120".
            var lineFound = gotoTarget.Document.CurrentSnapshot.Lines.Cast<ITextSnapshotLine>().FirstOrDefault(l =>
                l.Text.StartsWith(searchBlock, StringComparison.OrdinalIgnoreCase) && (l.Text.Length == searchBlock.Length || !char.IsDigit(l.Text[searchBlock.Length])));

            if (lineFound == null)
            {
                var blockNumberCaption = Resources.Strings.GoToExecutorStrings.GoToCaption;
                var messageText = Resources.Strings.GoToExecutorStrings.BlockNumberNotFound;
                var result = messageBox.Show(messageText, blockNumberCaption, MessageBoxButton.YesNo, MessageBoxImage.Hand);
                return result != MessageBoxResult.Yes;
            }

            gotoTarget.Selection.CaretPosition = new TextPosition(lineFound.Index, 0);

            return true;
        }

        /// <summary>
        /// Moves the caret to the start of the given 1-based line, clamped to the document's lines.
        /// A missing line does nothing.
        /// </summary>
        public bool GoToBookmark(int? line)
        {
            if (!line.HasValue)
            {
                return true;
            }

            // Line positions are zero-based, but lines are shown as starting from 1
            line--;

            // Ensure that we are within the document
            line = Math.Max(line.Value, 0);
            var lines = gotoTarget.Document.CurrentSnapshot.Lines;
            line = Math.Min(line.Value, lines.Count - 1);

            gotoTarget.Selection.CaretPosition = new TextPosition(line.Value, 0);
            return true;
        }

        /// <summary>
        /// Create a list of the bookmark line numbers in the ViewModel
        /// </summary>
        public ObservableCollection<int> CreateBookmarkList()
        {
            ObservableCollection<int> viewmodelBookmarkList = new ObservableCollection<int>();

            // Returns the 1-based start lines of all bookmarks, in the order the indicator manager
            // gives them.
            var editorBookmarkRanges = gotoTarget.Document.IndicatorManager.Bookmarks.GetInstances()

                // Must translate the tag range to the current document snapshot
                .Select(tagRange => tagRange.VersionRange.Translate(gotoTarget.Document.CurrentSnapshot).StartLine);
            foreach (var bookmark in editorBookmarkRanges)

                viewmodelBookmarkList.Add(bookmark.Index + 1);
            return viewmodelBookmarkList;
        }
    }
}
