/*
 * Edits a CommandPattern model, which holds pattern text and a flag saying whether that text is a
 * regular expression. New text is checked before it reaches the model, so a regex pattern that
 * fails to parse is never stored.
 */
using MastercamExtensions.Infrastructure.ViewModels;
using System;
using System.Text.RegularExpressions;
using Editor.NCConfiguration;

namespace Editor.ViewModels.NCConfigurationManagement.ConfigurationEditor
{
  internal class CommandPatternViewModel : ViewModelBase
  {
    public bool IsRegex
    {
      get { return CommandPatternModel.IsRegex; }
      set { CommandPatternModel.IsRegex = value; }
    }

    public string Text
    {
      get { return CommandPatternModel.Text; }
      set
      {
        // The check uses the current IsRegex value, so set IsRegex before Text when changing both;
        // text stored while IsRegex is false is not checked again when the flag is turned on.
        if (CommandPatternModel.Text != value)
        {
          this.ThrowOnInvalidRegexPattern(value);
          CommandPatternModel.Text = value;
        }
      }
    }



    protected CommandPattern CommandPatternModel
    {
      get { return (CommandPattern)base.ModelObject; }
    }

    private void ThrowOnInvalidRegexPattern(string pattern)
    {
      if (!this.IsRegex)
      {
        return;
      }

      bool validPattern = true;
      try
      {
        // Matching against an empty string only forces the pattern to be parsed. A pattern that
        // fails to parse raises ArgumentException, which is turned into an
        // InvalidOperationException carrying a localized message.
        Regex.Match(string.Empty, pattern);
      }
      catch (ArgumentNullException)
      {
        validPattern = false;
      }
      catch (ArgumentException)
      {
        validPattern = false;
      }

      if (!validPattern)
      {
        throw new InvalidOperationException(string.Format(Editor.Resources.Strings.NCConfigurationManagerStrings.CommandPatternRegularExpressionIsNotValid, pattern));
      }
    }
  }
}
