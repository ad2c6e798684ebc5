using System;
using System.Collections;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
	public partial class MachineReferenceModelBase
	{
		/// <summary>
		/// Wraps the native model: a holder of the model and one of a new observer of it.
		/// </summary>
		protected unsafe MachineReferenceModelBase(IMachineReference* model)
		{
			m_spNativeModel = new MachineReferenceHandle(model);
			m_spModelObserverImpl = new MachineReferenceObserverHandle(NativeMemory.New<ManagedUI.Interop.ReferenceObserverArgs>());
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
