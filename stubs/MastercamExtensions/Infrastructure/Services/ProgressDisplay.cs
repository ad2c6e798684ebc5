// Stand-in for the host application's progress window (MastercamExtensions.Infrastructure).
using System;

namespace MastercamExtensions.Infrastructure.Services.ProgressDisplay
{
    /// <summary>
    /// One progress window, open until it is disposed.
    /// </summary>
    public interface IProgressDisplaySession : IDisposable
    {
        bool CanCancel { get; set; }

        bool IsIndeterminate { get; set; }

        string Title { get; set; }

        string Message { get; set; }

        /// <summary>
        /// Whether the user has asked to cancel.
        /// </summary>
        bool IsCancelled { get; }
    }

    /// <summary>
    /// Opens the host's progress windows.
    /// </summary>
    public interface IProgressDisplaySessionFactory
    {
        IProgressDisplaySession CreateSession();
    }

    /// <summary>
    /// Sessions that keep what they are told; showing a window is the host's, so none is shown
    /// and the user cannot cancel.
    /// </summary>
    public class ProgressDisplaySessionFactory : IProgressDisplaySessionFactory
    {
        public IProgressDisplaySession CreateSession()
        {
            return new Session();
        }

        private class Session : IProgressDisplaySession
        {
            public bool CanCancel { get; set; }

            public bool IsIndeterminate { get; set; }

            public string Title { get; set; }

            public string Message { get; set; }

            public bool IsCancelled => false;

            public void Dispose()
            {
            }
        }
    }
}
