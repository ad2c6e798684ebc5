using System;
using System.Collections;
using System.Collections.Generic;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
	public partial class NativeModelViewModel3
	{
		/// <summary>
		/// Wraps the native model: a holder of the model and one of a new observer of it.
		/// </summary>
		protected unsafe NativeModelViewModel3(Cnc.JobSetup.MachineGroupSetup.Observable.IStockReference* model)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new StockReferenceHandle(model);
			m_spModelObserverImpl = new ObserverHandle(NativeMemory.New<NativeObserver>());
		}

		/// <summary>
		/// Errors are not kept on this side.
		/// </summary>
		public IEnumerable GetErrors(string propertyName)
		{
			return Array.Empty<object>();
		}
	}
}

namespace ManagedUI.Interop
{
	public partial class StockSetupViewModelBase
	{
		/// <summary>
		/// Wraps the native model: a holder of the model and one of a new observer of it.
		/// </summary>
		protected unsafe StockSetupViewModelBase(IStockSetup* model)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new StockSetupHandle(model);
			m_spModelObserverImpl = new StockSetupObserverHandle(NativeMemory.New<ManagedUI.Interop.StockSetupNativeArgs>());
		}

		/// <summary>
		/// Errors are not kept on this side.
		/// </summary>
		public IEnumerable GetErrors(string propertyName)
		{
			return Array.Empty<object>();
		}
	}
}

namespace ManagedUI.Interop
{
	public partial class ArrowValueViewModelBase
	{
		/// <summary>
		/// Wraps the native model: a holder of the model and one of a new observer of it.
		/// </summary>
		protected unsafe ArrowValueViewModelBase(IStockSetup.IEditableArrowValueType* model)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new ArrowValueHandle(model);
			m_spModelObserverImpl = new ArrowValueObserverHandle(NativeMemory.New<ManagedUI.Interop.ArrowValueNativeArgs>());
		}

		/// <summary>
		/// Errors are not kept on this side.
		/// </summary>
		public IEnumerable GetErrors(string propertyName)
		{
			return Array.Empty<object>();
		}
	}
}
