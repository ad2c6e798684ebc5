/// <summary>
/// This is the Lexer for the SyntaxEditor. It is a state machine, which
/// is a heirarchal tree which identifies text blocks and label them appropriately
/// </summary>
namespace Editor.Common.SyntaxLanguages.MPNET.Lexer
{
	using ActiproSoftware.Text;
	using ActiproSoftware.Text.Implementation;
	using ActiproSoftware.Text.Lexing;
	using ActiproSoftware.Text.Lexing.Implementation;
	using ActiproSoftware.Text.Utility;
	using System;

    /// <remarks>
    /// This class represents a lexical analyzer for the <b>Post</b> language.
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCode("LanguageDesigner", "13.1.582.0")]
	public class PostLexer : DynamicLexer {
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PostLexer"/> class.
		/// </summary>
        /// <param name="classificationTypeProvider">The object that will provide the raw classification types.</param>
		/// <exception cref="ArgumentNullException"><paramref name="classificationTypeProvider"/> is a null reference (<b>Nothing</b> in Visual Basic).</exception>
		public PostLexer(IPostClassificationTypeProvider classificationTypeProvider) {
			// Check to make sure classificationTypeProvider is valid
			if (classificationTypeProvider == null) {
				throw new ArgumentNullException("classificationTypeProvider");
			}
			
			// Get a copy of the lexical states for this lexer (already has a single
			// default lexical state added that represents the top-level lexical state)
			IKeyedObservableCollection<DynamicLexicalState> lexicalStates = base.LexicalStates;
			
			// Configure primary lexical state
			base.DefaultLexicalState.Id = 1;
			
			// Configure additional lexical states
			lexicalStates.Add(new DynamicLexicalState(2, "PrimaryString"));
			lexicalStates.Add(new DynamicLexicalState(3, "AlternateString"));
			lexicalStates.Add(new DynamicLexicalState(4, "SingleLineComment"));
			lexicalStates.Add(new DynamicLexicalState(5, "RegionComment"));
			lexicalStates.Add(new DynamicLexicalState(6, "EndRegionComment"));
			
			// Declare variable used to configure lexical scopes
			DynamicLexicalScope lexicalScope = null;

			// Declare variable used to configure pattern groups
			DynamicLexicalPatternGroup lexicalPatternGroup = null;

			// Configure Default lexical state
			DynamicLexicalState defaultLexicalState = lexicalStates["Default"];
			defaultLexicalState.DefaultCaseSensitivity = CaseSensitivity.Insensitive;
			defaultLexicalState.ChildLexicalStates.Add(lexicalStates["PrimaryString"]);
			defaultLexicalState.ChildLexicalStates.Add(lexicalStates["AlternateString"]);
			defaultLexicalState.ChildLexicalStates.Add(lexicalStates["SingleLineComment"]);
			defaultLexicalState.ChildLexicalStates.Add(lexicalStates["RegionComment"]);
			defaultLexicalState.ChildLexicalStates.Add(lexicalStates["EndRegionComment"]);

			// Add Whitespace pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "Whitespace", null);
			lexicalPatternGroup.TokenId = 1;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("{Whitespace}+"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add LineTerminator pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "LineTerminator", null);
			lexicalPatternGroup.TokenId = 2;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("{LineTerminator}"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add OpenParenthesis pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "OpenParenthesis", classificationTypeProvider.Delimiter);
			lexicalPatternGroup.TokenId = 3;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("("));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add CloseParenthesis pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "CloseParenthesis", classificationTypeProvider.Delimiter);
			lexicalPatternGroup.TokenId = 4;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(")"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add OpenSquareBrace pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "OpenSquareBrace", classificationTypeProvider.Delimiter);
			lexicalPatternGroup.TokenId = 5;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("["));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add CloseSquareBrace pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "CloseSquareBrace", classificationTypeProvider.Delimiter);
			lexicalPatternGroup.TokenId = 6;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("]"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add KeywordLineContinuation pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordLineContinuation", classificationTypeProvider.KeywordLineContinuation);
			lexicalPatternGroup.TokenId = 7;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("_"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add KeywordOverride pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordOverride", classificationTypeProvider.KeywordOverride);
			lexicalPatternGroup.TokenId = 8;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = "[.]";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add KeywordPythonMath pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordPythonMath", classificationTypeProvider.KeywordPythonMath);
			lexicalPatternGroup.TokenId = 9;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add KeywordApi pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordApi", classificationTypeProvider.KeywordApi);
			lexicalPatternGroup.TokenId = 10;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add KeywordApiJobSetupParameter pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordApiJobSetupParameter", classificationTypeProvider.KeywordJobSetupParameter);
			lexicalPatternGroup.TokenId = 11;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add KeywordPostBlockStart pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordPostBlockStart", classificationTypeProvider.KeywordPostBlockStart);
			lexicalPatternGroup.TokenId = 13;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("PostBlock"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add KeywordOutputCallBackStart pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordOutputCallBackStart", classificationTypeProvider.KeywordOutputCallBackStart);
			lexicalPatternGroup.TokenId = 14;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("OutputCallBack"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add KeywordSetCallBackStart pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordSetCallBackStart", classificationTypeProvider.KeywordSetCallBackStart);
			lexicalPatternGroup.TokenId = 15;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("SetCallBack"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add KeywordMachineLayerStart pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordMachineLayerStart", classificationTypeProvider.KeywordMachineLayerStart);
			lexicalPatternGroup.TokenId = 16;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("MachineLayer"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add KeywordBlockEnd pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordBlockEnd", classificationTypeProvider.KeywordBlockEnd);
			lexicalPatternGroup.TokenId = 17;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("End"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add KeywordLine pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordLine", classificationTypeProvider.KeywordLine);
			lexicalPatternGroup.TokenId = 12;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add KeywordApiBufferParameter pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordApiBufferParameter", classificationTypeProvider.KeywordBufferParameter);
			lexicalPatternGroup.TokenId = 18;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add KeywordBoolean pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordBoolean", classificationTypeProvider.KeywordBoolean);
			lexicalPatternGroup.TokenId = 19;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("False"));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("True"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add KeywordLogic pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordLogic", classificationTypeProvider.KeywordLogic);
			lexicalPatternGroup.TokenId = 20;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("AND"));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("OR"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add KeywordOperator pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordOperator", classificationTypeProvider.KeywordOperator);
			lexicalPatternGroup.TokenId = 25;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("Sync"));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("ToolTable"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add KeywordIndexer pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "KeywordIndexer", classificationTypeProvider.KeywordIndexer);
			lexicalPatternGroup.TokenId = 21;
			lexicalPatternGroup.LookBehindPattern = @"[\[]";
			lexicalPatternGroup.LookAheadPattern = @"[\]]";
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("{Alpha}({Word})*"));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("{Digit}+{Alpha}+({Word})*"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add KeywordAllTokenState pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "KeywordAllTokenState", classificationTypeProvider.KeywordAllTokenState);
			lexicalPatternGroup.TokenId = 22;
			lexicalPatternGroup.LookBehindPattern = @"[\.]";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{Alpha}({Word})*"));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{Digit}+{Alpha}+({Word})*"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add KeywordMathOperator pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "KeywordMathOperator", classificationTypeProvider.Operator);
			lexicalPatternGroup.TokenId = 24;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("("));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(")"));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("*"));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("+"));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("-"));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("/"));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("<="));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("<>"));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("<"));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("="));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(">="));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(">"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add RealNumber pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "RealNumber", classificationTypeProvider.Number);
			lexicalPatternGroup.TokenId = 26;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{Digit}* \. {Digit}+ ([Ee] [\+\-]? {Digit}+)?"));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"{Digit}+ [Ee] [\+\-]? {Digit}+"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add IntegerNumber pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "IntegerNumber", classificationTypeProvider.Number);
			lexicalPatternGroup.TokenId = 27;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("{Digit}+"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add HexNumber pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "HexNumber", classificationTypeProvider.Number);
			lexicalPatternGroup.TokenId = 28;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Sensitive;
			lexicalPatternGroup.LookBehindPattern = "{NonWord}|\\z";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("0x {HexDigit}+"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add PostBlocksSystem pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "PostBlocksSystem", classificationTypeProvider.PostBlocksSystem);
			lexicalPatternGroup.TokenId = 69;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = @"^|[^\.]";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add PostBlocksUser pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "PostBlocksUser", classificationTypeProvider.PostBlocksUser);
			lexicalPatternGroup.TokenId = 70;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = @"^|[^\.]";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add PostBlocksOverrideUser pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "PostBlocksOverrideUser", classificationTypeProvider.PostBlocksOverrideUser);
			lexicalPatternGroup.TokenId = 71;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = @"^|[^\.]";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add PostBlocksOverrideSystem pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "PostBlocksOverrideSystem", classificationTypeProvider.PostBlocksOverrideSystem);
			lexicalPatternGroup.TokenId = 72;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = @"^|[^\.]";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add TokensSystem pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "TokensSystem", classificationTypeProvider.TokenSystem);
			lexicalPatternGroup.TokenId = 74;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = @"^|[^\.]";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add TokensUser pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "TokensUser", classificationTypeProvider.TokenUser);
			lexicalPatternGroup.TokenId = 75;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = @"^|[^\.]";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add TokensOverrideSystem pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "TokensOverrideSystem", classificationTypeProvider.TokensOverrideSystem);
			lexicalPatternGroup.TokenId = 76;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = @"^|[^\.]";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add TokensOverrideUser pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "TokensOverrideUser", classificationTypeProvider.TokensOverrideUser);
			lexicalPatternGroup.TokenId = 77;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = @"^|[^\.]";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add FormatsSystem pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "FormatsSystem", classificationTypeProvider.FormatsSystem);
			lexicalPatternGroup.TokenId = 83;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = @"^|[^\.]";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add FormatsOverride pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "FormatsOverride", classificationTypeProvider.FormatsOverride);
			lexicalPatternGroup.TokenId = 84;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = @"^|[^\.]";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add FormatsUser pattern group			
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "FormatsUser", classificationTypeProvider.FormatsUser);
			lexicalPatternGroup.TokenId = 85;
			lexicalPatternGroup.CaseSensitivity = CaseSensitivity.Insensitive;
			lexicalPatternGroup.LookBehindPattern = @"^|[^\.]";
			lexicalPatternGroup.LookAheadPattern = "{NonWord}|\\z";
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Add Identifier pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "Identifier", classificationTypeProvider.Identifier);
			lexicalPatternGroup.TokenId = 23;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("{Alpha}({Word})*"));
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("{Digit}+{Alpha}+({Word})*"));
			defaultLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);

			// Configure PrimaryString lexical state
			DynamicLexicalState primaryStringLexicalState = lexicalStates["PrimaryString"];
			primaryStringLexicalState.DefaultClassificationType = classificationTypeProvider.String;
			primaryStringLexicalState.DefaultTokenId = 29;
			primaryStringLexicalState.DefaultTokenKey = "PrimaryStringText";
			primaryStringLexicalState.DefaultCaseSensitivity = CaseSensitivity.Insensitive;
			lexicalScope = new DynamicLexicalScope();
			primaryStringLexicalState.LexicalScopes.Add(lexicalScope);

			// Add PrimaryStringStartDelimiter pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "PrimaryStringStartDelimiter", null);
			lexicalPatternGroup.TokenId = 30;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("\""));
			lexicalScope.StartLexicalPatternGroup = lexicalPatternGroup;
			
			// Add PrimaryStringEndDelimiter pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "PrimaryStringEndDelimiter", null);
			lexicalPatternGroup.TokenId = 31;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"[\""\n]"));
			lexicalScope.EndLexicalPatternGroup = lexicalPatternGroup;
			
			// Add PrimaryStringEscapedDelimiter pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "PrimaryStringEscapedDelimiter", null);
			lexicalPatternGroup.TokenId = 32;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"\"""));
			primaryStringLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add PrimaryStringText pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "PrimaryStringText", null);
			lexicalPatternGroup.TokenId = 29;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"[^\""\\\n]+"));
			primaryStringLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Configure AlternateString lexical state
			DynamicLexicalState alternateStringLexicalState = lexicalStates["AlternateString"];
			alternateStringLexicalState.DefaultClassificationType = classificationTypeProvider.String;
			alternateStringLexicalState.DefaultTokenId = 33;
			alternateStringLexicalState.DefaultTokenKey = "AlternateStringText";
			lexicalScope = new DynamicLexicalScope();
			alternateStringLexicalState.LexicalScopes.Add(lexicalScope);

			// Add AlternateStringStartDelimiter pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "AlternateStringStartDelimiter", null);
			lexicalPatternGroup.TokenId = 34;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("'"));
			lexicalScope.StartLexicalPatternGroup = lexicalPatternGroup;
			
			// Add AlternateStringEndDelimiter pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "AlternateStringEndDelimiter", null);
			lexicalPatternGroup.TokenId = 35;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"['\n]"));
			lexicalScope.EndLexicalPatternGroup = lexicalPatternGroup;
			
			// Add AlternateStringEscapedDelimiter pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "AlternateStringEscapedDelimiter", null);
			lexicalPatternGroup.TokenId = 36;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"\'"));
			alternateStringLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Add AlternateStringText pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "AlternateStringText", null);
			lexicalPatternGroup.TokenId = 33;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"[^'\\\n]+"));
			alternateStringLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Configure SingleLineComment lexical state
			DynamicLexicalState singleLineCommentLexicalState = lexicalStates["SingleLineComment"];
			singleLineCommentLexicalState.DefaultClassificationType = classificationTypeProvider.Comment;
			singleLineCommentLexicalState.DefaultTokenId = 37;
			singleLineCommentLexicalState.DefaultTokenKey = "SingleLineCommentText";
			lexicalScope = new DynamicLexicalScope();
			singleLineCommentLexicalState.LexicalScopes.Add(lexicalScope);

			// Add SingleLineCommentStartDelimiter pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "SingleLineCommentStartDelimiter", null);
			lexicalPatternGroup.TokenId = 38;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("//"));
			lexicalScope.StartLexicalPatternGroup = lexicalPatternGroup;
			
			// Add SingleLineCommentEndDelimiter pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "SingleLineCommentEndDelimiter", null);
			lexicalPatternGroup.TokenId = 39;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"\n"));
			lexicalScope.EndLexicalPatternGroup = lexicalPatternGroup;
			
			// Add SingleLineCommentText pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "SingleLineCommentText", null);
			lexicalPatternGroup.TokenId = 37;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"[^\n]+"));
			singleLineCommentLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Configure RegionComment lexical state
			DynamicLexicalState regionCommentLexicalState = lexicalStates["RegionComment"];
			regionCommentLexicalState.DefaultClassificationType = classificationTypeProvider.Region;
			regionCommentLexicalState.DefaultTokenId = 40;
			regionCommentLexicalState.DefaultTokenKey = "RegionCommentText";
			regionCommentLexicalState.DefaultCaseSensitivity = CaseSensitivity.Insensitive;
			lexicalScope = new DynamicLexicalScope();
			regionCommentLexicalState.LexicalScopes.Add(lexicalScope);

			// Add RegionCommentStartDelimiter pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "RegionCommentStartDelimiter", null);
			lexicalPatternGroup.TokenId = 41;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("#region"));
			lexicalScope.StartLexicalPatternGroup = lexicalPatternGroup;
			
			// Add RegionCommentEndDelimiter pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "RegionCommentEndDelimiter", null);
			lexicalPatternGroup.TokenId = 42;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"\n"));
			lexicalScope.EndLexicalPatternGroup = lexicalPatternGroup;
			
			// Add RegionCommentText pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "RegionCommentText", null);
			lexicalPatternGroup.TokenId = 40;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"[^\n]+"));
			regionCommentLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
			// Configure EndRegionComment lexical state
			DynamicLexicalState endRegionCommentLexicalState = lexicalStates["EndRegionComment"];
			endRegionCommentLexicalState.DefaultClassificationType = classificationTypeProvider.Region;
			endRegionCommentLexicalState.DefaultTokenId = 43;
			endRegionCommentLexicalState.DefaultTokenKey = "EndRegionCommentText";
			endRegionCommentLexicalState.DefaultCaseSensitivity = CaseSensitivity.Insensitive;
			lexicalScope = new DynamicLexicalScope();
			endRegionCommentLexicalState.LexicalScopes.Add(lexicalScope);

			// Add EndRegionCommentStartDelimiter pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "EndRegionCommentStartDelimiter", null);
			lexicalPatternGroup.TokenId = 44;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern("#endregion"));
			lexicalScope.StartLexicalPatternGroup = lexicalPatternGroup;
			
			// Add EndRegionCommentEndDelimiter pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "EndRegionCommentEndDelimiter", null);
			lexicalPatternGroup.TokenId = 45;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"\n"));
			lexicalScope.EndLexicalPatternGroup = lexicalPatternGroup;
			
			// Add EndRegionCommentText pattern group
			lexicalPatternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "EndRegionCommentText", null);
			lexicalPatternGroup.TokenId = 43;
			lexicalPatternGroup.Patterns.Add(new DynamicLexicalPattern(@"[^\n]+"));
			endRegionCommentLexicalState.LexicalPatternGroups.Add(lexicalPatternGroup);
			
		}
	}
}
