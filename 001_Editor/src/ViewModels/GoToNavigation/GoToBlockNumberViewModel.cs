/*
 * Go-to mode that jumps to a block number: it keeps the entered number, which may be null, and
 * passes it with the block numbering settings to the executor.
 */
using Editor.Services.BlockNumbering;
using Editor.Services.GoToNavigation;

namespace Editor.ViewModels.GoToNavigation
{
  internal class GoToBlockNumberViewModel : GoToModeViewModel
  {
    private double? block;

    public double? Block
    {
      get { return block; }
      set
      {
        if (block != value)
        {
          block = value;
          RaisePropertyChanged(nameof(Block));
        }
      }
    }

    public override bool Execute(IGoToExecutor gotoExecutor, BlockNumberingSettings blockNumberingSettings)
    {
      return gotoExecutor.GoToBlockNumber(Block, blockNumberingSettings);
    }
  }
}
