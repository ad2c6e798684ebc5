/*
 * Go-to mode for a line and column position: both values are optional and are passed unchanged,
 * nulls included, to the executor's line-and-character jump; block numbering settings are not
 * used.
 */
using Editor.Services.BlockNumbering;
using Editor.Services.GoToNavigation;

namespace Editor.ViewModels.GoToNavigation
{
  internal class GoToLineAndColumnViewModel : GoToModeViewModel
  {
    private int? line;
    private int? column;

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

    public int? Column
    {
      get { return column; }
      set
      {
        if (column!= value)
        {
          column = value;
          RaisePropertyChanged(nameof(Column));
        }
      }
    }

    /// <summary>
    /// The executor's result is returned as is, so the mode itself adds no validation.
    /// </summary>
    public override bool Execute(IGoToExecutor gotoExecutor, BlockNumberingSettings blockNumberingSettings)
    {
      return gotoExecutor.GoToLineAndCharacter(Line, Column);
    }
  }
}
