/*
 * Wraps a native IMiscellaneousInteger model for data binding. MiscellaneousIntegerViewModelBase
 * raises change and error notifications from its own handler fields and holds a
 * MiscellaneousIntegerHandle, which points to a native holder block whose first field is the model
 * pointer. Disposal follows a fixed order: the command and property destroyers are called with
 * null, the model handle is reset, and then the observer handle and the model handle are disposed.
 * ToolpathViewModelBase adds its own disposed flag and always hands over to the base cleanup.
 */
namespace ManagedUI.Interop {
	using System;
	using System.ComponentModel;
	using System.Windows.Input;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;
	using Microsoft.Win32;

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class MiscellaneousIntegerViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {

		private PropertyChangedEventHandler m_PropertyChangedHandler;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
		protected readonly MiscellaneousIntegerHandle m_spNativeModel;
		private readonly ModelObserverHandle m_spModelObserverImpl;
		private bool m_IsDisposed;
		/// <summary>
		/// When this is not null, DeleteManagedResources calls it once with null and then drops it,
		/// so every combined target receives a null argument.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		private void DeleteManagedResources() {
			if( m_CommandDestroyer != null ) {
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}
			// The (object) cast gives DynamicInvoke one null argument rather than a null argument
			// array, so each one-parameter destroyer is called with null.
			foreach( Delegate p in m_PropertyDestroyers )
				p.DynamicInvoke((object)null);

			// The model handle is reset only after every destroyer has run.
			m_spNativeModel.reset();

			if( !m_IsDisposed )
				m_IsDisposed = true;
		}
		private void DeleteUnmanagedResources() {
		}

		// INotifyPropertyChanged conformance

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a handler while the combined delegate is rebuilt.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			// Copying to a local means a concurrent remove between the null check and the call
			// cannot leave a null delegate to invoke.
			PropertyChangedEventHandler evt = m_PropertyChangedHandler;
			if (evt != null)
				evt(value0, value1);
		}

		public virtual void RaisePropertyChanged(string propertyName) {
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			EventHandler<DataErrorsChangedEventArgs> evt = m_ErrorsChangedHandler;
			if (evt != null)
				evt(value0, value1);
		}

		public void RaiseErrorsChanged(string propertyName) {
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		// native model getter
		public unsafe IMiscellaneousInteger* RawNativeModel {
			get {
				IMiscellaneousInteger* pResult = m_spNativeModel.get();
				// KeepAlive keeps this object, and the handle it owns, reachable until the pointer
				// has been read.
				GC.KeepAlive(this);
				return pResult;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
			// Only a true argument releases anything; with false the method returns without doing
			// any work.
			if( A_0 ) {
				try {
					DeleteManagedResources();
				} finally {
					// Because of the nested finally blocks, observer disposal and then
					// model-handle disposal still run when an earlier step throws.
					try {
						m_spModelObserverImpl.Dispose();
					} finally {
						try {
							m_spNativeModel.Dispose();
						} finally {
						}
					}
				}
			}
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

public sealed partial class MiscellaneousIntegerHandle : System.IDisposable {
	/// <summary>
	/// Points to a native holder block; get and op_MemberSelection read the IMiscellaneousInteger
	/// pointer from its first pointer-sized field.
	/// </summary>
	private unsafe std.PublicRecord16_12* pPtr;

	public unsafe IMiscellaneousInteger* get() {
		IMiscellaneousInteger* pResult = *(IMiscellaneousInteger**)this.pPtr;
		System.GC.KeepAlive(this);
		return pResult;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe IMiscellaneousInteger* op_MemberSelection() {
		IMiscellaneousInteger* pResult = *(IMiscellaneousInteger**)this.pPtr;
		System.GC.KeepAlive(this);
		return pResult;
	}

	/// <summary>
	/// The native reset receives the holder block, not the model pointer.
	/// </summary>
	public unsafe void reset() {
		NativeModule.ResetMiscellaneousInteger(this.pPtr);
		System.GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
		if( A_0 ) {
			this.DisposeManaged();
		} else {
			this.DisposeNative();
		}
	}

	/// <summary>
	/// After Dispose(true), SuppressFinalize stops the runtime from calling a finalizer for this
	/// object.
	/// </summary>
	public void Dispose() {
		Dispose(true);
		System.GC.SuppressFinalize(this);
		System.GC.KeepAlive(this);
	}
}

namespace ZalvoBex.Interop.Toolpath {
	using System;
	using System.ComponentModel;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows.Input;

	public partial class ToolpathViewModelBase : ManagedUI.Interop.MiscellaneousIntegerViewModelBase, IDisposable
	{
		/// <summary>
		/// This is separate from the base class's private flag of the same name, and setting one
		/// never sets the other.
		/// </summary>
		private bool m_IsDisposed;

		private void DeleteManagedResources()
		{
			if (!this.m_IsDisposed)
				this.m_IsDisposed = true;
		}

		private void DeleteUnmanagedResources() {
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// The flag is set in the try block and base.Dispose(true) is called in finally, so the
			// base cleanup runs afterwards in every case; with false only base.Dispose(false) is
			// called, and the base ignores it.
			if (A_0)
			{
				try
				{
					if (!this.m_IsDisposed)
						this.m_IsDisposed = true;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
