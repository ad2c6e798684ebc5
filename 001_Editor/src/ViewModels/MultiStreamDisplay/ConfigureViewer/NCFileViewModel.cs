/*
 * Stands for one NC file path in the viewer configuration list. It holds a selection flag for
 * binding and forwards preview, move-up and move-down requests for its path to the shared
 * IViewerConfigurator, which does the actual work.
 */
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.ViewModels;
using System;
using Editor.Services.MultiStreamDisplay;

namespace Editor.ViewModels.MultiStreamDisplay.ConfigureViewer
{
  internal class NCFileViewModel : ViewModelBase
  {
    private readonly IViewerConfigurator viewerConfigurator;
    private bool isSelected;

    public NCFileViewModel(string path, IViewerConfigurator viewerConfigurator)
    {
      // Both arguments are required and null throws ArgumentNullException, so Path and the
      // configurator are never null once the object is built.
      if (path == null) { throw new ArgumentNullException("path"); }
      if (viewerConfigurator == null) { throw new ArgumentNullException("viewerConfigurator"); }

      this.Path = path;
      this.viewerConfigurator = viewerConfigurator;
      this.PreviewFileCommand = new DelegateCommand(this.OnPreviewFileCommand);
      this.MoveUpFileCommand = new DelegateCommand(this.OnMoveUpFileCommand);
      this.MoveDownFileCommand = new DelegateCommand(this.OnMoveDownFileCommand);
    }

    public DelegateCommand PreviewFileCommand { get; }

    public DelegateCommand MoveUpFileCommand { get; }

    public DelegateCommand MoveDownFileCommand { get; }

    public string Path { get; }

    public bool IsSelected
    {
      get
      {
        return this.isSelected;
      }
      set
      {
        // PropertyChanged is raised only on a real change, so a binding that writes back the same
        // value sends no notification.
        if (this.isSelected != value)
        {
          this.isSelected = value;
          this.RaisePropertyChanged("IsSelected");
        }
      }
    }

    private void OnPreviewFileCommand()
    {
      this.viewerConfigurator.PreviewFile(this.Path);
    }

    private void OnMoveUpFileCommand()
    {
      // The configurator is given only the path, so two entries with the same path pass it
      // identical requests.
      this.viewerConfigurator.MoveUpFile(this.Path);
    }

    private void OnMoveDownFileCommand()
    {
      this.viewerConfigurator.MoveDownFile(this.Path);
    }
  }
}
