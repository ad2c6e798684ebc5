using ActiproSoftware.Text;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Editor.Common.SyntaxLanguages.NC
{
    /// <summary>
    /// Represents data for the multi-stream aligned synchronization points feature.
    /// </summary>
    class MultiStreamAlignedSyncPointsState
    {
        public const string MultiStreamAlignedSyncPointsStateEnabledPropertyName = "MultiStreamAlignedSyncPointsState_Enabled";

        public MultiStreamAlignedSyncPointsState( IEnumerable<ICodeDocument> streamCodeDocuments )
        {
            ICodeDocument[ ] streamCodeDocumentArray = streamCodeDocuments?.ToArray( );

            if ( streamCodeDocumentArray == null ) throw new ArgumentNullException(nameof(streamCodeDocuments));

            this.StreamCodeDocuments = streamCodeDocumentArray;
        }

        /// <summary>
        /// Gets the code documents for each individual stream on which multi-stream aligned sync points
        /// are being calculated.
        /// </summary>
        public IReadOnlyList<ICodeDocument> StreamCodeDocuments { get;
             }
    }
}
