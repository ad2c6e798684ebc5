/*
 * Base view model over a native IPlaneSelection model. It raises PropertyChanged and ErrorsChanged
 * from its own handler fields, exposes the native pointer, and lets derived classes register
 * destroyers that clear their properties. Command destroyers are merged into one multicast
 * delegate, while the others go into a list. Dispose(true) calls all of them with null, resets the
 * model handle, and then disposes the observer and model handles inside nested finally blocks.
 */
namespace ManagedUI.Interop {
	using System;
	using System.ComponentModel;
	using System.Windows.Input;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {

		private PropertyChangedEventHandler m_PropertyChangedHandler;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
		protected readonly PlaneSelectionHandle m_spNativeModel;
		private readonly PlaneSelectionObserverHandle m_spModelObserverImpl;
		private bool m_IsDisposed;
		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;

		private void DeleteManagedResources() {
			if( m_CommandDestroyer != null ) {
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}
			// The (object) cast passes one null argument rather than a null argument array.
			foreach( Delegate p in m_PropertyDestroyers )
				p.DynamicInvoke((object)null);

			// This runs only after all destroyers have cleared their properties.
			m_spNativeModel.reset();

			if( !m_IsDisposed )
				m_IsDisposed = true;
		}
		private void DeleteUnmanagedResources() {
		}

		// INotifyPropertyChanged conformance

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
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
		public unsafe IPlaneSelection* RawNativeModel {
			get {
				// The pointer comes from GetTarget, and KeepAlive holds this object reachable
				// until the read is done.
				IPlaneSelection* pResult = m_spNativeModel.GetTarget();
				GC.KeepAlive(this);
				return pResult;
			}
		}

		/// <summary>
		/// Each call appends a new entry, even for the same property, so a list can hold several
		/// destroyers for one property.
		/// </summary>
		protected void RegisterEditableStringDestroyer(Action<EditableStringViewModel> setter) {
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// These go into the same list as the string destroyers; because the list is typed
		/// Delegate, both kinds are later run through DynamicInvoke.
		/// </summary>
		protected void RegisterSelectNamedPlaneDestroyer(Action<ZalvoBex.Interop.Planes.SelectNamedPlaneModalContentViewModel> setter) {
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Combine appends setter to the invocation list, and the result is setter alone while the
		/// field is null. Example: after two registrations, a single call with null runs both
		/// setters in the order they were registered.
		/// </summary>
		protected void RegisterCommandDestroyer(Action<ICommand> setter) {
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
			// A false argument does nothing here.
			if( A_0 ) {
				try {
					DeleteManagedResources();
				} finally {
					// Observer disposal and model-handle disposal each sit in a finally block, so
					// they still run if an earlier step throws.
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

		/// <summary>
		/// SuppressFinalize after Dispose(true) keeps the runtime from finalizing this object
		/// later.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
