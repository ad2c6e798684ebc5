using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;

namespace Editor.Common.SyntaxLanguages.DefaultText {
  /// <summary>
  /// A syntax language for syntax highlighting.
  /// </summary>
  public class DefaultTextSyntaxLanguage : SyntaxLanguageBase {
    /// <summary>
    /// The language's own registry, holding the display item classification types.
    /// </summary>
    readonly IHighlightingStyleRegistry registry;

    public DefaultTextSyntaxLanguage()
      : base(nameof(Models.LanguageKey.DefaultText)) {
      this.registry = new HighlightingStyleRegistry();
      new DisplayItemClassificationTypeProvider(this.registry).RegisterAll();
    }

    public override IHighlightingStyleRegistry GetHighlightingStyleRegistry() {
      return this.registry;
    }
  }
}
