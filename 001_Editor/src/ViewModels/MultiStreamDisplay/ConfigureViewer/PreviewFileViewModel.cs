/*
 * Holds preview text for display; because the constructor rejects null, Text is never null.
 */
using MastercamExtensions.Infrastructure.ViewModels;
using System;

namespace Editor.ViewModels.MultiStreamDisplay.ConfigureViewer
{
  internal class PreviewFileViewModel : ViewModelBase
  {
    public PreviewFileViewModel(string text)
    {
      if (text == null) { throw new ArgumentNullException("text"); }

      this.Text = text;
    }

    public string Text { get; }
  }
}
