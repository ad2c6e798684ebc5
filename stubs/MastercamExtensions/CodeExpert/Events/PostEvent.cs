// Stand-in for the host's post events (CodeExpert.Shared.Events).
using Prism.Events;

namespace CodeExpert.Shared.Events
{
    /// <summary>
    /// What happened to the post.
    /// </summary>
    public enum PostEventType
    {
        /// <summary>The debugger has analysed the post and filled its edit-time lists.</summary>
        PostAnalyzed,

        /// <summary>The module asks the debugger to run the post to a line.</summary>
        DebugAttached,
    }

    /// <summary>
    /// The payload of a <see cref="PostEvent"/>.
    /// </summary>
    public class PostEventArgs
    {
        public PostEventType Type { get; set; }

        public int LineNumber { get; set; }

        public string FilePath { get; set; }
    }

    /// <summary>
    /// Published by the host's post debugger, and by the module to ask it for something.
    /// </summary>
    public class PostEvent : PubSubEvent<PostEventArgs>
    {
    }
}
