/*
 * Holds the state for choosing a text encoding: the creator fills in the prompt, the offered
 * encodings and a help topic, then reads back the selected encoding, while the help command opens
 * the configured topic in the help browser.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using MastercamExtensions.Infrastructure.Commands;
using MastercamExtensions.Infrastructure.PropertyGrid.TypeConverters;
using MastercamExtensions.Infrastructure.Services.Help;
using MastercamExtensions.Infrastructure.ViewModels;

namespace Editor.ViewModels.Encoding
{
  internal class EncodingSelectorViewModel : ViewModelBase
  {
    private readonly IHelpBrowser helpBrowser;

    private System.Text.Encoding selectedEncoding;
 
    public EncodingSelectorViewModel(IHelpBrowser helpBrowser)
    {
      this.helpBrowser = helpBrowser;

      ShowHelpCommand = new DelegateCommand(OnShowHelpCommand);
    }

    public ICommand ShowHelpCommand { get; }

    public System.Text.Encoding SelectedEncoding
    {
      get { return selectedEncoding; }
      set
      {
        // Null is rejected, so once the property has been set it always holds an encoding; before
        // the first set it is still null.
        if (value == null)
        {
          throw new ArgumentNullException(nameof(value));
        }

        // Encoding equality compares by value, so assigning an equal but distinct instance raises
        // no change notification.
        if (!Equals(selectedEncoding, value))
        {
          selectedEncoding = value;
          RaisePropertyChanged(nameof(SelectedEncoding));
        }
      }
    }

    public string Prompt { get; set; }
    public int HelpTopicId { get; set; }

    public IEnumerable<ValueDescriptor<System.Text.Encoding>> AvailableEncodings { get; set; }

    private void OnShowHelpCommand()
    {
      helpBrowser.Show(HelpTopicId);
    }
  }
}
