using System;
using ActiproSoftware.Text;

namespace Editor.Common.SyntaxLanguages.NC
{
    /// <summary>
    /// Provides line-based commenting using separate start and end delimiters.
    /// </summary>
    public class NCLineBasedCommenter : ILineCommenter
    {

        /// <summary>
        /// Called when the commenter is requested to create a comment for the specified
        /// text ranges.
        /// </summary>
        /// <param name="snapshot">The <see cref="ITextSnapshot" /> on which to perform the commenting.</param>
        /// <param name="positionRanges">An <see cref="ITextPositionRangeCollection" /> containing the positions to comment.</param>
        /// <param name="options">Options to apply to the text change.</param>
        public virtual void Comment( ITextSnapshot snapshot, ITextPositionRangeCollection positionRanges, ITextChangeOptions options )
        {
            // options is modified below, so it must not be null; snapshot and positionRanges are
            // used without checks.
            if ( options == null ) throw new ArgumentNullException(nameof(options));

            // Comment if possible
            if ( !string.IsNullOrEmpty( this.StartDelimiter ) )
            {
                // Sequential offsets let every insert use original snapshot offsets even though
                // earlier inserts shift the text.
                options.OffsetDelta = TextChangeOffsetDelta.SequentialOnly;
                // Iterate the lines
                ITextChange textChange = snapshot.CreateTextChange( TextChangeTypes.CommentLines, options );

                // Make sure we get the contiguous range of TextPositions in a consistent order
                foreach ( TextPositionRange positionRange in positionRanges )
                {
                    GetOrderedTextPositions( positionRange, out TextPosition startPosition, out TextPosition endPosition );

                    // A selection ending at column 0 of a later line does not include that line.
                    // For example, lines 3 to 5 col 0 comments lines 3 and 4.
                    if ( ( startPosition.Line < endPosition.Line ) && ( endPosition.Character == 0 ) )
                    {
                        //We need to adjust to exclude the last line, because the end character position is 0
                        endPosition = new TextPosition( endPosition.Line - 1, 0, false );
                    }

                    // Comment all lines within the position range
                    for ( int lineIndex = startPosition.Line; lineIndex <= endPosition.Line; lineIndex++ )
                    {
                        // The start delimiter goes at the line start even before indentation, and
                        // the end delimiter at the line end; blank lines are commented as well.
                        textChange.InsertText( snapshot.Lines[ lineIndex ].StartOffset, this.StartDelimiter );
                        if ( !string.IsNullOrEmpty( this.EndDelimiter ) )
                            textChange.InsertText( snapshot.Lines[ lineIndex ].EndOffset, this.EndDelimiter );
                    }
               }

                // Apply the change
                textChange.Apply( );
            }
        }

        /// <summary>
        /// Called when the commenter is requested to create an uncomment for the specified
        /// text ranges.
        /// </summary>
        /// <param name="snapshot">The <see cref="ITextSnapshot" /> on which to perform the commenting.</param>
        /// <param name="positionRanges">An <see cref="ITextPositionRangeCollection" /> containing the positions to comment.</param>
        /// <param name="options">Options to apply to the text change.</param>
        public void Uncomment( ITextSnapshot snapshot, ITextPositionRangeCollection positionRanges, ITextChangeOptions options )
        {
            // The same preconditions as Comment apply: options must not be null.
            if ( options == null ) throw new ArgumentNullException(nameof(options));

            // Uncomment if possible
            if ( !string.IsNullOrEmpty( this.StartDelimiter ) )
            {
                options.OffsetDelta = TextChangeOffsetDelta.SequentialOnly;
                // Iterate the lines
                var textChange = snapshot.CreateTextChange( TextChangeTypes.UncommentLines, options );

                // Make sure we get the contiguous range of TextPositions in a consistent order
                foreach ( TextPositionRange positionRange in positionRanges )
                {
                    GetOrderedTextPositions( positionRange, out TextPosition startPosition, out TextPosition endPosition );

                    // The same last-line exclusion as Comment, so uncommenting a selection matches
                    // the lines it commented.
                    if ( ( startPosition.Line < endPosition.Line ) && ( endPosition.Character == 0 ) )
                    {
                        //We need to adjust to exclude the last line, because the end character position is 0
                        endPosition = new TextPosition( endPosition.Line - 1, 0, false );
                    }

                    // Uncomment all lines within the position range
                    ITextSnapshotReader reader = textChange.Snapshot.GetReader( startPosition );
                    for ( int lineIndex = startPosition.Line; lineIndex <= endPosition.Line; lineIndex++ )
                    {
                        ITextSnapshotLine line = snapshot.Lines[ lineIndex ];

                        // Look for the start delimiter
                        int nonWhitespaceIndex = line.FirstNonWhitespaceCharacterOffset;
                        // Whitespace-only and empty lines are skipped.
                        if ( nonWhitespaceIndex < line.EndOffset )
                        {
                            reader.Offset = nonWhitespaceIndex;
                            // The start delimiter is removed only right after the indentation,
                            // which also matches lines that Comment prefixed with "(" before the
                            // indentation.
                            bool startRemoved = reader.PeekText( this.StartDelimiter.Length ) == this.StartDelimiter;
                            if ( startRemoved )
                                textChange.DeleteText( nonWhitespaceIndex, this.StartDelimiter.Length );

                            if ( startRemoved && !string.IsNullOrEmpty( this.EndDelimiter ) )
                            {
                                // Look for the end delimiter
                                nonWhitespaceIndex = line.EndOffset - this.EndDelimiter.Length;
                                reader.Offset = nonWhitespaceIndex;
                                if ( reader.PeekText( this.EndDelimiter.Length ) == this.EndDelimiter )
                                    textChange.DeleteText( nonWhitespaceIndex, this.EndDelimiter.Length );
                            }
                        }
                    }
                }

                // Apply the change
                textChange.Apply( );
            }
        }

        /// <summary>
        /// Ranges can run backwards when a selection is made upwards; this orders them.
        /// </summary>
        private static void GetOrderedTextPositions( TextPositionRange range, out TextPosition startPosition, out TextPosition endPosition )
        {
            startPosition = TextPosition.First( range.StartPosition, range.EndPosition );
            endPosition = TextPosition.Last( range.StartPosition, range.EndPosition );
        }

        /// <summary>
        /// Gets or sets the start delimiter.
        /// </summary>
        public string StartDelimiter { get; set; } = "(";

        /// <summary>
        /// Gets or sets the end delimiter.
        /// </summary>
        public string EndDelimiter { get; set; } = ")";
    }
}
