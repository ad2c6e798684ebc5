using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using Editor.Common.SyntaxLanguages.NC.Adornments;
using Editor.Common.SyntaxLanguages.NC.Lexer;
using Editor.Common.SyntaxLanguages.NC.Parser;
using Editor.Common.SyntaxLanguages.NC.Taggers;
using Editor.NCConfiguration;
using System;

namespace Editor.Common.SyntaxLanguages.NC
{
	/// <summary>
	/// A language for NC. We follow the pattern used by ActiproSoftware's CSharpSyntaxLanguage
	/// with the addition of being able to track state change in evolution in one quasi immutable
	/// component, the NCConfiguration. This component is the one and only place where all the
	/// small context that modify the syntax of our NC language are grouped. We made sure that the
	/// configuration is an imutable object, meaning any change in evolution will result in a 
	/// new instance bieng created. Everything should be derived from this class in order to track
	/// changes effectively.
	/// </summary>
	public class NCSyntaxLanguage : SyntaxLanguageBase
	{
		private readonly NCClassificationTypeProvider classificationTypeProvider;
		private readonly NCLexer nclexer;
		private NCConfiguration.NCConfiguration ncconfiguration;

		/// <summary>
		/// Registers the NC lexer, taggers, parser, line commenter and sync-point adornments, with
		/// classification styles of the language's own; the patterns are those of a default
		/// configuration until <see cref="UpdateFromNCConfiguration"/> is called.
		/// </summary>
		public NCSyntaxLanguage()
			: base("NC")
		{
			classificationTypeProvider = new NCClassificationTypeProvider(new HighlightingStyleRegistry());
			classificationTypeProvider.RegisterAll();
			nclexer = new NCLexer(classificationTypeProvider);
			ncconfiguration = new NCConfiguration.NCConfiguration();
			ExtentAddressCharacters = new System.Collections.Generic.Dictionary<IParseTarget, System.Collections.Generic.IEnumerable<string>>();

			this.RegisterService<ILexer>(nclexer);
			RegisterService(typeof(NCTokenTaggerProvider), new NCTokenTaggerProvider(classificationTypeProvider));
			RegisterService(typeof(SyncPointTagger), new CodeDocumentTaggerProvider<SyncPointTagger>(document => new SyncPointTagger(document)));
			RegisterService(typeof(ToolChangeIndicatorTagger), new CodeDocumentTaggerProvider<ToolChangeIndicatorTagger>(document => new ToolChangeIndicatorTagger(document)));
			RegisterService(typeof(SyncPointIntraLineTagger), new TextViewTaggerProvider<SyncPointIntraLineTagger>(view => new SyncPointIntraLineTagger(view)));
			this.RegisterService<IParser>(new NCParser());
			this.RegisterLineCommenter(new NCLineBasedCommenter());

			var registry = classificationTypeProvider.Registry;
			RegisterService(typeof(SyncPointConnectionLineAdornmentManager), new DelegatingAdornmentManagerFactory<SyncPointConnectionLineAdornmentManager>(
				view => new SyncPointConnectionLineAdornmentManager(view, registry[classificationTypeProvider.SyncPointConnectionLine])));
			RegisterService(typeof(SyncPointMultiStreamLineHighlightAdornmentManager), new DelegatingAdornmentManagerFactory<SyncPointMultiStreamLineHighlightAdornmentManager>(
				view => new SyncPointMultiStreamLineHighlightAdornmentManager(view, registry[classificationTypeProvider.SyncPointMultiStreamLineHighlight])));
			RegisterService(typeof(SyncPointIntraLineAdornmentManager), new DelegatingAdornmentManagerFactory<SyncPointIntraLineAdornmentManager>(
				view => new SyncPointIntraLineAdornmentManager(view)));
		}

		public CommandPattern SyncPointPattern => ncconfiguration.SyncPointPattern;

		public System.Collections.Generic.Dictionary<IParseTarget, System.Collections.Generic.IEnumerable<string>> ExtentAddressCharacters { get; }
		public CommandPattern CommentPattern => ncconfiguration.GetCommentPattern();

		public void UpdateFromNCConfiguration(NCConfiguration.NCConfiguration configuration)
		{
			if (configuration == null)
				throw new ArgumentNullException(nameof(configuration));

			// Stores a copy, so later changes to the caller's instance do not alter the patterns
			// this language reports.
			ncconfiguration = new NCConfiguration.NCConfiguration(configuration);

			// Assumes the registered line commenter is an NCLineBasedCommenter; any other
			// ILineCommenter makes this cast throw InvalidCastException.
			NCLineBasedCommenter ncLineBasedCommenter = (NCLineBasedCommenter)GetService<ILineCommenter>();
			ncLineBasedCommenter.StartDelimiter = configuration.CommentStart;
			ncLineBasedCommenter.EndDelimiter = configuration.CommentEnd;

			// Runs after the commenter update, so both comment toggling and lexing use the same
			// delimiters once this returns.
			UpdateLexerFromNcConfiguration(configuration);
		}

		public string GetNCConfigurationCommentStart() => ncconfiguration.CommentStart;

		public override IHighlightingStyleRegistry GetHighlightingStyleRegistry()
		{
			return classificationTypeProvider.Registry;
		}

		private void UpdateLexerFromNcConfiguration(NCConfiguration.NCConfiguration configuration)
		{
			// Batching the edits means the lexer sees every replaced pattern as one change rather
			// than a partly updated state per scope.
			using (nclexer.CreateChangeBatch())
			{
				foreach (DynamicLexicalState lexicalState in nclexer.LexicalStates)
				{
					string stateKey = lexicalState.Key;
					switch (stateKey)
					{
						// Matched by state key; a state with any other key keeps its existing
						// patterns.
						case "SingleLineComment":
							{
								// A comment ends at the configuration's comment end, when it
								// has one, or at the line end; its text stops before either.
								string commentEnd = string.IsNullOrEmpty(configuration.CommentEnd)
									? @"\n"
									: System.Text.RegularExpressions.Regex.Escape(configuration.CommentEnd) + @"|\n";
								foreach (DynamicLexicalScope lexicalScope in lexicalState.LexicalScopes)
								{
									if (lexicalScope.StartLexicalPatternGroup.TokenKey == "SingleLineCommentStartDelimiter")
									{
										// Comment delimiters are always treated as literal text,
										// never as regular expressions.
										ReplacePattern(lexicalScope.StartLexicalPatternGroup,
											new CommandPattern(configuration.CommentStart, false));
									}

									if (lexicalScope.EndLexicalPatternGroup.TokenKey == "SingleLineCommentEndDelimiter")
									{
										ReplacePattern(lexicalScope.EndLexicalPatternGroup,
											new CommandPattern(commentEnd, true));
									}
								}

								foreach (DynamicLexicalPatternGroup lexicalPatternGroup in lexicalState.LexicalPatternGroups)
								{
									if (lexicalPatternGroup.TokenKey == "SingleLineCommentText")
									{
										ReplacePattern(lexicalPatternGroup,
											new CommandPattern("(?:(?!" + commentEnd + ").)+", true));
									}
								}

								break;
							}
						case "Default":
							{
								foreach (DynamicLexicalPatternGroup lexicalPatternGroup in lexicalState.LexicalPatternGroups)
								{
									if (lexicalPatternGroup.TokenKey == "SyncPoint")
									{
										// Unlike the comment delimiters, the sync point pattern
										// may be a regex, as its IsRegex flag decides.
										ReplacePattern(lexicalPatternGroup, configuration.SyncPointPattern);
									}
								}

								break;
							}

					}
				}

				// Replaces all patterns of the group with a single one, so any extra patterns
				// defined for the group are dropped.
				void ReplacePattern(DynamicLexicalPatternGroup patternGroup, CommandPattern pattern)
				{
					// The pattern type must match the new text, or explicit text would be read as
					// a regex or the reverse.
					patternGroup.PatternType = pattern.IsRegex
						? DynamicLexicalPatternType.Regex
						: DynamicLexicalPatternType.Explicit;
					patternGroup.Patterns.Clear();
					patternGroup.Patterns.Add(new DynamicLexicalPattern(pattern.Text));
				}
			}
		}
	}
}
