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
	public partial class EngineeringInformationModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		#region INotifyPropertyChanged implementation

		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Reads the event into a local first so a handler removed on another thread between the
		/// null check and the call cannot cause a null invocation.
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
		/// The pointer is only valid while this wrapper and its handle are alive; KeepAlive stops
		/// the wrapper being collected before the handle is read.
		/// </summary>
		public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IEngineeringInformation* RawNativeModel { get { var result = m_spNativeModel.get(); GC.KeepAlive(this); return result; } }

		protected readonly EngineeringInformationHandle m_spNativeModel;
		private readonly EngineeringObserverHandle m_spModelObserverImpl;
		/// <summary>
		/// Holds each registered property setter; on dispose every one is invoked with null so each
		/// property disposes its current value.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

		private bool m_IsDisposed;
		private Action<ICommand> m_CommandDestroyer;
		#endregion

		/// <summary>
		/// Order matters: commands and property values are cleared before the native model is
		/// reset, so their disposal still sees a live native object.
		/// </summary>
		private void OnDispose()
		{
			// Destroy any command property resources (which may stem from non-native resources such as handle
			// objects), and detach from native object.

			if (m_CommandDestroyer != null)
			{
				// Invoking the combined delegate with null runs every registered command setter,
				// which disposes each command that implements IDisposable.
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}

			// DynamicInvoke is needed because the list mixes setter delegates of different
			// parameter types; null is accepted by all of them.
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
		/// A setter registers itself each time it receives a non-null value, so the same setter can
		/// appear more than once; repeated null calls are harmless because the setters return early
		/// once the field is null.
		/// </summary>
		protected void RegisterStringSetter(Action<EditableStringViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterDoubleSetter(Action<EditableDoubleViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterMaterialModalSetter(Action<JobSetup.Interop.MachineGroupSetup.MaterialModalContentViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterMaterialListModalSetter(Action<JobSetup.Interop.MachineGroupSetup.MaterialListModalContentViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			// Delegate.Combine treats a null first argument as empty, so the first registration
			// simply becomes the delegate.
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, (Action<ICommand>)setter);
			GC.KeepAlive(this);
		}

		#region IDisposable pattern implementation

		/// <summary>
		/// Nested try/finally blocks ensure the observer and the native handle are still disposed
		/// if an earlier step throws.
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
						// The observer is disposed before the model it watches.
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
		/// SuppressFinalize follows Dispose(true) so a failed dispose still leaves the finalizer to
		/// run.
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
