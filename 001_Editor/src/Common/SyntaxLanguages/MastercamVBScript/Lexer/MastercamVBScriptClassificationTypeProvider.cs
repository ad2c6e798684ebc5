/*
 * Supplies the eight classification types a script-language lexer tags tokens with, each paired
 * with a highlighting style in an Actipro highlighting style registry. Each property resolves its
 * type lazily on first read: it looks the key up in the registry and only creates and registers a
 * new type with a default style when none is found. Later reads return the cached instance.
 * RegisterAll reads every property at once, so calling it up front puts all eight keys into the
 * registry before any highlighting happens.
 */
namespace Editor.Common.SyntaxLanguages.MastercamVBScript.Lexer
{
	using System.Collections.Generic;
	using System.Windows.Controls;
	using System.Windows.Media;
	using ActiproSoftware.Text;
	using ActiproSoftware.Text.Implementation;
	using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
	using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;

		public class MastercamVBScriptClassificationTypeProvider : IMastercamVBScriptClassificationTypeProvider
		{
			/// <summary>
			/// Set once in the constructor; every lookup and registration in the properties goes
			/// through this registry.
			/// </summary>
			private readonly IHighlightingStyleRegistry registryValue;
			/// <summary>
			/// Each of these cache fields stays null until its property is first read, then holds
			/// the instance returned from then on.
			/// </summary>
			private IClassificationType commentValue;
			private IClassificationType functionsValue;
			private IClassificationType identifierValue;
			private IClassificationType keywordValue;
			private IClassificationType numberValue;
			private IClassificationType operatorValue;
			private IClassificationType preprocessorKeywordValue;
			private IClassificationType stringValue;

			/// <summary>
			/// Passes null so the other constructor picks the ambient registry.
			/// </summary>
			public MastercamVBScriptClassificationTypeProvider()
				: this(null)
			{
			}

			public MastercamVBScriptClassificationTypeProvider(IHighlightingStyleRegistry targetRegistry)
			{
				// A null argument falls back to the shared ambient registry, so a second provider
				// built this way finds the types the first one registered instead of creating new
				// ones.
				this.registryValue = targetRegistry ?? AmbientHighlightingStyleRegistry.Instance;
			}

			public IClassificationType Comment
			{
				get
				{
					if (this.commentValue == null)
					{
						// Get an existing registered classification type or create and register it

						this.commentValue = this.registryValue.GetClassificationType("Comment");
						// A new type is created only when the registry has nothing under
						// "Comment". An already registered type keeps its own style, so the green
						// below is only a default.
						if (this.commentValue == null)
						{
							this.commentValue = new ClassificationType("Comment", MastercamVBScriptClassificationTypeProviderStrings.IClassificationTypeComment);
							// ARGB (255, 0x26, 0xa0, 0x26) is opaque with red 38, green 160, blue
							// 38.
							this.registryValue.Register(this.commentValue, new HighlightingStyle(
								Color.FromArgb(255, 0x26, 0xa0, 0x26),
								null,
								null,
								null
							));
						}
					}

					return this.commentValue;
				}
			}
			public IClassificationType Functions
			{
				get
				{
					if (this.functionsValue == null)
					{
						// Get an existing registered classification type or create and register it

						this.functionsValue = this.registryValue.GetClassificationType("Functions");
						if (this.functionsValue == null)
						{
							this.functionsValue = new ClassificationType("Functions", MastercamVBScriptClassificationTypeProviderStrings.IClassificationTypeFunctions);
							// This is the same opaque blue (0, 0, 255) used for Keyword and
							// PreprocessorKeyword, so these three categories look alike by
							// default.
							this.registryValue.Register(this.functionsValue, new HighlightingStyle(
								Color.FromArgb(255, 0x00, 0x00, 0xff),
								null,
								null,
								null
							));
						}
					}

					return this.functionsValue;
				}
			}
			public IClassificationType Identifier
			{
				get
				{
					if (this.identifierValue == null)
					{
						// Get an existing registered classification type or create and register it

						this.identifierValue = this.registryValue.GetClassificationType("Identifier");
						if (this.identifierValue == null)
						{
							this.identifierValue = new ClassificationType("Identifier", MastercamVBScriptClassificationTypeProviderStrings.IClassificationTypeIdentifier);
							// Registered with a style that sets no colour, unlike the coloured
							// categories.
							this.registryValue.Register(this.identifierValue, new HighlightingStyle(
							));
						}
					}

					return this.identifierValue;
				}
			}
			public IClassificationType Keyword
			{
				get
				{
					if (this.keywordValue == null)
					{
						// Get an existing registered classification type or create and register it

						this.keywordValue = this.registryValue.GetClassificationType("Keyword");
						if (this.keywordValue == null)
						{
							this.keywordValue = new ClassificationType("Keyword", MastercamVBScriptClassificationTypeProviderStrings.IClassificationTypeKeyword);
							this.registryValue.Register(this.keywordValue, new HighlightingStyle(
								Color.FromArgb(255, 0x00, 0x00, 0xff),
								null,
								null,
								null
							));
						}
					}

					return this.keywordValue;
				}
			}
			public IClassificationType Number
			{
				get
				{
					if (this.numberValue == null)
					{
						// Get an existing registered classification type or create and register it

						this.numberValue = this.registryValue.GetClassificationType("Number");
						if (this.numberValue == null)
						{
							this.numberValue = new ClassificationType("Number", MastercamVBScriptClassificationTypeProviderStrings.IClassificationTypeNumber);
							// Like Identifier, Number gets a style with no colour set.
							this.registryValue.Register(this.numberValue, new HighlightingStyle(
							));
						}
					}

					return this.numberValue;
				}
			}
			public IClassificationType Operator
			{
				get
				{
					if (this.operatorValue == null)
					{
						// Get an existing registered classification type or create and register it

						this.operatorValue = this.registryValue.GetClassificationType("Operator");
						if (this.operatorValue == null)
						{
							this.operatorValue = new ClassificationType("Operator", MastercamVBScriptClassificationTypeProviderStrings.IClassificationTypeOperator);
							// Operator is also registered without a colour.
							this.registryValue.Register(this.operatorValue, new HighlightingStyle(
							));
						}
					}

					return this.operatorValue;
				}
			}
			public IClassificationType PreprocessorKeyword
			{
				get
				{
					if (this.preprocessorKeywordValue == null)
					{
						// Get an existing registered classification type or create and register it

						this.preprocessorKeywordValue = this.registryValue.GetClassificationType("PreprocessorKeyword");
						if (this.preprocessorKeywordValue == null)
						{
							this.preprocessorKeywordValue = new ClassificationType("PreprocessorKeyword", MastercamVBScriptClassificationTypeProviderStrings.IClassificationTypePreprocessorKeyword);
							// Preprocessor keywords get the same blue as ordinary keywords unless
							// the registry already held a style for this key.
							this.registryValue.Register(this.preprocessorKeywordValue, new HighlightingStyle(
								Color.FromArgb(255, 0x00, 0x00, 0xff),
								null,
								null,
								null
							));
						}
					}

					return this.preprocessorKeywordValue;
				}
			}
			public IClassificationType String
			{
				get
				{
					if (this.stringValue == null)
					{
						// Get an existing registered classification type or create and register it

						this.stringValue = this.registryValue.GetClassificationType("String");
						if (this.stringValue == null)
						{
							this.stringValue = new ClassificationType("String", MastercamVBScriptClassificationTypeProviderStrings.IClassificationTypeString);
							// ARGB (255, 0x80, 0x00, 0x00) is opaque red 128 with no green or
							// blue, a dark red.
							this.registryValue.Register(this.stringValue, new HighlightingStyle(
								Color.FromArgb(255, 0x80, 0x00, 0x00),
								null,
								null,
								null
							));
						}
					}

					return this.stringValue;
				}
			}

			/// <summary>
			/// Exposes the registry the types were registered in, which is the ambient instance
			/// when none was passed.
			/// </summary>
			public IHighlightingStyleRegistry Registry
			{
				get
				{
					return this.registryValue;
				}
			}

			/// <summary>
			/// Each property read triggers its get-or-register step in array order. A repeated call
			/// builds a new array but registers nothing more, because the fields are already
			/// cached.
			/// </summary>
			public IEnumerable<IClassificationType> RegisterAll()
			{
				return new IClassificationType[] { Comment, Functions, Identifier, Keyword, Number, Operator, PreprocessorKeyword, String };
			}
		}
}
