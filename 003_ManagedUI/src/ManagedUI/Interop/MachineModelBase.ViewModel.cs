using System;
using System.Collections;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
	public partial class MachineModelBase
	{
		/// <summary>
		/// Wraps the native model: a holder of the model and one of a new observer of it.
		/// </summary>
		protected unsafe MachineModelBase(IMachine* model)
		{
			m_spNativeModel = new MachineHandle(model);
			m_spModelObserverImpl = new MachineObserverHandle(NativeMemory.New<ManagedUI.Interop.MachineObserverArgs>());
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
