/*
 * Binds block numbering options to a BlockNumberingSettings model stored in ModelObject. The
 * numeric, prefix and flag properties pass straight through to the model. LineSkipPrefixes is the
 * only converted property: the model keeps a list of strings, while the view edits them as one
 * string of characters.
 */
using MastercamExtensions.Infrastructure.ViewModels;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Windows.Extensions;
using Editor.Services.BlockNumbering;

namespace Editor.ViewModels.NCConfigurationManagement.ConfigurationEditor
{
  public class BlockNumberingSettingsViewModel : ViewModelBase
  {
    public int StartNumber
    {
      get { return BlockNumberingSettingsModel.StartNumber; }
      set { BlockNumberingSettingsModel.StartNumber = value;  }
    }

    public int MaximumNumber
    {
      get { return BlockNumberingSettingsModel.MaximumNumber; }
      set { BlockNumberingSettingsModel.MaximumNumber = value; }
    }

    public double Increment
    {
      get { return BlockNumberingSettingsModel.Increment; }
      set { BlockNumberingSettingsModel.Increment = value; }
    }

    public string Prefix
    {
      get { return BlockNumberingSettingsModel.Prefix; }
      set { BlockNumberingSettingsModel.Prefix = value; }
    }

    public bool NumberEmptyLines
    {
      get { return BlockNumberingSettingsModel.NumberEmptyLines; }
      set { BlockNumberingSettingsModel.NumberEmptyLines = value; }
    }

    public bool NumberCommentedLines
    {
      get { return BlockNumberingSettingsModel.NumberCommentedLines; }
      set { BlockNumberingSettingsModel.NumberCommentedLines = value; }
    }

    public string LineSkipPrefixes
    {
      // Reading concatenates the stored entries with no separator; for example, entries "/" and
      // "%" read as "/%".
      get { return BlockNumberingSettingsModel.LineSkipPrefixes.Aggregate(string.Empty, (output, character) => output + character); }
      set
      {
        // Comparing with the current joined text skips rebuilding the list when nothing has
        // changed.
        if (this.LineSkipPrefixes != value)
        {
          // Each character becomes its own entry, so "/%" gives "/" and "%", duplicates are kept,
          // an empty string clears the list, and a null value throws at ToCharArray.
          BlockNumberingSettingsModel.LineSkipPrefixes.Clear();
          BlockNumberingSettingsModel.LineSkipPrefixes.AddRange(
            value.ToCharArray()
            .Select(character => new string(character, 1)));
        }
      }
    }

    protected BlockNumberingSettings BlockNumberingSettingsModel
    {
      get { return (BlockNumberingSettings)base.ModelObject; }
    }
  }
}
