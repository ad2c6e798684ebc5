/*
 * Wraps one NCConfiguration model for editing. Simple settings pass straight through, and the file
 * extension and extent character lists are shown as "a; b" strings and parsed back on set. Child
 * view models for the four command patterns, block numbering, and fonts and colors are created
 * once and pointed at the matching parts of each new model in OnModelObjectChanged. The static
 * helpers do the list-to-string conversion, and the file extension list is kept from becoming
 * empty.
 */
using Editor.Options;
using MastercamExtensions.Infrastructure.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Editor.NCConfiguration;
using Editor.Services;

namespace Editor.ViewModels.NCConfigurationManagement.ConfigurationEditor
{
  internal class NCConfigurationViewModel : ViewModelBase
  {
    /// <summary>
    /// The editor is required and null throws; the language manager goes to the fonts and colors
    /// view model without a check.
    /// </summary>
    public NCConfigurationViewModel(ConfigurationEditorViewModel editor, ISyntaxLanguageManager languageManager)
    {
      if (editor == null) { throw new ArgumentNullException("editor"); }

      this.Editor = editor;
      this.FontsAndColors = new NCFontsAndColorsViewModel(languageManager);
    }

    public string Name
    {
      get { return this.NCConfigurationModel.Name; }
    }

    public string CommentStart
    {
      get { return this.NCConfigurationModel.CommentStart; }
      set { this.NCConfigurationModel.CommentStart = value; }
    }

    public string CommentEnd
    {
      get { return this.NCConfigurationModel.CommentEnd; }
      set { this.NCConfigurationModel.CommentEnd = value; }
    }

    public int MaximumStreamCount
    {
      get { return this.NCConfigurationModel.MaximumStreamCount; }
      set { this.NCConfigurationModel.MaximumStreamCount = value; }
    }

    public bool PostStreamsAsSeparateFiles
    {
      get { return this.NCConfigurationModel.PostStreamsAsSeparateFiles; }
      set { this.NCConfigurationModel.PostStreamsAsSeparateFiles = value; }
    }
    
    public string FileExtensions
    {
      get { return CreateSemiColonSeparatedString(this.NCConfigurationModel.FileExtensions); }
      set
      {
        // The comparison is made on the normalized string, so typing "nc;tap" where the list
        // already reads "nc; tap" still reparses it, and gives the same list.
        if (this.FileExtensions != value)
        {
          this.SetFileExtensionList(value);
        }
      }
    }

    public string ExtentAddressCharacters
    {
      get { return CreateSemiColonSeparatedString(this.NCConfigurationModel.ExtentAddressCharacters); }
      set
      {
        if (this.ExtentAddressCharacters != value)
        {
          this.SetExtentCharactersList(value);
        }
      }
    }

    /// <summary>
    /// These child view models are never replaced; only their ModelObject changes, so bindings to
    /// them stay valid when the configuration changes.
    /// </summary>
    public CommandPatternViewModel StreamStartPattern { get; } = new CommandPatternViewModel();

    public CommandPatternViewModel StreamEndPattern { get; } = new CommandPatternViewModel();

    public CommandPatternViewModel SyncPointPattern { get; } = new CommandPatternViewModel();

    public CommandPatternViewModel ToolCalloutPattern { get; } = new CommandPatternViewModel();

    public BlockNumberingSettingsViewModel BlockNumbering { get; } = new BlockNumberingSettingsViewModel();

    public NCFontsAndColorsViewModel FontsAndColors { get; } 

    protected ConfigurationEditorViewModel Editor { get; }

    protected NCConfiguration.NCConfiguration NCConfigurationModel
    {
      get { return (NCConfiguration.NCConfiguration)base.ModelObject; }
    }

    internal static string CreateSemiColonSeparatedString(ICollection<string> stringList)
    {
      // Entries are joined with "; " and the ends trimmed; for example, ["nc", "tap"] gives "nc;
      // tap", and an empty collection gives an empty string.
      if (stringList.Count > 0)
      {
        return stringList.Skip(1).Aggregate(stringList.First(), (current, @extension) => current + "; " + @extension).Trim();
      }

      return string.Empty;
    }

    internal static string[] SplitSemicolonSeparatedString(string input)
    {
      // Splits on spaces and semicolons and drops blank pieces, so "nc; tap;  " gives ["nc",
      // "tap"], "a b" gives two entries, and null gives an empty array.
      return input?.Split(new[] {' ', ';'}).Where(str => !string.IsNullOrWhiteSpace(str)).ToArray()
             ?? Enumerable.Empty<string>().ToArray();
    }

    internal static void RefillCollection(ICollection<string> targetCollection, IEnumerable<string> sourceCollection)
    {
      // The target is cleared and then filled in source order, and duplicates are kept.
      targetCollection.Clear();
      foreach (string str in sourceCollection)
      {
        targetCollection.Add(str);
      }
    }

    protected override void OnModelObjectChanged()
    {
      base.OnModelObjectChanged();

      // Each child is pointed at the matching part of the new model, so edits made through a child
      // go to the current configuration's sub-objects.
      this.StreamStartPattern.ModelObject = this.NCConfigurationModel.StreamStartPattern;
      this.StreamEndPattern.ModelObject = this.NCConfigurationModel.StreamEndPattern;
      this.SyncPointPattern.ModelObject = this.NCConfigurationModel.SyncPointPattern;
      this.ToolCalloutPattern.ModelObject = this.NCConfigurationModel.ToolCalloutPattern;
      this.BlockNumbering.ModelObject = this.NCConfigurationModel.BlockNumbering;
      this.FontsAndColors.ModelObject = this.NCConfigurationModel.FontsAndColors;
    }

    private void SetFileExtensionList(string input)
    {
      string[] extensions = SplitSemicolonSeparatedString(input);
      // When no extension remains, an exception is thrown before the model list is touched, so the
      // old extensions stay in place; the extent character list has no such rule and may become
      // empty.
      if (extensions.Length == 0)
      {
        throw new InvalidOperationException(global::Editor.Resources.Strings.NCConfigurationManagerStrings.NCConfigurationRequiresAtLeastOneFileExtension);
      }

      RefillCollection(this.NCConfigurationModel.FileExtensions, extensions);
    }

    private void SetExtentCharactersList(string input)
    {
      string[] extentCharacters = SplitSemicolonSeparatedString(input);
      RefillCollection(this.NCConfigurationModel.ExtentAddressCharacters, extentCharacters);
    }
  }
}
