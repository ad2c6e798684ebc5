using System;
using System.Runtime.ExceptionServices;
using System.Windows;
using ManagedUI.Interop;
using ZalvoBex;
using ZalvoBex.Interop;

namespace ZalvoBex.Interop.Toolpath
{
    /// <summary>
    /// This class is the ViewModel for the interop class 'ToolpathCommentInterop'
    /// </summary>
    public partial class ToolpathCommentViewModel : NativeCommentViewModelBase
	{
		/// <summary>
		/// Tracks whether this level has run its own .NET-side teardown; the base class keeps a
		/// separate flag.
		/// </summary>
		private Boolean m_IsDisposed;
        private ManagedUI.Interop.EditableBoolViewModel m_OutputComment;
        private ManagedUI.Interop.EditableStringViewModel m_Comment;

		/// <summary>
		/// Safely disposes instance. .NET version. Can be called from subclasses and entityfactory
		/// </summary>
		private void Dispose_DotNet()
		{

            // The flag is only set here; nothing in this class reads it to skip a second call.
            if (m_IsDisposed == false)
            {
                m_IsDisposed = true;
            }
		}
		
		/// <summary>
		/// Safely disposes instance. Native version. Is used for Property changes disposing Old value. Has to be called directly
		/// </summary>
		private void Dispose_Native()
		{
		}


        /// <summary>
        /// Wraps the native flag that decides whether the comment is written to output.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel OutputComment
        {
            get
            {
                return m_OutputComment;
            }
            private set
            {
                // A non-null value registers a setter with the base class, so base disposal can
                // later assign null here and dispose whatever is held then.
                if (value != null)
                	RegisterBoolDestroyer(
                		new Action<ManagedUI.Interop.EditableBoolViewModel>(newValue => OutputComment = newValue));
                // Assigning the same instance does nothing, so the current value is never disposed
                // while it is still in use.
                if (m_OutputComment != value)
                {
                    // The old value is kept until after the change notification, so bound views
                    // switch to the new value before the old one is disposed.
                    ManagedUI.Interop.EditableBoolViewModel valueToDispose = m_OutputComment;
                    m_OutputComment = value;
                    RaisePropertyChanged("OutputComment");
                    if (valueToDispose != null)
                        valueToDispose.Dispose();
                }
                // Keeps this object reachable until the setter has finished, so a finalizer cannot
                // run while the setter is still working on native-backed members.
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Wraps the native comment text, with the same ownership rules as OutputComment.
        /// </summary>
        public ManagedUI.Interop.EditableStringViewModel Comment
        {
            get
            {
                return m_Comment;
            }
            private set
            {
                // Registers a setter so that base disposal can clear this property by assigning
                // null.
                if (value != null)
                	RegisterStringDestroyer(
                		new Action<ManagedUI.Interop.EditableStringViewModel>(newValue => Comment = newValue));
                if (m_Comment != value)
                {
                    ManagedUI.Interop.EditableStringViewModel valueToDispose = m_Comment;
                    m_Comment = value;
                    RaisePropertyChanged("Comment");
                    if (valueToDispose != null)
                        valueToDispose.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

		/// <summary>
		/// Safely disposes data owned/contained within the interop class
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(Boolean disposing)
		{
			// Base disposal is in a finally block, so the native model and observer are released
			// even if this level's cleanup throws.
			if (disposing)
			{
				try
				{
					Dispose_DotNet();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				try
				{
					Dispose_Native();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
	}
}
