/*
 * Drives the go-to dialog by building the modes available for the current target and running the
 * selected one. Each time the model object changes, the list is rebuilt: line-and-column always
 * first and selected, bookmarks only when the executor reports any, and block number only when
 * settings were supplied.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Editor.Services.BlockNumbering;  
using Editor.Services.GoToNavigation;
using MastercamExtensions.Infrastructure.ViewModels;

namespace Editor.ViewModels.GoToNavigation
{
  internal class GoToTargetViewModel : ViewModelBase
  {
    private readonly IGoToExecutor gotoExecutor;
    private readonly BlockNumberingSettings blockNumberingSettings;

    private readonly ObservableCollection<GoToModeViewModel> gotoModes = new ObservableCollection<GoToModeViewModel>();
    private GoToModeViewModel selectedMode;

    public GoToTargetViewModel(IGoToExecutor gotoExecutor, BlockNumberingSettings blockNumberingSettings = null)
    {
      if (gotoExecutor == null)
      {
        throw new ArgumentNullException(nameof(gotoExecutor));
      }
      this.gotoExecutor = gotoExecutor;
      // Views get a read-only wrapper over the same collection, so rebuilds show through while
      // only this class can change it.
      GoToModes = new ReadOnlyObservableCollection<GoToModeViewModel>(gotoModes);
      this.blockNumberingSettings = blockNumberingSettings;
    }

    public GoToModeViewModel SelectedMode
    {
      get { return selectedMode; }
      set
      {
        if (!ReferenceEquals(selectedMode, value))
        {
          selectedMode = value;
          RaisePropertyChanged(nameof(SelectedMode));
        }
      }
    }

    public ReadOnlyObservableCollection<GoToModeViewModel> GoToModes { get; }

    protected IGoToTarget GoToTargetModel => (IGoToTarget) ModelObject;

    /// <summary>
    /// A model object must have been set first, because the modes and the selection are only
    /// created in response to that change.
    /// </summary>
    public bool Execute()
    {
      return SelectedMode.Execute(gotoExecutor, blockNumberingSettings);
    }

    protected override void OnModelObjectChanged()
    {
      base.OnModelObjectChanged();
      DetermineSupportedGoToModes();
    }

    private void DetermineSupportedGoToModes()
    {
      gotoModes.Clear();

      gotoModes.Add(new GoToLineAndColumnViewModel());
      SelectedMode = gotoModes.First();

      ObservableCollection<int> bookmarks = gotoExecutor.CreateBookmarkList();
      if (bookmarks.Count > 0)
      {
        gotoModes.Add(new GoToBookmarkViewModel(bookmarks));
      }

      if (blockNumberingSettings != null)
      {
        gotoModes.Add(new GoToBlockNumberViewModel());
      }
    }
  }
}
