namespace Editor.Common.SyntaxLanguages.MPNET.Lexer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using ActiproSoftware.Text;
    using ActiproSoftware.Text.Implementation;
    using ActiproSoftware.Windows.Controls.Rendering;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
    using System.Windows.Media;

	[GeneratedCode("LanguageDesigner", "13.1.582.0")]
	public class PostClassificationTypeProvider : IPostClassificationTypeProvider
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="PostClassificationTypeProvider"/> class.
		/// </summary>
		public PostClassificationTypeProvider() : this(null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PostClassificationTypeProvider"/> class.
		/// </summary>
		public PostClassificationTypeProvider(IHighlightingStyleRegistry targetRegistry)
		{
			this.registryValue = targetRegistry ?? AmbientHighlightingStyleRegistry.Instance;
		}

		/// <summary>
		/// Gets the Comment classification type.
		/// </summary>
		public IClassificationType Comment
		{
			get
			{
				if (this.commentValue == null)
				{
					this.commentValue = this.registryValue.GetClassificationType(ClassificationTypeNames.Comment);
					if (this.commentValue == null)
					{
						this.commentValue = new ClassificationType(ClassificationTypeNames.Comment, PostClassificationTypeProviderStrings.IClassificationTypeComment);
						this.registryValue.Register(this.commentValue, new HighlightingStyle(Color.FromArgb(255, 0, 128, 0), null, null, true, LineKind.None));
					}
				}
				return this.commentValue;
			}
		}

		/// <summary>
		/// Gets the Delimiter classification type.
		/// </summary>
		public IClassificationType Delimiter
		{
			get
			{
				if (this.delimiterValue == null)
				{
					this.delimiterValue = this.registryValue.GetClassificationType(ClassificationTypeNames.Delimiter);
					if (this.delimiterValue == null)
					{
						this.delimiterValue = new ClassificationType(ClassificationTypeNames.Delimiter, PostClassificationTypeProviderStrings.IClassificationTypeDelimiter);
						this.registryValue.Register(this.delimiterValue, new HighlightingStyle(Color.FromArgb(255, 19, 180, 4), null, null, null, LineKind.None));
					}
				}
				return this.delimiterValue;
			}
		}

		/// <summary>
		/// Gets the Identifier classification type.
		/// </summary>
		public IClassificationType Identifier
		{
			get
			{
				if (this.identifierValue == null)
				{
					this.identifierValue = this.registryValue.GetClassificationType(ClassificationTypeNames.Identifier);
					if (this.identifierValue == null)
					{
						this.identifierValue = new ClassificationType(ClassificationTypeNames.Identifier, PostClassificationTypeProviderStrings.IClassificationTypeIdentifier);
						this.registryValue.Register(this.identifierValue, new HighlightingStyle(Color.FromArgb(255, 77, 107, 122), null, null, null, LineKind.None));
					}
				}
				return this.identifierValue;
			}
		}

		/// <summary>
		/// Gets the KeywordIndexer classification type.
		/// </summary>
		public IClassificationType KeywordIndexer
		{
			get
			{
				if (this.indexerValue == null)
				{
					this.indexerValue = this.registryValue.GetClassificationType("KeywordIndexer");
					if (this.indexerValue == null)
					{
						this.indexerValue = new ClassificationType("KeywordIndexer", PostClassificationTypeProviderStrings.IClassificationTypeIndexer);
						this.registryValue.Register(this.indexerValue, new HighlightingStyle(Color.FromArgb(255, 62, 196, 105), null, true, null, LineKind.None));
					}
				}
				return this.indexerValue;
			}
		}

		/// <summary>
		/// Gets the KeywordLine classification type.
		/// </summary>
		public IClassificationType KeywordLine
		{
			get
			{
				if (this.keywordValue == null)
				{
					this.keywordValue = this.registryValue.GetClassificationType("KeywordLine");
					if (this.keywordValue == null)
					{
						this.keywordValue = new ClassificationType("KeywordLine", PostClassificationTypeProviderStrings.IClassificationTypeKeywordLine);
						this.registryValue.Register(this.keywordValue, new HighlightingStyle(Color.FromArgb(255, 0, 0, 255), null, true, null, LineKind.None));
					}
				}
				return this.keywordValue;
			}
		}

		/// <summary>
		/// Gets the KeywordOperator classification type.
		/// </summary>
		public IClassificationType KeywordOperator
		{
			get
			{
				if (this.keywordOperatorValue == null)
				{
					this.keywordOperatorValue = this.registryValue.GetClassificationType("KeywordOperator");
					if (this.keywordOperatorValue == null)
					{
						this.keywordOperatorValue = new ClassificationType("KeywordOperator", PostClassificationTypeProviderStrings.IClassificationTypeKeywordOperator);
						this.registryValue.Register(this.keywordOperatorValue, new HighlightingStyle(Color.FromArgb(255, 79, 62, 235), null, null, null, LineKind.None));
					}
				}
				return this.keywordOperatorValue;
			}
		}

		/// <summary>
		/// Gets the KeywordPostBlockStart classification type.
		/// </summary>
		public IClassificationType KeywordPostBlockStart
		{
			get
			{
				if (this.keywordPostBlockStartValue == null)
				{
					this.keywordPostBlockStartValue = this.registryValue.GetClassificationType("KeywordPostBlockStart");
					if (this.keywordPostBlockStartValue == null)
					{
						this.keywordPostBlockStartValue = new ClassificationType("KeywordPostBlockStart", PostClassificationTypeProviderStrings.IClassificationTypeKeywordPostBlockStart);
						this.registryValue.Register(this.keywordPostBlockStartValue, new HighlightingStyle(Color.FromArgb(255, 0, 0, 255), null, true, null, LineKind.None));
					}
				}
				return this.keywordPostBlockStartValue;
			}
		}

		/// <summary>
		/// Gets the KeywordOutputCallBackStart classification type.
		/// </summary>
		public IClassificationType KeywordOutputCallBackStart
		{
			get
			{
				if (this.keywordOutputCallBackStartValue == null)
				{
					this.keywordOutputCallBackStartValue = this.registryValue.GetClassificationType("KeywordOutputCallBackStart");
					if (this.keywordOutputCallBackStartValue == null)
					{
						this.keywordOutputCallBackStartValue = new ClassificationType("KeywordOutputCallBackStart", PostClassificationTypeProviderStrings.IClassificationTypeKeywordOutputCallBackStart);
						this.registryValue.Register(this.keywordOutputCallBackStartValue, new HighlightingStyle(Color.FromArgb(255, 0, 0, 255), null, true, null, LineKind.None));
					}
				}
				return this.keywordOutputCallBackStartValue;
			}
		}

		/// <summary>
		/// Gets the KeywordSetCallBackStart classification type.
		/// </summary>
		public IClassificationType KeywordSetCallBackStart
		{
			get
			{
				if (this.keywordSetCallBackStartValue == null)
				{
					this.keywordSetCallBackStartValue = this.registryValue.GetClassificationType("KeywordSetCallBackStart");
					if (this.keywordSetCallBackStartValue == null)
					{
						this.keywordSetCallBackStartValue = new ClassificationType("KeywordSetCallBackStart", PostClassificationTypeProviderStrings.IClassificationTypeKeywordSetCallBackStart);
						this.registryValue.Register(this.keywordSetCallBackStartValue, new HighlightingStyle(Color.FromArgb(255, 0, 0, 255), null, true, null, LineKind.None));
					}
				}
				return this.keywordSetCallBackStartValue;
			}
		}

		/// <summary>
		/// Gets the KeywordMachineLayerStart classification type.
		/// </summary>
		public IClassificationType KeywordMachineLayerStart
		{
			get
			{
				if (this.keywordMachineLayerStartValue == null)
				{
					this.keywordMachineLayerStartValue = this.registryValue.GetClassificationType("KeywordMachineLayerStart");
					if (this.keywordMachineLayerStartValue == null)
					{
						this.keywordMachineLayerStartValue = new ClassificationType("KeywordMachineLayerStart", PostClassificationTypeProviderStrings.IClassificationTypeKeywordMachineLayerStart);
						this.registryValue.Register(this.keywordMachineLayerStartValue, new HighlightingStyle(Color.FromArgb(255, 0, 0, 255), null, true, null, LineKind.None));
					}
				}
				return this.keywordMachineLayerStartValue;
			}
		}

		/// <summary>
		/// Gets the KeywordBlockEnd classification type.
		/// </summary>
		public IClassificationType KeywordBlockEnd
		{
			get
			{
				if (this.keywordBlockEndValue == null)
				{
					this.keywordBlockEndValue = this.registryValue.GetClassificationType("KeywordBlockEnd");
					if (this.keywordBlockEndValue == null)
					{
						this.keywordBlockEndValue = new ClassificationType("KeywordBlockEnd", PostClassificationTypeProviderStrings.IClassificationTypeKeywordBlockEnd);
						this.registryValue.Register(this.keywordBlockEndValue, new HighlightingStyle(Color.FromArgb(255, 0, 0, 255), null, true, null, LineKind.None));
					}
				}
				return this.keywordBlockEndValue;
			}
		}

		/// <summary>
		/// Gets the KeywordApi classification type.
		/// </summary>
		public IClassificationType KeywordApi
		{
			get
			{
				if (this.keywordApiValue == null)
				{
					this.keywordApiValue = this.registryValue.GetClassificationType("API");
					if (this.keywordApiValue == null)
					{
						this.keywordApiValue = new ClassificationType("API", PostClassificationTypeProviderStrings.IClassificationTypeApi);
						this.registryValue.Register(this.keywordApiValue, new HighlightingStyle(Color.FromArgb(255, 120, 196, 230), null, true, false, LineKind.None));
					}
				}
				return this.keywordApiValue;
			}
		}

		/// <summary>
		/// Gets the KeywordBoolean classification type.
		/// </summary>
		public IClassificationType KeywordBoolean
		{
			get
			{
				if (this.keywordBooleanValue == null)
				{
					this.keywordBooleanValue = this.registryValue.GetClassificationType("KeywordBoolean");
					if (this.keywordBooleanValue == null)
					{
						this.keywordBooleanValue = new ClassificationType("KeywordBoolean", PostClassificationTypeProviderStrings.IClassificationTypeKeywordBoolean);
						this.registryValue.Register(this.keywordBooleanValue, new HighlightingStyle(Color.FromArgb(255, 249, 19, 47), null, true, true, LineKind.None));
					}
				}
				return this.keywordBooleanValue;
			}
		}

		/// <summary>
		/// Gets the KeywordBufferParameter classification type.
		/// </summary>
		public IClassificationType KeywordBufferParameter
		{
			get
			{
				if (this.keywordBufferParameterValue == null)
				{
					this.keywordBufferParameterValue = this.registryValue.GetClassificationType("KeywordBufferParameter");
					if (this.keywordBufferParameterValue == null)
					{
						this.keywordBufferParameterValue = new ClassificationType("KeywordBufferParameter", PostClassificationTypeProviderStrings.IClassificationTypeKeywordBufferParameter);
						this.registryValue.Register(this.keywordBufferParameterValue, new HighlightingStyle(Color.FromArgb(255, 14, 215, 243), null, null, null, LineKind.None));
					}
				}
				return this.keywordBufferParameterValue;
			}
		}

		/// <summary>
		/// Gets the KeywordJobSetupParameter classification type.
		/// </summary>
		public IClassificationType KeywordJobSetupParameter
		{
			get
			{
				if (this.keywordJobSetupParameterValue == null)
				{
					this.keywordJobSetupParameterValue = this.registryValue.GetClassificationType("KeywordJobSetupParameter");
					if (this.keywordJobSetupParameterValue == null)
					{
						this.keywordJobSetupParameterValue = new ClassificationType("KeywordJobSetupParameter", PostClassificationTypeProviderStrings.IClassificationTypeKeywordJobSetupParameter);
						this.registryValue.Register(this.keywordJobSetupParameterValue, new HighlightingStyle(Color.FromArgb(255, 24, 100, 201), null, null, null, LineKind.None));
					}
				}
				return this.keywordJobSetupParameterValue;
			}
		}

		/// <summary>
		/// Gets the KeywordLineContinuation classification type.
		/// </summary>
		public IClassificationType KeywordLineContinuation
		{
			get
			{
				if (this.keywordLineContinuationValue == null)
				{
					this.keywordLineContinuationValue = this.registryValue.GetClassificationType("KeywordLineContinuation");
					if (this.keywordLineContinuationValue == null)
					{
						this.keywordLineContinuationValue = new ClassificationType("KeywordLineContinuation", PostClassificationTypeProviderStrings.IClassificationTypeKeywordLineContinuation);
						this.registryValue.Register(this.keywordLineContinuationValue, new HighlightingStyle(Color.FromArgb(255, 110, 25, 25), null, null, null, LineKind.None));
					}
				}
				return this.keywordLineContinuationValue;
			}
		}

		/// <summary>
		/// Gets the KeywordLogic classification type.
		/// </summary>
		public IClassificationType KeywordLogic
		{
			get
			{
				if (this.keywordLogicValue == null)
				{
					this.keywordLogicValue = this.registryValue.GetClassificationType("KeywordLogic");
					if (this.keywordLogicValue == null)
					{
						this.keywordLogicValue = new ClassificationType("KeywordLogic", PostClassificationTypeProviderStrings.IClassificationTypeKeywordLogic);
						this.registryValue.Register(this.keywordLogicValue, new HighlightingStyle(Color.FromArgb(255, 244, 9, 9), null, null, true, LineKind.None));
					}
				}
				return this.keywordLogicValue;
			}
		}

		/// <summary>
		/// Gets the KeywordOverride classification type.
		/// </summary>
		public IClassificationType KeywordOverride
		{
			get
			{
				if (this.keywordOverrideValue == null)
				{
					this.keywordOverrideValue = this.registryValue.GetClassificationType("KeywordOverride");
					if (this.keywordOverrideValue == null)
					{
						this.keywordOverrideValue = new ClassificationType("KeywordOverride", PostClassificationTypeProviderStrings.IClassificationTypeKeywordOverride);
						this.registryValue.Register(this.keywordOverrideValue, new HighlightingStyle(Color.FromArgb(255, 33, 165, 214), null, null, true, LineKind.None));
					}
				}
				return this.keywordOverrideValue;
			}
		}

		/// <summary>
		/// Gets the KeywordPythonMath classification type.
		/// </summary>
		public IClassificationType KeywordPythonMath
		{
			get
			{
				if (this.keywordPythonMathValue == null)
				{
					this.keywordPythonMathValue = this.registryValue.GetClassificationType("KeywordPythonMath");
					if (this.keywordPythonMathValue == null)
					{
						this.keywordPythonMathValue = new ClassificationType("KeywordPythonMath", PostClassificationTypeProviderStrings.IClassificationTypeKeywordPythonMath);
						this.registryValue.Register(this.keywordPythonMathValue, new HighlightingStyle(Color.FromArgb(255, 38, 222, 230), null, null, null, LineKind.None));
					}
				}
				return this.keywordPythonMathValue;
			}
		}

		/// <summary>
		/// Gets the Number classification type.
		/// </summary>
		public IClassificationType Number
		{
			get
			{
				if (this.numberValue == null)
				{
					this.numberValue = this.registryValue.GetClassificationType("Number");
					if (this.numberValue == null)
					{
						this.numberValue = new ClassificationType("Number", PostClassificationTypeProviderStrings.IClassificationTypeNumber);
						this.registryValue.Register(this.numberValue, new HighlightingStyle(Color.FromArgb(255, 14, 151, 84), null, null, null, LineKind.None));
					}
				}
				return this.numberValue;
			}
		}

		/// <summary>
		/// Gets the Operator classification type.
		/// </summary>
		public IClassificationType Operator
		{
			get
			{
				if (this.operatorValue == null)
				{
					this.operatorValue = this.registryValue.GetClassificationType("Operator");
					if (this.operatorValue == null)
					{
						this.operatorValue = new ClassificationType("Operator", PostClassificationTypeProviderStrings.IClassificationTypeOperator);
						this.registryValue.Register(this.operatorValue, new HighlightingStyle(Color.FromArgb(255, 79, 62, 235), null, null, null, LineKind.None));
					}
				}
				return this.operatorValue;
			}
		}

		/// <summary>
		/// Gets the Region classification type.
		/// </summary>
		public IClassificationType Region
		{
			get
			{
				if (this.regionValue == null)
				{
					this.regionValue = this.registryValue.GetClassificationType("Region");
					if (this.regionValue == null)
					{
						this.regionValue = new ClassificationType("Region", PostClassificationTypeProviderStrings.IClassificationTypeRegion);
						this.registryValue.Register(this.regionValue, new HighlightingStyle(Color.FromArgb(255, 172, 166, 22), null, null, null, LineKind.None));
					}
				}
				return this.regionValue;
			}
		}

		/// <summary>
		/// Gets the KeywordAllTokenState classification type.
		/// </summary>
		public IClassificationType KeywordAllTokenState
		{
			get
			{
				if (this.stateValue == null)
				{
					this.stateValue = this.registryValue.GetClassificationType("KeywordAllTokenState");
					if (this.stateValue == null)
					{
						this.stateValue = new ClassificationType("KeywordAllTokenState", PostClassificationTypeProviderStrings.IClassificationTypeState);
						this.registryValue.Register(this.stateValue, new HighlightingStyle(Color.FromArgb(255, 77, 107, 122), null, true, null, LineKind.None));
					}
				}
				return this.stateValue;
			}
		}

		/// <summary>
		/// Gets the String classification type.
		/// </summary>
		public IClassificationType String
		{
			get
			{
				if (this.stringValue == null)
				{
					this.stringValue = this.registryValue.GetClassificationType("String");
					if (this.stringValue == null)
					{
						this.stringValue = new ClassificationType("String", PostClassificationTypeProviderStrings.IClassificationTypeString);
						this.registryValue.Register(this.stringValue, new HighlightingStyle(Color.FromArgb(255, 128, 0, 0), null, null, null, LineKind.None));
					}
				}
				return this.stringValue;
			}
		}

		/// <summary>
		/// Gets the FormatsOverride classification type.
		/// </summary>
		public IClassificationType FormatsOverride
		{
			get
			{
				if (this.formatsOverrideValue == null)
				{
					this.formatsOverrideValue = this.registryValue.GetClassificationType("FormatsOverride");
					if (this.formatsOverrideValue == null)
					{
						this.formatsOverrideValue = new ClassificationType("FormatsOverride", PostClassificationTypeProviderStrings.IClassificationTypeFormatsOverride);
						this.registryValue.Register(this.formatsOverrideValue, new HighlightingStyle(Color.FromArgb(255, 77, 107, 122), null, true, false, LineKind.None));
					}
				}
				return this.formatsOverrideValue;
			}
		}

		/// <summary>
		/// Gets the FormatsSystem classification type.
		/// </summary>
		public IClassificationType FormatsSystem
		{
			get
			{
				if (this.formatsSystemValue == null)
				{
					this.formatsSystemValue = this.registryValue.GetClassificationType("FormatsSystem");
					if (this.formatsSystemValue == null)
					{
						this.formatsSystemValue = new ClassificationType("FormatsSystem", PostClassificationTypeProviderStrings.IClassificationTypeFormatsSystem);
						this.registryValue.Register(this.formatsSystemValue, new HighlightingStyle(Color.FromArgb(255, 77, 107, 122), null, false, false, LineKind.None));
					}
				}
				return this.formatsSystemValue;
			}
		}

		/// <summary>
		/// Gets the FormatsUser classification type.
		/// </summary>
		public IClassificationType FormatsUser
		{
			get
			{
				if (this.formatsUserValue == null)
				{
					this.formatsUserValue = this.registryValue.GetClassificationType("FormatsUser");
					if (this.formatsUserValue == null)
					{
						this.formatsUserValue = new ClassificationType("FormatsUser", PostClassificationTypeProviderStrings.IClassificationTypeFormatsUser);
						this.registryValue.Register(this.formatsUserValue, new HighlightingStyle(Color.FromArgb(255, 77, 107, 122), null, false, false, LineKind.None));
					}
				}
				return this.formatsUserValue;
			}
		}

		/// <summary>
		/// Gets the PostBlocksOverrideSystem classification type.
		/// </summary>
		public IClassificationType PostBlocksOverrideSystem
		{
			get
			{
				if (this.postBlocksOverrideSystemValue == null)
				{
					this.postBlocksOverrideSystemValue = this.registryValue.GetClassificationType("PostBlocksOverrideSystem");
					if (this.postBlocksOverrideSystemValue == null)
					{
						this.postBlocksOverrideSystemValue = new ClassificationType("PostBlocksOverrideSystem", PostClassificationTypeProviderStrings.IClassificationTypePostBlocksOverrideSystem);
						this.registryValue.Register(this.postBlocksOverrideSystemValue, new HighlightingStyle(Color.FromArgb(255, 77, 107, 122), null, true, false, LineKind.None));
					}
				}
				return this.postBlocksOverrideSystemValue;
			}
		}

		/// <summary>
		/// Gets the PostBlocksOverrideUser classification type.
		/// </summary>
		public IClassificationType PostBlocksOverrideUser
		{
			get
			{
				if (this.postBlocksOverrideUserValue == null)
				{
					this.postBlocksOverrideUserValue = this.registryValue.GetClassificationType("PostBlocksOverrideUser");
					if (this.postBlocksOverrideUserValue == null)
					{
						this.postBlocksOverrideUserValue = new ClassificationType("PostBlocksOverrideUser", PostClassificationTypeProviderStrings.IClassificationTypePostBlocksOverrideUser);
						this.registryValue.Register(this.postBlocksOverrideUserValue, new HighlightingStyle(Color.FromArgb(255, 77, 107, 122), null, true, false, LineKind.None));
					}
				}
				return this.postBlocksOverrideUserValue;
			}
		}

		/// <summary>
		/// Gets the PostBlocksSystem classification type.
		/// </summary>
		public IClassificationType PostBlocksSystem
		{
			get
			{
				if (this.postBlocksSystemValue == null)
				{
					this.postBlocksSystemValue = this.registryValue.GetClassificationType("PostBlocksSystem");
					if (this.postBlocksSystemValue == null)
					{
						this.postBlocksSystemValue = new ClassificationType("PostBlocksSystem", PostClassificationTypeProviderStrings.IClassificationTypePostBlocksSystem);
						this.registryValue.Register(this.postBlocksSystemValue, new HighlightingStyle(Color.FromArgb(255, 77, 107, 122), null, true, null, LineKind.None));
					}
				}
				return this.postBlocksSystemValue;
			}
		}

		/// <summary>
		/// Gets the PostBlocksUser classification type.
		/// </summary>
		public IClassificationType PostBlocksUser
		{
			get
			{
				if (this.postBlocksUserValue == null)
				{
					this.postBlocksUserValue = this.registryValue.GetClassificationType("PostBlocksUser");
					if (this.postBlocksUserValue == null)
					{
						this.postBlocksUserValue = new ClassificationType("PostBlocksUser", PostClassificationTypeProviderStrings.IClassificationTypePostBlocksUser);
						this.registryValue.Register(this.postBlocksUserValue, new HighlightingStyle(Color.FromArgb(255, 77, 107, 122), null, true, null, LineKind.None));
					}
				}
				return this.postBlocksUserValue;
			}
		}

		/// <summary>
		/// Gets the TokensOverrideSystem classification type.
		/// </summary>
		public IClassificationType TokensOverrideSystem
		{
			get
			{
				if (this.tokensOverrideSystemValue == null)
				{
					this.tokensOverrideSystemValue = this.registryValue.GetClassificationType("TokensOverrideSystem");
					if (this.tokensOverrideSystemValue == null)
					{
						this.tokensOverrideSystemValue = new ClassificationType("TokensOverrideSystem", PostClassificationTypeProviderStrings.IClassificationTypeTokensOverrideSystem);
						this.registryValue.Register(this.tokensOverrideSystemValue, new HighlightingStyle(Color.FromArgb(255, 77, 107, 122), null, null, null, LineKind.None));
					}
				}
				return this.tokensOverrideSystemValue;
			}
		}

		/// <summary>
		/// Gets the TokensOverrideUser classification type.
		/// </summary>
		public IClassificationType TokensOverrideUser
		{
			get
			{
				if (this.tokensOverrideUserValue == null)
				{
					this.tokensOverrideUserValue = this.registryValue.GetClassificationType("TokensOverrideUser");
					if (this.tokensOverrideUserValue == null)
					{
						this.tokensOverrideUserValue = new ClassificationType("TokensOverrideUser", PostClassificationTypeProviderStrings.IClassificationTypeTokensOverrideUser);
						this.registryValue.Register(this.tokensOverrideUserValue, new HighlightingStyle(Color.FromArgb(255, 77, 107, 122), null, null, null, LineKind.None));
					}
				}
				return this.tokensOverrideUserValue;
			}
		}

		/// <summary>
		/// Gets the TokenSystem classification type.
		/// </summary>
		public IClassificationType TokenSystem
		{
			get
			{
				if (this.tokenSystemValue == null)
				{
					this.tokenSystemValue = this.registryValue.GetClassificationType("TokenSystem");
					if (this.tokenSystemValue == null)
					{
						this.tokenSystemValue = new ClassificationType("TokenSystem", PostClassificationTypeProviderStrings.IClassificationTypeTokenSystem);
						this.registryValue.Register(this.tokenSystemValue, new HighlightingStyle(Color.FromArgb(255, 77, 107, 122), null, null, null, LineKind.None));
					}
				}
				return this.tokenSystemValue;
			}
		}

		/// <summary>
		/// Gets the TokenUser classification type.
		/// </summary>
		public IClassificationType TokenUser
		{
			get
			{
				if (this.tokenUserValue == null)
				{
					this.tokenUserValue = this.registryValue.GetClassificationType("TokenUser");
					if (this.tokenUserValue == null)
					{
						this.tokenUserValue = new ClassificationType("TokenUser", PostClassificationTypeProviderStrings.IClassificationTypeTokenUser);
						this.registryValue.Register(this.tokenUserValue, new HighlightingStyle(Color.FromArgb(255, 77, 107, 122), null, null, null, LineKind.None));
					}
				}
				return this.tokenUserValue;
			}
		}

        /// <summary>
        /// Gets the target <see cref="IHighlightingStyleRegistry"/> for the classification types.
        /// </summary>
        /// <value>The target <see cref="IHighlightingStyleRegistry"/> for the classification types.</value>
        public IHighlightingStyleRegistry Registry
		{
			get
			{ 
				return this.registryValue;
			}
		}

		/// <summary>
		/// Registers and gets all classification types.
		/// </summary>
		/// <returns>The classification types.</returns>
		public IEnumerable<IClassificationType> RegisterAll()
		{
			return new IClassificationType[] {
                this.Comment, 
                this.Delimiter, 
                this.Identifier, 
                this.KeywordIndexer, 
                this.KeywordLine, 
                this.KeywordApi, 
                this.KeywordBoolean, 
                this.KeywordBufferParameter, 
                this.KeywordJobSetupParameter, 
                this.KeywordLineContinuation, 
                this.KeywordLogic, 
                this.KeywordOverride, 
                this.KeywordPythonMath, 
                this.Number, 
                this.Operator, 
                this.Region, 
                this.KeywordAllTokenState, 
                this.String, 
                this.PostBlocksOverrideSystem, 
                this.PostBlocksOverrideUser, 
                this.PostBlocksSystem, 
                this.PostBlocksUser, 
                this.TokensOverrideSystem, 
                this.TokensOverrideUser, 
                this.TokenSystem, 
                this.TokenUser, 
                this.FormatsOverride, 
                this.FormatsSystem, 
                this.FormatsUser};
		}

        #region Variables

        private readonly IHighlightingStyleRegistry registryValue;
		private IClassificationType commentValue;
		private IClassificationType delimiterValue;
		private IClassificationType identifierValue;
		private IClassificationType indexerValue;
		private IClassificationType keywordValue;
		private IClassificationType keywordOperatorValue;
		private IClassificationType keywordPostBlockStartValue;
		private IClassificationType keywordOutputCallBackStartValue;
		private IClassificationType keywordSetCallBackStartValue;
		private IClassificationType keywordMachineLayerStartValue;
		private IClassificationType keywordBlockEndValue;
		private IClassificationType keywordApiValue;
		private IClassificationType keywordBooleanValue;
		private IClassificationType keywordBufferParameterValue;
		private IClassificationType keywordJobSetupParameterValue;
		private IClassificationType keywordLineContinuationValue;
		private IClassificationType keywordLogicValue;
		private IClassificationType keywordOverrideValue;
		private IClassificationType keywordPythonMathValue;
		private IClassificationType numberValue;
		private IClassificationType operatorValue;
		private IClassificationType regionValue;
		private IClassificationType stateValue;
		private IClassificationType stringValue;
		private IClassificationType postBlocksOverrideSystemValue;
		private IClassificationType postBlocksOverrideUserValue;
		private IClassificationType postBlocksSystemValue;
		private IClassificationType postBlocksUserValue;
		private IClassificationType tokensOverrideSystemValue;
		private IClassificationType tokensOverrideUserValue;
		private IClassificationType tokenSystemValue;
		private IClassificationType tokenUserValue;
		private IClassificationType formatsOverrideValue;
		private IClassificationType formatsSystemValue;
		private IClassificationType formatsUserValue;

        #endregion
    }
}
