/*
 * Moves to a line and character, a block number or a bookmark line, each returning a boolean, and
 * builds an observable list of bookmarks.
 */
namespace Editor.Services.GoToNavigation
{
    using System.Collections.ObjectModel;

    using Editor.Services.BlockNumbering;

    internal interface IGoToExecutor
    {
        bool GoToLineAndCharacter(int? line, int? character);

        bool GoToBlockNumber(double? block, BlockNumberingSettings blockNumberingSettings);

        bool GoToBookmark(int? line);

        ObservableCollection<int> CreateBookmarkList();
    }
}
