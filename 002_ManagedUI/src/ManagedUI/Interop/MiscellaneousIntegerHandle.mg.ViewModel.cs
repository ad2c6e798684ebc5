using System;
using System.Collections;
using System.Collections.Generic;
using NativeInterop;

namespace ManagedUI.Interop
{
	public partial class MiscellaneousIntegerViewModelBase
	{
		/// <summary>
		/// Wraps the native model: a holder of the model and one of a new observer of it.
		/// </summary>
		protected unsafe MiscellaneousIntegerViewModelBase(global::IMiscellaneousInteger* model)
		{
			m_PropertyDestroyers = new List<Delegate>();
			m_spNativeModel = new MiscellaneousIntegerHandle(model);
			m_spModelObserverImpl = new ModelObserverHandle(NativeMemory.New<ModelObserverImpl>());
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

namespace ZalvoBex.Interop.Toolpath
{
	public partial class ToolpathViewModelBase
	{
		protected unsafe ToolpathViewModelBase(global::IMiscellaneousInteger* model)
			: base(model)
		{
		}
	}
}
