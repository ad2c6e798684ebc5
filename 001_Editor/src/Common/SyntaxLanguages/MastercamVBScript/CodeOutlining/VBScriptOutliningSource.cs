/*
 * Maps lexer tokens to outlining actions so the editor can fold VBScript blocks. The base class
 * walks the snapshot's tokens and calls GetNodeActionForToken for each one. A Start result opens a
 * node and an End result closes one, and the two are tied together through a shared definition
 * object. Each block kind has a single static definition, built once and used by every instance.
 */
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;
namespace Editor.Common.SyntaxLanguages.MastercamVBScript.CodeOutlining
{
    public class VBScriptOutliningSource : TokenOutliningSourceBase
    {
        /// <summary>
        /// There is one definition per block kind. A begin token and its matching end token return
        /// the same instance, which is how a close is tied to its kind.
        /// </summary>
        private static readonly VBScriptCommentNodeDefinition VbsSubOutliningDefinition;
        private static readonly VBScriptCommentNodeDefinition VbsFunctionOutliningDefinition;
        private static readonly VBScriptCommentNodeDefinition VbsWithOutliningDefinition;
        private static readonly VBScriptCommentNodeDefinition VbsSelectCaseOutliningDefinition;
        private static readonly VBScriptCommentNodeDefinition VbsDoOutliningDefinition;

        /// <summary>
        /// Runs once before the type is first used, so all outlining sources share these five
        /// objects. Each one is flagged IsImplementation.
        /// </summary>
        static VBScriptOutliningSource()
        {
            VbsSubOutliningDefinition = new VBScriptCommentNodeDefinition { IsImplementation = true };
            VbsFunctionOutliningDefinition = new VBScriptCommentNodeDefinition { IsImplementation = true };
            VbsWithOutliningDefinition = new VBScriptCommentNodeDefinition { IsImplementation = true };
            VbsSelectCaseOutliningDefinition = new VBScriptCommentNodeDefinition { IsImplementation = true };
            VbsDoOutliningDefinition = new VBScriptCommentNodeDefinition { IsImplementation = true };
        }

        /// <summary>
        /// The snapshot is handed to the base class, which reads its tokens.
        /// </summary>
        public VBScriptOutliningSource(ITextSnapshot snapshot)
            : base(snapshot)
        {
        }

        protected override OutliningNodeAction GetNodeActionForToken(IToken token, out IOutliningNodeDefinition definition)
        {
            // Dispatches on the token's string key, not its numeric id. The Begin and End labels
            // match field names in MastercamVBScriptTokenId.
            switch (token.Key)
            {
                case "DoBegin":
                    definition = VbsDoOutliningDefinition;
                    return OutliningNodeAction.Start;
                case "SubBegin":
                    definition = VbsSubOutliningDefinition;
                    return OutliningNodeAction.Start;
                case "SubEnd":
                    definition = VbsSubOutliningDefinition;
                    return OutliningNodeAction.End;
                case "FunctionBegin":
                    definition = VbsFunctionOutliningDefinition;
                    return OutliningNodeAction.Start;
                case "FunctionEnd":
                    definition = VbsFunctionOutliningDefinition;
                    return OutliningNodeAction.End;
                case "WithBegin":
                    definition = VbsWithOutliningDefinition;
                    return OutliningNodeAction.Start;
                case "WithEnd":
                    definition = VbsWithOutliningDefinition;
                    return OutliningNodeAction.End;
                case "SelectBegin":
                    definition = VbsSelectCaseOutliningDefinition;
                    return OutliningNodeAction.Start;
                case "SelectEnd":
                    definition = VbsSelectCaseOutliningDefinition;
                    return OutliningNodeAction.End;
                // Any other key, such as whitespace, identifiers or comments, leaves outlining
                // unchanged and yields no definition.
                default:
                    definition = null;
                    return OutliningNodeAction.None;
            }
        }
    }
}
