namespace Editor.Services
{
    /// <summary>
    /// Provides a set of methods that the Syntax Editor can make use of to communicate with the debugger.
    /// </summary>
    public interface IDebuggerTextServices
    {
        /// <summary>
        /// Called to execute a debugger go-to command for the specified search string.
        /// </summary>
        /// <param name="searchString">The string to find in the debugger.</param>
        /// <param name="previousWord">The word before the go-to word. May be used to help refine the search in the debugger.</param>
        void GoToDefinition(string searchString, string previousWord);

        /// <summary>
        /// Adds a watch to the debugger.
        /// </summary>
        /// <param name="text">The text to watch.</param>
        /// <param name="indexer">An indexer to specify the indexing of the watch.</param>
        void AddWatch(string text, string indexer);
    }
}
