using System;
using System.Collections;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
	public partial class EngineeringInformationModelBase
	{
		/// <summary>
		/// Wraps the native model: a holder of the model and one of a new observer of it.
		/// </summary>
		protected unsafe EngineeringInformationModelBase(IEngineeringInformation* model)
		{
			m_spNativeModel = new EngineeringInformationHandle(model);
			m_spModelObserverImpl = new EngineeringObserverHandle(NativeMemory.New<ManagedUI.Interop.NativeModelObserverArgs>());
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
