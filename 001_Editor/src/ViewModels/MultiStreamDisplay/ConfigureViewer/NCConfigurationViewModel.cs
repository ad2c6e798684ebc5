/*
 * A read-only view of one NC configuration in the viewer setup that shows its name and the maximum
 * file count for it, which ViewerConfiguration computes from the wrapped model each time the value
 * is read.
 */
using Editor.NCConfiguration;
using Editor.Services.MultiStreamDisplay;
using MastercamExtensions.Infrastructure.ViewModels;

namespace Editor.ViewModels.MultiStreamDisplay.ConfigureViewer
{
  internal class NCConfigurationViewModel : ViewModelBase
  {
    public string Name
    {
      get { return this.NCConfigurationModel.Name; }
    }

    public int MaximumFiles
    {
      get { return ViewerConfiguration.GetMaximumFileCountForNCConfiguration(this.NCConfigurationModel); }
    }

    protected global::Editor.NCConfiguration.NCConfiguration NCConfigurationModel
    {
      get { return (Editor.NCConfiguration.NCConfiguration)base.ModelObject; }
    }
  }
}
