// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System;
using System.Windows.Input;

namespace MastercamExtensions.Infrastructure
{
    /// <summary>
    /// Shows the wait cursor until it is disposed, then puts the earlier cursor back.
    /// </summary>
    public sealed class QueueCursor : IDisposable
    {
        private readonly Cursor previous;

        public QueueCursor()
        {
            previous = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
        }

        public void Dispose()
        {
            Mouse.OverrideCursor = previous;
        }
    }
}
