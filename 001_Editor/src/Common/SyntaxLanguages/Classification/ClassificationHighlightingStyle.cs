/*
 * Holds one user-editable highlighting style (colours plus bold and italic) as a change-notifying
 * model that is saved through data contract serialization. The three colours are not data members
 * themselves. They round-trip through string properties that format a nullable Color as text and
 * parse it back. Each string setter also raises change notification for the matching Color
 * property, so bindings on either form stay in step.
 */
using ActiproSoftware.Text.Implementation;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using System;
using System.Runtime.Serialization;
using System.Windows.Media;
using System.Xml.Schema;
using System.Xml.Serialization;
using Editor.Models;

namespace Editor.Common.SyntaxLanguages.Classification {
  [DataContract(Namespace = "urn://Mastercam/Extensions/NCConfigurations", Name = "Style")]
  public class ClassificationHighlightingStyle : ModelBase {
    #region Fields

    string key;
    string description;
    Color? foreground;
    Color? background;
    Color? borderColor;
    bool? isBold;
    bool? isItalic;

    #endregion

    #region Constructors

    public ClassificationHighlightingStyle()
      : base() {
    }

    /// <summary>
    /// Assigns the backing fields directly instead of going through the property setters, so
    /// building a copy raises no property-change notifications; a null source throws
    /// ArgumentNullException.
    /// </summary>
    public ClassificationHighlightingStyle(ClassificationHighlightingStyle other) {
      if (other == null) { throw new ArgumentNullException(nameof(other)); }
      this.key = other.key;
      this.description = other.description;
      this.foreground = other.foreground;
      this.background = other.background;
      this.borderColor = other.borderColor;
      this.isBold = other.isBold;
      this.isItalic = other.isItalic;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the key.
    /// </summary>
    /// <value>
    /// The key.
    /// </value>
    [OptionId("2B95A473-3278-44BD-9D66-6B2F6872918C")]
    [DataMember]
    public string Key {
      get { return this.key; }
      set { SetProperty(ref this.key, value, propertyName: nameof(Key)); }
    }

    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    /// <value>
    /// The description.
    /// </value>
    public string Description {
      // Description carries no DataMember attribute, so it is neither written nor read with the
      // rest of the style.
      get { return this.description; }
      set { SetProperty(ref this.description, value, propertyName: nameof(Description)); }
    }

    /// <summary>
    /// The colour properties carry no DataMember attribute either; they are persisted only through
    /// the Argb strings below.
    /// </summary>
    [OptionId("56BE6262-EFE7-4D67-9A13-69582BE098B8")]
    public Color? Foreground {
      get { return this.foreground; }
      set { this.SetProperty(ref this.foreground, value, propertyName: nameof(Foreground)); }
    }

    [OptionId("76D8EBEC-CA8D-48A2-9BA1-F53D00346970")]
    public Color? Background {
      get { return this.background; }
      set { this.SetProperty(ref this.background, value, propertyName: nameof(Background)); }
    }

    [OptionId("926A4DB4-7997-44EE-9021-87BACDA2F227")]
    public Color? BorderColor {
      get { return this.borderColor; }
      set { this.SetProperty(ref this.borderColor, value, propertyName: nameof(BorderColor)); }
    }

    [OptionId("61792B41-2343-43F3-B22E-C577ADE14AD8")]
    [DataMember]
    public bool? IsBold {
      get { return this.isBold; }
      set { this.SetProperty(ref this.isBold, value, propertyName: nameof(IsBold)); }
    }

    [OptionId("FCE60BDF-74E6-40DC-AB10-6E082BDC1B6F")]
    [DataMember]
    public bool? IsItalic {
      get { return this.isItalic; }
      set { this.SetProperty(ref this.isItalic, value, propertyName: nameof(IsItalic)); }
    }

    [DataMember]
    public string ForegroundArgb {
      // A null colour becomes an empty string; otherwise Color.ToString yields a hex form such as
      // #FF0000FF for opaque blue, which GetColorFromArgb parses back.
      get { return this.foreground?.ToString() ?? string.Empty; }
      set {
        // The Argb setter assigns the Color field itself, so the Foreground change has to be
        // raised by hand; it fires only when SetProperty reports that the parsed value differs
        // from the stored one.
        if (SetProperty(ref this.foreground, GetColorFromArgb(value))) {
          RaisePropertyChanged(nameof(Foreground));
        }
      }
    }

    [DataMember]
    public string BackgroundArgb {
      get { return this.background?.ToString() ?? string.Empty; }
      set {
        if (SetProperty(ref this.background, GetColorFromArgb(value))) {
          RaisePropertyChanged(nameof(Background));
        }
      }
    }

    [DataMember]
    public string BorderBrushArgb {
      get { return this.borderColor?.ToString() ?? string.Empty; }
      set {
        if (SetProperty(ref this.borderColor, GetColorFromArgb(value))) {
          RaisePropertyChanged(nameof(BorderColor));
        }
      }
    }

    static Color? GetColorFromArgb(string argb) {
      // Null, empty or whitespace input clears the colour to null; any other text goes to
      // ColorConverter, which accepts named colours and hex forms and throws on text it cannot
      // parse.
      return string.IsNullOrWhiteSpace(argb) ? null : (Color?) ColorConverter.ConvertFromString(argb);
    }

    #endregion
  }
}
