using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

#pragma warning disable 1591
namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class MachineModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		#region INotifyPropertyChanged implementation

		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			PropertyChangedEventHandler eh = PropertyChanged;
			if (eh != null)
				eh(sender, e);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		#region INotifyDataErrorInfo implementation

		public virtual bool HasErrors {	[return: MarshalAs(UnmanagedType.U1)] get; }

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			EventHandler<DataErrorsChangedEventArgs> eh = ErrorsChanged;
			if (eh != null)
				eh(sender, e);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		#endregion

		#region State
		
		/// <summary>
		/// The pointer is taken from the handle; KeepAlive prevents collection of this wrapper
		/// mid-read.
		/// </summary>
		public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IMachine* RawNativeModel { get { var result = m_spNativeModel.GetMachine(); GC.KeepAlive(this); return result; } }

		protected readonly MachineHandle m_spNativeModel;
		private readonly MachineObserverHandle m_spModelObserverImpl;
		private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

		private bool m_IsDisposed;
		private Action<ICommand> m_CommandDestroyer;
		#endregion

		/// <summary>
		/// Commands, then property values, then the native reset: children are torn down while the
		/// native model still exists.
		/// </summary>
		private void OnDispose()
		{
			// Destroy any command property resources (which may stem from non-native resources such as handle
			// objects), and detach from native object.

			if (m_CommandDestroyer != null)
			{
				// One call runs every combined command setter; clearing the field afterwards makes
				// a second dispose skip this step.
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}

			// Setters here take string, bool, int or double view models, so they are invoked
			// dynamically with a null argument.
			foreach (var destroyer in m_PropertyDestroyers)
				destroyer.DynamicInvoke(new object[] { null });

			m_spNativeModel.reset();

			// Having released the native object by virtue of detaching from it, mark this managed
			// view-model as disposed.

			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		/// <summary>
		/// A setter is added on every non-null assignment, so entries may repeat; its null call is
		/// idempotent.
		/// </summary>
		protected void RegisterStringSetter(Action<EditableStringViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterBoolSetter(Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterIntSetter(Action<EditableIntViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterDoubleSetter(Action<EditableDoubleViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			// Combining onto a null delegate yields just the new setter.
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, (Action<ICommand>)setter);
			GC.KeepAlive(this);
		}

		#region IDisposable pattern implementation

		/// <summary>
		/// Each release step sits in a finally so a throw in one still runs the rest.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					OnDispose();
				}
				finally
				{
					try
					{
						m_spModelObserverImpl.Dispose();
					}
					finally
					{
						try
						{
							m_spNativeModel.Dispose();
						}
						finally
						{
						}
					}
				}
				return;
			}

			// Since some/all CLR infrastructure may already have been finalized (because those resources are
			// finalizable too, so may already have been finalized), we cannot trust that any references to
			// other managed objects are actually valid, so must not reference those objects here. They will
			// be independently finalized by the GC.
		}
		
		/// <summary>
		/// Finalization is suppressed only after Dispose(true) returns.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion
	}
}
#pragma warning restore 1591
