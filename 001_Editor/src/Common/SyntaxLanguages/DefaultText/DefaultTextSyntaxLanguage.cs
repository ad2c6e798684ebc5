using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;

namespace Editor.Common.SyntaxLanguages.DefaultText {
  /// <summary>
  /// A syntax language for syntax highlighting.
  /// </summary>
  public class DefaultTextSyntaxLanguage : SyntaxLanguageBase {
    /// <summary>
    /// Never assigned in this class, so the registry returned is always null.
    /// </summary>
    readonly IHighlightingStyleRegistry registry;

    public DefaultTextSyntaxLanguage()
      : base(nameof(Models.LanguageKey.DefaultText)) {
    }

    public override IHighlightingStyleRegistry GetHighlightingStyleRegistry() {
      return this.registry;
    }
  }
}
