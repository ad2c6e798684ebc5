using System;
using System.Reflection;

namespace Editor.Common.SyntaxLanguages.MPNET.Token
{
	[System.CodeDom.Compiler.GeneratedCode("LanguageDesigner", "13.1.582.0")]
	public class PostTokenId : ActiproSoftware.Text.Lexing.Implementation.TokenIdProviderBase
	{
		public const int AlternateStringEndDelimiter = 35;
		public const int AlternateStringEscapedDelimiter = 36;
		public const int AlternateStringStartDelimiter = 34;
		public const int AlternateStringText = 33;
		public const int CloseParenthesis = 4;
		public const int CloseSquareBrace = 6;
		public const int EndRegionCommentEndDelimiter = 45;
		public const int EndRegionCommentStartDelimiter = 44;
		public const int EndRegionCommentText = 43;
		public const int FormatsOverride = 84;
		public const int FormatsSystem = 83;
		public const int FormatsUser = 85;
		public const int HexNumber = 28;
		public const int Identifier = 23;
		public const int IntegerNumber = 27;
		public const int KeywordAllTokenState = 22;
		public const int KeywordApi = 10;
		public const int KeywordApiBufferParameter = 18;
		public const int KeywordApiJobSetupParameter = 11;
		public const int KeywordBlockEnd = 17;
		public const int KeywordBoolean = 19;
		public const int KeywordIndexer = 21;
		public const int KeywordLine = 12;
		public const int KeywordLineContinuation = 7;
		public const int KeywordLogic = 20;
		public const int KeywordMachineLayerStart = 16;
		public const int KeywordMathOperator = 24;
		public const int KeywordOperator = 25;
		public const int KeywordOutputCallBackStart = 14;
		public const int KeywordOverride = 8;
		public const int KeywordPostBlockStart = 13;
		public const int KeywordPythonMath = 9;
		public const int KeywordSetCallBackStart = 15;
		public const int LineTerminator = 2;
		public override int MaxId { get { return 90; } }
		public override int MinId { get { return 1; } }
		public const int OpenParenthesis = 3;
		public const int OpenSquareBrace = 5;
		public const int PostBlocksOverrideSystem = 72;
		public const int PostBlocksOverrideUser = 71;
		public const int PostBlocksSystem = 69;
		public const int PostBlocksUser = 70;
		public const int PrimaryStringEndDelimiter = 31;
		public const int PrimaryStringEscapedDelimiter = 32;
		public const int PrimaryStringStartDelimiter = 30;
		public const int PrimaryStringText = 29;
		public const int RealNumber = 26;
		public const int RegionCommentEndDelimiter = 42;
		public const int RegionCommentStartDelimiter = 41;
		public const int RegionCommentText = 40;
		public const int SingleLineCommentEndDelimiter = 39;
		public const int SingleLineCommentStartDelimiter = 38;
		public const int SingleLineCommentText = 37;
		public const int TokensOverrideSystem = 76;
		public const int TokensOverrideUser = 77;
		public const int TokensSystem = 74;
		public const int TokensUser = 75;
		public const int Whitespace = 1;

		public static bool IsCommentClassificationType(int id)
		{
			return (id == SingleLineCommentText);
		}
		
		public static bool IsDelimiterClassificationType(int id)
		{
			return ((id >= OpenParenthesis) && (id <= CloseSquareBrace));
		}
				
		public static bool IsIdentifierClassificationType(int id)
		{
			return (id == Identifier);
		}

		public static bool IsIndexerClassificationType(int id)
		{
			return (id == KeywordIndexer);
		}
		
		public static bool IsKeywordClassificationType(int id)
		{
			return (id == KeywordLine);
		}
		
		public static bool IsKeywordApiClassificationType(int id)
		{
			return (id == KeywordApi);
		}
		
		public static bool IsKeywordBooleanClassificationType(int id)
		{
			return (id == KeywordBoolean);
		}

		public static bool IsKeywordApiBufferParameterClassificationType(int id)
		{
			return (id == KeywordApiBufferParameter);
		}

		public static bool IsKeywordApiJobSetupParameterClassificationType(int id)
		{
			return (id == KeywordApiJobSetupParameter);
		}

		public static bool IsKeywordLineContinuationClassificationType(int id)
		{
			return (id == KeywordLineContinuation);
		}
		
		public static bool IsKeywordLogicClassificationType(int id)
		{
			return (id == KeywordLogic);
		}

		public static bool IsKeywordOverrideClassificationType(int id)
		{
			return (id == KeywordOverride);
		}

		public static bool IsKeywordPythonMathClassificationType(int id)
		{
			return (id == KeywordPythonMath);
		}

		public static bool IsNumberClassificationType(int id)
		{
			return ((id >= RealNumber) && (id <= HexNumber));
		}
		
		public static bool IsKeywordOperatorClassificationType(int id)
		{
			return ((id == KeywordMathOperator) || (id == KeywordOperator));
		}

		public static bool IsRegionClassificationType(int id)
		{
			return ((id == RegionCommentText) || (id == EndRegionCommentText));
		}
		
		public static bool IsStateClassificationType(int id)
		{
			return (id == KeywordAllTokenState);
		}
		
		public static bool IsStringClassificationType(int id)
		{
			return ((id == PrimaryStringText) || (id == AlternateStringText));
		}
		
		public static bool IsPostBlocksOverrideSystemClassificationType(int id)
		{
			return (id == PostBlocksOverrideSystem);
		}
				
		public static bool IsPostBlocksOverrideUserClassificationType(int id)
		{
			return ((id >= PostBlocksUser) && (id <= PostBlocksOverrideUser));
		}
		
		public static bool IsPostBlocksSystemClassificationType(int id)
		{
			return (id == PostBlocksSystem);
		}
		
		public static bool IsTokensOverrideSystemClassificationType(int id)
		{
			return (id == TokensOverrideSystem);
		}
		
		public static bool IsTokensOverrideUserClassificationType(int id)
		{
			return (id == TokensOverrideUser);
		}
		
		public static bool IsTokenSystemClassificationType(int id)
		{
			return (id == TokensSystem);
		}
		
		public static bool IsTokenUserClassificationType(int id)
		{
			return (id == TokensUser);
		}
						
		public static bool IsFormatsSystemClassificationType(int id)
		{
			return ((id >= FormatsSystem) && (id <= FormatsOverride));
		}
		
		public static bool IsFormatsUserClassificationType(int id)
		{
			return (id == FormatsUser);
		}
		
		public override bool ContainsId(int id)
		{
			return ((id >= MinId) && (id <= MaxId));
		}

		public override string GetDescription(int id)
		{
			foreach (FieldInfo fieldInfo in typeof(PostTokenId).GetFields(BindingFlags.Static | BindingFlags.Public))
			{
				if (id.Equals(fieldInfo.GetValue(null)))
				{
					object[] attributes = fieldInfo.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
					if (attributes.Length == 0)
						return fieldInfo.Name;
					else
						return ((System.ComponentModel.DescriptionAttribute)attributes[0]).Description;
				}
			}
			
			return null;
		}

		public override string GetKey(int id)
		{
			foreach (FieldInfo fieldInfo in typeof(PostTokenId).GetFields(BindingFlags.Static | BindingFlags.Public))
			{
				if (id.Equals(fieldInfo.GetValue(null)))
					return fieldInfo.Name;
			}
			
			return null;
		}
	}
}
