/*
 * Go-to mode for bookmarked lines: it holds the bookmark list given at construction for display,
 * and only the chosen line goes to the executor; block numbering settings are ignored.
 */
using System.Collections.ObjectModel;
using Editor.Services.BlockNumbering;
using Editor.Services.GoToNavigation;

namespace Editor.ViewModels.GoToNavigation
{
  internal class GoToBookmarkViewModel : GoToModeViewModel
  {
    private int? line;
    private ObservableCollection<int> bookmarks;

    public GoToBookmarkViewModel(ObservableCollection<int> bookmarks)
    {
      this.bookmarks = bookmarks;
    }

    public int? Line
    {
      get { return line; }
      set
      {
        if (line != value)
        {
          line = value;
          RaisePropertyChanged(nameof(Line));
        }
      }
    }

    public ObservableCollection<int> Bookmarks
    {
      get { return bookmarks; }
      set
      {
        // Reference comparison, so a different list instance always notifies, even if it holds the
        // same lines.
        if (!ReferenceEquals(bookmarks, value))
        {
          bookmarks = value;
          RaisePropertyChanged(nameof(Bookmarks));
        }
      }
    }

    public override bool Execute(IGoToExecutor gotoExecutor, BlockNumberingSettings blockNumberingSettings)
    {
      return gotoExecutor.GoToBookmark(Line);
    }
  }
}
