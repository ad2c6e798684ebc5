/*
 * Builds, entirely in its constructor, the rule set of an ActiproSoftware dynamic lexer that
 * splits MastercamVBScript text into tokens for the editor. It numbers the built-in Default state,
 * adds String, Comment and PreprocessorDirective states, and fills Default with ordered pattern
 * groups: whitespace, line ends, multi-word block begin and end markers, one large
 * case-insensitive word list, punctuation, operators, identifiers and numbers. String and Comment
 * each get scopes whose start and end delimiters move the lexer into and back out of them, plus
 * patterns for their inner text. Every classification type comes from the injected provider, so
 * this class decides which text forms a token and the provider decides how it is coloured.
 */
#pragma warning disable 1591

namespace Editor.Common.SyntaxLanguages.MastercamVBScript.Lexer
{
	using System;
	using ActiproSoftware.Text;
	using ActiproSoftware.Text.Lexing;
	using ActiproSoftware.Text.Lexing.Implementation;
	using ActiproSoftware.Text.Utility;
	
	/// <summary>Represents a lexer that scans the MastercamVBScript language.</summary>
	public class MastercamVBScriptLexer : DynamicLexer
	{
		/// <summary>Initializes a new instance of the <see cref="MastercamVBScriptLexer"/> class.</summary>
		/// <param name="classificationTypeProvider">The provider for classification types.</param>
		/// <exception cref="ArgumentNullException"><paramref name="classificationTypeProvider"/> is <see langword="null"/>.</exception>
		public MastercamVBScriptLexer(IMastercamVBScriptClassificationTypeProvider classificationTypeProvider)
		{
			#region Validation
			
			// The check comes first because most groups below read a classification type from the
			// provider, so a null provider would otherwise fail later with a
			// NullReferenceException instead of this named argument error.
			if (classificationTypeProvider == null) throw new ArgumentNullException("classificationTypeProvider");
			
			#endregion

			// The Default state already exists in this collection under the name Default, which is
			// how the lookup by that name below finds it without it ever being added.
			var lexicalStates = this.LexicalStates;
				
				// ----------------------------------
				// Define state IDs
				// ----------------------------------
				this.DefaultLexicalState.Id = 1;
				// The names given here are the keys for the later lookups such as
				// lexicalStates["String"], so renaming a state means changing those strings too;
				// together with Default the states take IDs 1 to 4.
				lexicalStates.Add(new DynamicLexicalState(2, "String"));
				lexicalStates.Add(new DynamicLexicalState(3, "Comment"));
				lexicalStates.Add(new DynamicLexicalState(4, "PreprocessorDirective"));
				
				// ----------------------------------
				// Default
				// ----------------------------------
				var state = lexicalStates["Default"];
				// Case-insensitive matching applies to every pattern in Default, so Function,
				// FUNCTION and function all match the same group, as do mcCOLOR_RED and
				// MCCOLOR_RED.
				state.DefaultCaseSensitivity = CaseSensitivity.Insensitive;
				// Listing String and Comment as children lets their scope start delimiters, the
				// double quote, the apostrophe and REM, switch the lexer out of Default into them.
				state.ChildLexicalStates.Add(lexicalStates["String"]);
				state.ChildLexicalStates.Add(lexicalStates["Comment"]);
				state.ChildLexicalStates.Add(lexicalStates["PreprocessorDirective"]);

				// Whitespace has a null classification, so it carries token ID 1 but no colour;
				// the + makes a run of spaces and tabs one token instead of one per character.
				var patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "Whitespace", null);
				patternGroup.TokenId = 1;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("{Whitespace}+"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// Three forms open a function: bare Function, or Function after Private or Public,
				// with any run of whitespace between the two words; the \b at each end keeps a
				// word such as Functional from matching.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "FunctionBegin", classificationTypeProvider.Functions);
				patternGroup.TokenId = 2;
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"\bFunction\b"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"\bPrivate+{Whitespace}+Function\b"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"\bPublic+{Whitespace}+Function\b"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// Line ends get their own token ID 3, separate from the whitespace token, so the
				// end of each line stays distinguishable in the token stream.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "LineTerminator", null);
				patternGroup.TokenId = 3;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("{LineTerminator}"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// A Simple pattern is a literal string; the open parenthesis (token 4) pairs with
				// the close parenthesis group (token 12) defined after the keyword list.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "OpenParenthesis", null);
				patternGroup.TokenId = 4;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("("));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// End Function is token 5, the closing partner of FunctionBegin's token 2; like
				// FunctionBegin, it accepts any run of whitespace between End and Function.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "FunctionEnd", classificationTypeProvider.Functions);
				patternGroup.TokenId = 5;
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"\bEnd+{Whitespace}+Function\b"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// Unlike the regular End Function pattern, this Simple literal requires exactly
				// one space between End and Sub, so End followed by two spaces and Sub does not
				// match this group.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "SubEnd", classificationTypeProvider.Functions);
				patternGroup.TokenId = 6;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("End Sub"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// SubExit and FunctionExit both use token ID 17, the same ID as the Keyword group,
				// so by token ID alone Exit Sub and Exit Function look the same as any keyword.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "SubExit", classificationTypeProvider.Functions);
				patternGroup.TokenId = 17;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Exit Sub"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "FunctionExit", classificationTypeProvider.Functions);
				patternGroup.TokenId = 17;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Exit Function"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// The block markers form begin and end pairs by token ID: Function 2 and 5, Sub 11
				// and 6, With 10 and 7, Select Case 8 and 9.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "WithEnd", classificationTypeProvider.Functions);
				patternGroup.TokenId = 7;
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"\bEnd+{Whitespace}+With\b"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// These multi-word groups are added ahead of the Keyword group, whose lists also
				// contain End, Exit, Sub, With, Select, Private and Public as single words that
				// would otherwise match only the first word.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "SelectBegin", classificationTypeProvider.Functions);
				patternGroup.TokenId = 8;
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"\bSelect+{Whitespace}+Case\b"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "SelectEnd", classificationTypeProvider.Functions);
				patternGroup.TokenId = 9;
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"\bEnd+{Whitespace}+Select\b"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// \bWith\b only matches With as a whole word, so an identifier such as Without is
				// not taken as the start of a With block.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "WithBegin", classificationTypeProvider.Functions);
				patternGroup.TokenId = 10;
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"\bWith\b"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// The bare \bSub\b pattern would also match the Sub in End Sub or Exit Sub, but
				// those two groups are added earlier and consume the whole phrase from End or
				// Exit; Private Sub and Public Sub here allow only one space.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "SubBegin", classificationTypeProvider.Functions);
				patternGroup.TokenId = 11;
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"\bSub\b"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"\bPrivate Sub\b"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"\bPublic Sub\b"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// One group with token ID 17 collects four word lists; the look-behind rejects a
				// word preceded by a period, so in obj.Date the member name stays an identifier,
				// and the look-ahead needs a non-word character or end of text after the match, so
				// Dimension is not split into Dim plus ension.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "Keyword", classificationTypeProvider.Functions);
				patternGroup.TokenId = 17;
				patternGroup.LookBehindPattern = @"^|[^\.]";
				patternGroup.LookAheadPattern = @"{NonWord}|\z";
				// Each name in this list becomes its own literal pattern in the same keyword
				// group, so adding a name here is enough for it to be tokenized and classified
				// like every other entry.
				foreach (var addMethods in new string[]
					{
						"AddArcPoint",
						"AddCurrentEntToGroup",
						"AddDrillPoint",
						"AddDrillPointToDepth",
						"AskAngle",
						"AskColor",
						"AskExcelNumber",
						"AskExcelString",
						"AskExcelValue",
						"AskForChain",
						"AskForEntity",
						"AskForFileName",
						"AskLevel",
						"AskNumber",
						"AskPoint",
						"AskString",
						"AskValue",
						"AskYesNo",
						"AskYesNoCancel",
						"ChainAll",
						"ChangeMachineType",
						"ClearMenu",
						"ClearMenuAndPrompts",
						"ClearParameters",
						"ClearPromptLines",
						"ClosedOnly",
						"CloseExcelFile",
						"CreateArc",
						"CreateGroup",
						"CreateGroupFromName",
						"CreateLine",
						"CreateObject",
						"CreatePoint",
						"CreateRectangle",
						"CreateRectangleWithFillets",
						"DefineNewTool",
						"DeleteAllSelectedEntities",
						"DeleteEntity",
						"DeleteGroupFromName",
						"DeleteGroupFromNumber",
						"DoBitmapfile",
						"DoMetafile",
						"DoNest",
						"DrillToolExists",
						"EditFile",
						"EditOperationGeometry",
						"EditOperationParameters",
						"EditTool",
						"FitToChains",
						"FitToCorners",
						"FlatChainDepth",
						"FlatChainViewNumber",
						"FormatCurrency",
						"FormatDateTime",
						"FormatNumber",
						"FormatPercent",
						"FormatValue",
						"FreeChains",
						"GetActiveMachine",
						"GetArcData",
						"GetBackGroundColor",
						"GetBlockDrillLibraryName",
						"GetChainFromFile",
						"GetContourOperationSideFromID",
						"GetContourOperationSideFromName",
						"GetCPlaneEqualGView",
						"GetCPlaneNumber",
						"GetCurrentFileName",
						"GetDrillSortMethod",
						"GetDrillToolPtr",
						"GetEntityBits",
						"GetEntityColor",
						"GetEntityEptr",
						"GetEntityLevel",
						"GetEntityStyle",
						"GetEntityType",
						"GetFirstOperationID",
						"GetFirstOperationName",
						"GetGroupCount",
						"GetGroupNameFromNumber",
						"GetGroupNumberFromName",
						"GetGroupTypeFromName",
						"GetGroupTypeFromNumber",
						"GetGViewNumber",
						"GetJobSetupMaterial",
						"GetJobSetupStockOriginX",
						"GetJobSetupStockOriginY",
						"GetJobSetupStockOriginZ",
						"GetJobSetupStockSizeX",
						"GetJobSetupStockSizeY",
						"GetJobSetupStockSizeZ",
						"GetLatheToolLibraryName",
						"GetLevelName",
						"GetLevelNumberFromName",
						"GetLineData",
						"GetLocale",
						"GetMillToolPtr",
						"GetNciMaxZFromOperationID",
						"GetNciMinZFromOperationID",
						"GetNciNameFromOperationID",
						"GetNestedSheetCount",
						"GetNextOperationID",
						"GetNextOperationName",
						"GetObject",
						"GetOperationCount",
						"GetOperationDirtyFromID",
						"GetOperationGroupFromID",
						"GetOperationIDFromSheet",
						"GetOperationLockedFromID",
						"GetOperationNameFromID",
						"GetOperationPostingFromID",
						"GetOperationSelectedFromID",
						"GetOperationToolDisplayFromID",
						"GetOperationTypeFromID",
						"GetOperationTypeFromName",
						"GetPath",
						"GetPathFromExtension",
						"GetPathOfThisScript",
						"GetPointData",
						"GetPostName",
						"GetRectangleData",
						"GetRef",
						"GetToolComment",
						"GetToolCornerRadius",
						"GetToolDiameter",
						"GetToolDiameterOffsetNumber",
						"GetToolFluteLength",
						"GetToolLength",
						"GetToolLengthOffsetNumber",
						"GetToolLibraryName",
						"GetToolName",
						"GetToolNumber",
						"GetToolNumberFromOperationID",
						"GetToolOffsetNumber",
						"GetToolType",
						"GetTPlaneNumber",
						"GetViewCount",
						"ImportFile",
						"ImportNCI",
						"InitParameters",
						"IsArray",
						"IsChainClockwise",
						"IsChainClosed",
						"IsChainFlat",
						"IsDate",
						"IsEmpty",
						"IsNull",
						"IsNumeric",
						"IsObject",
						"MakeBlockDrill",
						"MakeContour",
						"MakeContourWithKnownTool",
						"MakeDrill",
						"MakeDrillWithKnownTool",
						"MakeFilletFromChain",
						"MakeFilletFromTwoCurves",
						"MakeNestedSheetBMP",
						"MakeOperationFromID",
						"MakeOperationFromName",
						"MakePocket",
						"MakePocketWithKnownTool",
						"MarkWindow",
						"MergeMC",
						"MillToolExists",
						"Mirror",
						"MoveForwardOnChain",
						"MoveToNextChain",
						"NewMC",
						"NextDBSearch",
						"OpenExcelFile",
						"OpenMC",
						"ReadDXF",
						"RegenOp",
						"RemoveCurrentEntFromGroup",
						"RepaintScreen",
						"ReverseChain",
						"RewindChains",
						"Rotate",
						"RunChainManager",
						"RunFTCommand",
						"RunMastercamChook",
						"RunMastercamCommand",
						"RunPointManager",
						"RunPost",
						"RunPostAll",
						"RunSetupSheet",
						"SaveExcelFile",
						"SaveMC",
						"SaveMCAs",
						"Scale",
						"SelectAll",
						"SetActiveMachine",
						"SetBackGroundColor",
						"SetBlockDrillLibraryname",
						"SetClearancePlane",
						"SetContourOperationSideFromID",
						"SetContourOperationSideFromName",
						"SetCPlaneEqualGView",
						"SetCPlaneNumber",
						"SetCurrentFileName",
						"SetCurrentGroupFromName",
						"SetCurrentGroupFromNumber",
						"SetDepth",
						"SetDepthCuts",
						"SetDrillBreakThrough",
						"SetDrillJumpHeight",
						"SetDrillSortMethod",
						"SetEntityColor",
						"SetEntityFromEptr",
						"SetEntityLevel",
						"SetEntityStyle",
						"SetEntry",
						"SetExit",
						"SetGroupNameFromNumber",
						"SetGViewNumber",
						"SetLatheToolLibraryname",
						"SetLevelByName",
						"SetLevelByNumber",
						"SetLevelName",
						"SetLevelVisibleByName",
						"SetLevelVisibleByNumber",
						"SetLocale",
						"SetNciNameFromOperationID",
						"SetOperationDirtyFromID",
						"SetOperationGroupFromID",
						"SetOperationLockedFromID",
						"SetOperationPostingFromID",
						"SetOperationSelectedFromID",
						"SetOperationToolDisplayFromID",
						"SetPlaneNormal",
						"SetPostName",
						"SetRetractPlane",
						"SetToolLibraryname",
						"SetTopOfStock",
						"SetTPlaneNormal",
						"SetTPlaneNumber",
						"ShellAndWait",
						"ShowDouble",
						"ShowString",
						"ShowValue",
						"StartDBSearch",
						"Translate",
						"UnlinkCurrentChain",
						"UnselectAll",
						"UnselectEntity",
						"UpdateOperationParameters",
						"WriteDXF",
						"WriteExcelNumber",
						"WriteExcelString",
						"WriteExcelValue",
						"WriteIGES",
						"WriteNumber",
						"WriteString",
						"WriteValue",
						"ZeroPts"
					})
					patternGroup.Patterns.Add(new DynamicLexicalPattern(addMethods));
					
				// VBScript statements and built-in functions go into the same group; because of
				// the look-ahead, CStr matches in CStr(x) but not as the start of a longer
				// identifier such as CStrValue.
				foreach (var addMethods in new string[]
					{
						"Abs",
						"Array",
						"As",
						"Asc",
						"Atn",
						"Call",
						"CBool",
						"CByte",
						"CCur",
						"CDate",
						"CDbl",
						"Chr",
						"CInt",
						"Class",
						"CLng",
						"Const",
						"Cos",
						"CSng",
						"CStr",
						"Date",
						"DateAdd",
						"DateDiff",
						"DatePart",
						"DateSerial",
						"DateValue",
						"Day",
						"Dim",
						"Do",
						"Empty",
						"End",
						"Erase",
						"Error",
						"Eval",
						"Execute",
						"ExecuteGlobal",
						"Exit",
						"Exp",
						"Explicit",
						"Filter",
						"Fix",
						"Get",
						"Goto",
						"Hex",
						"Hour",
						"InStr",
						"InStrRev",
						"Int",
						"Join",
						"LBound",
						"LCase",
						"Left",
						"Len",
						"Let",
						"Local",
						"Log",
						"Loop",
						"LTrim",
						"Mid",
						"Minute",
						"Month",
						"MonthName",
						"MsgBox",
						"New",
						"Next",
						"Nothing",
						"Now",
						"Null",
						"Oct",
						"On",
						"Option",
						"Private",
						"Property",
						"Public",
						"Randomize",
						"ReDim",
						"Replace",
						"Resume",
						"RGB",
						"Right",
						"Rnd",
						"Round",
						"RTrim",
						"ScriptEngine",
						"ScriptEngineBuildVersion",
						"ScriptEngineMajorVersion",
						"ScriptEngineMinorVersion",
						"Second",
						"Set",
						"Sgn",
						"Sin",
						"Space",
						"Split",
						"Sqr",
						"StrComp",
						"String",
						"StrReverse",
						"Sub",
						"Tan",
						"Time",
						"Timer",
						"TimeSerial",
						"TimeValue",
						"To",
						"Trim",
						"TypeName",
						"UBound",
						"UCase",
						"VarType",
						"WeekDay",
						"WeekDayName",
						"Wend",
						"While",
						"With"
					})
					patternGroup.Patterns.Add(new DynamicLexicalPattern(addMethods));
					
				// Control-flow words such as If, Then and ElseIf share token ID 17 and the
				// Functions classification with everything else in this group.
				foreach (var addDelimiters in new string[]
					{
						"Case",
						"Each",
						"Else",
						"ElseIf",
						"For",
						"If",
						"Select",
						"Then"
					})
					patternGroup.Patterns.Add(new DynamicLexicalPattern(addDelimiters));
					
				// Constants are matched without regard to case like the rest of Default, and the
				// look-ahead stops a constant name from matching the beginning of a longer
				// identifier that shares its prefix.
				foreach (var addDelimiters in new string[]
					{
						"MC_ALIVE",
						"MC_APPLEVEL",
						"MC_APPMODULE",
						"MC_APPVERSION",
						"MC_ARCTYPE",
						"MC_ASSOC_ID",
						"MC_BLANKED",
						"MC_CHAINTOL",
						"MC_GROUP",
						"MC_LINETYPE",
						"MC_METRIC",
						"MC_POINTTYPE",
						"MC_RECTTYPE",
						"MC_RESULT",
						"MC_SELECTED",
						"MC_SIMNUMBER",
						"MC_TEMPORARY",
						"MC_TOL",
						"mcAPPLEVEL_1",
						"mcAPPLEVEL_2",
						"mcAPPLEVEL_3",
						"mcAPPLEVEL_ENTRY",
						"mcCCW",
						"mcCHAIN_ALL_NAMED_LEVELS",
						"mcCHAIN_ALL_NUMBERED_LEVELS",
						"mcCHAIN_CCW",
						"mcCHAIN_CW",
						"mcCHAIN_UNCLEAR",
						"mcCOLOR_BLACK",
						"mcCOLOR_BLUE",
						"mcCOLOR_BROWN",
						"mcCOLOR_DARKBLUE",
						"mcCOLOR_DARKGREY",
						"mcCOLOR_DARKRED",
						"mcCOLOR_GREEN",
						"mcCOLOR_LIGHTBLUE",
						"mcCOLOR_LIGHTGREEN",
						"mcCOLOR_LIGHTGREY",
						"mcCOLOR_MAGENTA",
						"mcCOLOR_PURPLE",
						"mcCOLOR_RED",
						"mcCOLOR_TEAL",
						"mcCOLOR_WHITE",
						"mcCOLOR_YELLOW",
						"mcCONSTRUCTION_COLOR_CURRENT",
						"mcCONSTRUCTION_LEVEL_CURRENT",
						"mcCPLANE_3D",
						"mcCUTTER_COMP_LEFT",
						"mcCUTTER_COMP_OFF",
						"mcCUTTER_COMP_RIGHT",
						"mcCUTTER_ROLL_ALL",
						"mcCUTTER_ROLL_NONE",
						"mcCUTTER_ROLL_SHARP",
						"mcCW",
						"mcCW_AND_CCW",
						"mcDESIGN_EXE",
						"mcDRAFT_EXE",
						"mcENTITY_INVALID",
						"mcFILE_ACCESS_BINARY",
						"mcFILE_ACCESS_READ",
						"mcFILE_ACCESS_TEXT",
						"mcFILE_ACCESS_WRITE",
						"mcLATHE_EXE",
						"mcLINESTYLE_CENTER",
						"mcLINESTYLE_HIDDEN",
						"mcLINESTYLE_PHANTOM",
						"mcLINESTYLE_SOLID",
						"mcLINESTYLE_ZBREAK",
						"mcMILL_EXE",
						"mcMSG_CANCEL",
						"mcMSG_NO",
						"mcMSG_YES",
						"mcOPERATION_5AX_CURVE",
						"mcOPERATION_5AX_DRILL",
						"mcOPERATION_5AX_MSURF",
						"mcOPERATION_5AX_ROLLDIE",
						"mcOPERATION_5AX_SWARF",
						"mcOPERATION_CONTOUR",
						"mcOPERATION_DRILL",
						"mcOPERATION_FACE",
						"mcOPERATION_INVALID",
						"mcOPERATION_MERGED_NCI",
						"mcOPERATION_POCKET",
						"mcOPERATION_ROUTER_BLOCK_DRILL",
						"mcOPERATION_ROUTER_CNTR",
						"mcOPERATION_ROUTER_CUTOFF",
						"mcOPERATION_ROUTER_POCK",
						"mcOPERATION_SRF_4AX",
						"mcOPERATION_SRF_FIN_CONSCALOP",
						"mcOPERATION_SRF_FIN_CONTOUR",
						"mcOPERATION_SRF_FIN_FLOWLINE",
						"mcOPERATION_SRF_FIN_LEFTOVER",
						"mcOPERATION_SRF_FIN_PARALLEL",
						"mcOPERATION_SRF_FIN_PENCIL",
						"mcOPERATION_SRF_FIN_PROJECT",
						"mcOPERATION_SRF_FIN_RADIAL",
						"mcOPERATION_SRF_FIN_SHALLOW",
						"mcOPERATION_SRF_FIN_STEEP",
						"mcOPERATION_SRF_FLOW5AX",
						"mcOPERATION_SRF_RGH_CONTOUR",
						"mcOPERATION_SRF_RGH_FLOWLINE",
						"mcOPERATION_SRF_RGH_PARALLEL",
						"mcOPERATION_SRF_RGH_PLUNGE",
						"mcOPERATION_SRF_RGH_POCKET",
						"mcOPERATION_SRF_RGH_PROJECT",
						"mcOPERATION_SRF_RGH_RADIAL",
						"mcPOCKET_CONSTOVERLAPSPIRAL",
						"mcPOCKET_ONEWAY",
						"mcPOCKET_PARSPIRAL",
						"mcPOCKET_PARSPIRAL_CLEANCORNERS",
						"mcPOCKET_TRUESPIRAL",
						"mcPOCKET_ZIGZAG",
						"mcPOINTSTYLE_3DSTAR",
						"mcPOINTSTYLE_CIRCLE",
						"mcPOINTSTYLE_CROSS",
						"mcPOINTSTYLE_DOT",
						"mcPOINTSTYLE_SQUARE",
						"mcPOINTSTYLE_WIRECUT",
						"mcPOINTSTYLE_WIRETHREAD",
						"mcPOINTSTYLE_X",
						"mcROUTER_EXE",
						"mcSORT_INVALID",
						"mcSORT_PP",
						"mcSORT_XmYm",
						"mcSORT_XmYp",
						"mcSORT_XpYm",
						"mcSORT_XpYp",
						"mcSORT_XzmYm",
						"mcSORT_XzmYp",
						"mcSORT_XzpYm",
						"mcSORT_XzpYp",
						"mcSORT_YmXm",
						"mcSORT_YmXp",
						"mcSORT_YpXm",
						"mcSORT_YpXp",
						"mcSORT_YzmXm",
						"mcSORT_YzmXp",
						"mcSORT_YzpXm",
						"mcSORT_YzpXp",
						"mcTOOL_BALL",
						"mcTOOL_BORINGBAR",
						"mcTOOL_BULL",
						"mcTOOL_CENTERDRILL",
						"mcTOOL_COUNTERBORE",
						"mcTOOL_COUNTERSINK",
						"mcTOOL_DRILL",
						"mcTOOL_FLAT",
						"mcTOOL_LHTAP",
						"mcTOOL_REAMER",
						"mcTOOL_RHTAP",
						"mcTOOL_SPOTDRILL",
						"mcTOOL_UNKNOWN",
						"mcTPLANE_OFF",
						"mcVIEW_BACK",
						"mcVIEW_BOTTOM",
						"mcVIEW_FRONT",
						"mcVIEW_ISO",
						"mcVIEW_LSIDE",
						"mcVIEW_SIDE",
						"mcVIEW_TOP",
						"mcWINDOW_INSIDE",
						"mcWINDOW_INSIDE_INTR",
						"mcWINDOW_INTERSECT",
						"mcWINDOW_OUT",
						"mcWINDOW_OUT_INTR",
						"mcWIRE_EXE"
					})
					patternGroup.Patterns.Add(new DynamicLexicalPattern(addDelimiters));
					
				// The look-ahead matters most for these short names: mcAr only becomes a keyword
				// when a non-word character or the end of text follows, not when it begins a
				// longer identifier.
				foreach (var addSimpleKeywords in new string[]
					{
						"mcAr",
						"mcDepthCuts",
						"mcLeads",
						"mcOverride",
						"mcPt",
						"mcRe",
						"mcLn"
					})
					patternGroup.Patterns.Add(new DynamicLexicalPattern(addSimpleKeywords));
					// The foreach above has no braces, so its body is only the Add call; this line
					// and the next run once after all four lists are loaded, setting again the
					// case sensitivity already set for Default and then registering the finished
					// keyword group.
					state.DefaultCaseSensitivity = CaseSensitivity.Insensitive;
					state.LexicalPatternGroups.Add(patternGroup);
					
				// The close parenthesis gets token ID 12, the closing partner of the open
				// parenthesis token 4, and like it has no classification.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "CloseParenthesis", null);
				patternGroup.TokenId = 12;
				patternGroup.Patterns.Add(new DynamicLexicalPattern(")"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// Period and comma share token ID 13 with a null classification; the period is
				// also what the keyword look-behind patterns test for to recognize member access.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "Punctuation", null);
				patternGroup.TokenId = 13;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("."));
				patternGroup.Patterns.Add(new DynamicLexicalPattern(","));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// Native type names use the same look-behind and look-ahead as the keyword group,
				// so Integer is matched in As Integer but not inside IntegerValue or after a
				// period.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "NativeType", classificationTypeProvider.Functions);
				patternGroup.TokenId = 14;
				patternGroup.LookBehindPattern = @"^|[^\.]";
				patternGroup.LookAheadPattern = @"{NonWord}|\z";
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Boolean"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Byte"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Currency"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Date"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Double"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Integer"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Long"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Object"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Single"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("String"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Time"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// True and False get their own token ID 15 while sharing the Functions
				// classification with the keywords.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "Boolean", classificationTypeProvider.Functions);
				patternGroup.TokenId = 15;
				patternGroup.LookBehindPattern = @"^|[^\.]";
				patternGroup.LookAheadPattern = @"{NonWord}|\z";
				patternGroup.Patterns.Add(new DynamicLexicalPattern("False"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("True"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// The look-ahead keeps short operator words from matching the start of
				// identifiers: in Order, Or is followed by d, a word character, so the whole word
				// falls through to Identifier instead.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "OperatorKeyword", classificationTypeProvider.Functions);
				patternGroup.TokenId = 16;
				patternGroup.LookBehindPattern = @"^|[^\.]";
				patternGroup.LookAheadPattern = @"{NonWord}|\z";
				patternGroup.Patterns.Add(new DynamicLexicalPattern("And"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Eqv"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Imp"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Is"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Mod"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Not"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Or"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("Xor"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// An identifier starts with an underscore or a letter followed by any word
				// characters, so _count1 and x2 match; this pattern also matches every keyword,
				// which is why all keyword groups are added before it.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "Identifier", classificationTypeProvider.Identifier);
				patternGroup.TokenId = 18;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("(_ | {Alpha})({Word})*"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// The two-character operators <= and <> are listed ahead of <, and >= ahead of >;
				// the C# string "\\" is a single backslash, and & here is the concatenation
				// operator.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "Operator", classificationTypeProvider.Operator);
				patternGroup.TokenId = 19;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("&"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("*"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("+"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("-"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("/"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("<="));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("<>"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("<"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("="));
				patternGroup.Patterns.Add(new DynamicLexicalPattern(">="));
				patternGroup.Patterns.Add(new DynamicLexicalPattern(">"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("\\"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern("^"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// The first pattern takes a fraction with optional exponent, so .5, 3.25 and
				// 1.5E-3 match; the second takes an integer with a required exponent such as 12E3;
				// this group precedes IntegerNumber because {Digit}+ alone would stop at 1 in 1.5,
				// the period satisfying its non-word look-ahead.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "RealNumber", classificationTypeProvider.Number);
				patternGroup.TokenId = 20;
				patternGroup.LookAheadPattern = @"{NonWord}|\z";
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"{Digit}* \. {Digit}+ ([Ee] [\+\-]? {Digit}+)?"));
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"{Digit}+ [Ee] [\+\-]? {Digit}+"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// Plain digit runs such as 42 become token 21; the look-ahead rejects 42abc, which
				// is not a number token.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "IntegerNumber", classificationTypeProvider.Number);
				patternGroup.TokenId = 21;
				patternGroup.LookAheadPattern = @"{NonWord}|\z";
				patternGroup.Patterns.Add(new DynamicLexicalPattern("{Digit}+"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// Hex literals start with an ampersand and an H in either case, so &H1F and &hff
				// both match; all three number groups share the Number classification but keep
				// distinct token IDs.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "HexIntegerNumber", classificationTypeProvider.Number);
				patternGroup.TokenId = 22;
				patternGroup.LookAheadPattern = @"{NonWord}|\z";
				patternGroup.Patterns.Add(new DynamicLexicalPattern("& [hH] {HexDigit}+"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// ----------------------------------
				// String
				// ----------------------------------
				state = lexicalStates["String"];
				// Inside a string, any text no group matches gets this classification, token ID 25
				// and the key StringText.
				state.DefaultClassificationType = classificationTypeProvider.String;
				state.DefaultTokenId = 25;
				state.DefaultTokenKey = "StringText";
				
				// The scope is what makes String reachable: its start group is tried from Default
				// as a child state, and its end group returns the lexer to Default.
				var scope = new DynamicLexicalScope();
				state.LexicalScopes.Add(scope);
				
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "StringStartDelimiter", null);
				patternGroup.TokenId = 26;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("\""));
				scope.StartLexicalPatternGroup = patternGroup;
				
				// The scope ends at a closing quote or at a line feed, so an unterminated string
				// such as x = "abc stops at the end of its line instead of swallowing the lines
				// after it.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "StringEndDelimiter", null);
				patternGroup.TokenId = 27;
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"[\""\n]"));
				scope.EndLexicalPatternGroup = patternGroup;
				
				// A doubled quote is the VBScript way to write a quote inside a string, and it has
				// its own token ID 28 so it is kept apart from the ordinary text tokens.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "StringEscapedCharacter", null);
				patternGroup.TokenId = 28;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("\"\""));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// String text is any run of characters other than a quote or line feed, with the
				// same token ID 25 as the state's default token.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "StringText", null);
				patternGroup.TokenId = 25;
				patternGroup.Patterns.Add(new DynamicLexicalPattern(@"[^\""\n]+"));
				state.LexicalPatternGroups.Add(patternGroup);
				
				// ----------------------------------
				// Comment
				// ----------------------------------
				state = lexicalStates["Comment"];
				// Comment text not matched by a group falls back to this classification, token ID
				// 29 and the key CommentText.
				state.DefaultClassificationType = classificationTypeProvider.Comment;
				state.DefaultTokenId = 29;
				state.DefaultTokenKey = "CommentText";
				
				// The first comment scope opens at an apostrophe and closes at the next line end,
				// so a comment can follow code on the same line, as in x = 1 ' note.
				scope = new DynamicLexicalScope();
				state.LexicalScopes.Add(scope);
				
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "CommentStartDelimiter", null);
				patternGroup.TokenId = 30;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("'"));
				scope.StartLexicalPatternGroup = patternGroup;
				
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "CommentEndDelimiter", null);
				patternGroup.TokenId = 31;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("{LineTerminator}"));
				scope.EndLexicalPatternGroup = patternGroup;
				
				// A second scope lets the Comment state also be entered through the REM keyword;
				// each scope has its own start group, and both end at a line end.
				scope = new DynamicLexicalScope();
				state.LexicalScopes.Add(scope);
				
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Simple, "CommentStartDelimiter", null);
				patternGroup.TokenId = 30;
				// The same look-behind and look-ahead as the keywords apply, so REM inside REMARK
				// or after a period, as in obj.REM, does not start a comment.
				patternGroup.LookBehindPattern = @"^|[^\.]";
				patternGroup.LookAheadPattern = @"{NonWord}|\z";
				patternGroup.Patterns.Add(new DynamicLexicalPattern("REM"));
				scope.StartLexicalPatternGroup = patternGroup;
				
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "CommentEndDelimiter", null);
				patternGroup.TokenId = 31;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("{LineTerminator}"));
				scope.EndLexicalPatternGroup = patternGroup;
				
				// The comment body is taken as one run of every character up to the line
				// terminator, which is then matched by the scope's end group and closes the
				// comment.
				patternGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regular, "CommentText", null);
				patternGroup.TokenId = 29;
				patternGroup.Patterns.Add(new DynamicLexicalPattern("{NonLineTerminator}+"));
				state.LexicalPatternGroups.Add(patternGroup);
		}
	}
}

#pragma warning restore 1591
