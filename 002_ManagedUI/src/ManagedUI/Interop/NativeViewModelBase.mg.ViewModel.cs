using System;
using System.Collections;
using System.Collections.Generic;
using NativeInterop;

namespace ManagedUI.Interop
{
	public partial class NativeViewModelBase
	{
		/// <summary>
		/// Wraps the native model: a holder of the model and one of a new observer of it.
		/// </summary>
		protected unsafe NativeViewModelBase(global::IPlaneSelection* model)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new PlaneSelectionHandle(model);
			m_spModelObserverImpl = new PlaneSelectionObserverHandle(NativeMemory.New<PlaneSelectionObserver>());
		}

		/// <summary>
		/// Errors are not kept on this side.
		/// </summary>
		public bool HasErrors => false;

		public IEnumerable GetErrors(string propertyName)
		{
			return Array.Empty<object>();
		}
	}
}
