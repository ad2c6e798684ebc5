/*
 * Sets up the MP language for the SyntaxEditor and reacts to typing in it. The constructor runs in
 * a fixed order: it stores the intellisense manager, registers the classification types, creates
 * the lexer on them, fills the intellisense lists, and then copies every item name from those
 * lists into the lexer's keyword patterns before it registers the services. The same
 * classification provider backs the lexer, the token tagger and the highlighting style registry.
 * Because the language registers itself as the text change sink, each edit runs
 * NotifyDocumentTextChanged, which can open a completion session at the start of a new word.
 */
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;
using Editor.Common.SyntaxLanguages.MP.Lexer;
using CodeExpert.Shared.Debugger;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.EditActions;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Analysis;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;
using Editor.Common.SyntaxLanguages.MP.CodeOutlining;
using Editor.Common.SyntaxLanguages.MP.CompletionProvider;
using Editor.Common.SyntaxLanguages.MP.Matcher;
using Editor.Common.SyntaxLanguages.MP.Parser;
using Editor.Common.SyntaxLanguages.MP.QuickInfoProvider;
using Editor.Common.SyntaxLanguages.MP.Token;

namespace Editor.Common.SyntaxLanguages.MP
{
  public partial class MPSyntaxLanguage : SyntaxLanguageBase
  {
    /// <summary>
    /// One instance is shared by the lexer, the token tagger provider and
    /// GetHighlightingStyleRegistry, so all three resolve the same registered classification types
    /// and styles.
    /// </summary>
    private readonly MPClassificationTypeProvider classificationTypeProvider;
    /// <summary>
    /// Kept in a field so BuildLexicalPatternGroups can add keyword patterns to this lexer's states
    /// after it is built; the same instance is then registered as the ILexer service.
    /// </summary>
    private readonly MPLexer mplexer;

    /// <summary>
    /// Fills the shared intellisense lists with the MP items, makes the lexer's keywords of them,
    /// and registers the MP lexer, token tagger, parser, completion, quick info, outlining, brace
    /// matching and itself as the sink of text changes, with classification styles of the
    /// language's own.
    /// </summary>
    public MPSyntaxLanguage(IntellisenseManager intellisenseManager)
      : base("MP")
    {
      // Assigned first because BuildIntellisense and BuildLexicalPatternGroups both read the lists
      // through this property.
      this.IntellisenseManager = intellisenseManager;
      this.classificationTypeProvider = new MPClassificationTypeProvider(new HighlightingStyleRegistry());
      // The types are registered before the provider is handed to the lexer and, later, to the
      // token tagger provider.
      this.classificationTypeProvider.RegisterAll();
      this.mplexer = new MPLexer(this.classificationTypeProvider);
      this.BuildIntellisense();
      // Must follow BuildIntellisense, since it turns the current contents of the intellisense
      // lists into keyword patterns; if the two calls were swapped, the patterns would be built
      // from lists that had not been filled yet.
      this.BuildLexicalPatternGroups();

      this.RegisterService<ILexer>(this.mplexer);
      // This service is keyed by the concrete tagger provider type rather than by an interface.
      this.RegisterService(typeof(MPTokenTaggerProvider), new MPTokenTaggerProvider(this.classificationTypeProvider));
      this.RegisterService<IParser>(new MPParser(intellisenseManager));
      this.RegisterService<ICompletionProvider>(new MPCompletionProvider());
      this.RegisterService<IQuickInfoProvider>(new MPQuickInfoProvider());
      // The outliner factory builds a new MPOutliningSource for each snapshot it is given.
      this.RegisterService<IOutliner>(new TokenOutliner<MPOutliningSource>(snapshot => new MPOutliningSource(snapshot)));
      this.RegisterService<IStructureMatcher>(new MPStructureMatcher());
      // Registering the language itself is what routes document text changes to
      // NotifyDocumentTextChanged.
      this.RegisterService<IEditorDocumentTextChangeEventSink>(this);
    }

    /// <summary>Gets or sets whether to show completion list for new words.</summary>
    public bool CanShowCompletionListForNewWords { get; set; }

    /// <summary>The MP classification type provider instance.</summary>
    public MPClassificationTypeProvider MPClassificationTypeProvider
    {
      get
      {
        return this.classificationTypeProvider;
      }
    }

    /// <summary>The intellisense manager.</summary>
    public IntellisenseManager IntellisenseManager { get; }

    /// <summary>Gets the highlighting style registry.</summary>
    public override IHighlightingStyleRegistry GetHighlightingStyleRegistry()
    {
      // Returns the registry that was created in the constructor and given to the classification
      // type provider.
      return (IHighlightingStyleRegistry) classificationTypeProvider.Registry;
    }

    /// <summary>Called when the text of a document has changed.</summary>
    /// <param name="editor">The editor that received the event.</param>
    /// <param name="e">A <see cref="T:ActiproSoftware.Windows.Controls.SyntaxEditor.EditorSnapshotChangedEventArgs" /> that contains the event data.</param>
    public override void NotifyDocumentTextChanged(
      ActiproSoftware.Windows.Controls.SyntaxEditor.SyntaxEditor editor,
      EditorSnapshotChangedEventArgs e)
    {
      // Returns unless the option is on, the change starts a typed word and no completion session
      // is already open. For example, typing "a" in blank space passes the check, while typing a
      // second letter after it fails IsTypedWordStart and returns.
      if (!this.CanShowCompletionListForNewWords || !e.IsTypedWordStart || editor.IntelliPrompt.Sessions.Contains(ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.IntelliPromptSessionTypes.Completion))
        return;
      ((System.Windows.UIElement) editor).Focus();
      // Runs the request on the active view, after the editor has been given focus on the line
      // above.
      editor.ActiveView.ExecuteEditAction((IEditAction) new RequestIntelliPromptCompletionSessionAction());
    }

    /// <summary>
    /// Appends one DynamicLexicalPattern per item, built from the item's Name, to the group's
    /// pattern list. A name that appears in more than one list is added once for each list, and an
    /// empty list adds nothing.
    /// </summary>
    private static void AssignDynamicLexicalPatternGroup(
      DynamicLexicalPatternGroup lexicalPatternGroup,
      IEnumerable<IIntellisenseMPItem> keywords)
    {
      // Turns the input into a list, or reuses it if it already is one, so that Any and Select
      // below do not enumerate the source twice.
      List<IIntellisenseMPItem> list = keywords as List<IIntellisenseMPItem> ?? keywords.ToList();
      if (!list.Any())
        return;
      // Walks the projected patterns by hand with an enumerator, which behaves the same as a
      // foreach, and the using block disposes the enumerator.
      using (IEnumerator<DynamicLexicalPattern> enumerator = list.Select<IIntellisenseMPItem, DynamicLexicalPattern>((Func<IIntellisenseMPItem, DynamicLexicalPattern>) (word => new DynamicLexicalPattern(word.Name))).GetEnumerator())
      {
        while (((IEnumerator) enumerator).MoveNext())
          lexicalPatternGroup.Patterns.Add(enumerator.Current);
      }
    }

    /// <summary>Builds the lexical pattern groups.</summary>
    private void BuildLexicalPatternGroups()
    {
      // Groups every pattern addition into one change batch, which ends when the using block
      // disposes it.
      using (this.mplexer.CreateChangeBatch())
      {
        foreach (DynamicLexicalState lexicalState in (IEnumerable<DynamicLexicalState>) this.mplexer.LexicalStates)
        {
          // Only the "Default" state's "Keyword" groups receive patterns, and other states and
          // groups are left as they are. If no state or group has these keys, nothing is added and
          // no error is raised.
          if (lexicalState.Key == "Default")
          {
            foreach (DynamicLexicalPatternGroup lexicalPatternGroup in (IEnumerable<DynamicLexicalPatternGroup>) lexicalState.LexicalPatternGroups)
            {
              if (lexicalPatternGroup.TokenKey == "Keyword")
              {
                // Fifteen lists are appended to the same group in this order, so postblocks,
                // variables, strings, operators and functions all lex with the Keyword token key.
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.MillPostblocks);
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.MillVariables);
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.MillTurnPostblocks);
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.MillTurnVariables);
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.RouterPostblocks);
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.RouterVariables);
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.LathePostblocks);
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.LatheVariables);
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.WirePostblocks);
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.WireVariables);
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.SharedPostblocks);
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.SharedStrings);
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.SharedVariables);
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.Operators);
                MPSyntaxLanguage.AssignDynamicLexicalPatternGroup(lexicalPatternGroup, (IEnumerable<IIntellisenseMPItem>) this.IntellisenseManager.FunctionsForMp);
              }
            }
          }
        }
      }
    }

    /// <summary>Builds the intellisense for the language.</summary>
    private void BuildIntellisense()
    {
      // All of these must finish before BuildLexicalPatternGroups runs, because that method reads
      // the lists they fill.
      this.BuildAllPostblocks();
      this.BuildAllStrings();
      this.BuildAllVariables();
      this.BuildOperators();
      this.BuildFunctions();
    }

    /// <summary>Builds all variables for the language.</summary>
    private void BuildAllVariables()
    {
      // Each machine type has its own variable builder, called in the same mill, mill-turn,
      // router, lathe, wire order in which BuildLexicalPatternGroups later reads the variable
      // lists.
      this.BuildMillVariables();
      this.BuildMillTurnVariables();
      this.BuildRouterVariables();
      this.BuildLatheVariables();
      this.BuildWireVariables();
    }

    /// <summary>
    /// No mill-turn variables are listed yet.
    /// </summary>
    private void BuildMillTurnVariables()
    {
    }

    /// <summary>
    /// No router variables are listed yet.
    /// </summary>
    private void BuildRouterVariables()
    {
    }

    /// <summary>
    /// No lathe variables are listed yet.
    /// </summary>
    private void BuildLatheVariables()
    {
    }
  }
}
