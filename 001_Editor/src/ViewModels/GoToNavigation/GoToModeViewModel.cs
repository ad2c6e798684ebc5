/*
 * Base for every go-to mode; Execute performs the jump with the given executor and returns its
 * result.
 */
using Editor.Services.BlockNumbering;
using Editor.Services.GoToNavigation;
using MastercamExtensions.Infrastructure.ViewModels;

namespace Editor.ViewModels.GoToNavigation
{
  internal abstract class GoToModeViewModel : ViewModelBase
  {
    public abstract bool Execute(IGoToExecutor gotoExecutor, BlockNumberingSettings blockNumberingSettings);
  }
}
