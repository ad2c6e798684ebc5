using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using Cnc.JobSetup.MachineGroupSetup.Observable;

#pragma warning disable 1591
namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class MachineReferenceModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		#region INotifyPropertyChanged implementation

		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The local copy guards against a handler unsubscribing between the check and the call.
		/// </summary>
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
		/// KeepAlive keeps the wrapper, and with it the handle, reachable until the pointer has
		/// been read.
		/// </summary>
		public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IMachineReference* RawNativeModel { get { var result = m_spNativeModel.GetReference(); GC.KeepAlive(this); return result; } }

		protected readonly MachineReferenceHandle m_spNativeModel;
		private readonly MachineReferenceObserverHandle m_spModelObserverImpl;
		private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

		private bool m_IsDisposed;
		private Action<ICommand> m_CommandDestroyer;
		#endregion

		/// <summary>
		/// Clears commands and property setters before resetting the native reference, then marks
		/// the wrapper disposed.
		/// </summary>
		private void OnDispose()
		{
			// Destroy any command property resources (which may stem from non-native resources such as handle
			// objects), and detach from native object.

			if (m_CommandDestroyer != null)
			{
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}

			// Null is passed to every setter so each releases whatever value it holds.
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

		#region IDisposable pattern implementation

		/// <summary>
		/// The nested finally blocks release the observer and then the native handle even if an
		/// earlier step throws.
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
