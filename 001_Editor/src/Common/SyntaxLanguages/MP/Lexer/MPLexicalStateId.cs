/*
 * Supplies the lexer's six numeric state ids, from 1 through 6, and maps an id back to text by
 * reflecting over the class's public static fields. Both lookups scan the same fields on every
 * call and return null for an id with no matching constant.
 */
using System.ComponentModel;
using System.Reflection;
using ActiproSoftware.Text.Lexing.Implementation;

namespace Editor.Common.SyntaxLanguages.MP.Lexer
{
	public class MPLexicalStateId : LexicalStateIdProviderBase
	{
		public const int Default = 1;
		public const int PreprocessorDirective = 2;
		public const int PreprocessorDirectiveComment = 3;
		public const int PrimaryString = 4;
		public const int SingleLineComment = 5;
		public const int MultiLineComment = 6;

		public override int MinId => 1;

		public override int MaxId => 6;

		public override bool ContainsId(int id)
		{
			// The range matches the constants exactly, so ids 1 through 6 are accepted and
			// anything else is rejected.
			return id >= MinId && id <= MaxId;
		}

		public override string GetDescription(int id)
		{
			// Const fields count as static, so the scan sees every state constant declared above.
			FieldInfo[] fields = typeof(MPLexicalStateId).GetFields(BindingFlags.Static | BindingFlags.Public);
			FieldInfo[] array = fields;
			foreach (FieldInfo fieldInfo in array)
			{
				// The cast relies on each public static field being an int constant; for example,
				// id 4 matches PrimaryString.
				if (id == (int)fieldInfo.GetValue(null))
				{
					object[] customAttributes = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), inherit: false);
					// None of the constants here carry a DescriptionAttribute, so each known id
					// returns its field name.
					if (customAttributes.Length == 0)
					{
						return fieldInfo.Name;
					}
					return ((DescriptionAttribute)customAttributes[0]).Description;
				}
			}
			return null;
		}

		public override string GetKey(int id)
		{
			FieldInfo[] fields = typeof(MPLexicalStateId).GetFields(BindingFlags.Static | BindingFlags.Public);
			FieldInfo[] array = fields;
			foreach (FieldInfo fieldInfo in array)
			{
				if (id == (int)fieldInfo.GetValue(null))
				{
					return fieldInfo.Name;
				}
			}
			return null;
		}
	}
}
