using System;
using System.CodeDom.Compiler;
using System.Reflection;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;

namespace Editor.Common.SyntaxLanguages.MPNET.Lexer
{
  [GeneratedCode("LanguageDesigner", "13.1.582.0")]
  public class PostLexicalStateId : LexicalStateIdProviderBase
  {
    public const int Default = 1;
    [DescriptionAttribute("Primary string")] public const int PrimaryString = 2;
    [DescriptionAttribute("Alternate string")] public const int AlternateString = 3;
    [DescriptionAttribute("Single-line comment")] public const int SingleLineComment = 4;
    [DescriptionAttribute("Region comment")] public const int RegionComment = 5;
    [DescriptionAttribute("EndRegion comment")] public const int EndRegionComment = 6;

    // Methods
    public override string GetDescription(int id)
    {
      foreach (var info in GetFields())
      {
        if (id.Equals(info.GetValue(null)))
        {
          var customAttributes = info.GetCustomAttributes(typeof(DescriptionAttribute), false);
          var attribute = System.Linq.Enumerable.FirstOrDefault(customAttributes);
          if (attribute != null)
          {
            return ((DescriptionAttribute) attribute).Description;
          }
          return info.Name;
        }
      }
      return null;
    }

    private static FieldInfo[] GetFields()
    {
      return typeof(PostLexicalStateId).GetFields(BindingFlags.Static | BindingFlags.Public);
    }

    public override string GetKey(int id)
    {
      foreach (var info in GetFields())
      {
        if (id.Equals(info.GetValue(null)))
        {
          return info.Name;
        }
      }
      return null;
    }

    public override bool ContainsId(int id)
    {
      return (id >= MinId) && !(id > MaxId);
    }

    // Properties
    public override int MaxId
    {
      get { return 6; }
    }

    public override int MinId
    {
      get { return 1; }
    }

    // Nested Types
    private class DescriptionAttribute : Attribute
    {
      // Fields
      private string descriptionValue;

      // Methods
      public DescriptionAttribute(string descriptionValue)
      {
        this.descriptionValue = descriptionValue;
      }

      // Properties
      public string Description
      {
        get { return this.descriptionValue; }
      }
    }
  }
}
