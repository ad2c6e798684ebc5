using System;
using System.Collections.Generic;
using System.Linq;
using Editor.Models;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Editor.Services.MultiStreamDisplay
{
    /// <summary>
    /// Used to group together a set of code streams.
    /// </summary>
    class MultiStreamCode : ModelBase
    {
        /// <summary>
        /// This is a private copy, so the caller's collection can change later without affecting
        /// the streams this container subscribes to.
        /// </summary>
        private readonly List<NCCodeDocument> codeStreams;

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiStreamCode"/> class.
        /// </summary>
        /// <param name="codeStreams">
        /// Collection of code streams to add to this multi-stream code.
        /// Each code stream configured to emulate a single file containing multiple program streams.
        /// </param>
        public MultiStreamCode(ICollection<NCCodeDocument> codeStreams)
        {
            if (codeStreams == null)
            {
                throw new ArgumentNullException("codeStreams");
            }
            else if (codeStreams.Count == 0)
            {
                // An empty set is rejected because a multi-stream document has to have at least
                // one stream to show.
                throw new ArgumentException("Multi stream code container must contain at least one code stream.");
            }

            this.codeStreams = new List<NCCodeDocument>(codeStreams);
            // Every stream is subscribed for as long as it lives, so a change to any one of them
            // updates the container's modified flag.
            this.codeStreams.ForEach(cd => cd.PropertyChanged += OnCodeStreamPropertyChanged);
            CodeStreams = new ReadOnlyCollection<NCCodeDocument>(this.codeStreams);
        }

        /// <summary>
        /// Gets a list of all of the code streams contained by this multi-stream code.
        /// </summary>
        /// <value>Code stream read only collection.</value>
        public ReadOnlyCollection<NCCodeDocument> CodeStreams { get; private set; }

        private void OnCodeStreamPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsModified")
            {
                // The flag is worked out again across all streams rather than copied from the
                // sender, so saving one stream leaves it set while another is still unsaved.
                IsModified = codeStreams.Any(cd => cd.IsModified);
            }
        }
    }
}
