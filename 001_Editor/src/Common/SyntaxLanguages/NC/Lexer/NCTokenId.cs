///////////////////////////////////////////
// Automatically Generated NCTokenId
/////////////////////////////////////////////
namespace Editor.Common.SyntaxLanguages.NC.Lexer
{
	using System;
	using System.CodeDom.Compiler;
	using System.Linq;

	//////////////////////////////////////////
	// NC Token ID Provider Generated for NC
	/// <remarks>
	/// This file was automatically generated using Language Designer.
	/// </remarks>
	[GeneratedCode("LanguageDesigner", "17.2.664.0")]
	public class NCTokenId : ActiproSoftware.Text.Lexing.Implementation.TokenIdProviderBase
	{
		private class DescriptionAttribute : Attribute
		{
			public DescriptionAttribute(string descriptionValue) { this.descriptionValue = descriptionValue; }

			/// <summary>Gets the description.</summary>
			public string Description {
				get { return descriptionValue; }
			}
			private string descriptionValue;
		}

		public const int LinearArc = 1;
		public const int SyncPoint = 2;
		public const int Feedrate = 3;
		public const int Spindle = 4;
		public const int ZAxis = 5;
		public const int XAxis = 6;
		public const int YAxis = 7;
		public const int ABCAxis = 8;
		public const int Rapid = 9;
		public const int MCode = 10;
		public const int Tool = 11;
		public const int LineTerminator = 12;
		public const int Whitespace = 13;
		public const int OpenParenthesis = 14;
		public const int CloseParenthesis = 15;
		public const int Operator = 16;
		public const int RealNumber = 17;
		public const int IntegerNumber = 18;
		public const int Default = 19;
		public const int SingleLineCommentText = 20;
		public const int SingleLineCommentStartDelimiter = 21;
		public const int SingleLineCommentEndDelimiter = 22;

		/// <summary>Gets the minimum ID in the provider.</summary>
		/// <value>The minimum ID in the provider.</value>
		public override int MinId { get { return LinearArc; } }
		/// <summary>Gets the maximum ID in the provider.</summary>
		/// <value>The maximum ID in the provider.</value>
		public override int MaxId { get { return SingleLineCommentEndDelimiter; } }
		/// <summary>Determines if the specified ID is contained in the provider.</summary>
		/// <param name="id">The ID to check the provider for.</param>
		/// <returns><c>true</c> if the ID is contained in the provider; otherwise, <c>false</c>.</returns>
		public override bool ContainsId(int id)
		{
			return ((id >= this.MinId) && (id <= this.MaxId));
		}
		static System.Reflection.FieldInfo[] GetFields()
		{
			return typeof(NCTokenId).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
		}
		/// <summary>Gets the description for the specified ID.</summary>
		/// <param name="id">The ID to get the description for.</param>
		/// <returns>The description for the specified ID.</returns>
		public override string GetDescription(int id)
		{
			foreach (System.Reflection.FieldInfo fi in GetFields())
			   if (id.Equals(fi.GetValue(null)))
			   {
					object[] attrs = fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
					if (attrs.FirstOrDefault() != null)
					   return ((DescriptionAttribute)(attrs.FirstOrDefault())).Description;
					else
					   return fi.Name;
			   }
			return null;
		}
		/// <summary>Gets the identifier key for the specified ID.</summary>
		/// <param name="id">The ID to get the identifier key for.</param>
		/// <returns>The identifier key for the specified ID.</returns>
		public override string GetKey(int id)
		{
			foreach (System.Reflection.FieldInfo fi in GetFields())
			   if (id.Equals(fi.GetValue(null)))
			   {
					return fi.Name;
			   }
			return null;
		}
		/// <summary>Determines if the specified classification type ID is an Axis Identifier.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is an Axis Identifier; otherwise, <c>false</c>.</returns>
		public static bool IsAxisIdentifierClassificationType(int id)
		{
			return (id == NCTokenId.ABCAxis);
		}
		/// <summary>Determines if the specified classification type ID is a Comment.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is a Comment; otherwise, <c>false</c>.</returns>
		public static bool IsCommentClassificationType(int id)
		{
			return (id == NCTokenId.SingleLineCommentText);
		}
		/// <summary>Determines if the specified classification type ID is a Default.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is a Default; otherwise, <c>false</c>.</returns>
		public static bool IsDefaultClassificationType(int id)
		{
			return (id == NCTokenId.Default);
		}
		/// <summary>Determines if the specified classification type ID is a Delimiter.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is a Delimiter; otherwise, <c>false</c>.</returns>
		public static bool IsDelimiterClassificationType(int id)
		{
			return (id >= NCTokenId.OpenParenthesis && id <= NCTokenId.CloseParenthesis);
		}
		/// <summary>Determines if the specified classification type ID is a Feedrate Identifier.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is a Feedrate Identifier; otherwise, <c>false</c>.</returns>
		public static bool IsFeedrateIdentifierClassificationType(int id)
		{
			return (id == NCTokenId.Feedrate);
		}
		/// <summary>Determines if the specified classification type ID is a Linear Arc Identifier.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is a Linear Arc Identifier; otherwise, <c>false</c>.</returns>
		public static bool IsLinearArcIdentifierClassificationType(int id)
		{
			return (id == NCTokenId.LinearArc);
		}
		/// <summary>Determines if the specified classification type ID is a M Code Identifier.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is a M Code Identifier; otherwise, <c>false</c>.</returns>
		public static bool IsMCodeIdentifierClassificationType(int id)
		{
			return (id == NCTokenId.MCode);
		}
		/// <summary>Determines if the specified classification type ID is a Number.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is a Number; otherwise, <c>false</c>.</returns>
		public static bool IsNumberClassificationType(int id)
		{
			return (id >= NCTokenId.RealNumber && id <= NCTokenId.IntegerNumber);
		}
		/// <summary>Determines if the specified classification type ID is a Operator.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is a Operator; otherwise, <c>false</c>.</returns>
		public static bool IsOperatorClassificationType(int id)
		{
			return (id == NCTokenId.Operator);
		}
		public static bool IsRapidClassificationType(int id)
		{
			return (id == NCTokenId.Rapid);
		}
		/// <summary>Determines if the specified classification type ID is a Spindle Identifier.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is a Spindle Identifier; otherwise, <c>false</c>.</returns>
		public static bool IsSpindleIdentifierClassificationType(int id)
		{
			return (id == NCTokenId.Spindle);
		}
		/// <summary>Determines if the specified classification type ID is a Sync Point Identifier.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is a Sync Point Identifier; otherwise, <c>false</c>.</returns>
		public static bool IsSyncPointIdentifierClassificationType(int id)
		{
			return (id == NCTokenId.SyncPoint);
		}
		/// <summary>Determines if the specified classification type ID is a Tool Identifier.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is a Tool Identifier; otherwise, <c>false</c>.</returns>
		public static bool IsToolIdentifierClassificationType(int id)
		{
			return (id == NCTokenId.Tool);
		}
		/// <summary>Determines if the specified classification type ID is a X-Axis Identifier.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is a X-Axis Identifier; otherwise, <c>false</c>.</returns>
		public static bool IsXAxisIdentifierClassificationType(int id)
		{
			return (id == NCTokenId.XAxis);
		}
		/// <summary>Determines if the specified classification type ID is a Y-Axis Identifier.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is a Y-Axis Identifier; otherwise, <c>false</c>.</returns>
		public static bool IsYAxisIdentifierClassificationType(int id)
		{
			return (id == NCTokenId.YAxis);
		}
		/// <summary>Determines if the specified classification type ID is a Z-Axis Identifier.</summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <c>true</c> if the classification type is a Z-Axis Identifier; otherwise, <c>false</c>.</returns>
		public static bool IsZAxisIdentifierClassificationType(int id)
		{
			return (id == NCTokenId.ZAxis);
		}

	}
}
