/*
 * Configures bracket matching for MP code: square brackets and parentheses are paired by their
 * MPTokenId token ids, while angle and curly brackets are switched off.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Analysis.Implementation;
using Editor.Common.SyntaxLanguages.MP.Token;

namespace Editor.Common.SyntaxLanguages.MP.Matcher
{
    public class MPStructureMatcher : StructureMatcher
    {
        public MPStructureMatcher()
        {

            // Support square bracket matching
            base.CanMatchSquareBraces = true;
            // The matcher pairs only tokens whose ids equal these constants, so the lexer must
            // emit OpenSquareBrace and CloseSquareBrace for the bracket characters.
            base.CloseSquareBraceTokenId = MPTokenId.CloseSquareBrace;
            base.OpenSquareBraceTokenId = MPTokenId.OpenSquareBrace;

            // Support parenthesis matching
            base.CanMatchParentheses = true;
            base.OpenParenthesisTokenId = MPTokenId.OpenParenthesis;
            base.CloseParenthesisTokenId = MPTokenId.CloseParenthesis;

            // Support angle bracket matching
            base.CanMatchAngleBraces = false;
            // Support curly bracket matching
            base.CanMatchCurlyBraces = false;
        }
    }
}
