/*
 * Wraps native job-setup objects (a stock reference, a stock setup, an arrow value and a
 * rectangular anchor) in view models that UI data binding can use. Each view model holds two
 * handles: one to its native model and one to a native observer of it. It raises PropertyChanged
 * and ErrorsChanged from its own delegate fields, and keeps a list of "destroyer" setters for its
 * properties and commands. Disposal first passes null to every destroyer and resets the native
 * model, then disposes the observer handle, then the model handle. The handle classes read the
 * native interface pointer out of the block their pPtr points to, and forward release, reset and
 * finalize calls to native functions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace ManagedUI.Interop
{
	[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public partial class NativeModelViewModel3 : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
	{
		/// <summary>
		/// Holds the PropertyChanged subscribers; the event accessors below combine delegates into
		/// it and remove them under a lock on this instance.
		/// </summary>
		private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
		private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
		/// <summary>
		/// The native model's handle. ReleaseModel resets it, and Dispose only disposes it
		/// afterwards, so the handle object still exists when reset runs.
		/// </summary>
		protected readonly StockReferenceHandle m_spNativeModel;
		/// <summary>
		/// Disposed after ReleaseModel and before the model handle, per the nesting in
		/// Dispose(bool).
		/// </summary>
		private readonly ObserverHandle m_spModelObserverImpl;
		private bool m_IsDisposed;
		/// <summary>
		/// Multicast setter for every command property; calling it with null clears each command,
		/// and each setter disposes the command it replaces.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;
		/// <summary>
		/// Typed as Delegate because each registered setter takes a different view-model type;
		/// ReleaseModel calls every entry once with null, in the order they were registered.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;
		/// <summary>
		/// Clears the managed command and property wrappers before resetting the native model, so
		/// those references are dropped while the native model still exists; the destroyer field is
		/// nulled so a second call skips the commands.
		/// </summary>
		private void ReleaseModel() 
		{
			if (m_CommandDestroyer != null)
			{
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate spDelegate in m_PropertyDestroyers)
				spDelegate.DynamicInvoke(new object[] { null });
			m_spNativeModel.reset();
			if (!m_IsDisposed)
				m_IsDisposed = true;
		}
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized takes a lock on this instance, so concurrent subscribe and unsubscribe
			// calls cannot overwrite each other's combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				// Keeps this object reachable until the accessor finishes, so its finalizer cannot
				// run partway through.
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			
		}
		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Reads the field once, so a subscriber removed on another thread between the null
			// check and the call cannot cause a null invocation.
			var eh = m_PropertyChanged;
			if (eh != null)
				eh(sender, e);
		}
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			
		}
		/// <summary>
		/// Get-only, so it can be set only during construction; otherwise it reads false. MarshalAs
		/// U1 marshals the bool as one byte.
		/// </summary>
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			
		}
		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			var eh = m_ErrorsChanged;
			if (eh != null)
				eh(sender, e);
		}
		/// <summary>
		/// Returns the raw interface pointer without transferring ownership. KeepAlive holds this
		/// object, and so its handle, until the pointer has been read.
		/// </summary>
		public unsafe IStockReference* RawNativeModel
		{
			get
			{
				var returnValue = m_spNativeModel.GetStockReference();
				GC.KeepAlive(this);
				return returnValue;
			}
			
		}
		/// <summary>
		/// Each step sits in the finally of the one before, so the observer and model handles are
		/// still disposed if ReleaseModel or the observer's Dispose throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// With disposing false (finalizer path) nothing is released here.
			if (disposing)
			{
				try
				{
					ReleaseModel();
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
			}
			
		}
		public void Dispose()
		{
			Dispose(true);
			// The model is already released, so finalization is suppressed to keep the finalizer
			// path from running again.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
			
		}
	}
}
namespace JobSetup.Interop.MachineGroupSetup
{
	public partial class StockReferenceViewModel : ManagedUI.Interop.NativeModelViewModel3
	{
		/// <summary>
		/// Undefined has value 0, so a default or uninitialised Source reads as Undefined.
		/// </summary>
		public enum Source
		{
			Undefined,
			Rectangular,
			Cylindrical,
			File,
			Selection,
		}
		
		private bool m_IsDisposed;
		/// <summary>
		/// Marks this level disposed, then always forwards to the base. With disposing false, the
		/// base Dispose(bool) does nothing, as shown above.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
						m_IsDisposed = true;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else {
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

public sealed partial class StockSetupHandle : IDisposable
{
	/// <summary>
	/// Points to a native block whose first field is the IStockSetup interface pointer; GetHandle
	/// dereferences it.
	/// </summary>
	private unsafe NativeInterop.Block16Record34* pPtr;

	/// <summary>
	/// Casts pPtr to a pointer-to-pointer and reads the first field, so the result is the stored
	/// interface pointer, not the block address.
	/// </summary>
	public unsafe IStockSetup* GetHandle()
	{
		var returnValue = *(IStockSetup**)pPtr;
		GC.KeepAlive(this);
		return returnValue;
	}
	
	/// <summary>
	/// Same read as GetHandle, exposed under the member-selection operator name.
	/// </summary>
	[SpecialName]
	public unsafe IStockSetup* op_MemberSelection()
	{
		var returnValue = *(IStockSetup**)pPtr;
		GC.KeepAlive(this);
		return returnValue;
	}
	
	/// <summary>
	/// Releases the native stock setup through the block; StockSetupViewModelBase.ReleaseModel
	/// calls this before it disposes the handle.
	/// </summary>
	public unsafe void reset()
	{
		NativeMethods.ReleaseStockSetup(pPtr);
		GC.KeepAlive(this);
	}
	
	/// <summary>
	/// With disposing true the handle is released; from a finalizer (false) FinalizeHandle runs
	/// instead.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseHandle();
		}
		else {
			this.FinalizeHandle();
		}
		
	}
	
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class StockSetupObserverHandle : IDisposable
{
	private unsafe NativeInterop.NativeMarker* pPtr;

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseHandle();
		}
		else {
			this.FinalizeHandle();
		}
		
	}
	
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	
	/// <summary>
	/// Hands the native observer a new argument block through this handle's pointer.
	/// </summary>
	public unsafe void reset(ManagedUI.Interop.StockSetupNativeArgs* ptr)
	{
		NativeMethods.ResetStockSetupObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}
}

namespace ManagedUI.Interop
{
	[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public partial class StockSetupViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
	{
		private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
		private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
		/// <summary>
		/// Same lifecycle as in NativeModelViewModel3: reset in ReleaseModel, then disposed after
		/// the observer handle.
		/// </summary>
		protected readonly StockSetupHandle m_spNativeModel;
		private readonly StockSetupObserverHandle m_spModelObserverImpl;
		private bool m_IsDisposed;
		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;
		/// <summary>
		/// Clears commands first, then the registered properties, then resets the native stock
		/// setup.
		/// </summary>
		private void ReleaseModel() 
		{
			if (m_CommandDestroyer != null)
			{
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate spDelegate in m_PropertyDestroyers)
				spDelegate.DynamicInvoke(new object[] { null });
			m_spNativeModel.reset();
			if (!m_IsDisposed)
				m_IsDisposed = true;
		}
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			
		}
		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var eh = m_PropertyChanged;
			if (eh != null)
				eh(sender, e);
		}
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			
		}
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			
		}
		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			var eh = m_ErrorsChanged;
			if (eh != null)
				eh(sender, e);
		}
		/// <summary>
		/// Interface pointer read through StockSetupHandle.GetHandle; the caller does not own it.
		/// </summary>
		public unsafe IStockSetup* RawNativeModel
		{
			get
			{
				var returnValue = m_spNativeModel.GetHandle();
				GC.KeepAlive(this);
				return returnValue;
			}
			
		}
		/// <summary>
		/// Each Register...Destroyer call appends one entry, so registering the same setter twice
		/// means it is called twice with null on release.
		/// </summary>
		protected void RegisterEditableBoolDestroyer(Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}
		protected void RegisterEditableDoubleDestroyer(Action<EditableDoubleViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}
		protected void RegisterEngineeringInformationDestroyer(Action<JobSetup.Interop.MachineGroupSetup.EngineeringInformationViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}
		/// <summary>
		/// The setter later receives null from ReleaseModel, dropping the wrapped collection
		/// reference before the native model is reset.
		/// </summary>
		protected void RegisterStockReferenceCollectionDestroyer(Action<WrappedStockReferenceCollection> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}
		protected void RegisterRectangularAnchorDestroyer(Action<JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.EditableRectangularStockAnchorTypeViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}
		protected void RegisterCylindricalAnchorDestroyer(Action<JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.EditableCylindricalStockAnchorTypeViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}
		protected void RegisterCylinderAxisDestroyer(Action<JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.EditableCylinderAxisViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}
		protected void RegisterArrowValueDestroyer(Action<JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.EditableArrowValueTypeViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}
		protected void RegisterPlaneReferenceCollectionDestroyer(Action<ZalvoBex.Interop.Planes.PlaneReferenceViewModelCollection> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Combines into one multicast delegate. Example: setting EnterKeyCommand to a non-null
		/// value twice registers its setter twice; on release, the first null call clears and
		/// disposes the command, and the second finds nothing to change.
		/// </summary>
		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Unlike NativeModelViewModel3, the model handle's Dispose is the last finally, with no
		/// extra try around it.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseModel();
				}
				finally
				{
					try
					{
						m_spModelObserverImpl.Dispose();
					}
					finally
					{
						m_spNativeModel.Dispose();
					}
				}
			}
			
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
			
		}
		/// <summary>
		/// Reinterprets the interface pointer as NativeStockReferenceCollection*, wraps it in a new
		/// WrappedStockReferenceCollection and passes that to the setter; each call builds a fresh
		/// wrapper.
		/// </summary>
		protected unsafe void InvokeWithStockReferenceCollection(Action<WrappedStockReferenceCollection> setter, IStockReferenceCollection* collection)
		{
			setter(new WrappedStockReferenceCollection((NativeStockReferenceCollection*)collection));
			GC.KeepAlive(this);
		}
	}
}

public sealed partial class ArrowValueHandle : IDisposable
{
	/// <summary>
	/// Points to a block whose first field is the arrow-value interface pointer.
	/// </summary>
	private unsafe NativeInterop.Block16Record30* pPtr;

	/// <summary>
	/// Reads the stored IEditableArrowValueType pointer in the same way as
	/// StockSetupHandle.GetHandle.
	/// </summary>
	public unsafe IStockSetup.IEditableArrowValueType* GetHandle()
	{
		var returnValue = *(IStockSetup.IEditableArrowValueType**)pPtr;
		GC.KeepAlive(this);
		return returnValue;
	}
	
	[SpecialName]
	public unsafe IStockSetup.IEditableArrowValueType* op_MemberSelection()
	{
		var returnValue = *(IStockSetup.IEditableArrowValueType**)pPtr;
		GC.KeepAlive(this);
		return returnValue;
	}
	
	/// <summary>
	/// Native release of the arrow value; ArrowValueViewModelBase.ReleaseModel calls it before
	/// disposing this handle.
	/// </summary>
	public unsafe void reset()
	{
		NativeMethods.ReleaseArrowValue(pPtr);
		GC.KeepAlive(this);
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseHandle();
		}
		else {
			this.FinalizeHandle();
		}
		
	}
	
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class ArrowValueObserverHandle : IDisposable
{
	/// <summary>
	/// Native observer state; reset hands it an ArrowValueNativeArgs block.
	/// </summary>
	private unsafe NativeInterop.NativeSpan* pPtr;

	/// <summary>
	/// Passes the argument block and this handle's pointer to the native observer reset.
	/// </summary>
	public unsafe void reset(ManagedUI.Interop.ArrowValueNativeArgs* ptr)
	{
		NativeMethods.ResetArrowValueObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseHandle();
		}
		else {
			this.FinalizeHandle();
		}
		
	}
	
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

namespace ManagedUI.Interop
{
	[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public partial class ArrowValueViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
	{
		private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
		private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
		/// <summary>
		/// Reset by ReleaseModel, then disposed last in Dispose(bool).
		/// </summary>
		protected readonly ArrowValueHandle m_spNativeModel;
		private readonly ArrowValueObserverHandle m_spModelObserverImpl;
		private bool m_IsDisposed;
		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers;
		/// <summary>
		/// Same three-stage release as the other view-model bases. This type registers only command
		/// destroyers, so the list holds entries added by derived types, if any.
		/// </summary>
		private void ReleaseModel() 
		{
			if (m_CommandDestroyer != null)
			{
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate spDelegate in m_PropertyDestroyers)
				spDelegate.DynamicInvoke(new object[] { null });
			m_spNativeModel.reset();
			if (!m_IsDisposed)
				m_IsDisposed = true;
		}
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			
		}
		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var eh = m_PropertyChanged;
			if (eh != null)
				eh(sender, e);
		}
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			
		}
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			
		}
		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			var eh = m_ErrorsChanged;
			if (eh != null)
				eh(sender, e);
		}
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
			
		}
		/// <summary>
		/// Read through ArrowValueHandle.GetHandle; the pointer stays owned by the handle.
		/// </summary>
		public unsafe IStockSetup.IEditableArrowValueType* RawNativeModel
		{
			get
			{
				var returnValue = m_spNativeModel.GetHandle();
				GC.KeepAlive(this);
				return returnValue;
			}
			
		}
		/// <summary>
		/// Every command property of the derived editors adds its setter here, so one null call
		/// clears all of them.
		/// </summary>
		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseModel();
				}
				finally
				{
					try
					{
						m_spModelObserverImpl.Dispose();
					}
					finally
					{
						m_spNativeModel.Dispose();
					}
				}
			}
			
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

	public abstract partial class ArrowValueEditorViewModel : ArrowValueViewModelBase, IDisposable
	{
		/// <summary>
		/// Set only through the private setter, which disposes the replaced command if it
		/// implements IDisposable.
		/// </summary>
		private ICommand m_EnterKeyCommand;
		private JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.ArrowValueType m_Value;

		[DisplayName("EnterKey")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
			// A non-null value also registers a destroyer, so disposal later sets this back to
			// null through the same path.
			private set
			{
				if (value != null)
					RegisterCommandDestroyer(command => EnterKeyCommand = command);
				ICommand previous = m_EnterKeyCommand;
				// Reference comparison: assigning the same command again raises no event and
				// disposes nothing.
				if (previous != value)
				{
					m_EnterKeyCommand = value;
					RaisePropertyChanged("EnterKeyCommand");
					// The old command is disposed only after the new one is stored and listeners
					// are notified.
					var disposable = previous as IDisposable;
					if (disposable != null)
						disposable.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Plain field storage; no change notification is raised, so bindings do not see updates
		/// made through this setter.
		/// </summary>
		public virtual JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.ArrowValueType Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}
		/// <summary>
		/// MarshalAs U1 on both accessors marshals these flags as one-byte booleans across the
		/// native boundary.
		/// </summary>
		public bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}
		/// <summary>
		/// Adds no cleanup of its own; disposal order is entirely the base's.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			base.Dispose(disposing);
		}
	}

	public partial class AssignableArrowValueViewModel : ArrowValueEditorViewModel
	{
		private ICommand m_AssignValueCommand;

		/// <summary>
		/// Follows the same register, compare, notify, dispose-previous sequence as
		/// EnterKeyCommand.
		/// </summary>
		[DisplayName("AssignValue")]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
			private set
			{
				if (value != null)
					RegisterCommandDestroyer(command => AssignValueCommand = command);
				ICommand previous = m_AssignValueCommand;
				if (previous != value)
				{
					m_AssignValueCommand = value;
					RaisePropertyChanged("AssignValueCommand");
					var disposable = previous as IDisposable;
					if (disposable != null)
						disposable.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Auto-property override: it keeps its own backing value, so the base m_Value is neither
		/// read nor written through this type.
		/// </summary>
		public override JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.ArrowValueType Value
		{
			get;
			set;
		}
		/// <summary>
		/// Enum.Parse is case-sensitive and also accepts numeric strings, so "1" yields the member
		/// with value 1; an unknown name throws ArgumentException and null throws
		/// ArgumentNullException, leaving Value unchanged.
		/// </summary>
		private void OnAssignValueCommand(string value)
		{
			Value = (JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.ArrowValueType)Enum.Parse(typeof(JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.ArrowValueType), value);
			GC.KeepAlive(this);
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			base.Dispose(disposing);
		}
	}
}

public sealed partial class RectangularAnchorHandle : IDisposable
{
	/// <summary>
	/// Points to a block whose first field is the rectangular-anchor interface pointer.
	/// </summary>
	private unsafe NativeInterop.Block16Record33* pPtr;

	/// <summary>
	/// Dereferences pPtr to return the stored IEditableRectangularStockAnchorType pointer.
	/// </summary>
	public unsafe IStockSetup.IEditableRectangularStockAnchorType* GetHandle()
	{
		var returnValue = *(IStockSetup.IEditableRectangularStockAnchorType**)pPtr;
		GC.KeepAlive(this);
		return returnValue;
	}
	
	[SpecialName]
	public unsafe IStockSetup.IEditableRectangularStockAnchorType* op_MemberSelection()
	{
		var returnValue = *(IStockSetup.IEditableRectangularStockAnchorType**)pPtr;
		GC.KeepAlive(this);
		return returnValue;
	}
	
	/// <summary>
	/// Native release of the rectangular anchor, called through the handle's block pointer.
	/// </summary>
	public unsafe void reset()
	{
		NativeMethods.ReleaseRectangularAnchor(pPtr);
		GC.KeepAlive(this);
	}
	
	/// <summary>
	/// Released on the Dispose path, finalized on the finalizer path, matching the other handle
	/// classes.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseHandle();
		}
		else {
			this.FinalizeHandle();
		}
		
	}
	
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

public sealed partial class RectangularAnchorObserverHandle : IDisposable
{
	/// <summary>
	/// Native observer state for the rectangular anchor, reset with a RectangularAnchorNativeArgs
	/// block.
	/// </summary>
	private unsafe NativeInterop.NativeBuffer* pPtr;

	/// <summary>
	/// Passes the new arguments and this handle's pointer to the native observer reset; KeepAlive
	/// prevents finalization until the call returns.
	/// </summary>
	public unsafe void reset(ManagedUI.Interop.RectangularAnchorNativeArgs* ptr)
	{
		NativeMethods.ResetRectangularAnchorObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseHandle();
		}
		else {
			this.FinalizeHandle();
		}
		
	}
	
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
