#pragma warning disable 423, 612, 618, 1570, 1571, 1573

namespace Editor.Common.SyntaxLanguages.NC.Lexer {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Reflection;
    using ActiproSoftware.Text;
    using ActiproSoftware.Text.Lexing.Implementation;
    using ActiproSoftware.Text.Utility;
    
    
    /// <summary>
    /// Represents the dynamic lexer for the NC language.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("LanguageDesigner", "17.2.664.0")]
    public class NCLexer : DynamicLexer {
        
        /// <summary>
        /// Initialize a new instance of the NCLexer class.
        /// </summary>
        /// <param name="classificationTypeProvider">The classification type provider.</param>
        public NCLexer(INCClassificationTypeProvider classificationTypeProvider) {
            if (classificationTypeProvider == null) {
                throw new ArgumentNullException("classificationTypeProvider");
            }
            this.LexicalMacros.Add(new DynamicLexicalMacro("Word", @"[a-zA-Z_0-9\-]"));
            this.LexicalMacros.Add(new DynamicLexicalMacro("NonWord", @"[^a-zA-Z_0-9\-]"));
            IKeyedObservableCollection<DynamicLexicalState> lexicalStates = this.LexicalStates;
            // Set the default lexical state
            this.DefaultLexicalState.Id = 1;
            // Single-line comment
            lexicalStates.Add(new DynamicLexicalState(2, "SingleLineComment"));
            DynamicLexicalScope tempScope = null;
            DynamicLexicalPatternGroup tempGroup = null;
            DynamicLexicalState tempState = lexicalStates["Default"];
            tempState.ChildLexicalStates.Add(lexicalStates["SingleLineComment"]);
            // LinearArc pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "LinearArc", classificationTypeProvider.LinearArcIdentifier);
            tempGroup.TokenId = 1;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"G[0]?1(?=[^0-9])"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"G[0]?2(?=[^0-9])"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"G[0]?3(?=[^0-9])"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // SyncPoint pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "SyncPoint", classificationTypeProvider.SyncPointIdentifier);
            tempGroup.TokenId = 2;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"P([1-9][0-9]{0,2})"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // Feedrate pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "Feedrate", classificationTypeProvider.FeedrateIdentifier);
            tempGroup.TokenId = 3;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"F[-0-9.]+"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"F#?[0-9]+[\+\-]?[+.0-9]+"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // Spindle pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "Spindle", classificationTypeProvider.SpindleIdentifier);
            tempGroup.TokenId = 4;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"S[0-9]=[0-9]+"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"S[0-9]+"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // ZAxis pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "ZAxis", classificationTypeProvider.ZAxisIdentifier);
            tempGroup.TokenId = 5;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"Z[-0-9.]+"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"K[-0-9.]+"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"W[-0-9.]+"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // XAxis pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "XAxis", classificationTypeProvider.XAxisIdentifier);
            tempGroup.TokenId = 6;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"X[-0-9.]+"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"X#?[0-9]+[\+\-]?[+.0-9]+"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"I[-0-9.]+"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"U[-0-9.]+"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // YAxis pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "YAxis", classificationTypeProvider.YAxisIdentifier);
            tempGroup.TokenId = 7;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"Y[-0-9.]+"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"J[-0-9.]+"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"V[-0-9.]+"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // ABCAxis pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "ABCAxis", classificationTypeProvider.AxisIdentifier);
            tempGroup.TokenId = 8;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"A[-0-9.]+"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"B[-0-9.]+"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"C[-0-9.]+"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // Rapid pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "Rapid", classificationTypeProvider.Rapid);
            tempGroup.TokenId = 9;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"G0[0]?(?=[^1-9])"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // MCode pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "MCode", classificationTypeProvider.MCodeIdentifier);
            tempGroup.TokenId = 10;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"M[0-9]+"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // Tool pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "Tool", classificationTypeProvider.ToolIdentifier);
            tempGroup.TokenId = 11;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"T[0-9.]+"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // LineTerminator pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "LineTerminator", null);
            tempGroup.TokenId = 12;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"{LineTerminator}"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // Whitespace pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "Whitespace", null);
            tempGroup.TokenId = 13;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"{Whitespace}+"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // OpenParenthesis pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "OpenParenthesis", classificationTypeProvider.Delimiter);
            tempGroup.TokenId = 14;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"("));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // CloseParenthesis pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "CloseParenthesis", classificationTypeProvider.Delimiter);
            tempGroup.TokenId = 15;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@")"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // Operator pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "Operator", classificationTypeProvider.Operator);
            tempGroup.TokenId = 16;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"%"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"*"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"+"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"-"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"/"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"="));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"^"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // RealNumber pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "RealNumber", classificationTypeProvider.Number);
            tempGroup.TokenId = 17;
            tempGroup.LookAheadPattern = @"{NonWord}|\z";
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"{Digit}* \. {Digit}+"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // IntegerNumber pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "IntegerNumber", classificationTypeProvider.Number);
            tempGroup.TokenId = 18;
            tempGroup.LookAheadPattern = @"{NonWord}|\z";
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"{Digit}+"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // Default pattern group
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "Default", classificationTypeProvider.Default);
            tempGroup.TokenId = 19;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"{Word}"));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"{Digit}"));
            tempState.LexicalPatternGroups.Add(tempGroup);
            // Setup the "SingleLineComment" state
            tempState = lexicalStates["SingleLineComment"];
            tempState.DefaultClassificationType = classificationTypeProvider.Comment;
            tempState.DefaultTokenId = 20;
            tempState.DefaultTokenKey = "SingleLineCommentText";
            tempScope = new DynamicLexicalScope();
            tempState.LexicalScopes.Add(tempScope);
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Explicit, "SingleLineCommentStartDelimiter", null);
            tempGroup.TokenId = 21;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"("));
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@";"));
            tempScope.StartLexicalPatternGroup = tempGroup;
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "SingleLineCommentEndDelimiter", null);
            tempGroup.TokenId = 22;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"\n"));
            tempScope.EndLexicalPatternGroup = tempGroup;
            tempGroup = new DynamicLexicalPatternGroup(DynamicLexicalPatternType.Regex, "SingleLineCommentText", null);
            tempGroup.TokenId = 20;
            tempGroup.Patterns.Add(new DynamicLexicalPattern(@"[^\n]+"));
            tempState.LexicalPatternGroups.Add(tempGroup);
        }
    }

    /// <summary>
    /// Contains the IDs for each lexical state used by the NC language.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("LanguageDesigner", "17.2.664.0")]
    public class NCLexicalStateId : LexicalStateIdProviderBase {
        
        public const int Default = 1;

        [DescriptionAttribute("Single-line comment")]
        public const int SingleLineComment = 2;
        
        /// <summary>
        /// Gets the minimum allowed ID number.
        /// </summary>
        /// <value>A System.Int32 representing the minimum allowed ID number.</value>
        public override int MinId {
            get {
                return 1;
            }
        }
        
        /// <summary>
        /// Gets the maximum allowed ID number.
        /// </summary>
        /// <value>A System.Int32 representing the maximum allowed ID number.</value>
        public override int MaxId {
            get {
                return 2;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the provider contains the specified ID.
        /// </summary>
        /// <param name="id">The ID to check for containment.</param>
        /// <returns>
        /// Result is <see langword="true"/> if the ID provider contains the ID; otherwise <see langword="false"/>.
        /// </returns>
        public override bool ContainsId(int id) {
            return ((id >= MinId) && (id <= MaxId));
        }
        
        /// <summary>
        /// Gets the array of fields for this struct.
        /// </summary>
        /// <returns>An array of <see cref="FieldInfo"/> objects for this type.</returns>
        private static System.Reflection.FieldInfo[] GetFields() {
            return typeof(NCLexicalStateId).GetFields(BindingFlags.Static | BindingFlags.Public);
        }
        
        /// <summary>
        /// Gets the description of the ID.
        /// </summary>
        /// <param name="id">The ID to get the corresponding string description of.</param>
        /// <returns>The description of the specified ID.</returns>
        public override string GetDescription(int id) {
            foreach (FieldInfo field in GetFields()) {
                if (id.Equals(field.GetValue(null))) {
                    // Attempt to use DescriptionAttribute if it exists
                    object descriptionAttribute = field.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault();
                    if (descriptionAttribute != null) {
                        return ((DescriptionAttribute)descriptionAttribute).Description;
                    }
                    // Fallback to field name
                    return field.Name;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Gets the key of the ID.
        /// </summary>
        /// <param name="id">The ID to get the corresponding string key of.</param>
        /// <returns>The key of the specified ID; or <see langword="null"/> if the ID does not exist.</returns>
        public override string GetKey(int id) {
            foreach (FieldInfo field in GetFields()) {
                if (id.Equals(field.GetValue(null))) {
                    return field.Name;
                }
            }
            return null;
        }
        
        #region DescriptionAttribute
        
        private class DescriptionAttribute : Attribute {
            
            private string descriptionValue;
            
            public DescriptionAttribute(string descriptionValue) {
                this.descriptionValue = descriptionValue;
            }
            
            public string Description {
                get {
                    return this.descriptionValue;
                }
            }
        }
        #endregion
    }
}
