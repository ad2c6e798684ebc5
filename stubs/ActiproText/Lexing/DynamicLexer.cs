// Stand-in for the ActiproSoftware text framework (ActiproSoftware.Text); names no WPF type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ActiproSoftware.Text.Utility;

namespace ActiproSoftware.Text.Lexing.Implementation
{
    /// <summary>
    /// How the patterns of a group are read.
    /// </summary>
    public enum DynamicLexicalPatternType
    {
        /// <summary>Literal text; one that ends in a word character must not run on into a word.</summary>
        Explicit,

        /// <summary>A regular expression in which white space is ignored and {Name} is a macro.</summary>
        Regex,

        /// <summary>Another spelling of <see cref="Explicit"/>.</summary>
        Simple = Explicit,

        /// <summary>Another spelling of <see cref="Regex"/>.</summary>
        Regular = Regex,
    }

    /// <summary>
    /// Whether patterns match letters of either case.
    /// </summary>
    public enum CaseSensitivity
    {
        Sensitive,
        Insensitive,
    }

    /// <summary>
    /// A named piece of regular expression, used in patterns as {Name}.
    /// </summary>
    public class DynamicLexicalMacro
    {
        public DynamicLexicalMacro(string key, string pattern)
        {
            Key = key;
            Pattern = pattern;
        }

        public string Key { get; }

        public string Pattern { get; }
    }

    /// <summary>
    /// One pattern of a pattern group; patterns of the same text are equal.
    /// </summary>
    public class DynamicLexicalPattern
    {
        public DynamicLexicalPattern(string pattern)
        {
            Pattern = pattern;
        }

        public string Pattern { get; }

        public override bool Equals(object obj)
        {
            return obj is DynamicLexicalPattern other && other.Pattern == Pattern;
        }

        public override int GetHashCode()
        {
            return Pattern?.GetHashCode() ?? 0;
        }
    }

    /// <summary>
    /// Patterns that read one kind of token.
    /// </summary>
    public class DynamicLexicalPatternGroup
    {
        public DynamicLexicalPatternGroup(DynamicLexicalPatternType patternType, string tokenKey, IClassificationType classificationType)
        {
            PatternType = patternType;
            TokenKey = tokenKey;
            ClassificationType = classificationType;
        }

        public DynamicLexicalPatternType PatternType { get; set; }

        public string TokenKey { get; }

        public int TokenId { get; set; }

        public IClassificationType ClassificationType { get; }

        public IList<DynamicLexicalPattern> Patterns { get; } = new List<DynamicLexicalPattern>();

        /// <summary>
        /// A regular expression that must follow a match; none when null.
        /// </summary>
        public string LookAheadPattern { get; set; }

        /// <summary>
        /// A regular expression that must come before a match, in which \z stands for the start
        /// of the text; none when null.
        /// </summary>
        public string LookBehindPattern { get; set; }

        /// <summary>
        /// The case sensitivity of the patterns; the state's default when not set.
        /// </summary>
        public CaseSensitivity? CaseSensitivity { get; set; }
    }

    /// <summary>
    /// Where a child lexical state starts and ends.
    /// </summary>
    public class DynamicLexicalScope
    {
        public DynamicLexicalPatternGroup StartLexicalPatternGroup { get; set; }

        public DynamicLexicalPatternGroup EndLexicalPatternGroup { get; set; }
    }

    /// <summary>
    /// A lexical state: its pattern groups, the scopes that enter it and the states it may enter.
    /// </summary>
    public class DynamicLexicalState
    {
        public DynamicLexicalState(int id, string key)
        {
            Id = id;
            Key = key;
        }

        public int Id { get; set; }

        public string Key { get; }

        public IList<DynamicLexicalState> ChildLexicalStates { get; } = new List<DynamicLexicalState>();

        public IList<DynamicLexicalPatternGroup> LexicalPatternGroups { get; } = new List<DynamicLexicalPatternGroup>();

        public IList<DynamicLexicalScope> LexicalScopes { get; } = new List<DynamicLexicalScope>();

        /// <summary>
        /// The classification of text that no pattern group reads, and of groups that have none.
        /// </summary>
        public IClassificationType DefaultClassificationType { get; set; }

        public int DefaultTokenId { get; set; }

        public string DefaultTokenKey { get; set; }

        /// <summary>
        /// The case sensitivity of the groups that set none.
        /// </summary>
        public CaseSensitivity DefaultCaseSensitivity { get; set; }
    }

    /// <summary>
    /// Base of the providers of a language's lexical state ids.
    /// </summary>
    public abstract class LexicalStateIdProviderBase
    {
        public abstract int MinId { get; }

        public abstract int MaxId { get; }

        public abstract bool ContainsId(int id);

        public abstract string GetDescription(int id);

        public abstract string GetKey(int id);
    }

    /// <summary>
    /// Base of the providers of a language's token ids.
    /// </summary>
    public abstract class TokenIdProviderBase
    {
        public abstract int MinId { get; }

        public abstract int MaxId { get; }

        public abstract bool ContainsId(int id);

        public abstract string GetDescription(int id);

        public abstract string GetKey(int id);
    }

    /// <summary>
    /// A lexer defined by lexical states of pattern groups. At each offset the current scope's
    /// end is tried first, then the scopes of the child states, then the state's pattern groups
    /// in order; the first that matches makes the token. Text that none matches makes a token of
    /// the state's defaults.
    /// </summary>
    public class DynamicLexer : ILexer
    {
        private static readonly Dictionary<string, string> BuiltInMacros = new Dictionary<string, string>
        {
            { "Alpha", "[a-zA-Z]" },
            { "Digit", "[0-9]" },
            { "HexDigit", "[0-9a-fA-F]" },
            { "Word", "[a-zA-Z_0-9]" },
            { "NonWord", "[^a-zA-Z_0-9]" },
            { "Whitespace", "[ \\t]" },
            { "LineTerminator", "\\n" },
            { "NonLineTerminator", "[^\\n]" },
        };

        public DynamicLexer()
        {
            LexicalStates = new KeyedObservableCollection<DynamicLexicalState>(state => state.Key) { new DynamicLexicalState(0, "Default") };
        }

        public IList<DynamicLexicalMacro> LexicalMacros { get; } = new List<DynamicLexicalMacro>();

        public IKeyedObservableCollection<DynamicLexicalState> LexicalStates { get; }

        public DynamicLexicalState DefaultLexicalState => LexicalStates["Default"];

        /// <summary>
        /// Counts the finished change batches, so the tokens of a snapshot are read again after
        /// the patterns change.
        /// </summary>
        public int Version { get; private set; }

        /// <summary>
        /// Groups changes of the states and patterns; they count as one change when the batch is
        /// disposed.
        /// </summary>
        public IDisposable CreateChangeBatch()
        {
            return new ChangeBatch(this);
        }

        public IReadOnlyList<IToken> GetTokens(ITextSnapshot snapshot)
        {
            var text = snapshot.Text;
            var matchers = new Dictionary<DynamicLexicalPatternGroup, Regex>();
            var tokens = new List<IToken>();
            var states = new Stack<Tuple<DynamicLexicalState, DynamicLexicalScope>>();
            states.Push(Tuple.Create(DefaultLexicalState, (DynamicLexicalScope)null));
            var offset = 0;
            var defaultStart = -1;

            while (offset < text.Length)
            {
                var state = states.Peek().Item1;
                var scope = states.Peek().Item2;
                var length = 0;
                DynamicLexicalPatternGroup group = null;
                DynamicLexicalState entered = null;

                if (scope?.EndLexicalPatternGroup != null && (length = Match(scope.EndLexicalPatternGroup, state, text, offset, matchers)) > 0)
                {
                    group = scope.EndLexicalPatternGroup;
                }

                if (group == null)
                {
                    foreach (var child in state.ChildLexicalStates)
                    {
                        scope = child.LexicalScopes.FirstOrDefault(s => s.StartLexicalPatternGroup != null && (length = Match(s.StartLexicalPatternGroup, child, text, offset, matchers)) > 0);
                        if (scope != null)
                        {
                            group = scope.StartLexicalPatternGroup;
                            entered = child;
                            break;
                        }
                    }
                }

                if (group == null)
                {
                    group = state.LexicalPatternGroups.FirstOrDefault(g => (length = Match(g, state, text, offset, matchers)) > 0);
                }

                if (group == null)
                {
                    defaultStart = defaultStart < 0 ? offset : defaultStart;
                    offset++;
                    continue;
                }

                AddDefaultToken(tokens, state, ref defaultStart, offset);
                var tokenState = entered ?? state;
                tokens.Add(new LexicalToken(group.TokenId, group.TokenKey, offset, offset + length, group.ClassificationType ?? tokenState.DefaultClassificationType));
                offset += length;

                if (entered != null)
                {
                    states.Push(Tuple.Create(entered, scope));
                }
                else if (group == states.Peek().Item2?.EndLexicalPatternGroup)
                {
                    states.Pop();
                }
            }

            AddDefaultToken(tokens, states.Peek().Item1, ref defaultStart, offset);
            return tokens;
        }

        private static void AddDefaultToken(List<IToken> tokens, DynamicLexicalState state, ref int defaultStart, int offset)
        {
            if (defaultStart >= 0)
            {
                tokens.Add(new LexicalToken(state.DefaultTokenId, state.DefaultTokenKey ?? state.Key, defaultStart, offset, state.DefaultClassificationType));
                defaultStart = -1;
            }
        }

        private int Match(DynamicLexicalPatternGroup group, DynamicLexicalState state, string text, int offset, Dictionary<DynamicLexicalPatternGroup, Regex> matchers)
        {
            if (!matchers.TryGetValue(group, out var regex))
            {
                regex = matchers[group] = BuildRegex(group, (group.CaseSensitivity ?? state.DefaultCaseSensitivity) == CaseSensitivity.Insensitive);
            }

            var match = regex?.Match(text, offset);
            return match != null && match.Success ? match.Length : 0;
        }

        private Regex BuildRegex(DynamicLexicalPatternGroup group, bool ignoreCase)
        {
            var patterns = group.Patterns.Where(p => !string.IsNullOrEmpty(p.Pattern)).Select(p => group.PatternType == DynamicLexicalPatternType.Regex
                ? ExpandMacros(RemoveWhitespace(p.Pattern))
                : Regex.Escape(p.Pattern) + (IsWordCharacter(p.Pattern[p.Pattern.Length - 1]) ? "(?!" + ExpandMacros("{Word}") + ")" : string.Empty)).ToList();
            if (patterns.Count == 0)
            {
                return null;
            }

            var lookAhead = string.IsNullOrEmpty(group.LookAheadPattern) ? string.Empty : "(?=(?:" + ExpandMacros(RemoveWhitespace(group.LookAheadPattern)) + "))";
            var lookBehind = string.IsNullOrEmpty(group.LookBehindPattern) ? string.Empty : "(?<=(?:" + ExpandMacros(RemoveWhitespace(group.LookBehindPattern)).Replace("\\z", "\\A") + "))";
            return new Regex("\\G" + lookBehind + "(?:" + string.Join("|", patterns.Select(p => "(?:" + p + ")")) + ")" + lookAhead, RegexOptions.CultureInvariant | (ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None));
        }

        private string ExpandMacros(string pattern)
        {
            return Regex.Replace(pattern, "\\{([A-Za-z]+)\\}", match =>
            {
                var macro = LexicalMacros.FirstOrDefault(m => m.Key == match.Groups[1].Value);
                if (macro != null)
                {
                    return "(?:" + macro.Pattern + ")";
                }

                return BuiltInMacros.TryGetValue(match.Groups[1].Value, out var builtIn) ? builtIn : match.Value;
            });
        }

        /// <summary>
        /// Drops the spaces and tabs of a pattern that are neither escaped nor in a character
        /// class.
        /// </summary>
        private static string RemoveWhitespace(string pattern)
        {
            var result = new System.Text.StringBuilder(pattern.Length);
            var inClass = false;
            for (var index = 0; index < pattern.Length; index++)
            {
                var character = pattern[index];
                if (character == '\\' && index + 1 < pattern.Length)
                {
                    result.Append(character).Append(pattern[++index]);
                    continue;
                }

                inClass = character == '[' || (inClass && character != ']');
                if (inClass || (character != ' ' && character != '\t'))
                {
                    result.Append(character);
                }
            }

            return result.ToString();
        }

        private static bool IsWordCharacter(char character)
        {
            return char.IsLetterOrDigit(character) || character == '_';
        }

        private sealed class ChangeBatch : IDisposable
        {
            private DynamicLexer lexer;

            public ChangeBatch(DynamicLexer lexer)
            {
                this.lexer = lexer;
            }

            public void Dispose()
            {
                if (lexer != null)
                {
                    lexer.Version++;
                    lexer = null;
                }
            }
        }
    }

    /// <summary>
    /// A token read by a lexer.
    /// </summary>
    public class LexicalToken : IToken
    {
        public LexicalToken(int id, string key, int startOffset, int endOffset, IClassificationType classificationType)
        {
            Id = id;
            Key = key;
            StartOffset = startOffset;
            EndOffset = endOffset;
            ClassificationType = classificationType;
        }

        public int Id { get; }

        public string Key { get; }

        public int StartOffset { get; }

        public int EndOffset { get; }

        public int Length => EndOffset - StartOffset;

        public IClassificationType ClassificationType { get; }
    }
}
