/*
 * Provides brace and keyword matching for a control-layer language in an Actipro editor. The
 * constructor limits the built-in matching to parentheses, and Match looks at the token at or just
 * before the caret to choose a custom matcher. Id 12 tokens whose text is if/endif or
 * while/endwhile go to MatchStructure, which scans line by line for the partner keyword while
 * counting nesting. Tokens with ids 13 to 16 and 17 go to MatchPostBlockStatement, which takes the
 * nearest partner token without counting nesting. Any other token falls back to the base
 * StructureMatcher. Both helpers return a set whose first entry is the source token, followed by
 * the partner if one was found.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Analysis;
using ActiproSoftware.Text.Analysis.Implementation;
using ActiproSoftware.Text.Lexing;
using System;

namespace Editor.Common.SyntaxLanguages.MPNET.Matcher
{
    /// <summary>
    /// Control layer structure matcher class
    /// </summary>
    /// <seealso cref="ActiproSoftware.Text.Analysis.Implementation.StructureMatcher" />
    public class ControlLayerStructureMatcher : StructureMatcher
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControlLayerStructureMatcher"/> class.
        /// </summary>
        public ControlLayerStructureMatcher()
        {
            // Only parentheses stay enabled for the base matcher, and token ids 3 and 4 are what
            // it treats as the opening and closing parentheses, so those ids must agree with the
            // lexer's ids.
            base.CanMatchSquareBraces = false;
            base.CanMatchAngleBraces = false;
            base.CanMatchCurlyBraces = false;
            base.CanMatchParentheses = true;
            base.OpenParenthesisTokenId = 3;
            base.CloseParenthesisTokenId = 4;
        }

        /// <summary>
        /// Attempts to match at the specified snapshot offset using the specified options.
        /// </summary>
        /// <param name="snapshotOffset">The snapshot offset at which to try to match.</param>
        /// <param name="options">The structure match options to use when matching.</param>
        /// <returns>
        /// An <see cref="IStructureMatchResultSet"/> containing the results of the match operation.
        /// </returns>
        /// <exception cref="ArgumentNullException">The <paramref name="snapshotOffset"/> is deleted.</exception>
        public override IStructureMatchResultSet Match(TextSnapshotOffset snapshotOffset, IStructureMatchOptions options)
        {
            // A deleted offset is rejected with ArgumentNullException, so callers that catch only
            // other exception types will not see it.
            if (snapshotOffset.IsDeleted)
                throw new ArgumentNullException("snapshotOffset");

            ITextSnapshotReader reader = snapshotOffset.Snapshot.GetReader(snapshotOffset.Offset);
            // These buffer sizes only affect how tokens are loaded while the reader scans, not
            // which tokens it finds.
            reader.Options.DefaultTokenLoadBufferLength = 250;
            reader.Options.InitialTokenLoadBufferLength = 4;

            IToken token = reader.Token;
            if (token == null)
                return base.Match(snapshotOffset, options);

            // When the caret sits exactly at a token start, the preceding token is used instead,
            // so a caret placed right after a keyword such as "endif" still matches that keyword;
            // the reader's position after this step is where the helpers begin scanning.
            if (reader.IsAtTokenStart)
                token = reader.ReadTokenReverse();
            if (token == null)
                return base.Match(snapshotOffset, options);

            switch (token.Id)
            {
                // Ids 13 through 16 start a forward search for the next id 17 token, and id 17
                // starts a backward search for any of ids 13 through 16.
                case 13:
                case 14:
                case 15:
                case 16:
                    return ControlLayerStructureMatcher.MatchPostBlockStatement(reader, token, true);
                case 17:
                    return ControlLayerStructureMatcher.MatchPostBlockStatement(reader, token, false);
                case 12:
                    // Keyword comparison is case-insensitive, so "EndIf" and "ENDIF" match too;
                    // any other id 12 text breaks out of the switch and falls back to the base
                    // matcher.
                    switch (reader.TokenText.ToLowerInvariant())
                    {
                        case "if":
                            return ControlLayerStructureMatcher.MatchStructure(reader, token, "if", "endif", true);
                        case "endif":
                            return ControlLayerStructureMatcher.MatchStructure(reader, token, "if", "endif", false);
                        case "while":
                            return ControlLayerStructureMatcher.MatchStructure(reader, token, "while", "endwhile", true);
                        case "endwhile":
                            return ControlLayerStructureMatcher.MatchStructure(reader, token, "while", "endwhile", false);
                    }
                    break;
            }

            return base.Match(snapshotOffset, options);
        }

        /// <summary>
        /// Matches the structure of the <see cref="token"/>
        /// </summary>
        /// <param name="reader">The snapshot reader.</param>
        /// <param name="token">The token.</param>
        /// <param name="openingStructure">The opening structure.</param>
        /// <param name="endStructure">The end structure.</param>
        /// <param name="forward">if set to <c>true</c> [forward].</param>
        /// <returns>A <see cref="StructureMatchResultSet"/> containing the results of the match operation.</returns>
        private static StructureMatchResultSet MatchStructure(ITextSnapshotReader reader, IToken token, string openingStructure, string endStructure, bool forward = true)
        {
            // Nesting depth, starting at 1 for the source keyword. Example, forward from "if": a
            // nested "if" raises it to 2, the next "endif" lowers it to 1, and the following
            // "endif" is taken as the partner.
            int num = 1;

            StructureMatchResultCollection col = new StructureMatchResultCollection();
            // The source entry's range is built from the token's end back to its start, and
            // navigation goes to the token's start.
            col.Add(new StructureMatchResult(new TextSnapshotRange(reader.Snapshot, token.StartOffset + token.Length, token.StartOffset))
            {
                IsSource = true,
                NavigationSnapshotOffset = new TextSnapshotOffset(reader.Snapshot, token.StartOffset)
            });

            if (forward)
            {
                while (!reader.IsAtSnapshotEnd)
                {
                    // The rest of the current line is skipped before the next id 12 token is
                    // sought, so a second opening or closing keyword on the same line as the one
                    // just read is never counted.
                    reader.GoToNextSnapshotLineStart();
                    if (reader.GoToNextTokenWithId(12))
                    {
                        token = reader.Token;
                        var text = reader.TokenText.ToLowerInvariant();

                        if (text == openingStructure)
                        {
                            num++;
                        }
                        else if (text == endStructure)
                        {
                            // Only a closing keyword met at depth 1 is the partner; its entry
                            // spans the token, and navigation goes to the token's end.
                            if (num == 1)
                            {
                                col.Add(new StructureMatchResult(new TextSnapshotRange(reader.Snapshot, token.EndOffset - token.Length, token.EndOffset))
                                {
                                    IsSource = false,
                                    NavigationSnapshotOffset = new TextSnapshotOffset(reader.Snapshot, token.EndOffset)
                                });

                                // If the snapshot end comes first, no partner is added and the set
                                // holds only the source entry.
                                break;
                            }

                            num--;
                        }
                    }
                }
            }
            else
            {
                while (!reader.IsAtSnapshotStart)
                {
                    // This mirrors the forward scan: the reader moves to the previous line's end
                    // before searching back, a closing keyword raises the depth, and an opening
                    // keyword at depth 1 is the partner.
                    reader.GoToPreviousSnapshotLineEnd();

                    if (reader.GoToPreviousTokenWithId(12))
                    {
                        token = reader.Token;
                        var text = reader.TokenText.ToLowerInvariant();
                        if (text == endStructure)
                        {
                            num++;
                        }
                        else if (text == openingStructure)
                        {
                            if (num == 1)
                            {
                                col.Add(new StructureMatchResult(new TextSnapshotRange(reader.Snapshot, token.EndOffset - token.Length, token.EndOffset))
                                {
                                    IsSource = false,
                                    NavigationSnapshotOffset = new TextSnapshotOffset(reader.Snapshot, token.EndOffset)
                                });

                                break;
                            }

                            num--;
                        }
                    }
                }
            }

            return new StructureMatchResultSet(col);
        }

        /// <summary>
        /// Matches the post block statement
        /// </summary>
        /// <param name="reader">The snapshot reader.</param>
        /// <param name="token">The token.</param>
        /// <param name="forward">if set to <c>true</c> [forward].</param>
        /// <returns>A <see cref="StructureMatchResultSet"/> containing the results of the match operation.</returns>
        private static StructureMatchResultSet MatchPostBlockStatement(ITextSnapshotReader reader, IToken token, bool forward = true)
        {
            // The source entry has the same layout as in MatchStructure: a range from the token's
            // end back to its start, with navigation at the start.
            StructureMatchResultCollection col = new StructureMatchResultCollection();
            col.Add(new StructureMatchResult(new TextSnapshotRange(reader.Snapshot, token.StartOffset + token.Length, token.StartOffset))
            {
                IsSource = true,
                NavigationSnapshotOffset = new TextSnapshotOffset(reader.Snapshot, token.StartOffset)
            });

            if (forward)
            {
                while (!reader.IsAtSnapshotEnd)
                {
                    // Every token is visited, with no line skipping and no nesting count, so the
                    // first id 17 token after the source is taken even if another token with an id
                    // from 13 to 16 appears before it.
                    if (reader.GoToNextToken())
                    {
                        token = reader.Token;
                        if (token != null && token.Id == 17)
                        {
                            col.Add(new StructureMatchResult(new TextSnapshotRange(reader.Snapshot, token.EndOffset - token.Length, token.EndOffset))
                            {
                                IsSource = false,
                                NavigationSnapshotOffset = new TextSnapshotOffset(reader.Snapshot, token.EndOffset)
                            });

                            break;
                        }
                    }
                }
            }
            else
            {
                while (!reader.IsAtSnapshotStart)
                {
                    if (reader.GoToPreviousToken())
                    {
                        token = reader.Token;

                        if (token != null)
                        {
                            // The first preceding token with an id from 13 to 16 is taken as the
                            // partner, whichever of those ids started the block.
                            if (token.Id == 13 ||
                                token.Id == 14 ||
                                token.Id == 15 ||
                                token.Id == 16)
                            {
                                col.Add(new StructureMatchResult(new TextSnapshotRange(reader.Snapshot, token.EndOffset - token.Length, token.EndOffset))
                                {
                                    IsSource = false,
                                    NavigationSnapshotOffset = new TextSnapshotOffset(reader.Snapshot, token.EndOffset)
                                });

                                break;
                            }
                        }
                    }
                }
            }

            // When neither scan finds a partner, the set holds only the source entry.
            return new StructureMatchResultSet(col);
        }
    }
}
