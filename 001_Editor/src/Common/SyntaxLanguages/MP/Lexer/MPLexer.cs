/*
 * Builds an ActiproSoftware dynamic lexer for MP post text. The default state tokenizes
 * whitespace, brackets, commas, keywords, identifiers, operators and numbers. It has three child
 * states, for region directives, '#' comments and quoted strings, each entered on its start
 * delimiter and left at a newline or closing delimiter. The constructor wires the macros, states,
 * pattern groups and scopes once, taking every classification type from the injected provider. The
 * three static helpers create groups carrying both a token key and a numeric token id, and attach
 * them to a state or pair them as a scope.
 */
using System;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Text.Utility;
using Editor.Common.SyntaxLanguages.MP.Token;

namespace Editor.Common.SyntaxLanguages.MP.Lexer
{
    /// <summary>
    /// The dynamic lexer of the MP post language. The "Default" state's "Keyword" group has no
    /// patterns of its own: <see cref="MPSyntaxLanguage"/> fills it with the names of the
    /// intellisense lists, so a word in no list is read as an identifier.
    /// </summary>
    public class MPLexer : DynamicLexer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MPLexer"/> class.
        /// </summary>
        /// <param name="classificationTypeProvider">The classification type provider.</param>
        public MPLexer(IMPClassificationTypeProvider classificationTypeProvider)
        {
            // The provider is read by every classified group below, so it is checked before any
            // state is built.
            if (classificationTypeProvider == null)
            {
                throw new ArgumentNullException("classificationTypeProvider");
            }

            // MP names may end in '$', so it is part of a word.
            this.LexicalMacros.Add(new DynamicLexicalMacro("Word", @"[a-zA-Z_0-9\$]"));
            // NonWord is the exact complement of Word; the number groups' look-ahead uses it so
            // digits directly followed by a letter, '_' or '$' are not lexed as a number.
            this.LexicalMacros.Add(new DynamicLexicalMacro("NonWord", @"[^a-zA-Z_0-9\$]"));
            // The default state already exists on the lexer, so only its id is set; the other
            // three states are added and later fetched by their string keys.
            IKeyedObservableCollection<DynamicLexicalState> lexicalStates = this.LexicalStates;
            this.DefaultLexicalState.Id = MPLexicalStateId.Default;
            // The second argument is the key used by the indexer lookups below, so the two strings
            // must stay identical or the lookup fails.
            lexicalStates.Add(new DynamicLexicalState(MPLexicalStateId.PreprocessorDirective, "PreprocessorDirective"));
            lexicalStates.Add(new DynamicLexicalState(MPLexicalStateId.SingleLineComment, "SingleLineComment"));
            lexicalStates.Add(new DynamicLexicalState(MPLexicalStateId.PrimaryString, "PrimaryString"));

            // A region directive starts with '#' too, so it is tried before the comment.
            DynamicLexicalState state = lexicalStates["Default"];
            state.ChildLexicalStates.Add(lexicalStates["PreprocessorDirective"]);
            state.ChildLexicalStates.Add(lexicalStates["SingleLineComment"]);
            state.ChildLexicalStates.Add(lexicalStates["PrimaryString"]);
            // Whitespace and line terminators are given a null classification, so they carry token
            // ids but no highlighting.
            AddGroup(state, DynamicLexicalPatternType.Regex, "Whitespace", MPTokenId.Whitespace, null, @"{Whitespace}+");
            AddGroup(state, DynamicLexicalPatternType.Regex, "LineTerminator", MPTokenId.LineTerminator, null, @"{LineTerminator}");
            AddGroup(state, DynamicLexicalPatternType.Explicit, "OpenParenthesis", MPTokenId.OpenParenthesis, null, "(");
            AddGroup(state, DynamicLexicalPatternType.Explicit, "CloseParenthesis", MPTokenId.CloseParenthesis, null, ")");
            AddGroup(state, DynamicLexicalPatternType.Explicit, "OpenSquareBrace", MPTokenId.OpenSquareBrace, null, "[");
            AddGroup(state, DynamicLexicalPatternType.Explicit, "CloseSquareBrace", MPTokenId.CloseSquareBrace, null, "]");
            // Only the comma is lexed as punctuation in the default state.
            AddGroup(state, DynamicLexicalPatternType.Explicit, "Punctuation", MPTokenId.Punctuation, null, ",");
            AddGroup(state, DynamicLexicalPatternType.Explicit, "Keyword", MPTokenId.Keyword, classificationTypeProvider.Keyword);
            // A name must begin with a letter or '_' and may then contain '$': "sav_x$" is one
            // identifier, while "1abc" does not match this pattern at all.
            AddGroup(state, DynamicLexicalPatternType.Regex, "Identifier", MPTokenId.Identifier, classificationTypeProvider.Identifier, @"[a-zA-Z_] {Word}*");
            // The two-character operators "<=", ">=" and "<>" are listed ahead of their
            // one-character starts.
            AddGroup(state, DynamicLexicalPatternType.Explicit, "Operator", MPTokenId.Operator, classificationTypeProvider.Operator,
                "<=", ">=", "<>", "=", "<", ">", "+", "-", "*", "/", "^", "&", "|", "!", "@", "~", ":");
            // ".5" and "12.5" match the first pattern and "12." the second; in each case the next
            // character must be a non-word character or the end of the text.
            AddGroup(state, DynamicLexicalPatternType.Regex, "RealNumber", MPTokenId.RealNumber, classificationTypeProvider.Number, @"{Digit}* \. {Digit}+", @"{Digit}+ \.")
                .LookAheadPattern = @"{NonWord}|\z";
            // "120" followed by a space or the end of the text is an integer, while "120$" fails
            // the look-ahead.
            AddGroup(state, DynamicLexicalPatternType.Regex, "IntegerNumber", MPTokenId.IntegerNumber, classificationTypeProvider.Number, @"{Digit}+")
                .LookAheadPattern = @"{NonWord}|\z";

            // "#region label" and "#endregion label" lines, which the outlining folds on.
            state = lexicalStates["PreprocessorDirective"];
            // Text in this state that no group matches falls back to these defaults, so a
            // directive line is coloured as a comment.
            state.DefaultClassificationType = classificationTypeProvider.Comment;
            state.DefaultTokenId = MPTokenId.PreprocessorDirectiveText;
            state.DefaultTokenKey = "PreprocessorDirectiveText";
            // "#region" opens a scope that closes on the newline, which is lexed inside this state
            // as the end delimiter.
            AddScope(state, NewGroup(DynamicLexicalPatternType.Explicit, MPTokenKeys.RegionBegin, MPTokenId.RegionPreprocessorDirective, classificationTypeProvider.PreprocessorKeyword, "#region"),
                NewGroup(DynamicLexicalPatternType.Regex, MPTokenKeys.PreprocessorDirectiveEndDelimiter, MPTokenId.PreprocessorDirectiveEndDelimiter, null, @"\n"));
            AddScope(state, NewGroup(DynamicLexicalPatternType.Explicit, MPTokenKeys.RegionEnd, MPTokenId.EndRegionPreprocessorDirective, classificationTypeProvider.PreprocessorKeyword, "#endregion"),
                NewGroup(DynamicLexicalPatternType.Regex, MPTokenKeys.PreprocessorDirectiveEndDelimiter, MPTokenId.PreprocessorDirectiveEndDelimiter, null, @"\n"));
            // Everything after the keyword up to the newline, such as the label in "#region
            // Setup", becomes one text token.
            AddGroup(state, DynamicLexicalPatternType.Regex, "PreprocessorDirectiveText", MPTokenId.PreprocessorDirectiveText, null, @"[^\n]+");

            // A '#' comment runs to the end of the line.
            state = lexicalStates["SingleLineComment"];
            // Plain '#' comments use MPComment, while directive lines above use Comment, so the
            // two can be coloured differently.
            state.DefaultClassificationType = classificationTypeProvider.MPComment;
            state.DefaultTokenId = MPTokenId.SingleLineCommentText;
            state.DefaultTokenKey = "SingleLineCommentText";
            // The newline closes the scope with the CommentLineTerminator id, not LineTerminator,
            // so it is counted as part of the comment.
            AddScope(state, NewGroup(DynamicLexicalPatternType.Explicit, "CommentStartDelimiter", MPTokenId.CommentStartDelimiter, classificationTypeProvider.MPCommentTag, "#"),
                NewGroup(DynamicLexicalPatternType.Regex, MPTokenKeys.SingleLineCommentEndDelimiter, MPTokenId.CommentLineTerminator, null, @"\n"));
            AddGroup(state, DynamicLexicalPatternType.Regex, "SingleLineCommentText", MPTokenId.SingleLineCommentText, null, @"[^\n]+");

            // A string ends at its closing quote or, left open, at the end of the line.
            state = lexicalStates["PrimaryString"];
            state.DefaultClassificationType = classificationTypeProvider.String;
            state.DefaultTokenId = MPTokenId.PrimaryStringText;
            state.DefaultTokenKey = MPTokenKeys.PrimaryStringText;
            AddScope(state, NewGroup(DynamicLexicalPatternType.Explicit, "PrimaryStringStartDelimiter", MPTokenId.PrimaryStringStartDelimiter, null, "\""),
                NewGroup(DynamicLexicalPatternType.Regex, MPTokenKeys.PrimaryStringEndDelimiter, MPTokenId.PrimaryStringEndDelimiter, null, @"[""\n]"));
            // The text stops before a quote or a newline so the end delimiter pattern can match
            // either of them.
            AddGroup(state, DynamicLexicalPatternType.Regex, MPTokenKeys.PrimaryStringText, MPTokenId.PrimaryStringText, null, @"[^""\n]+");
        }

        /// <summary>
        /// Builds a group without attaching it, as scope delimiters belong to a scope and not to
        /// the state's group list; each string becomes its own pattern, read as explicit text or as
        /// a regex according to type.
        /// </summary>
        private static DynamicLexicalPatternGroup NewGroup(DynamicLexicalPatternType type, string tokenKey, int tokenId, IClassificationType classificationType, params string[] patterns)
        {
            var group = new DynamicLexicalPatternGroup(type, tokenKey, classificationType) { TokenId = tokenId };
            foreach (string pattern in patterns)
            {
                group.Patterns.Add(new DynamicLexicalPattern(pattern));
            }

            return group;
        }

        /// <summary>
        /// Returns the added group so callers can set further properties on it, such as the
        /// look-ahead on the number groups.
        /// </summary>
        private static DynamicLexicalPatternGroup AddGroup(DynamicLexicalState state, DynamicLexicalPatternType type, string tokenKey, int tokenId, IClassificationType classificationType, params string[] patterns)
        {
            var group = NewGroup(type, tokenKey, tokenId, classificationType, patterns);
            state.LexicalPatternGroups.Add(group);
            return group;
        }

        /// <summary>
        /// Pairs a start and an end group as one scope of the state, which is how a child state is
        /// entered and left.
        /// </summary>
        private static void AddScope(DynamicLexicalState state, DynamicLexicalPatternGroup start, DynamicLexicalPatternGroup end)
        {
            state.LexicalScopes.Add(new DynamicLexicalScope { StartLexicalPatternGroup = start, EndLexicalPatternGroup = end });
        }
    }
}
