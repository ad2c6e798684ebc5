using System;
using ActiproSoftware.Text.Lexing.Implementation;
using System.ComponentModel;
using Editor.Common.SyntaxLanguages.MastercamVBScript.Lexer;
using ActiproSoftware.Text.Implementation;

namespace Editor.Common.SyntaxLanguages.MastercamVBScript.Lexer
{
    /// <summary>
    /// Maps the four lexer state IDs to names and descriptions; IDs form the contiguous range one
    /// to four, so any new state constant must extend that range and update MaxId.
    /// </summary>
    public class MastercamVBScriptLexicalStateId : LexicalStateIdProviderBase
    {
        // The constant IDs should always start at one since a zero indicates an uninitialized state

        /// <summary>
        /// The default state.
        /// </summary>
        public const int Default = 1;
        /// <summary>
        /// The string state.
        /// </summary>
        public const int String = 2;
        /// <summary>
        /// The comment state.
        /// </summary>
        public const int Comment = 3;
        /// <summary>
        /// The preprocessor directive state.
        /// </summary>
        public const int PreprocessorDirective = 4;


        /// <summary>
        /// Gets the minimum language service state ID constant value.
        /// </summary>
        public override int MinId
        {
            // The range starts at Default because zero marks an uninitialized state.
            get { return MastercamVBScriptLexicalStateId.Default; }
        }

        /// <summary>
        /// Gets the maximum language service state ID constant value.
        /// </summary>
        public override int MaxId
        {
            // Must stay the highest constant, or ContainsId and the range checks will drop the
            // newer states.
            get { return MastercamVBScriptLexicalStateId.PreprocessorDirective; }
        }

        /// <summary>
        /// Checks if a specific ID is contained within this provider.
        /// </summary>
        /// <param name="id">The ID to check.</param>
        /// <returns>
        /// <c>true</c> if the ID is contained within this provider; otherwise, <c>false</c>.
        /// </returns>
        public override bool ContainsId(int id)
        {
            // Relies on the IDs having no gaps; for example, 0 and 5 return false, while 1 through
            // 4 return true.
            return ((id >= this.MinId) && (id <= this.MaxId));
        }

        /// <summary>
        /// Gets a description for the specified ID based on the <see cref="DescriptionAttribute"/>,
        /// or <c>null</c> if the ID is not found.
        /// </summary>
        /// <param name="id">The ID of the constant whose name is being retrieved.</param>
        /// <returns>The description of the constant, which is otherwise the same as the constant's field name.</returns>
        public override string GetDescription(int id)
        {
            // Reflection runs on every call, so this scan costs a field walk per lookup rather
            // than a table read.
            System.Reflection.FieldInfo[] fields = typeof(MastercamVBScriptLexicalStateId).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            foreach (System.Reflection.FieldInfo field in fields)
            {
                // Boxed int compared by value; a public static field of another type never
                // matches, and the first field with an equal value wins.
                if (id.Equals(field.GetValue(null)))
                {
                    object[] attributes = field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                    // Since no constant carries a DescriptionAttribute, this currently returns the
                    // field name, e.g. "String" for 2.
                    return (attributes.Length == 0 ? field.Name : ((DescriptionAttribute)attributes[0]).Description);
                }
            }

            // Not found
            return null;
        }

        /// <summary>
        /// Gets the name of the constant with the specified ID.
        /// </summary>
        /// <param name="id">The ID of the constant whose name is being retrieved.</param>
        /// <returns>The name of the constant.</returns>
        public override string GetKey(int id)
        {
            System.Reflection.FieldInfo[] fields = typeof(MastercamVBScriptLexicalStateId).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            foreach (System.Reflection.FieldInfo field in fields)
            {
                // Same first-match scan as GetDescription, so two constants sharing a value would
                // both resolve to the earlier field's name.
                if (id.Equals(field.GetValue(null)))
                    return field.Name;
            }

            // Not found
            return null;
        }
    }
}
